#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Brividor.WarehouseClassLibrary
{
    /// <summary>
    /// Represents a dialog used to set the general availability.
    /// </summary>
    public class SetAvailabilityDialog : Form
    {
        /// <summary>
        /// Value of current availability.
        /// </summary>
        private float currentAvailability;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Label used to display the new availability.
        /// </summary>
        private Label lblNewAvailabilityValue;

        /// <summary>
        /// Label.
        /// </summary>
        private Label label1;

        /// <summary>
        /// Group box.
        /// </summary>
        private GroupBox groupBox1;

        /// <summary>
        /// Numeric up down.
        /// </summary>
        private NumericUpDown numericUpDownSetAvailability;

        /// <summary>
        /// Ok button.
        /// </summary>
        private Button btnSetAvailability;

        /// <summary>
        /// Creates a new instance of this class with the given parameters.
        /// </summary>
        /// <param name="currentAvailability">Current availability</param>
        /// <param name="defaultStep">The default addition step</param>
        public SetAvailabilityDialog(float currentAvailability, float defaultStep)
        {
            InitializeComponent();

            this.currentAvailability = currentAvailability;
            // The step must be set on its own because, unlike the other dialogs, the starting
            // value here is the current availability. Assigning Value raises ValueChanged, which
            // shows a difference of 0.
            numericUpDownSetAvailability.Increment = (decimal) defaultStep;
            // The availability must lie within minus to plus 1000000, or assigning Value throws.
            numericUpDownSetAvailability.Value = (decimal) currentAvailability;
        }

        /// <summary>
        /// Handles the ValueChanged event of the numeric up down control.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Parameters of the event.</param>
        private void numericUpDownSetAvailability_ValueChanged(object sender, EventArgs e)
        {
            // Although named lblNewAvailabilityValue, this label shows the change from the current
            // availability, not the new total. Setting 7 when 10 is available shows -3.
            lblNewAvailabilityValue.Text = ((float) numericUpDownSetAvailability.Value - 
                currentAvailability).ToString();
        }

        /// <summary>
        /// Gets the new availability.
        /// </summary>
        public float NewAvailability
        {
            get
            {
                // This returns the absolute availability chosen, not the difference that was
                // previewed.
                return (float) numericUpDownSetAvailability.Value;
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the numeric up down control.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Parameters of the event.</param>
        private void numericUpDownSetAvailability_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress fires before the typed character reaches the control, so this shows the
            // difference for the value as it was before the key was pressed.
            lblNewAvailabilityValue.Text = ((float) numericUpDownSetAvailability.Value - 
                currentAvailability).ToString();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing, and the base class is always
            // called.
            if (disposing && components != null)
            {
                components.Dispose();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof (SetAvailabilityDialog));
            lblNewAvailabilityValue = new Label();
            label1 = new Label();
            groupBox1 = new GroupBox();
            numericUpDownSetAvailability = new NumericUpDown();
            btnSetAvailability = new Button();
            groupBox1.SuspendLayout();
            ((ISupportInitialize) (numericUpDownSetAvailability)).BeginInit();
            SuspendLayout();
            // 
            // lblNewAvailabilityValue
            // 
            resources.ApplyResources(lblNewAvailabilityValue, "lblNewAvailabilityValue");
            lblNewAvailabilityValue.Name = "lblNewAvailabilityValue";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(lblNewAvailabilityValue);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(numericUpDownSetAvailability);
            groupBox1.Controls.Add(btnSetAvailability);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // numericUpDownSetAvailability
            // 
            numericUpDownSetAvailability.DecimalPlaces = 2;
            resources.ApplyResources(numericUpDownSetAvailability, "numericUpDownSetAvailability");
            numericUpDownSetAvailability.Maximum = new decimal(new int[] {1000000, 0, 0, 0});
            numericUpDownSetAvailability.Minimum = new decimal(new int[] {1000000,
                                                                          0,
                                                                          0,
                                                                          unchecked((int) (-2147483648))});
            numericUpDownSetAvailability.Name = "numericUpDownSetAvailability";
            numericUpDownSetAvailability.ValueChanged +=
                new EventHandler(numericUpDownSetAvailability_ValueChanged);
            numericUpDownSetAvailability.KeyPress += new KeyPressEventHandler(numericUpDownSetAvailability_KeyPress);
            // 
            // btnSetAvailability
            // 
            btnSetAvailability.DialogResult = DialogResult.OK;
            resources.ApplyResources(btnSetAvailability, "btnSetAvailability");
            btnSetAvailability.Image = global::Resources.UiResources.equals1;
            btnSetAvailability.Name = "btnSetAvailability";
            btnSetAvailability.UseVisualStyleBackColor = true;
            // 
            // SetAvailabilityDialog
            // 
            AcceptButton = btnSetAvailability;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SetAvailabilityDialog";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize) (numericUpDownSetAvailability)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
