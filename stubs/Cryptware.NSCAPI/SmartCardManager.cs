// Stand-in for Cryptware's smart-card libraries (NSCAPI: PC/SC readers; NCNSAPI: the Italian
// health-service card, CNS): a device that cannot be had here. Only the members the project
// calls. No reader is plugged in here, so the list of readers is empty.
using System;
using System.Collections.Generic;

namespace Cryptware.NSCAPI
{
    public delegate void SmartCardInsertedEventHandler(Reader sender);

    public class SmartCardManager
    {
        public static string Licensee { get; set; }
        public static string ProductKey { get; set; }

        public Readers PluggedReaders
        {
            get { return new Readers(); }
        }
    }

    public class Readers : List<Reader>
    {
    }

    public class Reader
    {
        public string Name { get; set; }
        public bool EnableEvents { get; set; }

        public event SmartCardInsertedEventHandler OnSmartCardInserted;

        public SmartCard Connect()
        {
            throw new InvalidOperationException("NO_SMARTCARD");
        }

        public int CancelWaiting()
        {
            return 0;
        }
    }

    public class SmartCard
    {
    }
}

namespace Cryptware.NCNSAPI
{
    using Cryptware.NSCAPI;

    public class CNS
    {
        SmartCard smartCard;

        public CNS(SmartCard smartCard)
        {
            this.smartCard = smartCard;
        }

        public string[] ReadDatiPersonali()
        {
            throw new InvalidOperationException("NO_SMARTCARD");
        }
    }
}
