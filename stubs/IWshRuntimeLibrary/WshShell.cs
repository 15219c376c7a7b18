// Stand-in for Windows Script Host's object model (Interop.IWshRuntimeLibrary): a Windows part
// that cannot be had here. Only the members the project calls.
// The installer only imports the namespace; it calls none of its members.

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
    }
}
