using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.WarehouseClassLibrary
{
    /// <summary>
    /// Represents a dialog with which the user can remove a certain quantity
    /// from the current availability.
    /// </summary>
    public class RemoveQuantityDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Value of current availability.
        /// </summary>
        private float currentAvailability;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label lblNewAvailabilityValue;
        private Label label1;
        private NumericUpDown numericUpDownRemoveAvailability;
        private Button btnRemoveAvailability;
        private GroupBox groupBox1;

        /// <summary>
        /// Creates a new instance of this class with the given parameters.
        /// </summary>
        /// <param name="currentAvailability">Current availability</param>
        /// <param name="defaultStep">The default addition step</param>
        public RemoveQuantityDialog(float currentAvailability, float defaultStep)
        {
            InitializeComponent();

            this.currentAvailability = currentAvailability;
            // Increment is set first and its value then becomes the starting quantity to remove.
            // The label line after it overwrites the preview raised by this assignment with the
            // unchanged availability. A step outside 0 to 1000000 makes the control throw.
            numericUpDownRemoveAvailability.Value = numericUpDownRemoveAvailability.Increment = (decimal)defaultStep;
            lblNewAvailabilityValue.Text = currentAvailability.ToString();
        }

        /// <summary>
        /// Handles the ValueChanged event of the numeric up down control.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Parameters of the event.</param>
        private void numericUpDownRemoveAvailability_ValueChanged(object sender, EventArgs e)
        {
            // The preview subtracts from the availability captured at construction. Nothing stops
            // it going below zero: 3 available with 5 selected shows -2.
            float newAvailability = currentAvailability - (float)numericUpDownRemoveAvailability.Value;

            lblNewAvailabilityValue.Text = newAvailability.ToString();
        }

        /// <summary>
        /// Gets the quantity the user wants to remove.
        /// </summary>

        public float RemovedQuantity
        {
            get
            {
                // The quantity is returned as a positive number; the caller is the one who
                // subtracts it.
                return (float)numericUpDownRemoveAvailability.Value;
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the numeric up down control.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Parameters of the event.</param>
        private void numericUpDownRemoveAvailability_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress fires before the typed character is applied, so Value still holds the
            // previous number and the preview can trail the text being typed.
            float newAvailability = currentAvailability - (float)numericUpDownRemoveAvailability.Value;

            lblNewAvailabilityValue.Text = newAvailability.ToString();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing; the base class runs in both
            // cases.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoveQuantityDialog));
            this.lblNewAvailabilityValue = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownRemoveAvailability = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnRemoveAvailability = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRemoveAvailability)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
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
            // numericUpDownRemoveAvailability
            // 
            this.numericUpDownRemoveAvailability.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDownRemoveAvailability, "numericUpDownRemoveAvailability");
            this.numericUpDownRemoveAvailability.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownRemoveAvailability.Name = "numericUpDownRemoveAvailability";
            this.numericUpDownRemoveAvailability.ValueChanged += new System.EventHandler(this.numericUpDownRemoveAvailability_ValueChanged);
            this.numericUpDownRemoveAvailability.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownRemoveAvailability_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblNewAvailabilityValue);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numericUpDownRemoveAvailability);
            this.groupBox1.Controls.Add(this.btnRemoveAvailability);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnRemoveAvailability
            // 
            this.btnRemoveAvailability.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnRemoveAvailability, "btnRemoveAvailability");
            this.btnRemoveAvailability.Image = global::Resources.UiResources.navigate_minus1;
            this.btnRemoveAvailability.Name = "btnRemoveAvailability";
            this.btnRemoveAvailability.UseVisualStyleBackColor = true;
            // 
            // RemoveQuantityDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemoveQuantityDialog";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRemoveAvailability)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


    }
}
