/*
 * A WinForms panel that edits a ClientControlOptions object in place. The Options setter copies
 * the object's values into check boxes, radio buttons, font buttons and text boxes, and the getter
 * writes the controls' state back into that same object. Button handlers open font, preset,
 * category and referral dialogs. Presets and categories are saved to the database through
 * ClientListingControl.ControlStaticReference on OK, while referral ID lists and page-setting
 * resets go straight onto the options object. m_bDisableEvents keeps the prefix dialog from
 * opening while the setter fills the controls, and Options must be assigned before its getter is
 * read.
 */
using Brividor.ClientClassLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.Resources;
using Brividor.VelriTra;
using Brividor.ExtendedElleliaControls;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.ClientListingControlLibrary
{
	/// <summary>
	/// User control for the client listing options. Assign Options before showing it, then read
	/// Options back to collect the edits.
	/// </summary>
	public class ClientControlOptionsPanel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Called with empty strings on the tab control so it drops its visual-style theme.
		/// </summary>
		[DllImport("UxTheme.dll", CharSet = CharSet.Auto, ExactSpelling = false, PreserveSig = true, SetLastError = false)]
		public static extern int SetWindowTheme(IntPtr hwnd, string pszSubAppName, string pszSubIdList);

		/// <summary>
		/// InitializeComponent has to run first, because the theme call below reads
		/// optionsTabControl.Handle. Reading Handle creates the tab control's window if it does not
		/// exist yet.
		/// </summary>
		public ClientControlOptionsPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Without UxTheme.dll the tab control keeps its default look and the panel still
			// loads.
			try
			{
				int retVal = SetWindowTheme(this.optionsTabControl.Handle, "", "");
			}
			catch (System.DllNotFoundException)
			{
			}

			// The 16x16 32-bit list keeps the icons' alpha edges, and it supplies the images for
			// the tab headers.
			System.Windows.Forms.ImageList ilistImages = new System.Windows.Forms.ImageList();
			ilistImages.ImageSize = new System.Drawing.Size(16, 16);
			ilistImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			ilistImages.Images.Add(ResourceStrings.user1_16);
			ilistImages.Images.Add(ResourceStrings.user1_view1);
			this.optionsTabControl.ImageList = ilistImages;
		}

		/// <summary>
		/// Null until the Options setter runs. Reading Options or using any handler before that
		/// fails.
		/// </summary>
		private ClientControlOptions m_controlOptions;
		/// <summary>
		/// Starts true so the check boxes can be filled from the options without opening the prefix
		/// dialog. The Options setter clears it only after UpdateControlFromOptions.
		/// </summary>
		private bool m_bDisableEvents = true;
		/// <summary>
		/// These attributes hide Options from the property grid and keep the designer from writing
		/// it into generated code, so the value is only ever supplied at run time.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ClientControlOptions Options
		{
			// Every read copies the current control state into the same options object and returns
			// it. The caller gets the live instance, not a snapshot.
			get
			{
				// If the setter has not run, m_controlOptions is null and the first assignment in
				// GeneratedControlOptions throws.
				GeneratedControlOptions();
				return m_controlOptions;
			}
			// If value is null, the first property read in UpdateControlFromOptions throws and
			// m_bDisableEvents stays true. On a second assignment events are already enabled, so
			// callToActiveCheckBox changing from unchecked to checked during the fill opens the
			// prefix dialog.
			set
			{
				// Keep this order. Controls are filled while events are still disabled, and the
				// prefix handler is enabled afterwards.
				m_controlOptions = value;
				UpdateControlFromOptions(m_controlOptions);
				m_bDisableEvents = false;
			}
		}
		/// <summary>
		/// Reads from m_controlOptions, which the setter has just assigned to the same object it
		/// passes in as options.
		/// </summary>
		private void UpdateControlFromOptions(ClientControlOptions options)
		{
			this.warnNoBirthdateCheckBox.Checked = m_controlOptions.WarnIfNoBirthdateEntered;
			this.spacingCodiceFiscaleCheckBox.Checked = m_controlOptions.SpacingInCodiceFiscale;
			this.autoDetectGenderCheckBox.Checked = m_controlOptions.AutoDetectPatientGender;
			this.disableAutoSuggestCheckBox.Checked = m_controlOptions.DisableAutoSuggest;
			this.profileDefaultFontButton.Font = m_controlOptions.ProfileDefaultFont;
			this.profileHeaderFontButton.Font = m_controlOptions.ProfileHeaderFont;

			// A missing separator is replaced by a pooled default and written back into the
			// options.
			if (m_controlOptions.CsvExportSeparator == null)
				m_controlOptions.CsvExportSeparator = StringPool.ReadPooledString(512);
			// After a null separator the text box shows the pooled default, and
			// GeneratedControlOptions later saves whatever the box holds.
			this.csvSeparatorTextBox.Text = m_controlOptions.CsvExportSeparator;

			this.EbridgeToUpper.Checked = m_controlOptions.EBridgeToUppercase;
			this.replaceNewLineCheckBox.Checked = m_controlOptions.ReplaceNewLineWhenExportingToText;

			// When a font is null, the button keeps its designer font. Reading Options later
			// stores that font back into the options.
			if (m_controlOptions.ExportNameFont != null)
				this.exportNameFontButton.Font = m_controlOptions.ExportNameFont;

			if (m_controlOptions.ExportNormalFont != null)
				this.exportNormalFontButton.Font = m_controlOptions.ExportNormalFont;

			this.privacyFormOwnerTextBox.Text = m_controlOptions.PrivacyFormOwner;

			// If the value matches no case, the radio buttons keep their current state.
			switch (m_controlOptions.PatientCaps)
			{
				// The four radio buttons share capitalizationGroupBox, so checking one clears the
				// others through the radio buttons' automatic check behaviour.
				case PatientCapitalization.FirstUpper:
					this.firstUpperRadioButton.Checked = true;
					break;
				case PatientCapitalization.AllUpper:
					this.allUpperRadioButton.Checked = true;
					break;
				case PatientCapitalization.AllLower:
					this.allLowerRadioButton.Checked = true;
					break;
				case PatientCapitalization.DontModify:
					this.dontModifyRadioButton.Checked = true;
					break;
			}

			this.hideBackgroundCheckBox.Checked = m_controlOptions.HideBackground;
			// Setting this box raises PETCheckBox_CheckedChanged, which returns at once while
			// m_bDisableEvents is still true.
			this.callToActiveCheckBox.Checked = m_controlOptions.CallToActive;
			this.useCardReaderCheckBox.Checked = m_controlOptions.UseCardReader;
			this.archivePrivacyPdfCheckBox.Checked = m_controlOptions.ArchivePrivacyPDF;
			this.onlyLastReferralLevelCheckBox.Checked = m_controlOptions.OnlyLastReferralLevel;
			this.useReferralTreeCheckBox.Checked = m_controlOptions.UseReferralTree;

			// Referral edits from an earlier session are discarded on load. Only edits made
			// through this panel are reported.
			m_controlOptions.NewReferrals = null;
			// A null list is left null. An existing list is emptied in place, so any other holder
			// of that same list also sees it empty.
			if (m_controlOptions.ReferralIDsToDelete != null)
				m_controlOptions.ReferralIDsToDelete.Clear();
		}
		/// <summary>
		/// Mirrors UpdateControlFromOptions. A new setting needs a line in both methods.
		/// </summary>
		private void GeneratedControlOptions()
		{
			m_controlOptions.WarnIfNoBirthdateEntered = this.warnNoBirthdateCheckBox.Checked;
			m_controlOptions.SpacingInCodiceFiscale = this.spacingCodiceFiscaleCheckBox.Checked;
			m_controlOptions.AutoDetectPatientGender = this.autoDetectGenderCheckBox.Checked;
			m_controlOptions.DisableAutoSuggest = this.disableAutoSuggestCheckBox.Checked;
			// The options receive the button's own Font object, which is the font last chosen in
			// FontClick or the one set by the setter or the designer.
			m_controlOptions.ProfileDefaultFont = this.profileDefaultFontButton.Font;
			m_controlOptions.ProfileHeaderFont = this.profileHeaderFontButton.Font;

			// An empty text box stores an empty separator. The pooled default replaces only null,
			// and only on load.
			m_controlOptions.CsvExportSeparator = this.csvSeparatorTextBox.Text;

			m_controlOptions.EBridgeToUppercase = this.EbridgeToUpper.Checked;
			m_controlOptions.ReplaceNewLineWhenExportingToText = this.replaceNewLineCheckBox.Checked;
			m_controlOptions.ExportNameFont = this.exportNameFontButton.Font;
			m_controlOptions.ExportNormalFont = this.exportNormalFontButton.Font;

			m_controlOptions.PrivacyFormOwner = this.privacyFormOwnerTextBox.Text;

			// If no radio button is checked, PatientCaps keeps its previous value.
			if (this.firstUpperRadioButton.Checked)
				m_controlOptions.PatientCaps = PatientCapitalization.FirstUpper;
			else if (this.allUpperRadioButton.Checked)
				m_controlOptions.PatientCaps = PatientCapitalization.AllUpper;
			else if (this.allLowerRadioButton.Checked)
				m_controlOptions.PatientCaps = PatientCapitalization.AllLower;
			else if (this.dontModifyRadioButton.Checked)
				m_controlOptions.PatientCaps = PatientCapitalization.DontModify;

			m_controlOptions.HideBackground = this.hideBackgroundCheckBox.Checked;
			m_controlOptions.CallToActive = this.callToActiveCheckBox.Checked;
			m_controlOptions.UseCardReader = this.useCardReaderCheckBox.Checked;
			m_controlOptions.ArchivePrivacyPDF = this.archivePrivacyPdfCheckBox.Checked;
			m_controlOptions.OnlyLastReferralLevel = this.onlyLastReferralLevelCheckBox.Checked;

			// Stays null unless the referral dialog has been opened since the panel was created.
			m_controlOptions.NewReferrals = m_editedReferrals;
			// ReferralIDsToDelete and ReferralIDsToJoin are not written here.
			// ManageReferrals_Click sets them directly on the options object.
			m_controlOptions.UseReferralTree = this.useReferralTreeCheckBox.Checked;
		}

		/// <summary>
		/// Shared by all four font buttons. The chosen font is kept on the button itself and read
		/// back when Options is read.
		/// </summary>
		void FontClick(object sender, EventArgs e)
		{
			// Every subscription in InitializeComponent is on a Button, so the cast yields the
			// button that was clicked.
			System.Windows.Forms.Button thisButton = sender as Button;
			System.Windows.Forms.FontDialog fontDialog = new FontDialog();
			// Seeding the dialog with the button's font opens it on the current choice. Any result
			// other than OK leaves the button as it was.
			fontDialog.Font = thisButton.Font;
			if (fontDialog.ShowDialog() == DialogResult.OK)
				thisButton.Font = fontDialog.Font;
			fontDialog.Dispose();
		}
		/// <summary>
		/// GeneratedControlOptions never touches ProfilePageSettings, so this reset survives a
		/// later read of Options.
		/// </summary>
		void ButtonClear_Click(object sender, EventArgs e)
		{
			// Resets the page settings straight away on the options object, without waiting for
			// Options to be read.
			m_controlOptions.ProfilePageSettings = new PageSettings();
		}
		/// <summary>
		/// Presets are saved only on OK. After saving they are reloaded so the listing control sees
		/// the new lists. On cancel nothing is written.
		/// </summary>
		void ShowPresetManage(TextPresetTypes screenType)
		{
			// The dialog receives the live options object, so anything it changes there is visible
			// to the next reader of Options.
			ComboboxPresetListDialog dialog = new ComboboxPresetListDialog(screenType, this.m_controlOptions);
			List<string> list = ClientListingControl.ControlStaticReference.ClientDB.LoadTextPresets(screenType);
			dialog.PresetList = list.ToArray();
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				// The list taken from the dialog replaces the stored presets for this type as a
				// whole.
				ClientListingControl.ControlStaticReference.ClientDB.SaveTextPresets(screenType, dialog.PresetList);
				ClientListingControl.ControlStaticReference.ReloadTextPresets();
			}
			dialog.Dispose();
		}

		/// <summary>
		/// Each preset button maps to one TextPresetTypes value through ShowPresetManage. Patient
		/// categories are the exception and use their own dialog.
		/// </summary>
		void ManagePatientCities_Click(object sender, EventArgs e)
		{
			ShowPresetManage(TextPresetTypes.PatientCity);
		}
		void ManageRegularlyVisits_Click(object sender, EventArgs e)
		{
			ShowPresetManage(TextPresetTypes.PatientRegularVisit);
		}
		void ManagePatientCategories_Click(object sender, System.EventArgs e)
		{
			// Categories and deleted IDs are passed to the database together, and only on OK.
			PatientCategoriesDialog pcd = new PatientCategoriesDialog(ClientListingControl.ControlStaticReference.ClientDB.PatientCategories);
			// The database keeps its categories if the dialog is cancelled.
			if (pcd.ShowDialog() == DialogResult.OK)
				ClientListingControl.ControlStaticReference.ClientDB.SavePatientCategories(pcd.PatientCategories, pcd.PatientCategoriesIDsToDelete);
			pcd.Dispose();
		}
		void ManagerDistricts_Click(object sender, EventArgs e)
		{
			ShowPresetManage(TextPresetTypes.PatientDistrict);
		}
		void ManageProfessions_Click(object sender, EventArgs e)
		{
			ShowPresetManage(TextPresetTypes.PatientProfession);
		}

		/// <summary>
		/// A lazy clone of the shared referral tree. The dialog edits the copy, not
		/// GenericClient.Referrals. The copy is reused when the dialog is opened again.
		/// </summary>
		Brividor.ClientClassLibrary.ReferralLevel m_editedReferrals;
		void ManageReferrals_Click(object sender, System.EventArgs e)
		{
			// The clone is made only on the first opening. Later openings reuse it, including
			// edits made in a dialog that was then cancelled.
			if (this.m_editedReferrals == null)
				this.m_editedReferrals = Brividor.ClientClassLibrary.GenericClient.Referrals.Clone() as Brividor.ClientClassLibrary.ReferralLevel;

			ReferralConfigurationDialog refD = new ReferralConfigurationDialog(this.m_editedReferrals,
															 ReferralConfigurationDialog.EditLevel.Full);

			DialogResult dro = refD.ShowDialog();
			// Both ID lists are taken from the dialog whatever result it returned.
			m_controlOptions.ReferralIDsToDelete = refD.ReferralIDsToDelete;
			// Each opening replaces both lists with those from the latest dialog. Lists from
			// earlier openings are not merged into them.
			m_controlOptions.ReferralIDsToJoin = refD.ReferralIDsToJoin;
			refD.Dispose();
		}

		void ManagePatientAppointments_Click(object sender, EventArgs e)
		{
			ShowPresetManage(TextPresetTypes.PatientAppointment);
		}

		/// <summary>
		/// Runs only when the box becomes checked by the user. Unchecking leaves the stored prefix
		/// as it is.
		/// </summary>
		void PETCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (m_bDisableEvents)
				return;

			if (this.callToActiveCheckBox.Checked)
			{
				Brividor.VelriTra.SimpleTextInputDialog inputDialog = new SimpleTextInputDialog(StringPool.ReadPooledString(515), StringPool.ReadPooledString(580), null);
				// The dialog opens showing the current prefix. Accepting it unchanged stores the
				// same value again.
				inputDialog.TextInput = m_controlOptions.DefaultInternationalPrefix;
				// Cancelling stores a pooled default prefix instead of keeping the previous value.
				if (inputDialog.ShowDialog() == DialogResult.Cancel)
					m_controlOptions.DefaultInternationalPrefix = StringPool.ReadPooledString(611);
				else
					m_controlOptions.DefaultInternationalPrefix = inputDialog.TextInput;
				inputDialog.Dispose();
			}
		}

		/// <summary>
		/// disposing is false when called from a finalizer, and then only the base cleanup runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			// Child controls added to Controls are disposed by the base class.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the control tree. Each control takes its layout and text from the resource file
		/// through ApplyResources under a name read from StringPool, and that same name becomes the
		/// control's Name. The handlers above are subscribed here. Layout is suspended on every
		/// container at the start and resumed at the end, so the controls are positioned once
		/// rather than after each addition.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientControlOptionsPanel));
			this.spacingCodiceFiscaleCheckBox = new System.Windows.Forms.CheckBox();
			this.warnNoBirthdateCheckBox = new System.Windows.Forms.CheckBox();
			this.profileDefaultFontButton = new System.Windows.Forms.Button();
			this.clearPageSettingsButton = new System.Windows.Forms.Button();
			this.csvSeparatorTextBox = new System.Windows.Forms.TextBox();
			this.csvSeparatorLabel = new System.Windows.Forms.Label();
			this.profileHeaderFontButton = new System.Windows.Forms.Button();
			this.profileGroupBox = new System.Windows.Forms.GroupBox();
			this.privacyFormOwnerTextBox = new System.Windows.Forms.TextBox();
			this.privacyFormOwnerLabel = new System.Windows.Forms.Label();
			this.replaceNewLineCheckBox = new System.Windows.Forms.CheckBox();
			this.exportGroupBox = new System.Windows.Forms.GroupBox();
			this.exportNormalFontButton = new System.Windows.Forms.Button();
			this.exportNameFontButton = new System.Windows.Forms.Button();
			this.autoDetectGenderCheckBox = new System.Windows.Forms.CheckBox();
			this.generalGroupBox = new System.Windows.Forms.GroupBox();
			this.disableAutoSuggestCheckBox = new System.Windows.Forms.CheckBox();
			this.hideBackgroundCheckBox = new System.Windows.Forms.CheckBox();
			this.dontModifyRadioButton = new System.Windows.Forms.RadioButton();
			this.allUpperRadioButton = new System.Windows.Forms.RadioButton();
			this.allLowerRadioButton = new System.Windows.Forms.RadioButton();
			this.capitalizationGroupBox = new System.Windows.Forms.GroupBox();
			this.firstUpperRadioButton = new System.Windows.Forms.RadioButton();
			this.privacyGroupBox = new System.Windows.Forms.GroupBox();
			this.archivePrivacyPdfCheckBox = new System.Windows.Forms.CheckBox();
			this.privacyInfoLabel = new System.Windows.Forms.Label();
			this.optionsTabControl = new System.Windows.Forms.TabControl();
			this.generalTabPage = new System.Windows.Forms.TabPage();
			this.presetsGroupBox = new System.Windows.Forms.GroupBox();
			this.onlyLastReferralLevelCheckBox = new System.Windows.Forms.CheckBox();
			this.patientAppointmentsButton = new System.Windows.Forms.Button();
			this.referralsButton = new System.Windows.Forms.Button();
			this.professionsButton = new System.Windows.Forms.Button();
			this.districtsButton = new System.Windows.Forms.Button();
			this.patientCategoriesButton = new System.Windows.Forms.Button();
			this.regularlyVisitsButton = new System.Windows.Forms.Button();
			this.patientCitiesButton = new System.Windows.Forms.Button();
			this.devicesGroupBox = new System.Windows.Forms.GroupBox();
			this.useCardReaderCheckBox = new System.Windows.Forms.CheckBox();
			this.callToActiveCheckBox = new System.Windows.Forms.CheckBox();
			this.exportTabPage = new System.Windows.Forms.TabPage();
			this.textExportGroupBox = new System.Windows.Forms.GroupBox();
			this.EbridgeToUpper = new System.Windows.Forms.CheckBox();
			this.useReferralTreeCheckBox = new System.Windows.Forms.CheckBox();
			this.profileGroupBox.SuspendLayout();
			this.exportGroupBox.SuspendLayout();
			this.generalGroupBox.SuspendLayout();
			this.capitalizationGroupBox.SuspendLayout();
			this.privacyGroupBox.SuspendLayout();
			this.optionsTabControl.SuspendLayout();
			this.generalTabPage.SuspendLayout();
			this.presetsGroupBox.SuspendLayout();
			this.devicesGroupBox.SuspendLayout();
			this.exportTabPage.SuspendLayout();
			this.textExportGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// spacingCodiceFiscaleCheckBox
			// 
			resources.ApplyResources(this.spacingCodiceFiscaleCheckBox, StringPool.ReadPooledString(620));
			this.spacingCodiceFiscaleCheckBox.Name = StringPool.ReadPooledString(620);
			this.spacingCodiceFiscaleCheckBox.UseVisualStyleBackColor = true;
			// 
			// warnNoBirthdateCheckBox
			// 
			resources.ApplyResources(this.warnNoBirthdateCheckBox, StringPool.ReadPooledString(677));
			this.warnNoBirthdateCheckBox.Name = StringPool.ReadPooledString(677);
			this.warnNoBirthdateCheckBox.UseVisualStyleBackColor = true;
			// 
			// profileDefaultFontButton
			// 
			this.profileDefaultFontButton.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.profileDefaultFontButton, StringPool.ReadPooledString(742));
			this.profileDefaultFontButton.ForeColor = System.Drawing.Color.Black;
			this.profileDefaultFontButton.Name = StringPool.ReadPooledString(742);
			this.profileDefaultFontButton.UseVisualStyleBackColor = false;
			this.profileDefaultFontButton.Click += new System.EventHandler(this.FontClick);
			// 
			// clearPageSettingsButton
			// 
			resources.ApplyResources(this.clearPageSettingsButton, StringPool.ReadPooledString(777));
			this.clearPageSettingsButton.Name = StringPool.ReadPooledString(777);
			this.clearPageSettingsButton.UseVisualStyleBackColor = true;
			this.clearPageSettingsButton.Click += new System.EventHandler(this.ButtonClear_Click);
			// 
			// csvSeparatorTextBox
			// 
			resources.ApplyResources(this.csvSeparatorTextBox, StringPool.ReadPooledString(830));
			this.csvSeparatorTextBox.Name = StringPool.ReadPooledString(830);
			// 
			// csvSeparatorLabel
			// 
			resources.ApplyResources(this.csvSeparatorLabel, StringPool.ReadPooledString(220));
			this.csvSeparatorLabel.Name = StringPool.ReadPooledString(220);
			// 
			// profileHeaderFontButton
			// 
			this.profileHeaderFontButton.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.profileHeaderFontButton, StringPool.ReadPooledString(863));
			this.profileHeaderFontButton.ForeColor = System.Drawing.Color.Black;
			this.profileHeaderFontButton.Name = StringPool.ReadPooledString(863);
			this.profileHeaderFontButton.UseVisualStyleBackColor = false;
			this.profileHeaderFontButton.Click += new System.EventHandler(this.FontClick);
			// 
			// profileGroupBox
			// 
			this.profileGroupBox.Controls.Add(this.profileDefaultFontButton);
			this.profileGroupBox.Controls.Add(this.profileHeaderFontButton);
			this.profileGroupBox.Controls.Add(this.clearPageSettingsButton);
			resources.ApplyResources(this.profileGroupBox, StringPool.ReadPooledString(910));
			this.profileGroupBox.Name = StringPool.ReadPooledString(910);
			this.profileGroupBox.TabStop = false;
			// 
			// privacyFormOwnerTextBox
			// 
			resources.ApplyResources(this.privacyFormOwnerTextBox, StringPool.ReadPooledString(929));
			this.privacyFormOwnerTextBox.Name = StringPool.ReadPooledString(929);
			// 
			// privacyFormOwnerLabel
			// 
			resources.ApplyResources(this.privacyFormOwnerLabel, StringPool.ReadPooledString(252));
			this.privacyFormOwnerLabel.Name = StringPool.ReadPooledString(252);
			// 
			// replaceNewLineCheckBox
			// 
			resources.ApplyResources(this.replaceNewLineCheckBox, StringPool.ReadPooledString(984));
			this.replaceNewLineCheckBox.Name = StringPool.ReadPooledString(984);
			this.replaceNewLineCheckBox.UseVisualStyleBackColor = true;
			// 
			// exportGroupBox
			// 
			this.exportGroupBox.Controls.Add(this.exportNormalFontButton);
			this.exportGroupBox.Controls.Add(this.exportNameFontButton);
			this.exportGroupBox.Controls.Add(this.replaceNewLineCheckBox);
			resources.ApplyResources(this.exportGroupBox, StringPool.ReadPooledString(1045));
			this.exportGroupBox.Name = StringPool.ReadPooledString(1045);
			this.exportGroupBox.TabStop = false;
			// 
			// exportNormalFontButton
			// 
			this.exportNormalFontButton.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.exportNormalFontButton, StringPool.ReadPooledString(1064));
			this.exportNormalFontButton.ForeColor = System.Drawing.Color.Black;
			this.exportNormalFontButton.Name = StringPool.ReadPooledString(1064);
			this.exportNormalFontButton.UseVisualStyleBackColor = false;
			this.exportNormalFontButton.Click += new System.EventHandler(this.FontClick);
			// 
			// exportNameFontButton
			// 
			this.exportNameFontButton.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.exportNameFontButton, StringPool.ReadPooledString(1115));
			this.exportNameFontButton.ForeColor = System.Drawing.Color.Black;
			this.exportNameFontButton.Name = StringPool.ReadPooledString(1115);
			this.exportNameFontButton.UseVisualStyleBackColor = false;
			this.exportNameFontButton.Click += new System.EventHandler(this.FontClick);
			// 
			// autoDetectGenderCheckBox
			// 
			resources.ApplyResources(this.autoDetectGenderCheckBox, StringPool.ReadPooledString(1162));
			this.autoDetectGenderCheckBox.Name = StringPool.ReadPooledString(1162);
			this.autoDetectGenderCheckBox.UseVisualStyleBackColor = true;
			// 
			// generalGroupBox
			// 
			this.generalGroupBox.Controls.Add(this.disableAutoSuggestCheckBox);
			this.generalGroupBox.Controls.Add(this.hideBackgroundCheckBox);
			this.generalGroupBox.Controls.Add(this.warnNoBirthdateCheckBox);
			this.generalGroupBox.Controls.Add(this.autoDetectGenderCheckBox);
			this.generalGroupBox.Controls.Add(this.spacingCodiceFiscaleCheckBox);
			resources.ApplyResources(this.generalGroupBox, StringPool.ReadPooledString(1199));
			this.generalGroupBox.Name = StringPool.ReadPooledString(1199);
			this.generalGroupBox.TabStop = false;
			// 
			// disableAutoSuggestCheckBox
			// 
			resources.ApplyResources(this.disableAutoSuggestCheckBox, StringPool.ReadPooledString(1218));
			this.disableAutoSuggestCheckBox.Name = StringPool.ReadPooledString(1218);
			this.disableAutoSuggestCheckBox.UseVisualStyleBackColor = true;
			// 
			// hideBackgroundCheckBox
			// 
			resources.ApplyResources(this.hideBackgroundCheckBox, StringPool.ReadPooledString(1279));
			this.hideBackgroundCheckBox.Name = StringPool.ReadPooledString(1279);
			this.hideBackgroundCheckBox.UseVisualStyleBackColor = true;
			// 
			// dontModifyRadioButton
			// 
			resources.ApplyResources(this.dontModifyRadioButton, StringPool.ReadPooledString(1316));
			this.dontModifyRadioButton.Name = StringPool.ReadPooledString(1316);
			this.dontModifyRadioButton.TabStop = true;
			this.dontModifyRadioButton.UseVisualStyleBackColor = true;
			// 
			// allUpperRadioButton
			// 
			resources.ApplyResources(this.allUpperRadioButton, StringPool.ReadPooledString(1351));
			this.allUpperRadioButton.Name = StringPool.ReadPooledString(1351);
			this.allUpperRadioButton.TabStop = true;
			this.allUpperRadioButton.UseVisualStyleBackColor = true;
			// 
			// allLowerRadioButton
			// 
			resources.ApplyResources(this.allLowerRadioButton, StringPool.ReadPooledString(1388));
			this.allLowerRadioButton.Name = StringPool.ReadPooledString(1388);
			this.allLowerRadioButton.TabStop = true;
			this.allLowerRadioButton.UseVisualStyleBackColor = true;
			// 
			// capitalizationGroupBox
			// 
			this.capitalizationGroupBox.Controls.Add(this.firstUpperRadioButton);
			this.capitalizationGroupBox.Controls.Add(this.allLowerRadioButton);
			this.capitalizationGroupBox.Controls.Add(this.dontModifyRadioButton);
			this.capitalizationGroupBox.Controls.Add(this.allUpperRadioButton);
			resources.ApplyResources(this.capitalizationGroupBox, StringPool.ReadPooledString(1427));
			this.capitalizationGroupBox.Name = StringPool.ReadPooledString(1427);
			this.capitalizationGroupBox.TabStop = false;
			// 
			// firstUpperRadioButton
			// 
			resources.ApplyResources(this.firstUpperRadioButton, StringPool.ReadPooledString(1446));
			this.firstUpperRadioButton.Name = StringPool.ReadPooledString(1446);
			this.firstUpperRadioButton.TabStop = true;
			this.firstUpperRadioButton.UseVisualStyleBackColor = true;
			// 
			// privacyGroupBox
			// 
			this.privacyGroupBox.Controls.Add(this.archivePrivacyPdfCheckBox);
			this.privacyGroupBox.Controls.Add(this.privacyInfoLabel);
			this.privacyGroupBox.Controls.Add(this.privacyFormOwnerLabel);
			this.privacyGroupBox.Controls.Add(this.privacyFormOwnerTextBox);
			resources.ApplyResources(this.privacyGroupBox, StringPool.ReadPooledString(1489));
			this.privacyGroupBox.Name = StringPool.ReadPooledString(1489);
			this.privacyGroupBox.TabStop = false;
			// 
			// archivePrivacyPdfCheckBox
			// 
			resources.ApplyResources(this.archivePrivacyPdfCheckBox, StringPool.ReadPooledString(1508));
			this.archivePrivacyPdfCheckBox.Name = StringPool.ReadPooledString(1508);
			this.archivePrivacyPdfCheckBox.UseVisualStyleBackColor = true;
			// 
			// privacyInfoLabel
			// 
			resources.ApplyResources(this.privacyInfoLabel, StringPool.ReadPooledString(388));
			this.privacyInfoLabel.Name = StringPool.ReadPooledString(388);
			// 
			// optionsTabControl
			// 
			resources.ApplyResources(this.optionsTabControl, StringPool.ReadPooledString(1545));
			this.optionsTabControl.Controls.Add(this.generalTabPage);
			this.optionsTabControl.Controls.Add(this.exportTabPage);
			this.optionsTabControl.Multiline = true;
			this.optionsTabControl.Name = StringPool.ReadPooledString(1545);
			this.optionsTabControl.SelectedIndex = 0;
			// 
			// generalTabPage
			// 
			this.generalTabPage.Controls.Add(this.presetsGroupBox);
			this.generalTabPage.Controls.Add(this.devicesGroupBox);
			this.generalTabPage.Controls.Add(this.generalGroupBox);
			this.generalTabPage.Controls.Add(this.profileGroupBox);
			this.generalTabPage.Controls.Add(this.capitalizationGroupBox);
			resources.ApplyResources(this.generalTabPage, StringPool.ReadPooledString(1568));
			this.generalTabPage.Name = StringPool.ReadPooledString(1568);
			this.generalTabPage.UseVisualStyleBackColor = true;
			// 
			// presetsGroupBox
			// 
			this.presetsGroupBox.Controls.Add(this.useReferralTreeCheckBox);
			this.presetsGroupBox.Controls.Add(this.onlyLastReferralLevelCheckBox);
			this.presetsGroupBox.Controls.Add(this.patientAppointmentsButton);
			this.presetsGroupBox.Controls.Add(this.referralsButton);
			this.presetsGroupBox.Controls.Add(this.professionsButton);
			this.presetsGroupBox.Controls.Add(this.districtsButton);
			this.presetsGroupBox.Controls.Add(this.patientCategoriesButton);
			this.presetsGroupBox.Controls.Add(this.regularlyVisitsButton);
			this.presetsGroupBox.Controls.Add(this.patientCitiesButton);
			resources.ApplyResources(this.presetsGroupBox, StringPool.ReadPooledString(1585));
			this.presetsGroupBox.Name = StringPool.ReadPooledString(1585);
			this.presetsGroupBox.TabStop = false;
			// 
			// onlyLastReferralLevelCheckBox
			// 
			resources.ApplyResources(this.onlyLastReferralLevelCheckBox, StringPool.ReadPooledString(1604));
			this.onlyLastReferralLevelCheckBox.Name = StringPool.ReadPooledString(1604);
			this.onlyLastReferralLevelCheckBox.UseVisualStyleBackColor = true;
			// 
			// patientAppointmentsButton
			// 
			resources.ApplyResources(this.patientAppointmentsButton, StringPool.ReadPooledString(1641));
			this.patientAppointmentsButton.Name = StringPool.ReadPooledString(1641);
			this.patientAppointmentsButton.UseVisualStyleBackColor = true;
			this.patientAppointmentsButton.Click += new System.EventHandler(this.ManagePatientAppointments_Click);
			// 
			// referralsButton
			// 
			resources.ApplyResources(this.referralsButton, StringPool.ReadPooledString(1674));
			this.referralsButton.Name = StringPool.ReadPooledString(1674);
			this.referralsButton.UseVisualStyleBackColor = true;
			this.referralsButton.Click += new System.EventHandler(this.ManageReferrals_Click);
			// 
			// professionsButton
			// 
			resources.ApplyResources(this.professionsButton, StringPool.ReadPooledString(1707));
			this.professionsButton.Name = StringPool.ReadPooledString(1707);
			this.professionsButton.UseVisualStyleBackColor = true;
			this.professionsButton.Click += new System.EventHandler(this.ManageProfessions_Click);
			// 
			// districtsButton
			// 
			resources.ApplyResources(this.districtsButton, StringPool.ReadPooledString(1754));
			this.districtsButton.Name = StringPool.ReadPooledString(1754);
			this.districtsButton.UseVisualStyleBackColor = true;
			this.districtsButton.Click += new System.EventHandler(this.ManagerDistricts_Click);
			// 
			// patientCategoriesButton
			// 
			resources.ApplyResources(this.patientCategoriesButton, StringPool.ReadPooledString(1789));
			this.patientCategoriesButton.Name = StringPool.ReadPooledString(1789);
			this.patientCategoriesButton.UseVisualStyleBackColor = true;
			this.patientCategoriesButton.Click += new System.EventHandler(this.ManagePatientCategories_Click);
			// 
			// regularlyVisitsButton
			// 
			resources.ApplyResources(this.regularlyVisitsButton, StringPool.ReadPooledString(1826));
			this.regularlyVisitsButton.Name = StringPool.ReadPooledString(1826);
			this.regularlyVisitsButton.UseVisualStyleBackColor = true;
			this.regularlyVisitsButton.Click += new System.EventHandler(this.ManageRegularlyVisits_Click);
			// 
			// patientCitiesButton
			// 
			resources.ApplyResources(this.patientCitiesButton, StringPool.ReadPooledString(1881));
			this.patientCitiesButton.Name = StringPool.ReadPooledString(1881);
			this.patientCitiesButton.UseVisualStyleBackColor = true;
			this.patientCitiesButton.Click += new System.EventHandler(this.ManagePatientCities_Click);
			// 
			// devicesGroupBox
			// 
			this.devicesGroupBox.Controls.Add(this.useCardReaderCheckBox);
			this.devicesGroupBox.Controls.Add(this.callToActiveCheckBox);
			resources.ApplyResources(this.devicesGroupBox, StringPool.ReadPooledString(1932));
			this.devicesGroupBox.Name = StringPool.ReadPooledString(1932);
			this.devicesGroupBox.TabStop = false;
			// 
			// useCardReaderCheckBox
			// 
			resources.ApplyResources(this.useCardReaderCheckBox, StringPool.ReadPooledString(1951));
			this.useCardReaderCheckBox.Name = StringPool.ReadPooledString(1951);
			this.useCardReaderCheckBox.UseVisualStyleBackColor = true;
			// 
			// callToActiveCheckBox
			// 
			resources.ApplyResources(this.callToActiveCheckBox, StringPool.ReadPooledString(1994));
			this.callToActiveCheckBox.Name = StringPool.ReadPooledString(1994);
			this.callToActiveCheckBox.UseVisualStyleBackColor = true;
			this.callToActiveCheckBox.CheckedChanged += new System.EventHandler(this.PETCheckBox_CheckedChanged);
			// 
			// exportTabPage
			// 
			this.exportTabPage.Controls.Add(this.textExportGroupBox);
			this.exportTabPage.Controls.Add(this.privacyGroupBox);
			this.exportTabPage.Controls.Add(this.exportGroupBox);
			resources.ApplyResources(this.exportTabPage, StringPool.ReadPooledString(2023));
			this.exportTabPage.Name = StringPool.ReadPooledString(2023);
			this.exportTabPage.UseVisualStyleBackColor = true;
			// 
			// textExportGroupBox
			// 
			this.textExportGroupBox.Controls.Add(this.csvSeparatorLabel);
			this.textExportGroupBox.Controls.Add(this.EbridgeToUpper);
			this.textExportGroupBox.Controls.Add(this.csvSeparatorTextBox);
			resources.ApplyResources(this.textExportGroupBox, StringPool.ReadPooledString(2040));
			this.textExportGroupBox.Name = StringPool.ReadPooledString(2040);
			this.textExportGroupBox.TabStop = false;
			// 
			// EbridgeToUpper
			// 
			resources.ApplyResources(this.EbridgeToUpper, StringPool.ReadPooledString(2059));
			this.EbridgeToUpper.Name = StringPool.ReadPooledString(2059);
			this.EbridgeToUpper.UseVisualStyleBackColor = true;
			// 
			// useReferralTreeCheckBox
			// 
			resources.ApplyResources(this.useReferralTreeCheckBox, StringPool.ReadPooledString(2108));
			this.useReferralTreeCheckBox.Name = StringPool.ReadPooledString(2108);
			this.useReferralTreeCheckBox.UseVisualStyleBackColor = true;
			// 
			// ClientControlOptionsPanel
			// 
			resources.ApplyResources(this, StringPool.ReadPooledString(2149));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.optionsTabControl);
			this.Name = StringPool.ReadPooledString(2160);
			this.profileGroupBox.ResumeLayout(false);
			this.exportGroupBox.ResumeLayout(false);
			this.exportGroupBox.PerformLayout();
			this.generalGroupBox.ResumeLayout(false);
			this.generalGroupBox.PerformLayout();
			this.capitalizationGroupBox.ResumeLayout(false);
			this.capitalizationGroupBox.PerformLayout();
			this.privacyGroupBox.ResumeLayout(false);
			this.privacyGroupBox.PerformLayout();
			this.optionsTabControl.ResumeLayout(false);
			this.generalTabPage.ResumeLayout(false);
			this.presetsGroupBox.ResumeLayout(false);
			this.presetsGroupBox.PerformLayout();
			this.devicesGroupBox.ResumeLayout(false);
			this.devicesGroupBox.PerformLayout();
			this.exportTabPage.ResumeLayout(false);
			this.textExportGroupBox.ResumeLayout(false);
			this.textExportGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Disposed in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox spacingCodiceFiscaleCheckBox;
		private System.Windows.Forms.CheckBox warnNoBirthdateCheckBox;
		private System.Windows.Forms.Button profileDefaultFontButton;
		private System.Windows.Forms.Button clearPageSettingsButton;
		private System.Windows.Forms.TextBox csvSeparatorTextBox;
		private System.Windows.Forms.Label csvSeparatorLabel;
		private System.Windows.Forms.Button profileHeaderFontButton;
		private System.Windows.Forms.GroupBox profileGroupBox;
		private System.Windows.Forms.CheckBox replaceNewLineCheckBox;
		private System.Windows.Forms.GroupBox exportGroupBox;
		private System.Windows.Forms.Button exportNormalFontButton;
		private System.Windows.Forms.Button exportNameFontButton;
		private System.Windows.Forms.CheckBox autoDetectGenderCheckBox;
		private System.Windows.Forms.TextBox privacyFormOwnerTextBox;
		private System.Windows.Forms.Label privacyFormOwnerLabel;
		private System.Windows.Forms.GroupBox generalGroupBox;
		private System.Windows.Forms.RadioButton allLowerRadioButton;
		private System.Windows.Forms.RadioButton allUpperRadioButton;
		private System.Windows.Forms.RadioButton dontModifyRadioButton;
		private System.Windows.Forms.GroupBox capitalizationGroupBox;
		private System.Windows.Forms.RadioButton firstUpperRadioButton;
		private System.Windows.Forms.GroupBox privacyGroupBox;
		private System.Windows.Forms.Label privacyInfoLabel;
		/// <summary>
		/// Loses its theme and gets its header image list in the constructor, and holds both tab
		/// pages.
		/// </summary>
		private System.Windows.Forms.TabControl optionsTabControl;
		private System.Windows.Forms.TabPage generalTabPage;
		private System.Windows.Forms.TabPage exportTabPage;
		private System.Windows.Forms.CheckBox hideBackgroundCheckBox;
		private System.Windows.Forms.GroupBox textExportGroupBox;
		private System.Windows.Forms.CheckBox EbridgeToUpper;
		private System.Windows.Forms.GroupBox devicesGroupBox;
		/// <summary>
		/// Its CheckedChanged is the only control event in this panel that writes to the options
		/// straight away rather than when Options is read.
		/// </summary>
		private System.Windows.Forms.CheckBox callToActiveCheckBox;
		private System.Windows.Forms.GroupBox presetsGroupBox;
		private System.Windows.Forms.Button regularlyVisitsButton;
		private System.Windows.Forms.Button patientCitiesButton;
		private System.Windows.Forms.Button patientCategoriesButton;
		private System.Windows.Forms.Button professionsButton;
		private System.Windows.Forms.Button districtsButton;
		private System.Windows.Forms.Button patientAppointmentsButton;
		private System.Windows.Forms.Button referralsButton;
		private System.Windows.Forms.CheckBox useCardReaderCheckBox;
		private System.Windows.Forms.CheckBox disableAutoSuggestCheckBox;
		private System.Windows.Forms.CheckBox archivePrivacyPdfCheckBox;
		private System.Windows.Forms.CheckBox onlyLastReferralLevelCheckBox;
		/// <summary>
		/// Set by UpdateControlFromOptions and read back by GeneratedControlOptions, like the other
		/// check boxes.
		/// </summary>
		private System.Windows.Forms.CheckBox useReferralTreeCheckBox;
	}
}
