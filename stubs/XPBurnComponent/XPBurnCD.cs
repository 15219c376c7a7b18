// Stand-in for the XPBurn CD burner component (XPBurnComponent.dll): a device and a Windows part
// that cannot be had here. Only the members the project calls. No recorder is present, so
// creating one throws, as the real component does on a machine without a CD recorder.
using System;

namespace XPBurn
{
    public delegate void NotifyCDProgress(int nCompletedSteps, int nTotalSteps);
    public delegate void NotifyEstimatedTime(int nEstimatedSeconds);
    public delegate void NotifyCompletionStatus(uint status);
    public delegate void NotifyPnPActivity();

    public class Media
    {
        public bool isBlank;
        public bool isReadWrite;
        public bool isWritable;
        public bool isUsable;
    }

    public class XPBurnCD
    {
        public XPBurnCD()
        {
            throw new InvalidOperationException("No CD recorder found.");
        }

        public event NotifyCDProgress AddProgress;
        public event NotifyCDProgress BlockProgress;
        public event NotifyCompletionStatus BurnComplete;
        public event NotifyEstimatedTime ClosingDisc;
        public event NotifyEstimatedTime PreparingBurn;
        public event NotifyPnPActivity RecorderChange;

        public Media MediaInfo
        {
            get { throw new InvalidOperationException("No CD recorder found."); }
        }

        public long FreeDiscSpace
        {
            get { throw new InvalidOperationException("No CD recorder found."); }
        }

        public void AddFile(string filePath, string nameOnCD)
        {
            throw new InvalidOperationException("No CD recorder found.");
        }

        public void RecordDisc(bool simulate, bool ejectAfterBurn)
        {
            throw new InvalidOperationException("No CD recorder found.");
        }
    }
}
