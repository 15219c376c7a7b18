using OutlookSync;
using Xunit;

namespace Brividor.Tests
{
    // The licence check (RegistrationForm.IsLicenseValid) asks the key server through the main
    // program's own proxy; against the key server stand-in (port 2302, started by .ci/run) the
    // licence is reported disabled, so the check fails.
    public class LicenceTests
    {
        [Fact]
        public void KeyServerReportsTheLicenceDisabled()
        {
            using (NoKeepAliveKeyGenerator gdb = new NoKeepAliveKeyGenerator())
            {
                gdb.Timeout = 60000;
                Assert.True(gdb.CheckDisabled("Owner", "ID", false, "DoctorsOffice"));
                Assert.True(gdb.CheckDisabled("Owner", "ID", true, "DoctorsOffice"));
            }
        }
    }
}
