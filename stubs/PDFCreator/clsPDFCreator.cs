// Stand-in for the PDFCreator printer program's automation object (the clsPDFCreator coclass of
// its COM interop): a host program that cannot be had here. Only the members the project calls.
// The program is not installed: it never starts, never runs and stays closed. The interface
// _clsPDFCreator is embedded in the library (010), which references this assembly, so the
// stand-in cannot implement it; the callers of the coclass use it directly.
namespace PDFCreator
{
    public class clsPDFCreator
    {
        public bool cProgramIsRunning
        {
            get { return false; }
        }

        public bool cIsClosed
        {
            get { return true; }
        }

        public bool cPrinterStop { get; set; } = true;

        // The options ("cOption"): none is held while the program is absent.
        public object this[string PropertyName]
        {
            get { return 0; }
            set { }
        }

        public bool cStart(string Params = "", bool ForceInitialize = false)
        {
            return false;
        }

        public bool cClose()
        {
            return true;
        }

        public void cClearCache()
        {
        }

        public void cSaveOptions(object Options1 = null, string ProfileName = "")
        {
        }
    }
}
