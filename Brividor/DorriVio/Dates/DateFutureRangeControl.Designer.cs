namespace Brividor.DorriVio.Dates
{
    partial class DateFutureRangeControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateFutureRangeControl));
            this.label1 = new System.Windows.Forms.Label();
            this.lbTargetDatePreview = new System.Windows.Forms.Label();
            this.cbRangeType = new System.Windows.Forms.ComboBox();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.lbRangeTo = new System.Windows.Forms.Label();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbRangeFrom = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lbTargetDatePreview
            // 
            resources.ApplyResources(this.lbTargetDatePreview, "lbTargetDatePreview");
            this.lbTargetDatePreview.Name = "lbTargetDatePreview";
            // 
            // cbRangeType
            // 
            this.cbRangeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRangeType.FormattingEnabled = true;
            this.cbRangeType.Items.AddRange(new object[] {
            resources.GetString("cbRangeType.Items"),
            resources.GetString("cbRangeType.Items1"),
            resources.GetString("cbRangeType.Items2"),
            resources.GetString("cbRangeType.Items3"),
            resources.GetString("cbRangeType.Items4"),
            resources.GetString("cbRangeType.Items5"),
            resources.GetString("cbRangeType.Items6"),
            resources.GetString("cbRangeType.Items7"),
            resources.GetString("cbRangeType.Items8"),
            resources.GetString("cbRangeType.Items9"),
            resources.GetString("cbRangeType.Items10"),
            resources.GetString("cbRangeType.Items11"),
            resources.GetString("cbRangeType.Items12"),
            resources.GetString("cbRangeType.Items13")});
            resources.ApplyResources(this.cbRangeType, "cbRangeType");
            this.cbRangeType.Name = "cbRangeType";
            this.cbRangeType.SelectedIndexChanged += new System.EventHandler(this.cbRangeType_SelectedIndexChanged);
            // 
            // dpEndDate
            // 
            this.dpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dpEndDate, "dpEndDate");
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.ValueChanged += new System.EventHandler(this.RangeChanged_ValueChanged);
            // 
            // lbRangeTo
            // 
            resources.ApplyResources(this.lbRangeTo, "lbRangeTo");
            this.lbRangeTo.Name = "lbRangeTo";
            // 
            // dpStartDate
            // 
            this.dpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dpStartDate, "dpStartDate");
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.ValueChanged += new System.EventHandler(this.RangeChanged_ValueChanged);
            // 
            // lbRangeFrom
            // 
            resources.ApplyResources(this.lbRangeFrom, "lbRangeFrom");
            this.lbRangeFrom.Name = "lbRangeFrom";
            // 
            // DateRangeControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.lbRangeTo);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.lbRangeFrom);
            this.Controls.Add(this.cbRangeType);
            this.Controls.Add(this.lbTargetDatePreview);
            this.Controls.Add(this.label1);
            this.Name = "DateRangeControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbTargetDatePreview;
        private System.Windows.Forms.ComboBox cbRangeType;
        private System.Windows.Forms.DateTimePicker dpEndDate;
        private System.Windows.Forms.Label lbRangeTo;
        private System.Windows.Forms.DateTimePicker dpStartDate;
        private System.Windows.Forms.Label lbRangeFrom;
    }
}
