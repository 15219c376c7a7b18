using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brividor.ClientClassLibrary;
using Brividor.ClientListingControlLibrary;
using Brividor.MedicalCabinetDatabase;
using Brividor.RichEditorControls;
using Brividor.VelriTra;
using Xunit;

namespace Brividor.Tests
{
    // Templates and letters in the rich editor (014) of the patient listing, joined as MainForm joins it.
    public class TemplateJobsTests
    {
        /// <summary>The templates menu of an editor: its template items, the separator, the manage item.</summary>
        private static ToolStripDropDownButton TemplatesButton(RichEditorControl editor)
        {
            return editor.ButtonToolStrip.Items.OfType<ToolStripDropDownButton>().Single(b => b.DropDownItems.OfType<ToolStripSeparator>().Any());
        }

        /// <summary>Manage templates from the editor's menu: a new one, written in the editor form, kept, named, and the
        /// manager confirmed.</summary>
        private static void MakeTemplate(RichEditorControl editor, string name, string text)
        {
            ToolStripDropDownButton templatesButton = TemplatesButton(editor);
            JobDialogs.Answer<TextTemplateManagerDialog>(manager =>
            {
                JobDialogs.Answer<RichEditorForm>(form =>
                {
                    form.EditorControl.PlainText = text;
                    JobDialogs.AnswerMessageBox(DialogResult.Yes);
                    form.Close();
                });
                JobDialogs.Find<ToolStrip>(manager).Items[0].PerformClick();
                ListView list = JobDialogs.Find<ListView>(manager);
                list.SelectedItems[0].Text = name;
                ((Button)manager.AcceptButton).PerformClick();
            });
            templatesButton.DropDownItems[templatesButton.DropDownItems.Count - 1].PerformClick();
        }

        [Fact]
        public void TemplateMadeInTheManagerIsSavedAndFillsALetterForThePatientShown()
        {
            MainDatabase mainDB;
            ClientListingControl listing = PatientJobsTests.OpenListing(out mainDB);
            listing.TextTemplatesChanged += (sender, e) => listing.LoadProfileTemplates();
            Patient patient = PatientJobsTests.AddThroughDialog(listing, "Neri" + Guid.NewGuid().ToString("N").Substring(0, 6), "Carla", new DateTime(1960, 7, 8));
            string name = "Certificato " + Guid.NewGuid().ToString("N").Substring(0, 6);
            RichEditorControl editor = JobDialogs.Find<RichEditorControl>(listing);
            ToolStripDropDownButton templatesButton = TemplatesButton(editor);

            MakeTemplate(editor, name, "Si certifica che %[local_fullname] è in buona salute.");

            TextTemplate saved = mainDB.LoadTextTemplates(true).Single(t => t.Name == name);
            Assert.Contains("%[local_fullname]", saved.Content);

            // The template chosen from the editor's menu fills the letter for the patient shown.
            templatesButton.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == name).PerformClick();
            Assert.Contains("Si certifica che " + patient.FullName + " è in buona salute.", editor.PlainText);
        }
    
        [Fact]
        public void TemplateThatRepeatsAParameterAsksForItOnceAndFillsItEverywhere()
        {
            MainDatabase mainDB;
            ClientListingControl listing = PatientJobsTests.OpenListing(out mainDB);
            listing.TextTemplatesChanged += (sender, e) => listing.LoadProfileTemplates();
            RichEditorControl editor = JobDialogs.Find<RichEditorControl>(listing);
            string name = "Richiamo " + Guid.NewGuid().ToString("N").Substring(0, 6);
            MakeTemplate(editor, name, "La attendiamo in [#reparto#]; chieda di [#reparto#] all'ingresso.");

            // The template chosen from the editor's menu: its parameters dialog, one box for the repeated name, confirmed.
            JobDialogs.Answer<TemplateParametersDialog>(dialog =>
            {
                JobDialogs.Find<GroupBox>(dialog).Controls[0].Text = "Cardiologia";
                ((Button)dialog.Controls.Find("okButton", true)[0]).PerformClick();
            });
            TemplatesButton(editor).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == name).PerformClick();
            Assert.Contains("La attendiamo in Cardiologia; chieda di Cardiologia all'ingresso.", editor.PlainText);
        }

        [Fact]
        public void LetterWithAPageHeadingIsPrintedToThePdfPrinter()
        {
            MainDatabase mainDB;
            ClientListingControl listing = PatientJobsTests.OpenListing(out mainDB);
            Patient patient = PatientJobsTests.AddThroughDialog(listing, "Viola" + Guid.NewGuid().ToString("N").Substring(0, 6), "Irene", new DateTime(1955, 2, 3));
            int before = JobDialogs.PrintedPdfs();

            // The letter dialog of the patient: a heading, the text, printed without the print dialog (to the default
            // printer), closed without saving.
            JobDialogs.Answer<LetterDialog>(dialog =>
            {
                dialog.LetterControl.LetterHeadingInfo = new HeadingInfo { headingName = "Studio", rtfText = @"{\rtf1 Studio medico Rossi}", rtfTextSize = new Size(300, 40) };
                dialog.LetterControl.LetterEditorControl.PlainText = "Gentile " + patient.FullName + ", le confermiamo la visita.";
                dialog.LetterControl.LetterEditorControl.Print(false);
                JobDialogs.AnswerMessageBox(DialogResult.No);
                dialog.Close();
            });
            listing.ShowLetterDialog(patient.ID);

            Assert.True(JobDialogs.PdfPrintedSince(before));
        }

        [Fact]
        public void LetterFilledFromATemplateInTheLetterDialogIsPrintedToThePdfPrinter()
        {
            MainDatabase mainDB;
            ClientListingControl listing = PatientJobsTests.OpenListing(out mainDB);
            listing.TextTemplatesChanged += (sender, e) => listing.LoadProfileTemplates();
            Patient patient = PatientJobsTests.AddThroughDialog(listing, "Bruni" + Guid.NewGuid().ToString("N").Substring(0, 6), "Elena", new DateTime(1948, 9, 10));
            string name = "Convocazione " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The text after a salutation paragraph: with the caret on a wrapped line of a document's first paragraph,
            // Mono's RichTextBox.SelectionAlignment throws (README, letters and templates).
            MakeTemplate(JobDialogs.Find<RichEditorControl>(listing), name, "Gentile paziente,\n%[local_fullname] è attesa in studio lunedì.");
            int before = JobDialogs.PrintedPdfs();
            string letter = null;

            // The letter dialog of the patient: the template chosen from its editor's menu, the print button, the print
            // dialog confirmed, closed without archiving.
            JobDialogs.Answer<LetterDialog>(dialog =>
            {
                RichEditorControl editor = dialog.LetterControl.LetterEditorControl;
                TemplatesButton(editor).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == name).PerformClick();
                letter = editor.PlainText;
                JobDialogs.Answer(form => form.GetType().Name == "DialogForm", form => ((Button)form.AcceptButton).PerformClick());
                editor.ButtonToolStrip.Items.Cast<ToolStripItem>().Single(i => i.Name == "tsbtnPrint").PerformClick();
                JobDialogs.AnswerMessageBox(DialogResult.No);
                dialog.Close();
            });
            listing.ShowLetterDialog(patient.ID);

            Assert.Contains(patient.FullName + " è attesa in studio lunedì.", letter);
            Assert.True(JobDialogs.PdfPrintedSince(before));
        }
    }

    // The letter archive, in a test host of its own: its splash (hidden image) dies on its own thread.
    public class LetterArchiveTests
    {
        [Fact]
        public void LetterArchivedWithADescriptionIsListedForThePatient()
        {
            MainDatabase mainDB;
            ClientListingControl listing = PatientJobsTests.OpenListing(out mainDB);
            Patient patient = PatientJobsTests.AddThroughDialog(listing, "Sala" + Guid.NewGuid().ToString("N").Substring(0, 6), "Marta", new DateTime(1966, 4, 5));
            Exception stop = null;
            ThreadExceptionEventHandler caught = (sender, e) => stop = e.Exception;
            Application.ThreadException += caught;

            // The letter dialog closed, its archive question answered Yes and the letter described. After the letter's
            // row, the archive stops at Windows' product name (README): the dialog stays, and is closed without archiving.
            JobDialogs.Answer<LetterDialog>(dialog =>
            {
                dialog.LetterControl.LetterEditorControl.PlainText = "Gentile " + patient.FullName + ", le inviamo il referto.";
                JobDialogs.AnswerMessageBox(DialogResult.Yes);
                JobDialogs.Answer<SimpleTextInputDialog>(input =>
                {
                    input.TextInput = "Referto";
                    ((Button)input.AcceptButton).PerformClick();
                });
                dialog.Close();
                JobDialogs.AnswerMessageBox(DialogResult.No);
                dialog.Close();
            });
            listing.ShowLetterDialog(patient.ID);
            Application.ThreadException -= caught;

            Assert.Contains("PrintingHelper", stop.StackTrace);
            Assert.Contains("Referto", ((PatientDatabaseLibrary.PatientDatabase)mainDB.ClientDB).GetExtraLetters(patient.ID).Values);
        }
    }
}
