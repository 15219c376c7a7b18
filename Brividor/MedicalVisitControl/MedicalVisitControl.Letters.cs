/*
 * Manages a medical visit's extra letters as added tabs in mainTabs, and handles printing,
 * emailing, signing, sharing and drag-and-drop for the visit. Each extra letter lives on a tab
 * whose Tag is MedicalVisitControlSection.Letter and which holds a LetterControl named
 * "LetterControl"; counting, lookup, saving and removal all find letters by that Tag and name. On
 * save, AppendLetterTextToVisit packs the extra letters into currentVisit.Letter, and
 * CreateLettersForFiles rebuilds tabs from the split pieces. The main letter is always
 * letterEditor on letterTab, reached as index 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using App.Appointments;
using Brividor.DrugsAndRecipes;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra.FileSystem;
using Brividor.GenericDatabaseLibrary;
using Brividor.ImageToolsLibrary;
using Brividor.Prestations;
using Brividor.RichEditorControls;
namespace Brividor.MedicalVisitControl
{
	/// <summary>
	/// User control that hosts all controls used to manage/view medical visits
	/// </summary>
	public partial class MedicalVisitControl : UserControl, IMediaSupplier
	{
		// The extra letters are kept in the visit's one Letter string, each after three newlines,
		// which LoadVisit splits on again.
		private const string LetterStringSeparator = "{0}{1}";
		private const string LetterStringPrefix = "\n\n\n";
		// OLE clipboard format of a link object dragged out of a rich text editor.
		private const string LinkObjectFormat = "Link Source";

		#region Letter Handling functions
		/*Creates a new tab page for the letter and places
		 * a LetterControl on it - plus a label at the top
		 */
		LetterControl CreateLetterTab()
		{
			TabPage LetterTabPage = null;
			string LabelString;
			int lettersactive;
			Button DeleteButton;
			LetterControl mylettercontrol;
			// The removal state carries this control and the new tab, so the button's click
			// handler knows which tab to confirm and remove.
			ConfirmTabRemovalState removalState = new ConfirmTabRemovalState();
			removalState.owner = this;
			lettersactive = CountLetterTabs();
			// first letter is 2
			LabelString = String.Format(LocalizedResources.LetterString + " {0}", (lettersactive + 1));
			LetterTabPage = new TabPage(LabelString);
			removalState.tabPage = LetterTabPage;
			// The Letter tag is what CountLetterTabs, GetLetterByIndex, GetSelectedLetter and the
			// save code look for.
			LetterTabPage.Tag = MedicalVisitControlSection.Letter;
			LetterTabPage.ImageIndex = 2;
			
			Label LetterLabel = new Label();
			LetterLabel.BackColor = Color.CornflowerBlue;
			LetterLabel.BorderStyle = BorderStyle.FixedSingle;
			LetterLabel.Text = LabelString;
			LetterLabel.Font = statusLabel.Font;
			LetterLabel.TextAlign = ContentAlignment.MiddleCenter;
			LetterLabel.Height = statusLabel.Height;
			LetterLabel.Dock = DockStyle.Top;
			LetterTabPage.Controls.Add(LetterLabel);
			DeleteButton = new Button();
			DeleteButton.Image = LocalizedResources.navigate_cross;
			DeleteButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			DeleteButton.Size = new Size(statusLabel.Height, statusLabel.Height);
			// Location uses the page width at creation time, and the Top|Right anchor keeps the
			// button at the right edge when the page is resized.
			DeleteButton.Location = new Point(LetterTabPage.Width - DeleteButton.Width, 0);
			DeleteButton.Tag = LetterTabPage;
			DeleteButton.MouseClick += removalState.ConfirmRemoveTab;
			LetterTabPage.Controls.Add(DeleteButton);
			mylettercontrol = new LetterControl();
			// Other methods locate the editor with Controls.Find("LetterControl"), so this name
			// must not change.
			mylettercontrol.Name = "LetterControl";
			mylettercontrol.ReadOnly = false;
			mylettercontrol.Dock = DockStyle.Fill;
			mylettercontrol.LetterDate = currentVisit.DateTime;

			//if we have selected a patient, use it
			if (CurrentPatient != null)
			{
				mylettercontrol.CustomString = options.GeneratePatientStringForLetter(CurrentPatient);
			}
			else
			{
				// Without a patient, no patient string is shown on the letter.
				mylettercontrol.CustomString = null;
			}
			ApplyLetterSettings(mylettercontrol);
			//setup the events
			mylettercontrol.LetterEditorControl.LoadTemplates += AttachTemplateHandlers;
			mylettercontrol.LetterEditorControl.ManageTemplates += OpenTextTemplateManager;
			mylettercontrol.LetterEditorControl.OkToInsertImage += ConfirmImageInsertion;
			mylettercontrol.LetterEditorControl.AdvRichEditComponent.TextChanged += OnDataChanged;
			mylettercontrol.LetterEditorControl.Enter += TrackFocusedControl;
			mylettercontrol.LetterEditorControl.Leave += ClearFocusedControl;
			mylettercontrol.LetterEditorControl.AdvRichEditComponent.LinkClicked += HandleLinkClicked;
			mylettercontrol.LetterEditorControl.AdvRichEditComponent.UseDefaultLinkHandler = false;
			mylettercontrol.LetterEditorControl.AdvRichEditComponent.DetectUrls = true;
			mylettercontrol.LetterEditorControl.AdvRichEditComponent.AllowDrop = true;
			mylettercontrol.LetterEditorControl.AdvRichEditComponent.DragEnter += OnThumbnailDragEnter;
			mylettercontrol.LetterEditorControl.AdvRichEditComponent.DragDrop += OnLetterDragDrop;
			mylettercontrol.LetterEditorControl.SetupSignatureRequest(OnRequestSignatureClick);
			mylettercontrol.LetterEditorControl.ReloadTemplates();
			LetterTabPage.Controls.Add(mylettercontrol);
			// Docking is laid out from the back of the z-order forward, so the label docks to the
			// top first and the Fill editor, brought in front of it, takes the remaining space;
			// the undocked button is then raised so it is drawn over the label.
			LetterLabel.BringToFront();
			mylettercontrol.BringToFront();
			DeleteButton.BringToFront();
			// With no tabs tagged Letter, lettersactive is 1, so the tab is labelled with 2 and
			// inserted at letterTab's index plus 1, right after letterTab; with one extra letter
			// it becomes 3 and goes one place further.
			int BasePatientTabStopIndex = mainTabs.TabPages.IndexOf(letterTab);
			mainTabs.TabPages.Insert(BasePatientTabStopIndex + lettersactive, LetterTabPage);
			return mylettercontrol;
		}
		/// <summary>
		/// Returns 1 for the main letter plus one per tab tagged Letter, so the result is never
		/// below 1. Any non-null Tag on a main tab must be a MedicalVisitControlSection, or the
		/// cast throws.
		/// </summary>
		int CountLetterTabs()
		{
			int nReturn = 1;

			foreach (TabPage tp in mainTabs.TabPages)
			{
				if (tp.Tag != null)
					if ((MedicalVisitControlSection)tp.Tag == MedicalVisitControlSection.Letter)
						nReturn++;
			}
			return nReturn;
		}
		/// <summary>
		/// Index 0 is the main letter, and index n is the nth Letter-tagged tab in tab order. Any
		/// index with no matching tab, including a negative one, falls through to letterEditor.
		/// </summary>
		LetterControl GetLetterByIndex(int nLetterIndex)
		{
			if (nLetterIndex == 0)
				return letterEditor;
			int letterInd = 0;
			foreach (TabPage tp in mainTabs.TabPages)
			{
				if (tp.Tag != null)
				{
					if ((MedicalVisitControlSection)tp.Tag == MedicalVisitControlSection.Letter)
					{
						letterInd++;
						if (letterInd == nLetterIndex)
						{
							Control[] foundC = tp.Controls.Find("LetterControl", true);
							if (foundC != null && foundC.Length != 0)
							{
								return (LetterControl)foundC[0];
							}
						}
					}
				}
			}
			//no letters? just default to the patient letter
			return letterEditor;
		}
		/// <summary>
		/// Returns letterEditor on letterTab and the tab's LetterControl on a Letter-tagged tab;
		/// any other tab, or a letter tab without the control, gives null.
		/// </summary>
		LetterControl GetSelectedLetter()
		{
			if (mainTabs.SelectedTab == letterTab)
			{
				return letterEditor;
			}
			if (mainTabs.SelectedTab.Tag != null)
			{
				if ((MedicalVisitControlSection)mainTabs.SelectedTab.Tag == MedicalVisitControlSection.Letter)
				{
					Control[] foundC = mainTabs.SelectedTab.Controls.Find("LetterControl", true);
					if (foundC == null || foundC.Length == 0)
						return null;
					return (LetterControl)foundC[0];
				}
			}
			return null;
		}
		/// <summary>
		/// With only the main letter the dialog is skipped and 0 is returned; otherwise the user
		/// picks, and cancelling yields -1.
		/// </summary>
		int ChooseLetterIndex()
		{
			int nLetters = CountLetterTabs();
			if(nLetters == 1)
			{
				return 0;
			}
			int nReturn = -1;
			LetterChoiceDialog MyCD = new LetterChoiceDialog(nLetters);
			if (MyCD.ShowDialog() == DialogResult.OK)
				nReturn = MyCD.SelectedLetterIndex;
			MyCD.Dispose();
			return nReturn;
		}
		//stores the letters in the visit letter variable
		void AppendLetterTextToVisit()
		{
			foreach (TabPage lettertp in mainTabs.TabPages)
			{
				if (lettertp.Tag != null)
				{
					if ((MedicalVisitControlSection)lettertp.Tag == MedicalVisitControlSection.Letter)
					{
						Control[] foundC = lettertp.Controls.Find("LetterControl", true);
						if (foundC != null && foundC.Length != 0)
						{
							LetterControl MyLC = (LetterControl)foundC[0];
							if (!String.IsNullOrEmpty(MyLC.LetterEditorControl.RTFText))
							{
								currentVisit.Letter = currentVisit.Letter + String.Format(LetterStringSeparator, LetterStringPrefix, MyLC.LetterEditorControl.RTFText);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Letters[0] is left to the main letter; each later piece gets its own new tab, in order.
		/// </summary>
		private void CreateLettersForFiles(string[] Letters)
		{
			//start from 1 cuz first one is for the patient letter
			for (int i = 1; i < Letters.Length; i++)
			{
				LetterControl MyLC = CreateLetterTab();

				LoadLetterText(MyLC, Letters[i]);
			}
		}
		/// <summary>
		/// Removes every tab tagged Letter that holds a LetterControl. Tabs are collected first
		/// because removing from TabPages while enumerating it would break the enumeration.
		/// </summary>
		void RemoveEmptyLetterTabs()
		{
			//cascading erase
			List<TabPage> erasethem = new List<TabPage>();
			foreach (TabPage lettertp in mainTabs.TabPages)
			{
				if (lettertp.Tag != null)
				{
					if ((MedicalVisitControlSection)lettertp.Tag == MedicalVisitControlSection.Letter)
					{
						Control[] foundC = lettertp.Controls.Find("LetterControl", true);
						if (foundC != null && foundC.Length != 0)
						{
							erasethem.Add(lettertp);
						}
					}
				}
			}
			foreach (TabPage lettertp in erasethem)
			{
                mainTabs.TabPages.Remove(lettertp);
			}
		}
		/// <summary>
		/// Sets this control's patient, refresh time and doctor, then builds a standalone
		/// LetterDialog configured from options in the same way as the letter tabs.
		/// </summary>
		public LetterDialog CreateLetterDialog(Patient patient, DateTime visitDateTime, Doctor doctor, string plainText)
		{
			currentPatient = patient;
			LastRefreshTime = visitDateTime;
			attendingDoctor = doctor;
			LetterDialog ReturnDialog = new LetterDialog();
			//set all the letter dialog defaults
			if (patient != null)
			{
				ReturnDialog.CustomString = options.GeneratePatientStringForLetter(patient);
			}
			ReturnDialog.Date = DateTime.Now;
			ReturnDialog.LetterControl.UseCustomString = options.ShowCustomStringInLetter;
			ReturnDialog.LetterControl.UseDate = options.ShowDateInLetter;
			ReturnDialog.LetterControl.UsePageNumber = options.ShowPageNumberInLetter;
			ReturnDialog.LetterControl.UseLetterPlace = options.ShowPlaceInLetter;
			ReturnDialog.LetterControl.LetterPlace = options.LetterPlace;
			ReturnDialog.LetterControl.customStringOffset = options.patientDataPosition;
			ReturnDialog.LetterControl.letterDataOffset = options.letterDataPosition;
			ReturnDialog.LetterControl.DatePageAndCustomFont = options.LetterDatePageAndNameFont;
			ReturnDialog.LetterControl.LetterEditorControl.PageSettings = options.LetterPageSettings;
			ReturnDialog.LetterControl.HeadingOnFirstPageOnly = options.LetterHeadingOnFirstPage;
			//setup the templates
			ReturnDialog.LetterControl.LetterEditorControl.LoadTemplates += AttachTemplateHandlers;
			ReturnDialog.LetterControl.LetterEditorControl.ManageTemplates += OpenTextTemplateManager;
			ReturnDialog.LetterControl.LetterEditorControl.ReloadTemplates();
			
			// Any failure while applying the default font is ignored so the dialog can still be
			// shown.
			try
			{
				ReturnDialog.LetterControl.LetterEditorControl.DefaultRTFFont = options.LetterFont;
				ReturnDialog.LetterControl.LetterEditorControl.SelectDefaultFont();
				ReturnDialog.LetterControl.LetterEditorControl.AdvRichEditComponent.Select(0, 1);
				ReturnDialog.LetterControl.LetterEditorControl.AdvRichEditComponent.Select(0, 0);
			}
			catch { }
			try
			{
				// Heading and footer info missing from options is filled from this control's
				// LetterHeadingInfo and LetterFooterInfo before being given to the dialog; a
				// NullReferenceException skips the rest of this block.
				if (options.LetterHeadingInfo == null)
				{
					options.LetterHeadingInfo = LetterHeadingInfo;
				}
				if (options.LetterHeadingInfo != null)
				{
					ReturnDialog.HeadingInfo = LetterHeadingInfo;
				}
				if (options.LetterFooterInfo == null)
				{
					options.LetterFooterInfo = LetterFooterInfo;
				}
				if (options.LetterFooterInfo != null)
				{
					ReturnDialog.FooterInfo = options.LetterFooterInfo;
				}
				ReturnDialog.LetterControl.HeaderSavedHeadingInfos = options.SavedLetterHeadingInfos;
				ReturnDialog.LetterControl.FooterSavedHeadingInfos = options.SavedLetterFooterInfos;
			}
			catch (NullReferenceException) { }
			//load the current string/plaintext into the letter
			if (plainText != null)
			{
				ReturnDialog.LetterControl.LetterEditorControl.PlainText = plainText;
			}
			return ReturnDialog;
		}
		#endregion

		/// <summary>
		/// With no selected row, SelectedItems[0] throws and the handler quietly returns. Otherwise
		/// the flag is flipped and saved through ModifyVisit, and shared rows are drawn in
		/// InactiveColor.
		/// </summary>
		void ToggleVisitShared(object sender, EventArgs e)
		{
			ListViewItem lvi;
			MedicalVisit mv;
			try
			{
				lvi = visitListView.SelectedItems[0];
				mv = lvi.Tag as MedicalVisit;
			}
			catch
			{
				return;
			}
			if (mv == null)
				return;
				
			//toggle shared state
			mv.Shared = !mv.Shared;

			bool success = database.ModifyVisit(mv);
			lvi.BackColor = (mv.Shared) ? InactiveColor : Color.White;
		}
		/// <summary>
		/// Stores the group and reloads the visit list synchronously, so the list is filtered by
		/// the time this returns.
		/// </summary>
		public void FilterByDoctorGroup(DoctorGroup doctorGroup)
		{
			this.doctorGroup = doctorGroup;
			//refresh the visits
			RefreshVisitsSynchronous();
		}
		#region Printing and Mailing

		/// <summary>
		/// Needs a running PDF creator; otherwise it offers installation and stops. The visit is
		/// stored first, and only the main letterEditor's print document is passed, so extra letter
		/// tabs are not printed here.
		/// </summary>
		void OnPrintLetterClick(object sender, EventArgs e)
		{
			if (!printLayout.IsPdfCreatorRunning)
			{
				PdfPrintService.PromptPdfCreatorInstall();
				return;
			}
			GetAndStoreCurrentVisit();
			if (currentVisit == null)
				return;
			string printResult = printLayout.PrintVisitToPdf(currentVisit, letterEditor.LetterEditorControl.PrintDocumentRTF, null, true);
		}
		void OnEmailLetterClick(object sender, EventArgs e)
		{
			if (!printLayout.IsPdfCreatorRunning)
			{
				PdfPrintService.PromptPdfCreatorInstall();
				return;
			}
			GetAndStoreCurrentVisit();
			if(currentVisit == null)
				return;
			// If the patient lookup fails, the empty address is kept and the PDF is still handed
			// to EmailVisitPdf.
			string Email = "";
			try
			{
				Email = database.ClientSupplier.GetPatient(currentVisit.ClientID, false).Email;
			}
			catch { }
			printLayout.EmailVisitPdf(currentVisit, this.letterEditor.LetterEditorControl.PrintDocumentRTF, Email);
		}
		public PrintDocument LetterPrintDocument
		{
			get { return this.letterEditor.LetterEditorControl.PrintDocumentRTF; }
		}
		/// <summary>
		/// Calls PrintVisitToPdf with the same arguments as the print button but without the
		/// PDF-creator check and without storing the visit first.
		/// </summary>
		internal string GetPrintableLetterText()
		{
			return printLayout.PrintVisitToPdf(currentVisit, this.letterEditor.LetterEditorControl.PrintDocumentRTF, null, true);
		}
		#endregion

		#region Patient Tab Handling
		/// <summary>
		/// The first call creates an editor for the patient profile in the split panel; the next
		/// call stores the visit while richEditor is still set, then removes and disposes it.
		/// </summary>
		void ToggleProfilePanel()
		{
			if (richEditor == null)
			{
				richEditor = new RichEditorControl();
				try
				{
					// The profile is tried as RTF first, and if setting RTFText throws it is
					// loaded as plain text instead.
					richEditor.RTFText = CurrentPatient.Profile;
				}
				catch /* not rtf, load it as plain text */
				{
					richEditor.PlainText = CurrentPatient.Profile;
				}
				splitContainer.Panel2.Controls.Add(richEditor);
				richEditor.TextChanged += MarkUnsaved;
				richEditor.BringToFront();
			}
			else
			{
				GetAndStoreCurrentVisit();
				splitContainer.Panel2.Controls.Remove(richEditor);
				richEditor.Dispose();
				richEditor = null;
			}
		}
		/// <summary>
		/// Link objects from a rich editor and drops without a file list return 0. Otherwise the
		/// first file is added as an image if its MIME type starts with "image/", titled by its
		/// name without extension ("scan.png" becomes "scan"), or as a media file otherwise; the
		/// result of that call is returned.
		/// </summary>
		private int ProcessDroppedData(IDataObject dataObject)
		{
			string[] formats = dataObject.GetFormats();
			string[] files = null;
			foreach (string format in formats)
			{
				if (format == LinkObjectFormat)
				{
					return 0;
				}
				else if (format == DataFormats.FileDrop) //assuming file
				{
					files = (string[])dataObject.GetData(DataFormats.FileDrop);
					break;
				}
			}
			//nothing acceptable was dropped
			if (files == null)
				return 0;
			//only the first file is handled
			foreach (string file in files)
			{
				//image
				if (Filenames.GetMimeType(file).StartsWith("image/"))
				{
					return AddImageFromPath(file, System.IO.Path.GetFileNameWithoutExtension(file), true);
				}
				else //any other document
				{
					return AddMediaFile("", false, file);
				}
			}
			return 0;
		}
		/// <summary>
		/// Accepts only file drops: the effect is set to Move when the source allows moving, and
		/// link objects or other data leave the effect unchanged.
		/// </summary>
		private void OnLetterDragEnter(object DragIntoObject, DragEventArgs DragIntoDragEvent)
		{
			string[] formats = DragIntoDragEvent.Data.GetFormats();
			string[] files = null;
			foreach (string format in formats)
			{
				if (format == LinkObjectFormat)
				{
					return;
				}
				else if (format == DataFormats.FileDrop) //assuming file
				{
					files = (string[])DragIntoDragEvent.Data.GetData(DataFormats.FileDrop);
				}
			}
			//nothing acceptable was dropped
			if (files == null)
				return;

			if ((DragIntoDragEvent.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
			{
				DragIntoDragEvent.Effect = DragDropEffects.Move;
			}
			return;
		}
		#endregion
		#region Signatures
		/// <summary>
		/// Builds a signature Guid for the visit's doctor, the current section and the visit ID,
		/// and Base64-encodes its 16 bytes into a 24-character string. That string, the doctor's
		/// name and the current date and time fill the localized sign text inserted into the
		/// editor.
		/// </summary>
		void OnSignLetterClick(object sender, EventArgs e)
		{
			DigitalSignatureProvider.ProgramSection thesection = GetCurrentProgramSection();
			if (thesection == DigitalSignatureProvider.ProgramSection.NotSigned)
				return;
			Guid visitsignature;
			try
			{
				visitsignature = DigitalSignatureProvider.GenerateDigitalSignature(currentVisit.DoctorIndex, thesection, currentVisit.ID);
			}
			catch(Exception ex)
			{
				// A failed signing shows the exception message after the localized prefix and
				// inserts nothing.
				MessageBox.Show(Strings.LocalizedResources.CouldntSign + ex.Message);
				return;
			}

			string base64signature = Convert.ToBase64String(visitsignature.ToByteArray());
			string textstring = String.Format(Strings.LocalizedResources.MedicalVisitControl_btnSignDocument, Doctor.GetByDoctorIndex(currentVisit.DoctorIndex).FullName,
				DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), base64signature);
			InsertTextIntoEditor(textstring);
		}
		/// <summary>
		/// Maps the selected tab to a signing section. NotSigned is returned when there is no
		/// visit, when no editor has focus (activeControl is null), when a letter tab has no
		/// LetterControl, or when the tab matches none of the listed ones.
		/// </summary>
		DigitalSignatureProvider.ProgramSection GetCurrentProgramSection()
		{
			if (currentVisit == null)
				return DigitalSignatureProvider.ProgramSection.NotSigned;
			if (activeControl == null)
			{
				return DigitalSignatureProvider.ProgramSection.NotSigned;
			}
			if (mainTabs.SelectedTab == notesTab)
			{
				return DigitalSignatureProvider.ProgramSection.VisitNotes;
			}
			if (mainTabs.SelectedTab == letterTab || (mainTabs.SelectedTab.Tag != null && (MedicalVisitControlSection)mainTabs.SelectedTab.Tag == MedicalVisitControlSection.Letter))
			{
				if (GetSelectedLetter() == null)
					return DigitalSignatureProvider.ProgramSection.NotSigned;
				else return DigitalSignatureProvider.ProgramSection.ThePatientLetter;
			}
			else if (mainTabs.SelectedTab == imagesTab)
			{
				return DigitalSignatureProvider.ProgramSection.TheRecipe;
			}
			else if (mainTabs.SelectedTab == documentsTab)
			{
				return DigitalSignatureProvider.ProgramSection.ManageBilling;
			}

			else if (mainTabs.SelectedTab == sectionTab3)
			{
				return DigitalSignatureProvider.ProgramSection.ThePolls;
			}
			else if (mainTabs.SelectedTab == historyTab)
			{
				return DigitalSignatureProvider.ProgramSection.ThePrestations;
			}
			return DigitalSignatureProvider.ProgramSection.NotSigned;
		}
		#endregion

		/// <summary>
		/// Disposes the designer's components container before the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
