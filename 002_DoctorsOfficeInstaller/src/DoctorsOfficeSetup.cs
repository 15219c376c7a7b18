using System.Windows.Forms;
using System.ComponentModel;
using System.Data.Odbc;
using System.ServiceProcess;
using System.Management;
using System.Web.Services.Protocols;
using System.Security.Cryptography;
using DoctorsOfficeInstaller.Properties;

namespace DoctorsOfficeInstaller
{
    enum SqlVersion
    {
        /// <summary>
        /// As the first member, Any is 0 and the default value.
        /// </summary>
        Any,
        NineOnly,
        TenOnly,
        FifteenOnly
    }

    public enum TabPages
    {
        /// <summary>
        /// Values run 0 to 7 in declaration order, so reordering or inserting renumbers every later
        /// page.
        /// </summary>
        Intro, License, Server, Components, DoctorsConfig, MainInstall, Misc, End
    }
}
