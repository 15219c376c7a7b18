/*
 * Sets up the visit control's menus, editors and thumbnail bar, and exposes its state through
 * properties. BuildTemplateMenus fills the export menu from files in a folder under the
 * application directory, builds three filter strings from SectionTitles and ButtonTexts, and
 * empties and recreates a media folder under local application data. WireUpEditorEvents connects
 * the memo editor and the letter editor to the control's shared handlers, then creates the PDF
 * print service. The mode and permission properties meet in ApplyEditState, which enables or
 * disables a long list of commands from the single isLocked flag, and SetReadOnlyState carries
 * that flag on to the editors and input controls. StoreInterfaceOptions copies layout and editor
 * settings back into the options object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.Prestations;
using Brividor.WarehouseClassLibrary;
using Brividor.WeeklyScheduleControl;
using Brividor.RichEditorControls;

using Brividor.DorriVio;
using Brividor.ModuleTemplateInterface;
using Brividor.DrugsAndRecipes;

using Brividor.VelriTra;
using Brividor.CommonElleliaHelpers;

using System.Data.SqlClient;
using System.Data.OleDb;

using System.IO;

using Brividor.ImageToolsLibrary;


using Brividor.VisitCustomFormsLibrary;

using App.Appointments;
using App;
using LogHelper = Brividor.MedicalCabinetDatabase.LogHelper;

namespace Brividor.MedicalVisitControl
{
    public partial class MedicalVisitControl : UserControl, IMediaSupplier
    {
        private void BuildTemplateMenus()
        {
            // The media folder path comes from an encoded format string filled with the local
            // application data path, and reportTitle appends a further encoded piece to that
            // folder path.
            mediaFolder = string.Format(EncodedStringTable.ReadString(21779), Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            reportTitle = mediaFolder + EncodedStringTable.ReadString(21888);

            ToolStripMenuItem dicomItem, otherFilesItem;

            // If listing the template folder fails, for instance because it does not exist, the
            // error is logged and the export menu keeps whatever items were added before the
            // failure.
            try
            {
                foreach (string str in Directory.GetFiles(applicationDirectory + EncodedStringTable.ReadString(21915)))
                {
                    string newstr = str;
                    // Worked example: for a path ending in "\Summary.rtf", the first Substring
                    // keeps "Summary.rtf" and the second drops the last four characters, giving
                    // "Summary" as the menu text; the trim fits a dot plus a three-letter
                    // extension.
                    newstr = newstr.Substring(newstr.LastIndexOf('\\') + 1);
                    newstr = newstr.Substring(0, newstr.Length - 4);
                    ToolStripMenuItem mi = new ToolStripMenuItem(newstr);
                    // The Tag holds the full file path, while the visible text shows only the
                    // trimmed name.
                    mi.Tag = str;
                    mi.Click
                            += new EventHandler(OnTemplateMenuClick);
                    int index
                        = exportMenuItem.DropDown.Items.Add(mi);
                    // The export menu is enabled here only when at least one file is found; with
                    // an empty folder the loop body never runs.
                    exportMenuItem.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogMe(LocalizedResources.LoadTemplateErrorString + EncodedStringTable.ReadString(4297) + ex.Message);
            }

            // Each filter string is a prefix, then every entry wrapped between the same two
            // encoded separators, then a closing suffix. With two entries the result is prefix,
            // sep1, first, sep2, sep1, second, sep2, suffix.
            imageFilterPattern = EncodedStringTable.ReadString(21950);

            foreach (string mod in SectionTitles)
            {
                imageFilterPattern = imageFilterPattern + EncodedStringTable.ReadString(21975) + mod + EncodedStringTable.ReadString(21978);
            }
            imageFilterPattern += EncodedStringTable.ReadString(21981);

            dicomFilterPattern = EncodedStringTable.ReadString(21984);

            foreach (string mod in ButtonTexts)
            {
                dicomFilterPattern = dicomFilterPattern + EncodedStringTable.ReadString(21975) + mod + EncodedStringTable.ReadString(21978);
            }
            dicomFilterPattern += EncodedStringTable.ReadString(21981);

            // filterLabel2 merges both lists, with all SectionTitles entries first and then all
            // ButtonTexts entries. It uses the same wrapping and the same closing suffix.
            filterLabel2 = EncodedStringTable.ReadString(22009);
            foreach (string mod in SectionTitles)
            {
                filterLabel2 = filterLabel2 + EncodedStringTable.ReadString(21975) + mod + EncodedStringTable.ReadString(21978);
            }

            foreach (string mod in ButtonTexts)
            {
                filterLabel2 = filterLabel2 + EncodedStringTable.ReadString(21975) + mod + EncodedStringTable.ReadString(21978);
            }
            filterLabel2 += EncodedStringTable.ReadString(21981);

            // The folder is deleted with all its contents and any error is swallowed, for example
            // when it does not exist yet or a file is in use. CreateDirectory then makes sure it
            // exists either way, so the control starts each run from a fresh or surviving folder
            // at the same path.
            try
            {
                Directory.Delete(mediaFolder, true);
            }
            catch
            {
            }
            Directory.CreateDirectory(mediaFolder);

            dicomItem = new ToolStripMenuItem(LocalizedResources.AddDicomFileString, LocalizedResources.InsertPictureHS);
            dicomItem.Click += new EventHandler(OnCheckClick);
            // The items are inserted at fixed positions instead of being appended. dicomItem goes
            // in first, so index 3 for the second item already counts it. The drop-down needs at
            // least one existing item for Insert(1) and three items after that for Insert(3),
            // otherwise Insert throws.
            thumbnailBar.AddButton.DropDown.Items.Insert(1, dicomItem);

            otherFilesItem = new ToolStripMenuItem(LocalizedResources.OtherFilesString, LocalizedResources.clipboard);
            otherFilesItem.Click += new EventHandler(OnHideBarClick);
            thumbnailBar.AddButton.DropDown.Items.Insert(3, otherFilesItem);
        }

        /// <summary>
        /// Both editors get the same handlers for image insertion, text changes, template loading
        /// and management, link clicks and signature requests, so these handlers are shared by the
        /// memo and letter documents. The two editors differ only in where focus events are
        /// attached and which drag handlers they use. The log calls mark the end of each stage.
        /// </summary>
        private void WireUpEditorEvents()
        {
            LogHelper.LogMe(EncodedStringTable.ReadString(22034));
            memoEditor.OkToInsertImage
                        += new ImageInsertionHandler(ConfirmImageInsertion);

            // Any text change in the memo editor goes to OnDataChanged, the same handler the
            // letter editor uses.
            memoEditor
                .AdvRichEditComponent.TextChanged
                    += new EventHandler(OnDataChanged);

            memoEditor.Enter += new EventHandler(TrackFocusedControl);
            memoEditor.Leave += new EventHandler(ClearFocusedControl);
            memoEditor.LoadTemplates
                        += new RichEditorControl.TemplatesHandler(AttachTemplateHandlers);

            memoEditor.ManageTemplates
                        += new EventHandler(OpenTextTemplateManager);


            // Overriding standard linkage text means
            // that you have to take care of the linking:

            memoEditor
                .AdvRichEditComponent.LinkClicked
                    += new LinkClickedEventHandler
                        (HandleLinkClicked);

            memoEditor
                .AdvRichEditComponent
                    .UseDefaultLinkHandler
                        = false;

            // This should allow clickable hyperlinks:
            memoEditor
                    .AdvRichEditComponent
                        .DetectUrls = true;

            // This should allow drag and drop:
            memoEditor
                .AdvRichEditComponent.AllowDrop = true;
            // The memo editor uses OnDragEnter and OnDragDrop, while the letter editor uses a
            // different pair of drag handlers.
            memoEditor
                .AdvRichEditComponent.DragEnter +=
                    new DragEventHandler(OnDragEnter);

            memoEditor
                .AdvRichEditComponent.DragDrop +=
                    new DragEventHandler(OnDragDrop);

            // this should provide the editor
            // with a callback for doing requests
            // for electronic signatures in the
            // main document:
            memoEditor.SetupSignatureRequest(new EventHandler(OnRequestSignatureClick));

            LogHelper.LogMe(EncodedStringTable.ReadString(22075));

            // Memo print events are hooked after the memo wiring and before the letter wiring.
            // Letter print events are hooked after the letter region.
            HookPrintEvents();

            LogHelper.LogMe(EncodedStringTable.ReadString(22116));

            # region Letters

            // Now continue to do the same for the letter
            // editor:

            RichEditorControl letterEditorControl
                = letterEditor.LetterEditorControl;

            letterEditorControl.OkToInsertImage
                        += new ImageInsertionHandler(ConfirmImageInsertion);

            letterEditorControl
                .AdvRichEditComponent.TextChanged
                    += new EventHandler(OnDataChanged);

            // Focus tracking for letters is attached to the letterEditor container, not to its
            // inner RichEditorControl, whereas for memos it is attached to memoEditor itself.
            letterEditor.Enter += new EventHandler(TrackFocusedControl);
            letterEditor.Leave += new EventHandler(ClearFocusedControl);
            letterEditorControl.LoadTemplates
                        += new RichEditorControl.TemplatesHandler(AttachTemplateHandlers);

            letterEditorControl.ManageTemplates
                        += new EventHandler(OpenTextTemplateManager);


            // Overriding standard linkage text means
            // that you have to take care of the linking:

            letterEditorControl
                .AdvRichEditComponent.LinkClicked
                    += new LinkClickedEventHandler
                        (HandleLinkClicked);

            letterEditorControl
                .AdvRichEditComponent
                    .UseDefaultLinkHandler
                        = false;

            // This should allow clickable hyperlinks:
            letterEditorControl
                    .AdvRichEditComponent
                        .DetectUrls = true;

            // This should allow drag and drop:
            letterEditorControl
                .AdvRichEditComponent.AllowDrop = true;
            // Letter drags use OnThumbnailDragEnter for entry and OnLetterDragDrop for the drop.
            letterEditorControl
                .AdvRichEditComponent.DragEnter +=
                    new DragEventHandler(OnThumbnailDragEnter);

            letterEditorControl
                .AdvRichEditComponent.DragDrop +=
                    new DragEventHandler(OnLetterDragDrop);

            // this should provide the editor
            // with a callback for doing requests
            // for electronic signatures in the
            // letter document:
            letterEditorControl
                .SetupSignatureRequest(new EventHandler(OnRequestSignatureClick));

            LogHelper.LogMe(EncodedStringTable.ReadString(22157));

            # endregion

            HookLetterPrintEvents();

            LogHelper.LogMe(EncodedStringTable.ReadString(22198));

            LogHelper.LogMe(EncodedStringTable.ReadString(22239));
            // The print service is built last, from this control and the options object as it
            // stands at this point.
            printLayout = new PdfPrintService(this, options);
            bool printerInstalled = PdfPrintService.HasInstalledPrinter();
            LogHelper.LogMe(EncodedStringTable.ReadString(22308));
        }

        /// <summary>
        /// Sorting uses media dates and highlighting uses visit IDs with criteria 0. The final
        /// layout is horizontal, and SetThumbnailsOrientation applies that same orientation.
        /// </summary>
        private void ConfigureThumbnailBar()
        {
            thumbnailBar.View = View.LargeIcon;
            thumbnailBar.HighlightComparer = new VisitIdComparer();
            thumbnailBar.SortComparer = new MediaDateComparer();

            thumbnailBar.HighlightCriteria = 0;
            thumbnailBar.Orientation = Orientation.Vertical;

            thumbnailBar.Orientation = Orientation.Horizontal;

            SetThumbnailsOrientation(Orientation.Horizontal);

            DefaultWidth = 180;

            DefaultHeight = 140;

            // Worked example: with a splitContainer height of 600 and DefaultHeight of 140, the
            // splitter sits at 460, leaving about 140 pixels below it for the thumbnails.
            splitContainer.SplitterDistance
                = splitContainer.Height
                                                - DefaultHeight;

            thumbnailBar.AutoShow = true;

            // Three toolbar buttons reuse the images of the thumbnail bar's previous, next and
            // hide buttons, so those buttons must already carry images when this runs.
            printVisitButton.Image = thumbnailBar.PreviousButton.Image;
            exportButton.Image = thumbnailBar.NextButton.Image;
            undoButton.Image = thumbnailBar.HideButton.Image;
        }

        /// <summary>
        /// Custom visit form plugins are loaded from an encoded subfolder of the application
        /// directory.
        /// </summary>
        public void InitializeVisitCustomForms()
        {
            // Custom Visit Forms:
            LoadCustomFormPlugins(
                    applicationDirectory + EncodedStringTable.ReadString(22359));
        }

        /// <summary>
        /// Returns without reloading anything when memoEditor is null. Otherwise it reloads the
        /// memo templates first and then the letter templates.
        /// </summary>
        public void LoadEditorTemplates()
        {
            if (this.memoEditor == null)
            {
                return;
            }
            this.memoEditor.ReloadTemplates();
            this.letterEditor.LetterEditorControl.ReloadTemplates();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public bool ScheduleEditPermission
        {
            get
            {
                return isDetailsEnabled;
            }

            // The value is always stored, but the print and close buttons follow it only while
            // VisitPermission is true. ApplyEditState later sets the same two buttons from
            // isLocked and can overwrite this.
            set
            {
                isDetailsEnabled = value;
                if (VisitPermission == false)
                {
                    return;
                }

                this.printButton.Enabled =
                closeButton.Enabled
                    = isDetailsEnabled;

            }
        }

        /// <summary>
        /// Only stores the flag; setting it changes no control here.
        /// </summary>
        public bool GenericExportPermission
        {
            get
            {
                return isValuesEnabled;
            }

            set
            {
                this.isValuesEnabled = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public bool OverviewMode
        {
            get
            {
                return isPrinting;
            }

            // The stored value does not feed ApplyEditState, which goes by isLocked alone. Setting
            // this property only re-applies the current lock state, and only while VisitPermission
            // is true.
            set
            {
                isPrinting = value;
                if (VisitPermission == false)
                {
                    return;
                }
                ApplyEditState();
            }
        }

        /// <summary>
        /// The chained assignment gives every listed button and menu item the same value, the
        /// negation of isLocked. A locked control disables all of them and an unlocked one enables
        /// all of them. This overrides the export menu state from BuildTemplateMenus and the print
        /// and close state from ScheduleEditPermission.
        /// </summary>
        private void ApplyEditState()
        {
            bool mEditMode = !this.isLocked;

            this.printButton.Enabled =
            this.viewMenuItem.Enabled =
            this.closeButton.Enabled =
            this.saveMenuItem.Enabled
                    = this.settingsMenuItem.Enabled
                        = this.aboutMenuItem.Enabled
                            = this.exportMenuItem.Enabled
                                = this.imageMenuItem.Enabled
                                    = this.thirdMenuItem.Enabled
                                        = this.secondMenuItem.Enabled
                                            = this.fourthMenuItem.Enabled
                                                = this.groupMenuItem.Enabled
                                                    = this.thumbnailBar.AddButton.Enabled
                                                        = this.thumbnailBar.DeleteButton.Enabled
                                                            = this.thumbnailBar.AddAudioVideoButton.Enabled
                                                                = this.removeAttachmentButton.Enabled
                                                                    = this.openAttachmentButton.Enabled
                                                                        = this.firstButton.Enabled
                                                                            = this.secondButton.Enabled
                                                                                = this.thirdButton.Enabled
                                                                                    = this.firstFilterButton.Enabled
                                                                                        = this.secondFilterButton.Enabled
                                                                                            = this.thirdFilterButton.Enabled
                                                                                                = this.backButton.Enabled
                                                                                                    = this.forwardButton.Enabled
                                                                                                        = this.firstBottomButton.Enabled
                                                                                                            = this.secondBottomButton.Enabled
                                                                                                                = this.thirdBottomButton.Enabled
                                                                                                                    = this.emailMenuItem.Enabled
                                                                                                                        = mEditMode;
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public bool ReadOnly
        {
            get
            {
                return isLocked;
            }
            set
            {
                // In design mode the value is ignored, so isLocked and the child controls keep
                // their state.
                if (DesignMode)
                {
                    return;
                }

                SetReadOnlyState(value);
            }
        }

        private void SetReadOnlyState(bool ro)
        {
            // isLocked must be set before ApplyEditState runs, because that method reads it.
            isLocked = ro;

            ApplyEditState();

            memoEditor.ReadOnly = isLocked;

            this.letterEditor.ReadOnly = isLocked;

            // The valueControls and quickInsertBoxes collections are updated entry by entry, and
            // an empty collection simply changes nothing.
            foreach (VisitValueControl vvc in valueControls)
            {
                vvc.ReadOnly = isLocked;
            }

            foreach (TextBoxWithQuickInsert tbwqi in quickInsertBoxes)
            {
                tbwqi.ReadOnly = isLocked;
            }

            thumbnailBar.ReadOnly = isLocked;
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public IMedicalVisitDatabase VisitsDB
        {
            get
            {
                return database;
            }
        }

        /// <summary>
        /// Assigns the database that VisitsDB returns and that CurrentPatient uses when the client
        /// is not already a Patient.
        /// </summary>
        public void InitVisitsDBOneTimeOnly(IMedicalVisitDatabase visitsDB)
        {
            this.database = visitsDB;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public IWarehouseSupplier WarehouseSupplier
        {
            get
            {
                return warehouseSupplier;
            }
            set
            {
                warehouseSupplier = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public ScheduleControl ScheduleControl
        {
            get
            {
                return scheduleView;
            }

            set
            {
                scheduleView = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public Client CurrentClient
        {
            get
            {
                return client;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public int CurrentVisitID
        {
            get
            {
                // 0 stands for no selected visit.
                if (currentVisit == null)
                {
                    return 0;
                }

                return currentVisit.ID;
            }
            set
            {
                // Setting the ID selects a visit through SelectVisitItem with 0 and false, rather
                // than storing the number directly.
                SelectVisitItem(value, 0, false);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public MedicalVisit CurrentVisit
        {
            get
            {
                return currentVisit;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public List<MedicalVisit> VisitList
        {
            get
            {
                return visits;
            }
        }

        public bool ModificationsPending
        {
            get
            {
                return hasUnsavedChanges;
            }

            // NeedsUpdateFromDB also writes this flag back when storing the current visit fails.
            set
            {
                hasUnsavedChanges = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public bool NeedsUpdateFromDB
        {
            get
            {
                return isLoading;
            }

            set
            {
                // A true value on a visible control reloads at once: the current visit is stored
                // first, and a store failure keeps the edits marked unsaved, skips the refresh
                // and leaves the flag set.
                if (this.Visible && value != false)
                {
                    // The flag is saved before the store attempt so its earlier value can be put
                    // back if GetAndStoreCurrentVisit throws.
                    bool unsaved = hasUnsavedChanges;
                    try
                    {
                        GetAndStoreCurrentVisit();
                    }
                    catch (Exception ex)
                    {
                        hasUnsavedChanges = unsaved;
                        LogHelper.LogMe(ex.Message);
                        isLoading = true;
                        return;
                    }



                    try
                    {
                        RefreshVisitsSynchronous();
                    }
                    catch (Exception ex)
                    {
                        // A refresh failure is shown in a message box and logged, and
                        // NeedsUpdateFromDB reads true afterwards.
                        DialogResult result = Win32MessageBox.Show(ex.Message, EncodedStringTable.ReadString(22396));
                        LogHelper.LogMe(ex.Message);
                        isLoading = true;
                    }
                }
                else
                {
                    // A hidden control, or a false value, only records the flag. Nothing is stored
                    // or reloaded here, so a true value on a hidden control just waits for a later
                    // update.
                    isLoading = value;
                }
            }
        }

        public Patient CurrentPatient
        {
            get
            {
                if (client == null)
                {
                    return null;
                }

                // A client that is already a Patient is returned as is. Any other client is looked
                // up by ID through database.ClientSupplier, which requires database to be
                // assigned.
                if (client is Patient)
                {
                    return client as Patient;
                }

                return this.database.ClientSupplier.GetPatient(client.ID, false);
            }
        }

        public void StoreInterfaceOptions()
        {
            // Without VisitPermission nothing is copied, and the options keep their previous
            // values.
            if (VisitPermission == false)
            {
                return;
            }

            this.options.MemoPageSettings
                = this.memoEditor.PageSettings;

            // letter controls storage:
            this.options.LetterHeadingInfo
                        = this.letterEditor.LetterHeadingInfo;

            this.options.LetterFooterInfo
                        = this.letterEditor.LetterFooterInfo;

            this.options.LetterPageSettings
                        = this.letterEditor.LetterEditorControl.PageSettings;

            this.options.LetterDatePageAndNameFont
                        = this.letterEditor.DatePageAndCustomFont;

            this.options.SavedLetterHeadingInfos
                        = this.letterEditor.HeaderSavedHeadingInfos;

            this.options.SavedLetterFooterInfos
                        = this.letterEditor.FooterSavedHeadingInfos;


            this.options.ThumbnailsOrientation =
                        this.thumbnailBar.Orientation;

            this.options.ThumbnailsViewMode =
                        this.thumbnailBar.View;

            try
            {
                // Reading the player's display size is guarded by an empty catch. If it fails,
                // AutoSizeVideo keeps its previous value, and the remaining settings are still
                // stored.
                if (this.mediaPlayer.DisplaySize
                                == MediaPlayer.MPDisplaySizeConstants.mpDefaultSize)
                {
                    this.options.AutoSizeVideo = true;
                }
                else
                {
                    this.options.AutoSizeVideo = false;
                }
            }
            catch
            {
            }

            int i = 0;

            this.options.UpperSplitterDistance
                = detailSplitter.SplitterDistance;

            // Only the first three column widths are saved, so visitListView needs at least three
            // columns and VisitListViewColumnWidths at least three slots.
            for (i = 0; i < 3; i++)
            {
                this.options.VisitListViewColumnWidths[i] =
                    visitListView.Columns[i].Width;
            }

            this.options.AutoShowThumbnailBar =
                this.thumbnailBar.AutoShow;

            // HideThumbnailBar is stored as the inverse of ThumbnailBarShown.
            this.options.HideThumbnailBar =
                !ThumbnailBarShown;
        }

    }
}
