/*
 * Builds the medical visit user control. The constructor checks a fingerprint and the visit
 * permission, puts a media player on the diagnosis tab, then sets up the image lists, the visit
 * list sorter and doctor column, the text boxes and one value control per visit value, and finally
 * hooks Load and Disposed. Text boxes are gathered into parallel arrays so they can be wired in
 * loops, and each quick-insert box sends its quick-text queries, focus changes and Alt shortcuts
 * back to this control. Value controls share the control's visit list and flag unsaved changes
 * whenever a value changes.
 */
using App.Appointments;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra;
using Brividor.DrugsAndRecipes;
using Brividor.DorriVio;
using Brividor.GenericDatabaseLibrary;
using Brividor.ImageToolsLibrary;
using Brividor.ModuleTemplateInterface;
using Brividor.Prestations;
using Brividor.VisitCustomFormsLibrary;
using Brividor.WarehouseClassLibrary;
using Microsoft.CSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Media;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using App;
using LogHelper = Brividor.MedicalCabinetDatabase.LogHelper;

namespace Brividor.MedicalVisitControl
{
    public partial class MedicalVisitControl : UserControl, IMediaSupplier
    {
        /// <summary>
        /// Read once, when the type is first used, so a later change of the process working
        /// directory is not reflected here.
        /// </summary>
        public static string applicationDirectory = Directory.GetCurrentDirectory();

        private bool isInitializing = true;
        private bool isSecondaryEnabled = true;
        private bool autoRequestMedia = true;
        private bool isDetailsEnabled = true;
        private bool isValuesEnabled = true;

        private Color HighlightColor = Color.LightBlue;
        private Color InactiveColor = Color.LightGray;

        private string[] SectionTitles = new string[]
        {
            EncodedStringTable.ReadString(40302), EncodedStringTable.ReadString(40311),
            EncodedStringTable.ReadString(40320), EncodedStringTable.ReadString(40329),
            EncodedStringTable.ReadString(40338), EncodedStringTable.ReadString(40329),
            EncodedStringTable.ReadString(40347)
        };

        private string[] ButtonTexts = new string[]
        {
            EncodedStringTable.ReadString(40356), EncodedStringTable.ReadString(40365),
            EncodedStringTable.ReadString(40374), EncodedStringTable.ReadString(40383),
            EncodedStringTable.ReadString(40392), EncodedStringTable.ReadString(40401)
        };

        private const int DEFAULT_VALUE_CONTROL_HEIGHT = 170;
        /// <summary>
        /// DefaultWidth starts from the value-control constant (170), while DefaultHeight below
        /// starts from the detail constant (130).
        /// </summary>
        private int DefaultWidth = DEFAULT_VALUE_CONTROL_HEIGHT;

        private const int DEFAULT_DETAIL_CONTROL_HEIGHT = 130;
        private int DefaultHeight = DEFAULT_DETAIL_CONTROL_HEIGHT;

        /// <summary>
        /// Starts at -1, a value no list index can take, until a selection is recorded.
        /// </summary>
        private int LastSelectedIndex = -1;

        /// <summary>
        /// Starts at DateTime.MinValue, earlier than any real refresh time.
        /// </summary>
        private DateTime LastRefreshTime = DateTime.MinValue;

        private Dictionary<int, VisitDetailSettings[]> VisitDetailCache = new Dictionary<int, VisitDetailSettings[]>();
        private ColumnHeader DoctorColumn = new ColumnHeader();

        /// <summary>
        /// Three flags, all false until set, because a new bool array is zeroed.
        /// </summary>
        private bool[] SectionEnabled = new bool[3];

        private List<VisitCustomFormBaseControl> CustomForms = new List<VisitCustomFormBaseControl>();

        private string DefaultTitle = EncodedStringTable.ReadString(40410);

        /// <summary>
        /// Static, so one value is shared by every instance; the constructor reads it to decide
        /// whether to build the control at all.
        /// </summary>
        public static bool VisitPermission
        {
            get { return isTemplateLoaded; }
            set { isTemplateLoaded = value; }
        }

        #region Handlers

        /// <summary>
        /// This is the client event
        /// </summary>
        public event ClientHandler GoToClient;

        /// <summary>
        /// This is the appointment changedevent
        /// </summary>
        public event AppointmentHandler GoToAppointment;

        /// <summary>
        /// This is the create bill from appointment event!
        /// </summary>
        public event AppointmentHandler CreateBillFromAppointment;

        public event PatientHandler CreateRecipeFromAppointment;

        public event OpenDrugsDBHandler ChooseDrug;

        public event VisitsHandler ExportVisitsToDOSaveFile;

        public event EventHandler TextTemplatesChanged;
        
        #endregion

        public delegate void SendEmailHandler(string clientCode, string to, string cc, string sub, List<string> filePathList);
        public event SendEmailHandler SendEmailEvent;
        /// <summary>
        /// Passes the arguments unchanged to the handlers attached to SendEmailEvent.
        /// </summary>
        internal void RaiseSendEmail(string clientCode, string to, string cc, string sub, List<string> filePathList)
        {
            SendEmailEvent(clientCode, to, cc, sub, filePathList);
        }

        private void OnControlDisposed(object sender, EventArgs e)
        {
            // Hooked to Disposed at the end of the constructor, so the PDF creator is closed when
            // the control goes away.
            PdfPrintService.ClosePdfCreator();
        }

        /// <summary>
        /// This is the constructor of the class
        /// </summary>
        public MedicalVisitControl()
        {
            // When the fingerprint check fails, the constructor returns before
            // InitializeComponent, leaving the control with no child controls and no event wiring.
            if (!CheckSecurityFingerprint())
                return;

            LogHelper.Initialize();
            // The same early return happens when visit permission is off, unless the control is in
            // design mode.
            if (!VisitPermission && !DesignMode)
            {
                return;
            }

            LogHelper.LogMe("Control");

            #region Media Player Init

            try
            {
                InitializeComponent();

                // The player is created by hand after InitializeComponent. BeginInit and EndInit
                // bracket adding it to the diagnosis tab and applying its resources under the name
                // axMediaPlayer1, which must match the resource keys.
                mediaPlayer = new AxMediaPlayer.AxMediaPlayer();
                ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).BeginInit();

                this.diagnosisTab.Controls.Add(this.mediaPlayer);
                ComponentResourceManager resources = new ComponentResourceManager(typeof(MedicalVisitControl));
                
                resources.ApplyResources(this.mediaPlayer, "axMediaPlayer1");
                this.mediaPlayer.Name = "axMediaPlayer1";
                
                // A failure in EndInit is only logged. Any other failure in this block, including
                // one in InitializeComponent, is logged and shown in a message box, and
                // construction then carries on.
                try
                {
                    ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).EndInit();
                }
                catch (Exception e)
                {
                    LogHelper.LogMe(e.Message);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogException("Error in Media Player initialization: ", ex);
                MessageBox.Show(ex.Message);
            }

            #endregion

            LogHelper.LogMe("Constructing Related Controls");

            if (DesignMode)
                return;

            #region In DesignMode, this won't run

            #region Image List for the Tab

            iconImages = new ImageList();
            iconImages.ImageSize = new Size(16, 16);
            iconImages.ColorDepth = ColorDepth.Depth32Bit;
            iconImages.Images.Add(LocalizedResources.clock);
            thumbnailBar.HighlightImageList = iconImages;

            // The order of these nine images matters. The loop near the end gives tab page i the
            // image at index i, and the visit list uses the same list for its small icons.
            tabIcons = new ImageList();
            tabIcons.ImageSize = new Size(16, 16);
            tabIcons.ColorDepth = ColorDepth.Depth32Bit;
            tabIcons.Images.Add(LocalizedResources.pencil);
            tabIcons.Images.Add(LocalizedResources.InsertPictureHS);
            tabIcons.Images.Add(LocalizedResources.MailIcon);
            tabIcons.Images.Add(LocalizedResources.stethoscope);
            tabIcons.Images.Add(LocalizedResources.clipboard);
            tabIcons.Images.Add(LocalizedResources.surgeon1);
            tabIcons.Images.Add(LocalizedResources.ExitIcon);
            tabIcons.Images.Add(LocalizedResources.linechart);
            tabIcons.Images.Add(LocalizedResources.clipboard1);
            mainTabs.ImageList = tabIcons;

            visitListView.SmallImageList = tabIcons;

            #endregion

            LogHelper.LogMe("Done with images");
            if (DesignMode)
                return;

            #region Split Container Configuration

            // Leaves a 75 pixel bottom pane; for a 500 pixel tall container the splitter sits at
            // 425.
            splitContainer.SplitterDistance = splitContainer.Height - 75;

            #endregion

            #region Schedule: Sort List

            // Rows are ordered by VisitListSorter, and the doctor column is appended after any
            // columns set up by the designer.
            visitListView.ListViewItemSorter = new VisitListSorter();

            DoctorColumn.Text = LocalizedResources.DoctorString;
            DoctorColumn.Width = 80;
            visitListView.Columns.Add(DoctorColumn);

            #endregion

            LogHelper.LogMe("Adding Tab Strips");
            WireUpEditorEvents();

            LogHelper.LogMe("Adding Tab Control");
            ConfigureThumbnailBar();

            LogHelper.LogMe("Adding visits arrays");
            BuildTemplateMenus();

            LogHelper.LogMe("Configuring Schedule View");
            WireTextBoxes();

            LogHelper.LogMe(EncodedStringTable.ReadString(40630));
            CreateValueControls();

            LogHelper.LogMe("Done Configuring the visit view");
            // Tab i shows image i of tabIcons. For example, the first tab shows the pencil and the
            // third shows the mail icon.
            for (int i = 0; i < mainTabs.TabCount; i++)
                mainTabs.TabPages[i].ImageIndex = i;

            mainTabs.Alignment = TabAlignment.Top;

            memoEditor.AdvRichEditComponent.AllowDrop = true;

            // Set Windows Theme
            try
            {
                // Passing empty strings to the Windows SetWindowTheme call turns off visual styles
                // for the tab control; a missing uxtheme library is ignored.
                SetWindowTheme(mainTabs.Handle, "", "");
            }
            catch (System.DllNotFoundException)
            {
            }


            LogHelper.LogMe("Done Configuring the control");

            #endregion

            // Layout of the picture panel is deferred to the Load event rather than done in the
            // constructor.
            Load += OnLoadLayout;
            Disposed += OnControlDisposed;
        }

        private void OnLoadLayout(object sender, EventArgs e)
        {
            // Scales and lays out the picture panel, then docks it to fill its parent.
            picturePanel.PerformAutoScale();
            picturePanel.PerformLayout();
            picturePanel.ResumeLayout();
            picturePanel.Update();
            picturePanel.Dock = DockStyle.Fill;
        }

        private void WireTextBoxes()
        {
            // Both labels and controls hold 24 entries that line up position by position. A null
            // marks a control without a label: nextVisitTextBox at index 11, and
            // treatmentNotesBox, diagnosisNotesBox and vitalsNotesBox at 15 to 17.
            labels = new Label[]
            {
                adviceLabel, weightLabel, bloodPressureLabel, heightLabel,
                pulseLabel, glucoseLabel, respirationLabel, oxygenLabel,
                temperatureLabel, painLabel, remarksLabel, null,
                diagnosisLabel, medicationLabel, allergyLabel, null,null,null,
                exerciseLabel, alcoholLabel, smokingLabel, referralLabel, procedureLabel, followUpDateLabel
            };
            
            // Holds 23 boxes because nextVisitTextBox is left out, so from index 11 on, entry i
            // here matches entry i+1 of controls.
            quickInsertBoxes = new TextBoxWithQuickInsert[]
            {
                complaintBox, weightBox, bloodPressureBox, heightBox,
                pulseBox, glucoseBox, respirationBox, oxygenBox,
                temperatureBox, painBox, followUpBox,
                diagnosisBox, medicationBox, allergyBox, treatmentNotesBox,
                diagnosisNotesBox, vitalsNotesBox,
                exerciseBox, alcoholBox, smokingBox, referralBox, procedureBox, followUpDateBox
            };

            controls = new Control[]
            {
                complaintBox, weightBox, bloodPressureBox, heightBox,
                pulseBox, glucoseBox, respirationBox, oxygenBox,
                temperatureBox, painBox, followUpBox,
                nextVisitTextBox,
                diagnosisBox, medicationBox, allergyBox, treatmentNotesBox,
                diagnosisNotesBox, vitalsNotesBox,
                exerciseBox, alcoholBox, smokingBox, referralBox, procedureBox, followUpDateBox
            };

            foreach (TextBoxWithQuickInsert tb in quickInsertBoxes)
            {
                tb.ExternalQuickTextEntries = true;
                // Quick-text lists come from this control rather than from the box itself. The
                // lambda casts sender back to the box so ResolveQuickInsertList knows which field
                // is asking, and edited lists go to SaveQuickInsertItems.
                tb.QueryQuickText += (object sender, out string type) => ResolveQuickInsertList((TextBoxWithQuickInsert)sender, out type);
                tb.QuickTextModified += SaveQuickInsertItems;

            }

            for (int i = 0; i < quickInsertBoxes.Length; i++)
            {
                // Enter and Leave keep track of which quick-insert box has focus, so inserts can
                // target it.
                quickInsertBoxes[i].Enter += TrackFocusedControl;
                quickInsertBoxes[i].Leave += ClearFocusedControl;

            }

            foreach(TextBoxWithQuickInsert t in quickInsertBoxes)
            {
                // Every quick-insert box shares the same Alt shortcut handler.
                t.KeyDownInTextBox += HandleAltShortcut;
            }
        }

        private void HandleAltShortcut(object sender, KeyEventArgs e)
        {
            // Keys pressed without Alt are left untouched for normal typing.
            if (!KeyboardHelper.IsAltKeyPressed(e))
                return;

            if (e.KeyCode == Keys.M)
            {
                InsertWarehouseItemText();
                // Marking the key handled stops Alt+M, and below Alt+F, from being processed
                // further after the insert; other Alt keys pass through.
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.F)
            {
                InsertDrugDescription();
                e.Handled = true;
            }
        }

        private void CreateValueControls()
        {
            // One value control is created per MedicalVisit.ValuesCount and added to flowPanel in
            // order, so valueControls[i] is also the i-th control in the panel.
            valueControls = new VisitValueControl[MedicalVisit.ValuesCount];
            for (int i = 0; i < valueControls.Length; i++)
            {
                VisitValueControl valueControl = new VisitValueControl();
                valueControl.ValueChanged += OnValueChanged;
                // GetVisits hands back the control's own list reference, not a copy, so value
                // controls see later changes to it.
                valueControl.RequestVisits += GetVisits;
                valueControls[i] = valueControl;
                flowPanel.Controls.Add(valueControl);
            }
        }

        private List<MedicalVisit> GetVisits()
        {
            return visits;
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            // Any edit in a value control marks the visit as having unsaved changes.
            hasUnsavedChanges = true;
        }
    }
}
