using System;
using System.Drawing.Printing;
using System.Windows.Forms;

using App.Appointments;
using Brividor.AppointmentClassLibrary;

namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// Prints and e-mails visit letters through the PDFCreator printer program. That program
    /// (a COM server) is not available here: the service reports it as not installed and not
    /// running, and prints nothing.
    /// </summary>
    public class PdfPrintService
    {
        private MedicalVisitControl visitControl;
        private VisitControlOptions options;

        public PdfPrintService(MedicalVisitControl visitControl, VisitControlOptions options)
        {
            this.visitControl = visitControl;
            this.options = options;
        }

        public bool IsPdfCreatorRunning
        {
            get { return false; }
        }

        public static bool HasInstalledPrinter()
        {
            return false;
        }

        public static void PromptPdfCreatorInstall()
        {
            MessageBox.Show(LocalizedResources.NoPDFCreatorString, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ClosePdfCreator()
        {
        }

        /// <summary>
        /// Prints the visit's letter to a PDF file and returns the file's path; with no PDF
        /// printer it throws InvalidOperationException.
        /// </summary>
        public string PrintVisitToPdf(MedicalVisit visit, PrintDocument document, string fileName, bool showProgress)
        {
            throw new InvalidOperationException("PDFCreator is not installed.");
        }

        public void EmailVisitPdf(MedicalVisit visit, PrintDocument document, string email)
        {
            throw new InvalidOperationException("PDFCreator is not installed.");
        }
    }
}
