// Stand-in for the shared Office types (Microsoft.Office.Core, office.dll): Office is a host
// program that cannot be had here. Only the members the project calls.
namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0
    }

    public enum MsoAppLanguageID
    {
        msoLanguageIDInstall = 1,
        msoLanguageIDUI = 2
    }

    public enum MsoShapeType
    {
        msoTextBox = 17
    }

    public enum MsoTextOrientation
    {
        msoTextOrientationHorizontal = 1
    }

    public class LanguageSettings
    {
        public int get_LanguageID(MsoAppLanguageID id)
        {
            throw new System.Runtime.InteropServices.COMException("Office is not installed.");
        }
    }
}
