/*
 * Builds and fills the medical visit editor. LayoutVisitDetails reads a settings array in four
 * fixed slices (positions 0–4, 5–11, 12–17 and 18–23) and rebuilds four tab pages from them. For
 * each entry, the detail type picks a panel, a quick-insert box and a caption, and the entry's
 * position sets the panel's tab order. Further down, font and heading properties pass straight
 * through to the memo and letter editors, and the thumbnail split can be switched between vertical
 * and horizontal. SelectVisitItem selects a list row and hands its visit to LoadVisit, which fills
 * the memo, letter, media and value views. These methods share the fields currentVisit, client,
 * isSecondaryEnabled and hasUnsavedChanges.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Appointments;
using Brividor.ClientClassLibrary;
using Brividor.DorriVio;
using Brividor.RichEditorControls;
using Brividor.ImageToolsLibrary;
using Brividor.AppointmentClassLibrary;

namespace Brividor.MedicalVisitControl
{
    public partial class MedicalVisitControl : UserControl, IMediaSupplier
    {
        /// <summary>
        /// Needs at least 24 entries in settings, because the last loop reads index 23; the label
        /// loop also reads up to MedicalVisit.DetailsCount - 1. Within each slice, an entry whose
        /// type is not listed in that slice's switch falls to default and is skipped without any
        /// change.
        /// </summary>
        private void LayoutVisitDetails(VisitDetailSettings[] settings)
        {
            int index = 0;
            VisitDetailSettings details;
            TextBoxWithQuickInsert quickInsertBox;
            Label label; label = null;
            // Clearing the page first lets the panels be added again in a new order. leftPanel is
            // added back before any detail panel, so it always comes first in the collection.
            imagesTab.Controls.Clear(); imagesTab.Controls.Add(leftPanel);

            // Detail labels
            for (int i = 0; i < MedicalVisit.DetailsCount; i++)
            {
                // labels is indexed by the numeric value of the detail type, so it must have a
                // slot for every type. A null slot just means that type has no caption label here.
                VisitDetailsType type = settings[i].detailType;
                label = labels[(int)type];
                if (label != null) label.Text = settings[i].text3;
            }
            headingTextBox.Text = options.DismissionIntro;


            Panel panel;
            // First group of details
            index = 4;
            // The loop counts down from 4 to 0, so panels are added in the reverse of their
            // settings order. A control's place in Controls sets its z-order, so moving an entry
            // within the slice changes where its panel ends up.
            while (index >= 0)
            {
                details = settings[index];
                // The switch only picks which widgets belong to this detail type. The shared code
                // after it applies the entry's values to whichever widgets were picked.
                switch (details.detailType)
                {
                    case VisitDetailsType.VisitVisualExam:
                        panel = dayPanel;
                        quickInsertBox = complaintBox;
                        resultLabel.Text = details.text;
                        break;
                    case VisitDetailsType.VisitStrumentalExams:
                        panel = agendaPanel;
                        quickInsertBox = weightBox;
                        reasonLabel.Text = details.text;
                        break;
                    case VisitDetailsType.VisitDrugs:
                        panel = yearPanel;
                        quickInsertBox = bloodPressureBox;
                        visitDateLabel.Text = details.text;
                        break;
                    case VisitDetailsType.VisitTherapies:
                        panel = monthPanel;
                        quickInsertBox = heightBox;
                        signatureLabel.Text = details.text;
                        break;
                    case VisitDetailsType.VisitProposedOperation:
                        panel = weekPanel;
                        quickInsertBox = pulseBox;
                        noteLabel.Text = details.text;
                        break;
                    default:
                        quickInsertBox = null;
                        panel = null;
                        break;
                }
                // The box takes its settings from options by detail type, its list ID from the
                // entry, and its button icon from DetailsIcons. imageIndex must be a valid index
                // into that image list.
                if (quickInsertBox != null)
                {
                    quickInsertBox.Settings = options.GetQuickInsertSettings(details.detailType);
                    quickInsertBox.QuickInsertID = details.CustomListID;
                    quickInsertBox.InsertButtonImage = VisitControlOptions.DetailsIcons.Images[details.imageIndex];
                }
                // TabIndex follows the entry's position in the slice. A height of 0 both sizes and
                // hides the panel; for example, height 0 gives Visible false, and height 120 gives
                // a visible panel 120 pixels tall.
                if (panel != null)
                {
                    imagesTab.Controls.Add(panel);
                    panel.TabIndex = index;
                    panel.Height = details.height;
                    panel.Visible = details.height > 0;
                }
                index--;
            }
            // rightPanel and complaintLabel are added after the loop, so they always come after
            // every detail panel in the collection.
            imagesTab.Controls.Add(rightPanel);
            imagesTab.Controls.Add(complaintLabel);

            // Second group of details

            documentsTab.Controls.Clear();
            // headerPanel gets the fixed TabIndex 8. The detail panels on this page get 0 to 6.
            documentsTab.Controls.Add(headerPanel);
            headerPanel.TabIndex = 8;
            index = 11;
            // Counts down from 11 to 5, the second slice of settings, in the same reverse order as
            // the first loop.
            while (index >= 5)
            {
                details = settings[index];
                switch (details.detailType)
                {
                    case VisitDetailsType.ChartPrecedentDiseases:
                        panel = notePanel;
                        quickInsertBox = glucoseBox;
                        phoneLabel.Text = details.text;
                        break;
                    case VisitDetailsType.ChartPrecedentOperations:
                        panel = alertPanel;
                        quickInsertBox = respirationBox;
                        addressLabel.Text = details.text;
                        break;
                    case VisitDetailsType.ChartAnamnesis:
                        panel = reminderPanel;
                        quickInsertBox = oxygenBox;
                        nameLabel.Text = details.text;
                        break;
                    case VisitDetailsType.ChartAllergies:
                        panel = infoPanel;
                        quickInsertBox = temperatureBox;
                        codeLabel.Text = details.text;
                        break;
                    case VisitDetailsType.ChartVisualExam:
                        panel = commentPanel;
                        quickInsertBox = painBox;
                        statusTextLabel.Text = details.text;
                        break;
                    case VisitDetailsType.ChartStrumentalExams:
                        panel = statusPanel;
                        quickInsertBox = followUpBox;
                        priorityLabel.Text = details.text;
                        break;
                    case VisitDetailsType.ChartNotes:
                        // ChartNotes is the only type in this slice without a quick-insert box, so
                        // the block below skips it.
                        panel = warningPanel;
                        quickInsertBox = null;
                        // ChartNotes has no quick-insert box, so its icon goes to pictureBox instead
                        // of an insert button.
                        pictureBox.Image = VisitControlOptions.DetailsIcons.Images[details.imageIndex];
                        emailLabel.Text = details.text;
                        break;
                    default:
                        quickInsertBox = null;
                        panel = null;
                        break;
                }
                if (quickInsertBox != null)
                {
                    quickInsertBox.Settings = options.GetQuickInsertSettings(details.detailType);
                    quickInsertBox.QuickInsertID = details.CustomListID;
                    quickInsertBox.InsertButtonImage = VisitControlOptions.DetailsIcons.Images[details.imageIndex];
                }
                if (panel != null)
                {
                    documentsTab.Controls.Add(panel);
                    // Subtracting 5 starts the tab order at zero for this slice: settings[11] gets
                    // TabIndex 6 and settings[5] gets 0.
                    panel.TabIndex = index - 5;
                    panel.Height = details.height;
                    panel.Visible = details.height > 0;
                }
                index--;
            }
            documentsTab.Controls.Add(footerPanel);
            documentsTab.Controls.Add(findingsLabel);

            // Third group of details
            sectionTab3.Controls.Clear();
            // bodyPanel and filterPanel are added before the detail panels and get the fixed tab
            // indices 4 and 3.
            sectionTab3.Controls.Add(bodyPanel);
            sectionTab3.Controls.Add(filterPanel);
            filterPanel.TabIndex = 3;
            bodyPanel.TabIndex = 4;
            index = 17;
            // Counts down from 17 to 12, the third slice of settings.
            while (index >= 12)
            {
                details = settings[index];
                switch (details.detailType)
                {
                    case VisitDetailsType.OperationPathology:
                        panel = scanPanel;
                        quickInsertBox = diagnosisBox;
                        groupLabel.Text = details.text;
                        break;
                    case VisitDetailsType.OperationOperation:
                        panel = imagePanel;
                        quickInsertBox = medicationBox;
                        policyLabel.Text = details.text;
                        break;
                    case VisitDetailsType.OperationDescription:
                        panel = attachmentPanel;
                        quickInsertBox = allergyBox;
                        insuranceLabel.Text = details.text;
                        break;
                    // The three code and DRG types have no panel. Only their quick-insert box and
                    // group caption are set, so the entry's height is never applied for them.
                    case VisitDetailsType.OperationOperationCode:
                        panel = null;
                        quickInsertBox = diagnosisNotesBox;
                        diagnosisGroup.Text = details.text;
                        break;
                    case VisitDetailsType.OperationPathologyCode:
                        panel = null;
                        quickInsertBox = treatmentNotesBox;
                        treatmentGroup.Text = details.text;
                        break;
                    case VisitDetailsType.OperationGeneratedDRG:
                        panel = null;
                        quickInsertBox = vitalsNotesBox;
                        vitalsGroup.Text = details.text;
                        break;
                    default:
                        quickInsertBox = null;
                        panel = null;
                        break;
                }
                if (quickInsertBox != null)
                {
                    quickInsertBox.Settings = options.GetQuickInsertSettings(details.detailType);
                    quickInsertBox.QuickInsertID = details.CustomListID;
                    quickInsertBox.InsertButtonImage = VisitControlOptions.DetailsIcons.Images[details.imageIndex];
                }
                if (panel != null)
                {
                    sectionTab3.Controls.Add(panel);
                    // Subtracting 12 starts this slice at zero: settings[17] gets TabIndex 5 and
                    // settings[12] gets 0.
                    panel.TabIndex = index - 12;
                    panel.Height = details.height;
                    panel.Visible = details.height > 0;
                }
                index--;
            }
            sectionTab3.Controls.Add(sidebarPanel);
            sectionTab3.Controls.Add(sectionLabel3);

            // Fourth group of details
            historyTab.Controls.Clear();
            // summaryPanel goes first on this page with the fixed TabIndex 7.
            historyTab.Controls.Add(summaryPanel);
            summaryPanel.TabIndex = 7;
            index = 23;
            // Counts down from 23 to 18, the last slice, which needs settings to hold at least 24
            // entries.
            while (index >= 18)
            {
                details = settings[index];
                switch (details.detailType)
                {
                    case VisitDetailsType.DismissionPathology:
                        panel = consentPanel;
                        quickInsertBox = exerciseBox;
                        bedLabel.Text = details.text;
                        break;
                    case VisitDetailsType.DismissionOperation:
                        panel = signaturePanel;
                        quickInsertBox = alcoholBox;
                        roomLabel.Text = details.text;
                        break;
                    case VisitDetailsType.DismissionDrugs:
                        panel = documentPanel;
                        quickInsertBox = smokingBox;
                        locationLabel.Text = details.text;
                        break;
                    case VisitDetailsType.DismissionTherapies:
                        panel = exportPanel;
                        quickInsertBox = referralBox;
                        occupationLabel.Text = details.text;
                        break;
                    case VisitDetailsType.DismissionNextCheckup:
                        panel = printPanel;
                        quickInsertBox = procedureBox;
                        genderLabel.Text = details.text;
                        break;
                    case VisitDetailsType.DismissionSignature:
                        panel = reportPanel;
                        quickInsertBox = followUpDateBox;
                        ageLabel.Text = details.text;
                        break;
                    default:
                        quickInsertBox = null;
                        panel = null;
                        break;
                }
                if (quickInsertBox != null)
                {
                    quickInsertBox.Settings = options.GetQuickInsertSettings(details.detailType);
                    quickInsertBox.QuickInsertID = details.CustomListID;
                    quickInsertBox.InsertButtonImage = VisitControlOptions.DetailsIcons.Images[details.imageIndex];
                }
                if (panel != null)
                {
                    historyTab.Controls.Add(panel);
                    // Subtracting 17 gives settings[23] TabIndex 6 and settings[18] TabIndex 1.
                    // Index 0 is set on detailPanel after the loop.
                    panel.TabIndex = index - 17;
                    panel.Height = details.height;
                    panel.Visible = details.height > 0;
                }
                index--;
            }
            // detailPanel is added last and takes TabIndex 0.
            historyTab.Controls.Add(detailPanel);
            detailPanel.TabIndex = 0;
            historyTab.Controls.Add(followUpLabel);
        }

        /// <summary>
        /// Pairs valueControls[i] with settings[i] by position, so settings must be at least as
        /// long as valueControls. The same array is laid out by position in LayoutVisitDetails.
        /// </summary>
        private void ApplyDetailSettings(VisitDetailSettings[] settings)
        {
            for (int i = 0; i < valueControls.Length; i++)
            {
                valueControls[i].Settings = settings[i];
            }
        }

        /// <summary>
        /// These font properties can only be set. The Default variants set the editor's default RTF
        /// font, while the others apply the font through SelectFont.
        /// </summary>
        public Font MemoDefaultFont
        {
            set { memoEditor.DefaultRTFFont = value; }
        }

        public Font MemoFont
        {
            set { memoEditor.SelectFont(value); }
        }


        public Font LetterDefaultFont
        {
            set { letterEditor.LetterEditorControl.DefaultRTFFont = value; }
        }

        public Font LetterFont
        {
            set { letterEditor.LetterEditorControl.SelectFont(value); }
        }

        /// <summary>
        /// The getter reports whether addVisitButton is visible, or false if it was never created.
        /// The setter does nothing when VisitPermission is false, so without that permission the
        /// button's visibility stays as it is.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool ShowClientButton
        {
            get
            {
                if (addVisitButton != null)
                    return addVisitButton.Visible;
                return false;
            }
            set
            {
                if (!VisitPermission) return;
                addVisitButton.Visible = value;
            }
        }


        /// <summary>
        /// Works the same way for deleteButton: it reads false when the button is null, and the
        /// setter is ignored without VisitPermission.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool ShowRefreshButton
        {
            get
            {
                if (deleteButton != null)
                    return deleteButton.Visible;
                return false;
            }
            set
            {
                if (!VisitPermission) return;
                deleteButton.Visible = value;
            }
        }

        /// <summary>
        /// Forwards to letterEditor, so the control itself stores no heading of its own.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public HeadingInfo LetterHeadingInfo
        {
            get { return letterEditor.LetterHeadingInfo; }
            set { letterEditor.LetterHeadingInfo = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public HeadingInfo LetterFooterInfo
        {
            get { return letterEditor.LetterFooterInfo; }
            set { letterEditor.LetterFooterInfo = value; }
        }


        /// <summary>
        /// Flips between the two orientations based on splitOrientation, not on the split
        /// container's current state.
        /// </summary>
        public void SwitchThumbnailsOrientation()
        {
            if (splitOrientation == Orientation.Vertical)
                SetThumbnailsOrientation(Orientation.Horizontal);
            else
                SetThumbnailsOrientation(Orientation.Vertical);
        }

        /// <summary>
        /// isSecondaryEnabled reads false while the orientation and splitter are changed, and is
        /// set to true once they are done.
        /// </summary>
        private void SetThumbnailsOrientation(Orientation orientation)
        {
            isSecondaryEnabled = false;
            splitOrientation = orientation;

            if (splitOrientation == Orientation.Vertical)
            {
                splitContainer.Orientation = Orientation.Vertical;
                thumbnailBar.Orientation = Orientation.Vertical;
                // Leaves DefaultWidth pixels for the panel after the splitter. For example, a
                // 900-pixel-wide container with DefaultWidth 200 gets SplitterDistance 700. The
                // horizontal branch does the same with heights.
                splitContainer.SplitterDistance = splitContainer.Width - DefaultWidth;
            }
            else
            {
                splitContainer.Orientation = Orientation.Horizontal;
                thumbnailBar.Orientation = Orientation.Horizontal;
                splitContainer.SplitterDistance = splitContainer.Height - DefaultHeight;
            }

            isSecondaryEnabled = true;
            // Widening by one pixel and then narrowing by one leaves the size unchanged, but each
            // assignment raises a resize, which makes the control lay out again in the new
            // orientation.
            int tmpWidth = this.Width;
            this.Width = tmpWidth + 1;
            tmpWidth = this.Width;
            this.Width = tmpWidth - 1;
        }

        private void SelectSection(MedicalVisitControlSection section)
        {
            // Maps each section to a fixed tab position from 0 to 3. Any other value leaves the
            // current tab selected.
            switch (section)
            {
                case MedicalVisitControlSection.Memo:
                    mainTabs.SelectedIndex = 0;
                    break;
                case MedicalVisitControlSection.Media:
                    mainTabs.SelectedIndex = 1;
                    break;
                case MedicalVisitControlSection.Letter:
                    mainTabs.SelectedIndex = 2;
                    break;
                case MedicalVisitControlSection.VisitDetails:
                    mainTabs.SelectedIndex = 3;
                    break;
            }
        }

        /// <summary>
        /// Returns true once a visit has been loaded. If visitId is not in the list, the first row
        /// is loaded instead. An empty list makes Items[0] throw ArgumentOutOfRangeException, which
        /// gives false, and a row whose Tag is not a MedicalVisit also gives false.
        /// </summary>
        private bool SelectVisitItem(int visitId, int mediaId, bool showMedia)
        {
            ListViewItem item;
            if ((item = FindVisitItem(visitId)) == null)
            {
                try { item = visitListView.Items[0]; }
                catch (ArgumentOutOfRangeException) { return false; }
                if (item == null) return false;
            }

            MedicalVisit visit;
            if ((visit = item.Tag as MedicalVisit) == null) return false;

            // The earlier flag value is restored rather than set to true, so a caller that had
            // already cleared it keeps it cleared after the row is selected.
            bool wasEnabled = isSecondaryEnabled;
            isSecondaryEnabled = false;
            item.Selected = true;
            LastSelectedIndex = item.Index;
            isSecondaryEnabled = wasEnabled;


            LoadVisit(visit, mediaId, showMedia);

            // Cleared again after LoadVisit returns, so the selection change above does not leave
            // the visit marked as edited.
            hasUnsavedChanges = false;

            return true;
        }

        /// <summary>
        /// Searches the media of every visit in order and returns the first one whose ID matches,
        /// or null if none does.
        /// </summary>
        private Brividor.AppointmentClassLibrary.VisitMedia FindMediaById(int mediaId)
        {
            foreach (var visit in visits)
                foreach (Brividor.AppointmentClassLibrary.VisitMedia media in visit.Medias)
                    if (media.ID == mediaId) return media;
            return null;
        }
        private void LoadVisit(MedicalVisit visit,
                                                                    int mediaId, bool showMedia)
        {
            if (visit == null) return;

            // Runs while currentVisit still refers to the previously shown visit, and only then is
            // the new visit assigned. Swapping these two lines would make the call act on the new
            // visit instead.
            GetAndStoreCurrentVisit();
            currentVisit = visit;

            // Setting RTFText throws ArgumentException for text that is not valid RTF. Such memos
            // are loaded as plain text instead.
            try { memoEditor.RTFText = visit.Memo; }
            catch (ArgumentException) { memoEditor.PlainText = visit.Memo; }

            // The memo file name joins the localized word for visit, the client's surname and
            // name, the localized word for date, and the visit date as two-digit day, two-digit
            // month and four-digit year, all separated by underscores.
            memoEditor.FileName = LocalizedResources.VisitString + "_" + client.Surname + "_" + client.Name + "_" + LocalizedResources.DateString + "_" + currentVisit.DateTime.ToString("dd_MM_yyyy");
            // Extra letter tabs left empty from an earlier visit are removed before this visit's
            // letters are split out.
            RemoveEmptyLetterTabs();
            var visitLetter = visit.Letter;
            if (visit.Letter != null)
            {
                // Several letters are stored in one string, separated by three line feeds. For
                // example, "A\n\n\nB" splits into A and B: the main editor gets A, and
                // CreateLettersForFiles receives the whole array, including A. Empty pieces are
                // dropped, so "\n\n\nA" yields only A and creates no extra letters.
                if (visit.Letter.Contains("\n\n\n"))
                {
                    var newLineBreak = visit.Letter.Split(new string[] { "\n\n\n" },
                                                                    StringSplitOptions.RemoveEmptyEntries);
                    if (newLineBreak.Length > 0)
                        visitLetter = newLineBreak[0];
                    if (newLineBreak.Length > 1)
                        CreateLettersForFiles(newLineBreak);
                }
            }
            LoadLetterText(letterEditor, visitLetter);
            // ApplyVisitMediaSelection gets the visit, the showMedia flag and the requested media
            // ID, and the value it returns replaces mediaId.
            mediaId = ApplyVisitMediaSelection(visit, showMedia, mediaId);
            ShowRecordedVisit(visit);
            ShowRecordedVisitValues(visit);
            ApplyVisitToForms(visit);

            if (richEditor != null)
            {
                // Unlike the memo and letter loads, this catch handles any exception and falls
                // back to plain text.
                try { richEditor.RTFText = CurrentPatient.Profile; }
                catch { richEditor.PlainText = CurrentPatient.Profile; }
            }

            // Empty editors are given the default font so that new typing starts in it.
            if (memoEditor.PlainText.Length == 0)
                memoEditor.SelectDefaultFont();
            if (letterEditor.LetterEditorControl.PlainText.Length == 0)
                letterEditor.LetterEditorControl.SelectDefaultFont();

            letterEditor.LetterDate = visit.DateTime;
            // If client is not a Patient, it is replaced with CurrentPatient, so the cast below
            // gets a Patient whenever CurrentPatient is one.
            if (!(client is Patient))
                client = CurrentPatient;
            letterEditor.CustomString = options.GeneratePatientStringForLetter(client as Patient);

            // Selecting one character and then collapsing the selection to zero leaves the caret
            // at the very start of the text. This is done only in the editor whose tab is showing,
            // memo on tab 0 or letter on tab 2.
            switch (mainTabs.SelectedIndex)
            {
                case 0:
                    memoEditor.AdvRichEditComponent.Select(0, 1);
                    memoEditor.AdvRichEditComponent.Select(0, 0);
                    break;
                case 2:
                    letterEditor.LetterEditorControl.AdvRichEditComponent.Select(0, 1);
                    letterEditor.LetterEditorControl.AdvRichEditComponent.Select(0, 0);
                    break;
            }

            // The tabs are enabled and the unsaved flag is cleared only after every editor
            // assignment above has been made.
            mainTabs.Enabled = true;
            footerLabel.Visible = false;
            hasUnsavedChanges = false;
        }

        /// <summary>
        /// Loads the letter the same way as the memo, falling back from RTF to plain text on
        /// ArgumentException. The file name is built from currentVisit rather than from the letter,
        /// so currentVisit must already be set, as LoadVisit does before calling here.
        /// </summary>
        private void LoadLetterText(Brividor.RichEditorControls.LetterControl letterControl, string letterText)
        {

            try { letterControl.LetterEditorControl.RTFText = letterText; }
            catch (ArgumentException) { letterControl.LetterEditorControl.PlainText = letterText; }

            // The date is written twice with different formats, for example yyyyMMdd followed by
            // HH-mm-ss, so the file name carries both the day and the time of the visit.
            letterControl.LetterEditorControl.FileName = String.Format("{0}_{1}_{2}_{3}_{4:yyyyMMdd}_{4:HH-mm-ss}", LocalizedResources.LetterString, client.Surname, client.Name, LocalizedResources.DateString, currentVisit.DateTime);
        }
    }
}
