/*
 * Edits a bill configuration object through a tabbed form of check boxes, text boxes and combo
 * boxes. The constructor gives each tab an icon, fills the payment method combo box from the
 * PaymentMethodType enum, turns off visual styles on the tab control, and shows the doctor-related
 * check boxes only when more than one doctor exists. Assigning Options copies a non-null object
 * into the controls through SetupOptionsPanel. Reading Options copies the control values back into
 * that same object through ApplyOptionsFromControls before returning it. Until Options has been
 * assigned, reading it returns null. Handlers for CloseAllBills are kept in a private delegate
 * field.
 */
using Brividor.Billing;
using Brividor.GenericDatabaseLibrary;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Brividor.ExtendedElleliaControls;
using System.Xml.XPath;
using Brividor.ClientClassLibrary;
using Brividor.AppointmentClassLibrary;
using BillPrinting;
using Brividor.WarehouseClassLibrary;
using System.Drawing;


namespace Brividor.Billing.BillingControlLibrary {
    public partial class BillingOptionsPanel : UserControl {
        // Atribute
        private BillConfigurationOptions billOptions;
        /// <summary>
        /// Holds the handlers attached through CloseAllBills; it stays null while none are
        /// attached, so anything raising the event has to check for null first.
        /// </summary>
        private EventHandler closeAllBillsHandler;
        private IContainer components;
        private TableLayoutPanel mainLayoutPanel;
        private CheckBox printCodeCheck;
        private TextBox columnTitleBox1;
        private CheckBox checkBox2;
        private CheckBox printUnitNameCheck;
        private CheckBox printQuantityCheck;
        private CheckBox printUnitPriceCheck;
        private CheckBox checkBox6;
        private CheckBox printVatCheck;
        private CheckBox printAmountPlusVatCheck;
        private TextBox columnTitleBox2;
        private TextBox columnTitleBox3;
        private TextBox columnTitleBox5;
        private TextBox columnTitleBox4;
        private TextBox columnTitleBox6;
        private TextBox columnTitleBox7;
        private TextBox columnTitleBox8;
        private Label label1;
        private Label label2;
        private Button columnHeadersButton;
        private Label label3;
        private TextBox columnWidthBox1;
        private TextBox textBox10;
        private TextBox columnWidthBox3;
        private TextBox columnWidthBox4;
        private TextBox columnWidthBox5;
        private TextBox columnWidthBox6;
        private TextBox columnWidthBox7;
        private TextBox columnWidthBox8;
        private Button button2;
        private Button button3;
        private Label label4;
        private TextBox rowHeightBox;
        private Button button4;
        private Button button5;
        private Button button6;
        private Button button7;
        private GroupBox groupBox1;
        private Button totalsLabelButton;
        private Label label5;
        private TextBox columnHeadersHeightBox;
        private Button button9;
        private GroupBox groupBox2;
        private CheckBox drawSeparatorsCheck;
        private Button separatorColourButton;
        private Button button11;
        private Button billNumberButton;
        private Button button13;
        private TabControl tabControl;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private GroupBox groupBox3;
        private CheckBox printEndNotesCheck;
        private Button clientInfoButton1;
        private CheckBox printOrdinalCheck;
        private TextBox columnWidthBox0;
        private TextBox columnTitleBox0;
        private CheckBox printPageNumberCheck;
        private TextBox billNumberLabelBox;
        private Label label6;
        private TextBox taxId2LabelBox;
        private Label label7;
        private TextBox taxId1LabelBox;
        private Label label8;
        private TextBox societyLabelBox;
        private Label label9;
        private TextBox clientLabelBox;
        private Label label10;
        private Label label11;
        private GroupBox groupBox4;
        private Label label12;
        private TextBox currencySymbolBox;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private CheckBox showAmountPlusVatCheck;
        private CheckBox showVatCheck;
        private CheckBox checkBox15;
        private CheckBox showUnitPriceCheck;
        private CheckBox showQuantityCheck;
        private CheckBox showUnitNameCheck;
        private CheckBox checkBox19;
        private CheckBox showCodeCheck;
        private CheckBox showOrdinalCheck;
        private Label label22;
        private Label label23;
        private TabPage tabPage4;
        private GroupBox groupBox5;
        private CheckBox multiLineTabsCheck;
        private Label label24;
        private ComboBox textBoxBorderCombo;
        private CheckBox drawTotalsGridCheck;
        private Button clientBackgroundButton;
        private Button headingsBackgroundButton;
        private CheckBox drawItemsGridCheck;
        private Button backgroundColourButton;
        private Label label25;
        private GroupBox groupBox6;
        private NumericUpDown clientInfoOffsetXBox;
        private NumericUpDown clientInfoOffsetYBox;
        private Label label26;
        private CheckBox offsetTaxIdCheck;
        private Button button18;
        private TextBox addressLabelBox;
        private Label label27;
        private Label label28;
        private Label label29;
        private ComboBox stampPresetCombo;
        private NumericUpDown numericUpDown3;
        private GroupBox groupBox7;
        private Label label30;
        private ComboBox totalRowsPresetCombo;
        private GroupBox groupBox8;
        private ComboBox comboBox4;
        private Label label31;
        private Label label32;
        private RadioButton paymentOnRightRadio;
        private RadioButton paymentOnLeftRadio;
        private CheckBox printPaidCheck;
        private CheckBox printPaymentMethodCheck;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label37;
        private TextBox estimateNumberLabelBox;
        private Label label38;
        private TextBox refundNumberLabelBox;
        private ComboBox estimatePresetCombo;
        private Label label39;
        private Label label40;
        private CheckBox printNotPaidCheck;
        private CheckBox showPaymentCodeCheck;
        private TabPage tabPage5;
        private GroupBox groupBox9;
        private GroupBox groupBox10;
        private GroupBox groupBox11;
        private Label label41;
        private CheckBox checkBox30;
        private Label label42;
        private NumericUpDown numericUpDown4;
        private CheckBox printAdvanceCheck;
        private NumericUpDown cashWarningLimitBox;
        private Label label43;
        private Label label44;
        private TextBox billNumberSuffixBox;
        private Button button19;
        private GroupBox groupBox12;
        private Label label45;
        private Label label46;
        private GroupBox groupBox13;
        private CheckBox disableManualBillingCheck;
        private Button button20;
        private CheckBox checkBox33;
        private CheckBox warnWhenModifyingCheck;
        private CheckBox addDoctorToItemCheck;
        private CheckBox checkBox36;
        private GroupBox groupBox14;
        private Label label47;
        private Label label48;
        private ComboBox noTaxExemptionsCombo;
        private GroupBox groupBox15;
        private CheckBox checkBox37;
        private Button button21;
        private CheckBox recalculateFeesCheck;
        private CheckBox checkAllBillFieldsCheck;
        private CheckBox addDoctorNotesCheck;
        private CheckBox addDoctorInfoNewLineCheck;
        private CheckBox showTaskNotesCheck;
        private CheckBox billItemsFromTaskCheck;
        private CheckBox allowUnregisteredCheck;

        /// <summary>
        /// Explicit accessors add handlers to and remove them from closeAllBillsHandler rather than
        /// letting the compiler create a hidden field.
        /// </summary>
        public event EventHandler CloseAllBills {
            add { closeAllBillsHandler += value; }
            remove { closeAllBillsHandler -= value; }
        }

        // Konstruktor
        public BillingOptionsPanel() {
            // Must run first, because the steps below use tabControl and comboBox4, which are only
            // created here.
            InitializeComponent();
            // The five images are added in the same order as the tab pages, because the loop below
            // links them by position.
            ImageList images = new ImageList();
            images.ImageSize = new Size(16, 16);
            images.ColorDepth = ColorDepth.Depth32Bit;
            images.Images.Add(ImageResources.table_selection_column);
            images.Images.Add(BillingStrings.percent);
            images.Images.Add(BillingStrings.printer2);
            images.Images.Add(BillingStrings.users2);
            images.Images.Add(ImageResources.monitor);
            tabControl.ImageList = images;
            // Page i gets image i, so the third page (index 2) shows the printer image. A new tab
            // page needs a matching image added above at the same position, or the pages after it
            // show the wrong icons.
            for (int i = 0; i < tabControl.TabPages.Count; i++) {
                tabControl.TabPages[i].ImageIndex = i;
            }
          
            //Jede Bezahlmethode ist ein Eintrag im ComboBox
            foreach (PaymentMethodType method in Enum.GetValues(typeof(PaymentMethodType))) {

                // Enum.GetValues returns the members sorted by value, so each combo index is the
                // member's rank in that order. The index equals the enum value only when the
                // values run 0, 1, 2 and so on without gaps.
                int val = comboBox4.Items.Add(Bill.GetPaymentMethodString((int)method));
            }

            try {
                // Reading Handle forces the tab control's window to be created. Passing empty
                // strings to SetWindowTheme removes the visual style theme, so the tabs are drawn
                // in classic style.
                SetWindowTheme(tabControl.Handle, "", "");
            }
            catch (DllNotFoundException) { }

            // The chained assignment gives all three check boxes the same value. With zero or one
            // doctor they are hidden, because choosing which doctor goes on an item only matters
            // when there are several.
            addDoctorNotesCheck.Visible = addDoctorToItemCheck.Visible = addDoctorInfoNewLineCheck.Visible
                = Doctor.DoctorCount > 1;
        }

        /// <summary>
        /// Win32 declaration; CharSet.Auto marshals the strings as Unicode on Windows NT-based
        /// systems. A DllNotFoundException from a missing library is caught where the method is
        /// called.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("UxTheme.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public extern static int SetWindowTheme(IntPtr hwnd,
                     String pszSubAppName, String pszSubIdList);

        /// <summary>
        /// Hidden from the designer and the property grid, so the form designer never writes a
        /// value into generated code; the options are assigned only at run time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public BillConfigurationOptions Options {
            // The getter is not a plain read: it writes the current control values into
            // billOptions first, so the caller always gets the user's latest edits in that same
            // object.
            get {
                // With no options assigned yet, nothing is applied and null is returned. This
                // keeps control values from being written into a missing object.
                if (billOptions != null) // do not write null values
                { ApplyOptionsFromControls(); }
                return billOptions;
            }
            set {
                // A null assignment is ignored, so the previously assigned options and the control
                // contents stay unchanged.
                if (value == null) return;
                billOptions = value;
                // Fills every control from the new options. Any edits made for the previous object
                // and not yet read back through the getter are overwritten.
                SetupOptionsPanel(billOptions);
            }
        }
    }
}
