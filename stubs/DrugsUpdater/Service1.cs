// Stand-in for the client of the maker's drugs-update web service (web reference DrugsUpdater,
// service Service1): a server that cannot be had here. Only the members the project calls. It
// holds no extended drug information, so every drug gets none.
using System.ComponentModel;

namespace DrugsUpdater
{
    public class Service1 : Component
    {
        public string[] GetExtendedDrugInfo(int codiceMinisteriale)
        {
            return new string[0];
        }
    }
}
