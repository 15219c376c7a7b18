using App.Resources;
namespace Brividor.ClientListingControlLibrary.Reports
{
    partial class LabelSettingsDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelSettingsDialog));
            this.implementSettings = new System.Windows.Forms.Button();
            this.copyrightInclude = new System.Windows.Forms.Button();
            this.rowsGroup = new System.Windows.Forms.GroupBox();
            this.separatorGroup = new System.Windows.Forms.GroupBox();
            this.rowTen = new System.Windows.Forms.TextBox();
            this.rowNine = new System.Windows.Forms.TextBox();
            this.rowSeven = new System.Windows.Forms.TextBox();
            this.rowFive = new System.Windows.Forms.TextBox();
            this.rowThree = new System.Windows.Forms.TextBox();
            this.rowTwo = new System.Windows.Forms.TextBox();
            this.rowEight = new System.Windows.Forms.TextBox();
            this.rowLabel4 = new System.Windows.Forms.Label();
            this.rowSix = new System.Windows.Forms.TextBox();
            this.rowLabel2 = new System.Windows.Forms.Label();
            this.rowFour = new System.Windows.Forms.TextBox();
            this.rowLabel3 = new System.Windows.Forms.Label();
            this.rowOne = new System.Windows.Forms.TextBox();
            this.rowLabel1 = new System.Windows.Forms.Label();
            this.availFields = new System.Windows.Forms.ListBox();
            this.addField2Selected = new System.Windows.Forms.Button();
            this.leftMargin = new System.Windows.Forms.NumericUpDown();
            this.leftMarginLabel = new System.Windows.Forms.Label();
            this.fieldsGroup = new System.Windows.Forms.GroupBox();
            this.fieldsLabel = new System.Windows.Forms.Label();
            this.marginsGroup = new System.Windows.Forms.GroupBox();
            this.rightMarginLabel = new System.Windows.Forms.Label();
            this.rightMargin = new System.Windows.Forms.NumericUpDown();
            this.bottomMarginLabel = new System.Windows.Forms.Label();
            this.bottomMargin = new System.Windows.Forms.NumericUpDown();
            this.topMarginLabel = new System.Windows.Forms.Label();
            this.topMargin = new System.Windows.Forms.NumericUpDown();
            this.labelCountGroup = new System.Windows.Forms.GroupBox();
            this.labelCount = new System.Windows.Forms.NumericUpDown();
            this.rowsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leftMargin)).BeginInit();
            this.fieldsGroup.SuspendLayout();
            this.marginsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topMargin)).BeginInit();
            this.labelCountGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelCount)).BeginInit();
            this.SuspendLayout();
            // 
            // implementSettings
            // 
            resources.ApplyResources(this.implementSettings, StringPool.ReadPooledString(15889));
            this.implementSettings.Name = StringPool.ReadPooledString(15889);
            this.implementSettings.UseVisualStyleBackColor = true;
            this.implementSettings.Click += new System.EventHandler(this.implementSettings_Click);
            // 
            // copyrightInclude
            // 
            resources.ApplyResources(this.copyrightInclude, StringPool.ReadPooledString(15616));
            this.copyrightInclude.Name = StringPool.ReadPooledString(15616);
            this.copyrightInclude.UseVisualStyleBackColor = true;
            // 
            // rowsGroup
            // 
            this.rowsGroup.Controls.Add(this.separatorGroup);
            this.rowsGroup.Controls.Add(this.rowTen);
            this.rowsGroup.Controls.Add(this.rowNine);
            this.rowsGroup.Controls.Add(this.rowSeven);
            this.rowsGroup.Controls.Add(this.rowFive);
            this.rowsGroup.Controls.Add(this.rowThree);
            this.rowsGroup.Controls.Add(this.rowTwo);
            this.rowsGroup.Controls.Add(this.rowEight);
            this.rowsGroup.Controls.Add(this.rowLabel4);
            this.rowsGroup.Controls.Add(this.rowSix);
            this.rowsGroup.Controls.Add(this.rowLabel2);
            this.rowsGroup.Controls.Add(this.rowFour);
            this.rowsGroup.Controls.Add(this.rowLabel3);
            this.rowsGroup.Controls.Add(this.rowOne);
            this.rowsGroup.Controls.Add(this.rowLabel1);
            resources.ApplyResources(this.rowsGroup, StringPool.ReadPooledString(910));
            this.rowsGroup.Name = StringPool.ReadPooledString(910);
            this.rowsGroup.TabStop = false;
            // 
            // separatorGroup
            // 
            resources.ApplyResources(this.separatorGroup, StringPool.ReadPooledString(1489));
            this.separatorGroup.Name = StringPool.ReadPooledString(1489);
            this.separatorGroup.TabStop = false;
            // 
            // rowTen
            // 
            this.rowTen.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.rowTen, StringPool.ReadPooledString(31433));
            this.rowTen.Name = StringPool.ReadPooledString(31433);
            this.rowTen.Leave += new System.EventHandler(this.listedRow_Enter);
            this.rowTen.Enter += new System.EventHandler(this.pierceableRows_Enter);
            // 
            // rowNine
            // 
            this.rowNine.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.rowNine, StringPool.ReadPooledString(31458));
            this.rowNine.Name = StringPool.ReadPooledString(31458);
            this.rowNine.Leave += new System.EventHandler(this.listedRow_Enter);
            this.rowNine.Enter += new System.EventHandler(this.pierceableRows_Enter);
            // 
            // rowSeven
            // 
            this.rowSeven.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.rowSeven, StringPool.ReadPooledString(31481));
            this.rowSeven.Name = StringPool.ReadPooledString(31481);
            this.rowSeven.Leave += new System.EventHandler(this.listedRow_Enter);
            this.rowSeven.Enter += new System.EventHandler(this.pierceableRows_Enter);
            // 
            // rowFive
            // 
            this.rowFive.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.rowFive, StringPool.ReadPooledString(31504));
            this.rowFive.Name = StringPool.ReadPooledString(31504);
            this.rowFive.Leave += new System.EventHandler(this.listedRow_Enter);
            this.rowFive.Enter += new System.EventHandler(this.pierceableRows_Enter);
            // 
            // rowThree
            // 
            this.rowThree.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.rowThree, StringPool.ReadPooledString(31527));
            this.rowThree.Name = StringPool.ReadPooledString(31527);
            this.rowThree.Leave += new System.EventHandler(this.listedRow_Enter);
            this.rowThree.Enter += new System.EventHandler(this.pierceableRows_Enter);
            // 
            // rowTwo
            // 
            this.rowTwo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.rowTwo, StringPool.ReadPooledString(31550));
            this.rowTwo.Name = StringPool.ReadPooledString(31550);
            this.rowTwo.Leave += new System.EventHandler(this.listedRow_Enter);
            this.rowTwo.Enter += new System.EventHandler(this.pierceableRows_Enter);
            // 
            // rowEight
            // 
            this.rowEight.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.rowEight, StringPool.ReadPooledString(31573));
            this.rowEight.Name = StringPool.ReadPooledString(31573);
            this.rowEight.Leave += new System.EventHandler(this.listedRow_Enter);
            this.rowEight.Enter += new System.EventHandler(this.pierceableRows_Enter);
            // 
            // rowLabel4
            // 
            resources.ApplyResources(this.rowLabel4, StringPool.ReadPooledString(408));
            this.rowLabel4.Name = StringPool.ReadPooledString(408);
            // 
            // rowSix
            // 
            this.rowSix.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.rowSix, StringPool.ReadPooledString(31596));
            this.rowSix.Name = StringPool.ReadPooledString(31596);
            this.rowSix.Leave += new System.EventHandler(this.listedRow_Enter);
            this.rowSix.Enter += new System.EventHandler(this.pierceableRows_Enter);
            // 
            // rowLabel2
            // 
            resources.ApplyResources(this.rowLabel2, StringPool.ReadPooledString(388));
            this.rowLabel2.Name = StringPool.ReadPooledString(388);
            // 
            // rowFour
            // 
            this.rowFour.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.rowFour, StringPool.ReadPooledString(31619));
            this.rowFour.Name = StringPool.ReadPooledString(31619);
            this.rowFour.Leave += new System.EventHandler(this.listedRow_Enter);
            this.rowFour.Enter += new System.EventHandler(this.pierceableRows_Enter);
            // 
            // rowLabel3
            // 
            resources.ApplyResources(this.rowLabel3, StringPool.ReadPooledString(220));
            this.rowLabel3.Name = StringPool.ReadPooledString(220);
            // 
            // rowOne
            // 
            this.rowOne.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.rowOne, StringPool.ReadPooledString(31642));
            this.rowOne.Name = StringPool.ReadPooledString(31642);
            this.rowOne.Leave += new System.EventHandler(this.listedRow_Enter);
            this.rowOne.Enter += new System.EventHandler(this.pierceableRows_Enter);
            // 
            // rowLabel1
            // 
            resources.ApplyResources(this.rowLabel1, StringPool.ReadPooledString(252));
            this.rowLabel1.Name = StringPool.ReadPooledString(252);
            // 
            // availFields
            // 
            resources.ApplyResources(this.availFields, StringPool.ReadPooledString(24910));
            this.availFields.FormattingEnabled = true;
            this.availFields.Items.AddRange(new object[] {
            resources.GetString(StringPool.ReadPooledString(31665)),
            resources.GetString(StringPool.ReadPooledString(31694)),
            resources.GetString(StringPool.ReadPooledString(31725)),
            resources.GetString(StringPool.ReadPooledString(31756)),
            resources.GetString(StringPool.ReadPooledString(31787)),
            resources.GetString(StringPool.ReadPooledString(31818)),
            resources.GetString(StringPool.ReadPooledString(31849)),
            resources.GetString(StringPool.ReadPooledString(31880)),
            resources.GetString(StringPool.ReadPooledString(31911)),
            resources.GetString(StringPool.ReadPooledString(31942)),
            resources.GetString(StringPool.ReadPooledString(31973)),
            resources.GetString(StringPool.ReadPooledString(32006)),
            resources.GetString(StringPool.ReadPooledString(32039)),
            resources.GetString(StringPool.ReadPooledString(32072)),
            resources.GetString(StringPool.ReadPooledString(32105)),
            resources.GetString(StringPool.ReadPooledString(32138)),
            resources.GetString(StringPool.ReadPooledString(32171)),
            resources.GetString(StringPool.ReadPooledString(32204)),
            resources.GetString(StringPool.ReadPooledString(32237)),
            resources.GetString(StringPool.ReadPooledString(32270)),
            resources.GetString(StringPool.ReadPooledString(32303)),
            resources.GetString(StringPool.ReadPooledString(32336)),
            resources.GetString(StringPool.ReadPooledString(32369)),
            resources.GetString(StringPool.ReadPooledString(32402)),
            resources.GetString(StringPool.ReadPooledString(32435)),
            resources.GetString(StringPool.ReadPooledString(32468)),
            resources.GetString(StringPool.ReadPooledString(32501)),
            resources.GetString(StringPool.ReadPooledString(32534)),
            resources.GetString(StringPool.ReadPooledString(32567))});
            this.availFields.MultiColumn = true;
            this.availFields.Name = StringPool.ReadPooledString(24910);
            this.availFields.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.availFields_MouseDoubleClick);
            // 
            // addField2Selected
            // 
            resources.ApplyResources(this.addField2Selected, StringPool.ReadPooledString(426));
            this.addField2Selected.Name = StringPool.ReadPooledString(426);
            this.addField2Selected.UseVisualStyleBackColor = true;
            this.addField2Selected.Click += new System.EventHandler(this.addField2Selected_Click);
            // 
            // leftMargin
            // 
            this.leftMargin.DecimalPlaces = 2;
            this.leftMargin.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(this.leftMargin, StringPool.ReadPooledString(268));
            this.leftMargin.Name = StringPool.ReadPooledString(268);
            // 
            // leftMarginLabel
            // 
            resources.ApplyResources(this.leftMarginLabel, StringPool.ReadPooledString(5695));
            this.leftMarginLabel.Name = StringPool.ReadPooledString(5695);
            // 
            // fieldsGroup
            // 
            this.fieldsGroup.Controls.Add(this.fieldsLabel);
            this.fieldsGroup.Controls.Add(this.availFields);
            this.fieldsGroup.Controls.Add(this.addField2Selected);
            resources.ApplyResources(this.fieldsGroup, StringPool.ReadPooledString(1045));
            this.fieldsGroup.Name = StringPool.ReadPooledString(1045);
            this.fieldsGroup.TabStop = false;
            // 
            // fieldsLabel
            // 
            resources.ApplyResources(this.fieldsLabel, StringPool.ReadPooledString(6714));
            this.fieldsLabel.Name = StringPool.ReadPooledString(6714);
            // 
            // marginsGroup
            // 
            this.marginsGroup.Controls.Add(this.rightMarginLabel);
            this.marginsGroup.Controls.Add(this.rightMargin);
            this.marginsGroup.Controls.Add(this.bottomMarginLabel);
            this.marginsGroup.Controls.Add(this.bottomMargin);
            this.marginsGroup.Controls.Add(this.topMarginLabel);
            this.marginsGroup.Controls.Add(this.topMargin);
            this.marginsGroup.Controls.Add(this.leftMarginLabel);
            this.marginsGroup.Controls.Add(this.leftMargin);
            resources.ApplyResources(this.marginsGroup, StringPool.ReadPooledString(1199));
            this.marginsGroup.Name = StringPool.ReadPooledString(1199);
            this.marginsGroup.TabStop = false;
            // 
            // rightMarginLabel
            // 
            resources.ApplyResources(this.rightMarginLabel, StringPool.ReadPooledString(6104));
            this.rightMarginLabel.Name = StringPool.ReadPooledString(6104);
            // 
            // rightMargin
            // 
            this.rightMargin.DecimalPlaces = 2;
            this.rightMargin.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(this.rightMargin, StringPool.ReadPooledString(24583));
            this.rightMargin.Name = StringPool.ReadPooledString(24583);
            // 
            // bottomMarginLabel
            // 
            resources.ApplyResources(this.bottomMarginLabel, StringPool.ReadPooledString(6091));
            this.bottomMarginLabel.Name = StringPool.ReadPooledString(6091);
            // 
            // bottomMargin
            // 
            this.bottomMargin.DecimalPlaces = 2;
            this.bottomMargin.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(this.bottomMargin, StringPool.ReadPooledString(24612));
            this.bottomMargin.Name = StringPool.ReadPooledString(24612);
            // 
            // topMarginLabel
            // 
            resources.ApplyResources(this.topMarginLabel, StringPool.ReadPooledString(5973));
            this.topMarginLabel.Name = StringPool.ReadPooledString(5973);
            // 
            // topMargin
            // 
            this.topMargin.DecimalPlaces = 2;
            this.topMargin.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(this.topMargin, StringPool.ReadPooledString(297));
            this.topMargin.Name = StringPool.ReadPooledString(297);
            // 
            // labelCountGroup
            // 
            this.labelCountGroup.Controls.Add(this.labelCount);
            resources.ApplyResources(this.labelCountGroup, StringPool.ReadPooledString(1427));
            this.labelCountGroup.Name = StringPool.ReadPooledString(1427);
            this.labelCountGroup.TabStop = false;
            // 
            // labelCount
            // 
            resources.ApplyResources(this.labelCount, StringPool.ReadPooledString(32600));
            this.labelCount.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.labelCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.labelCount.Name = StringPool.ReadPooledString(32600);
            this.labelCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // LabelSettingsDialog
            // 
            resources.ApplyResources(this, StringPool.ReadPooledString(2149));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelCountGroup);
            this.Controls.Add(this.marginsGroup);
            this.Controls.Add(this.fieldsGroup);
            this.Controls.Add(this.rowsGroup);
            this.Controls.Add(this.copyrightInclude);
            this.Controls.Add(this.implementSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringPool.ReadPooledString(32629);
            this.rowsGroup.ResumeLayout(false);
            this.rowsGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leftMargin)).EndInit();
            this.fieldsGroup.ResumeLayout(false);
            this.marginsGroup.ResumeLayout(false);
            this.marginsGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topMargin)).EndInit();
            this.labelCountGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.labelCount)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button implementSettings;
        private System.Windows.Forms.Button copyrightInclude;
        private System.Windows.Forms.GroupBox rowsGroup;
        private System.Windows.Forms.TextBox rowOne;
        private System.Windows.Forms.Label rowLabel1;
        private System.Windows.Forms.TextBox rowSix;
        private System.Windows.Forms.Label rowLabel2;
        private System.Windows.Forms.TextBox rowFour;
        private System.Windows.Forms.Label rowLabel3;
        private System.Windows.Forms.TextBox rowEight;
        private System.Windows.Forms.Label rowLabel4;
        private System.Windows.Forms.TextBox rowThree;
        private System.Windows.Forms.TextBox rowTwo;
        private System.Windows.Forms.TextBox rowTen;
        private System.Windows.Forms.TextBox rowNine;
        private System.Windows.Forms.TextBox rowSeven;
        private System.Windows.Forms.TextBox rowFive;
        private System.Windows.Forms.ListBox availFields;
        private System.Windows.Forms.Button addField2Selected;
        private System.Windows.Forms.GroupBox separatorGroup;
        private System.Windows.Forms.Label leftMarginLabel;
        private System.Windows.Forms.NumericUpDown leftMargin;
        private System.Windows.Forms.GroupBox fieldsGroup;
        private System.Windows.Forms.Label fieldsLabel;
        private System.Windows.Forms.GroupBox marginsGroup;
        private System.Windows.Forms.Label rightMarginLabel;
        private System.Windows.Forms.NumericUpDown rightMargin;
        private System.Windows.Forms.Label bottomMarginLabel;
        private System.Windows.Forms.NumericUpDown bottomMargin;
        private System.Windows.Forms.Label topMarginLabel;
        private System.Windows.Forms.NumericUpDown topMargin;
        private System.Windows.Forms.GroupBox labelCountGroup;
        private System.Windows.Forms.NumericUpDown labelCount;
    }
}
