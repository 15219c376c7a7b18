/*
 * Lightweight bill record holding only ID, number and date, all set by the constructor and
 * settable later. ToString gives the number then the long date in the current culture, without any
 * suffix.
 */
using System;
using Brividor.Prestations;

namespace Brividor.Billing
{
    [Serializable]
    public class BillBaseInfo : IBillBaseInfo
    {
        public BillBaseInfo(int id, DateTime date, int number)
        {
            ID = id;
            Number = number;
            Date = date;
        }

        public int ID
        {
            get;set;
        }

        public int Number
        {
            get;set;
        }

        public DateTime Date {
            get;set;
        }

        public override string ToString()
        {
            return string.Format("{0} del {1}", Number, Date.ToLongDateString());
        }
    }
}
