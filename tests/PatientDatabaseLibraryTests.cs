/*
 * Builds the patient deletion dialog and checks its accept and cancel buttons: Enter should give
 * OK and Escape should give Cancel.
 */
using System.Windows.Forms;
using PatientDatabaseLibrary;
using Xunit;

namespace Brividor.Tests
{
    public class PatientDatabaseLibraryTests
    {
        [Fact]
        public void DeletePatientDialogOpensWithDeleteAsOkAndCloseAsCancel()
        {
            using (DeletePatientDialog dialog = new DeletePatientDialog())
            {
                Assert.Equal(DialogResult.OK, ((Button)dialog.AcceptButton).DialogResult);
                Assert.Equal(DialogResult.Cancel, ((Button)dialog.CancelButton).DialogResult);
            }
        }
    }
}
