/*
 * A small dialog for picking days of the week, with an extra "all days" entry, and two integer
 * variations. The list's eight items map to days by position: item 0 is Sunday, items 1–6 are
 * Monday to Saturday, and item 7 is the catch-all, which Selected represents as null. The OK
 * button is the accept button and closes the dialog with DialogResult.OK, after which the caller
 * reads Selected, PercentageChange and DoctorFeeVariation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Brividor.Prestations
{
    public class DayOfTheWeekDialog : Form
    {
        private IContainer components = null;
        private CheckedListBox checkedListBoxDays;
        private Button buttonOk;
        private NumericUpDown numericUpDownPercentageChange;
        private Label label1;
        private Label label2;
        private NumericUpDown numericUpDownDoctorFee;


        public DayOfTheWeekDialog()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The getter lists Monday to Saturday first, then Sunday, then null, so the result is not
        /// in list order; with items 0 and 3 checked it returns [Wednesday, Sunday].
        /// </summary>
        public List<DayOfWeek?> Selected
        {
            get
            {
                List<DayOfWeek?> selected = new List<DayOfWeek?>();

                // Items 1–6 can be cast straight to DayOfWeek because the enum numbers Sunday as 0
                // and Monday to Saturday as 1–6, matching the list positions.
                for ( int i = 0; i < 6; i++ )
                {
                    if ( checkedListBoxDays.GetItemChecked ( i + 1 ) )
                    {
                        selected.Add ( ( DayOfWeek ) ( i + 1 ) );
                    }
                }

                if ( checkedListBoxDays.GetItemChecked ( 0 ) )
                {
                    selected.Add ( DayOfWeek.Sunday );
                }

                if ( checkedListBoxDays.GetItemChecked ( 7 ) )
                {
                    selected.Add ( null );
                }

                return selected;
            }
            set
            {
                // The setter only checks items and never unchecks them, so any item already
                // checked stays checked.
                for ( int i = 0; i < 6; i++ )
                {
                    if ( value.Contains ( ( DayOfWeek ) ( i + 1 ) ) )
                    {
                        checkedListBoxDays.SetItemChecked ( i + 1, true );
                    }
                }

                if ( value.Contains ( DayOfWeek.Sunday ) )
                {
                    checkedListBoxDays.SetItemChecked ( 0, true );
                }

                if ( value.Contains ( null ) )
                {
                    checkedListBoxDays.SetItemChecked ( 7, true );
                }
            }
        }


        /// <summary>
        /// Both spinners are limited to the range -100 to 1000 in InitializeComponent, and the cast
        /// truncates any fractional part.
        /// </summary>
        public int PercentageChange
        {
            get
            {
                return ( int ) numericUpDownPercentageChange.Value;
            }
        }

        public int DoctorFeeVariation
        {
            get
            {
                return ( int ) numericUpDownDoctorFee.Value;
            }
        }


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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.checkedListBoxDays = new System.Windows.Forms.CheckedListBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.numericUpDownPercentageChange = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownDoctorFee = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPercentageChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDoctorFee)).BeginInit();
            this.SuspendLayout();
            // 
            // checkedListBoxDays
            // 
            this.checkedListBoxDays.CheckOnClick = true;
            this.checkedListBoxDays.FormattingEnabled = true;
            this.checkedListBoxDays.Items.AddRange(new object[] {
            "Dimanche",
            "Lundi",
            "Mardi",
            "Mercredi",
            "Jeudi",
            "Vendredi",
            "Samedi",
            "Tous"});
            this.checkedListBoxDays.Location = new System.Drawing.Point(12, 12);
            this.checkedListBoxDays.Name = "checkedListBoxDays";
            this.checkedListBoxDays.Size = new System.Drawing.Size(120, 169);
            this.checkedListBoxDays.TabIndex = 0;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(198, 51);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // numericUpDownPercentageChange
            // 
            this.numericUpDownPercentageChange.Location = new System.Drawing.Point(154, 25);
            this.numericUpDownPercentageChange.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownPercentageChange.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDownPercentageChange.Name = "numericUpDownPercentageChange";
            this.numericUpDownPercentageChange.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownPercentageChange.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(138, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Variation de montant";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(151, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "label2";
            // 
            // numericUpDownDoctorFee
            // 
            this.numericUpDownDoctorFee.Location = new System.Drawing.Point(154, 77);
            this.numericUpDownDoctorFee.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownDoctorFee.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDownDoctorFee.Name = "numericUpDownDoctorFee";
            this.numericUpDownDoctorFee.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownDoctorFee.TabIndex = 5;
            // 
            // DayOfTheWeekDialog
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(285, 196);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownDoctorFee);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownPercentageChange);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.checkedListBoxDays);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "DayOfTheWeekDialog";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPercentageChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDoctorFee)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
