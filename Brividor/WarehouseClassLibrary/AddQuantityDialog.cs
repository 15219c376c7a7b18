using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.WarehouseClassLibrary
{
    /// <summary>
    /// Represents a dialog with which the user can add a certain quantity to
    /// the current availability.
    /// </summary>
    public class AddQuantityDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Value of current availability.
        /// </summary>
        private float currentAvailability;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button btnAddAvailability;
        private NumericUpDown numericUpDownAddAvailability;
        private GroupBox groupBox1;
        private Label lblNewAvailabilityValue;
        private Label label1;

        /// <summary>
        /// Creates a new instance of this class with the given parameters.
        /// </summary>
        /// <param name="currentAvailability">Current availability</param>
        /// <param name="defaultStep">The default addition step</param>
        public AddQuantityDialog(float currentAvailability, float defaultStep)
        {
            InitializeComponent();

            this.currentAvailability = currentAvailability;
            // Increment is assigned first and the same value then becomes the starting quantity,
            // so the dialog opens proposing one step. Setting Value raises ValueChanged, but the
            // label line below overwrites that preview with the unchanged availability. Value must
            // lie between 0 and 1000000, or the control throws.
            numericUpDownAddAvailability.Value = numericUpDownAddAvailability.Increment = (decimal)defaultStep;
            lblNewAvailabilityValue.Text = currentAvailability.ToString();
        }

        /// <summary>
        /// Handles the ValueChanged event of the numeric up down control.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Parameters of the event.</param>
        private void numericUpDownAddAvailability_ValueChanged(object sender, EventArgs e)
        {
            // The preview adds the selected quantity to the availability captured at construction.
            // The control holds at most two decimals, so an availability of 10 with 2.5 selected
            // shows 12.5.
            float newAvailability = currentAvailability + (float)numericUpDownAddAvailability.Value;

            lblNewAvailabilityValue.Text = newAvailability.ToString();
        }

        /// <summary>
        /// Gets the quantity the user wants to add.
        /// </summary>

        public float AddedQuantity
        {
            get
            {
                // The decimal is narrowed to float, so large values with two decimals can lose
                // their last digits.
                return (float)numericUpDownAddAvailability.Value;
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the numeric up down control.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Parameters of the event.</param>
        private void numericUpDownAddAvailability_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress fires before the typed character reaches the control, so Value here still
            // holds the old number and the preview can lag one keystroke behind the text.
            float newAvailability = currentAvailability + (float)numericUpDownAddAvailability.Value;

            lblNewAvailabilityValue.Text = newAvailability.ToString();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing; the base class is always
            // called.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddQuantityDialog));
            this.numericUpDownAddAvailability = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblNewAvailabilityValue = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAddAvailability = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAddAvailability)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDownAddAvailability
            // 
            this.numericUpDownAddAvailability.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDownAddAvailability, "numericUpDownAddAvailability");
            this.numericUpDownAddAvailability.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownAddAvailability.Name = "numericUpDownAddAvailability";
            this.numericUpDownAddAvailability.ValueChanged += new System.EventHandler(this.numericUpDownAddAvailability_ValueChanged);
            this.numericUpDownAddAvailability.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownAddAvailability_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblNewAvailabilityValue);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numericUpDownAddAvailability);
            this.groupBox1.Controls.Add(this.btnAddAvailability);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblNewAvailabilityValue
            // 
            resources.ApplyResources(this.lblNewAvailabilityValue, "lblNewAvailabilityValue");
            this.lblNewAvailabilityValue.Name = "lblNewAvailabilityValue";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnAddAvailability
            // 
            this.btnAddAvailability.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnAddAvailability, "btnAddAvailability");
            this.btnAddAvailability.Image = global::Resources.UiResources.add21;
            this.btnAddAvailability.Name = "btnAddAvailability";
            this.btnAddAvailability.UseVisualStyleBackColor = true;
            // 
            // AddQuantityDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddQuantityDialog";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAddAvailability)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
