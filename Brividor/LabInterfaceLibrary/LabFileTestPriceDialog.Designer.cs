namespace Brividor.LabInterfaceLibrary
{
    partial class LabFileTestPriceDialog
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabFileTestPriceDialog));
            this.OKbutton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.finalPriceGroupBox = new System.Windows.Forms.GroupBox();
            this.dollarToolStripLabel = new System.Windows.Forms.Label();
            this.finalPriceNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.prixPercentGoupBox = new System.Windows.Forms.GroupBox();
            this.plus25PercentRadioButton = new System.Windows.Forms.RadioButton();
            this.plus10PercentRadioButton = new System.Windows.Forms.RadioButton();
            this.plus50PercentRadioButton = new System.Windows.Forms.RadioButton();
            this.plus40PercentRadioButton = new System.Windows.Forms.RadioButton();
            this.plus30PercentRadioButton = new System.Windows.Forms.RadioButton();
            this.plus20PercentRadioButton = new System.Windows.Forms.RadioButton();
            this.plus15PercentRadioButton = new System.Windows.Forms.RadioButton();
            this.plus10PercentRadioButton2 = new System.Windows.Forms.RadioButton();
            this.plus5PercentRadioButton = new System.Windows.Forms.RadioButton();
            this.noPercentRadioButton = new System.Windows.Forms.RadioButton();
            this.startWithRadioButton = new System.Windows.Forms.GroupBox();
            this.companyPriceRadioButton = new System.Windows.Forms.RadioButton();
            this.privatePriceRadioButton = new System.Windows.Forms.RadioButton();
            this.finalPriceGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.finalPriceNumericUpDown)).BeginInit();
            this.prixPercentGoupBox.SuspendLayout();
            this.startWithRadioButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // OKbutton
            // 
            this.OKbutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.OKbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKbutton.Location = new System.Drawing.Point(12, 343);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(129, 30);
            this.OKbutton.TabIndex = 1;
            this.OKbutton.Text = A.Resources.ApplyPrice;
            this.OKbutton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(151, 343);
            this.cancelButton.Name = "CancelButton";
            this.cancelButton.Size = new System.Drawing.Size(129, 30);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = global::A.Resources.Cancel;
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // finalPriceGroupBox
            // 
            this.finalPriceGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.finalPriceGroupBox.Controls.Add(this.dollarToolStripLabel);
            this.finalPriceGroupBox.Controls.Add(this.finalPriceNumericUpDown);
            this.finalPriceGroupBox.Location = new System.Drawing.Point(12, 267);
            this.finalPriceGroupBox.Name = "finalPriceGroupBox";
            this.finalPriceGroupBox.Size = new System.Drawing.Size(268, 65);
            this.finalPriceGroupBox.TabIndex = 4;
            this.finalPriceGroupBox.TabStop = false;
            this.finalPriceGroupBox.Text = global::A.Resources.FinalPrice;
            // 
            // dollarToolStripLabel
            // 
            this.dollarToolStripLabel.AutoSize = true;
            this.dollarToolStripLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dollarToolStripLabel.Location = new System.Drawing.Point(188, 26);
            this.dollarToolStripLabel.Name = "dollarToolStripLabel";
            this.dollarToolStripLabel.Size = new System.Drawing.Size(18, 20);
            this.dollarToolStripLabel.TabIndex = 1;
            this.dollarToolStripLabel.Text = "$";
            // 
            // finalPriceNumericUpDown
            // 
            this.finalPriceNumericUpDown.DecimalPlaces = 2;
            this.finalPriceNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.finalPriceNumericUpDown.Location = new System.Drawing.Point(87, 22);
            this.finalPriceNumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.finalPriceNumericUpDown.Name = "finalPriceNumericUpDown";
            this.finalPriceNumericUpDown.Size = new System.Drawing.Size(95, 26);
            this.finalPriceNumericUpDown.TabIndex = 0;
            this.finalPriceNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // prixPercentGoupBox
            // 
            this.prixPercentGoupBox.Controls.Add(this.plus25PercentRadioButton);
            this.prixPercentGoupBox.Controls.Add(this.plus10PercentRadioButton);
            this.prixPercentGoupBox.Controls.Add(this.plus50PercentRadioButton);
            this.prixPercentGoupBox.Controls.Add(this.plus40PercentRadioButton);
            this.prixPercentGoupBox.Controls.Add(this.plus30PercentRadioButton);
            this.prixPercentGoupBox.Controls.Add(this.plus20PercentRadioButton);
            this.prixPercentGoupBox.Controls.Add(this.plus15PercentRadioButton);
            this.prixPercentGoupBox.Controls.Add(this.plus10PercentRadioButton2);
            this.prixPercentGoupBox.Controls.Add(this.plus5PercentRadioButton);
            this.prixPercentGoupBox.Controls.Add(this.noPercentRadioButton);
            this.prixPercentGoupBox.Location = new System.Drawing.Point(12, 87);
            this.prixPercentGoupBox.Name = "prixPercentGoupBox";
            this.prixPercentGoupBox.Size = new System.Drawing.Size(268, 173);
            this.prixPercentGoupBox.TabIndex = 5;
            this.prixPercentGoupBox.TabStop = false;
            this.prixPercentGoupBox.Text = global::A.Resources.ApplyPercentage;
            // 
            // plus25PercentRadioButton
            // 
            this.plus25PercentRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.plus25PercentRadioButton.Checked = true;
            this.plus25PercentRadioButton.Location = new System.Drawing.Point(139, 135);
            this.plus25PercentRadioButton.Name = "plus25PercentRadioButton";
            this.plus25PercentRadioButton.Size = new System.Drawing.Size(120, 23);
            this.plus25PercentRadioButton.TabIndex = 9;
            this.plus25PercentRadioButton.TabStop = true;
            this.plus25PercentRadioButton.Tag = "0";
            this.plus25PercentRadioButton.Text = global::A.Resources.None;
            this.plus25PercentRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.plus25PercentRadioButton.UseVisualStyleBackColor = true;
            this.plus25PercentRadioButton.CheckedChanged += new System.EventHandler(this.percentRadioButton_CheckedChanged);
            // 
            // plus10PercentRadioButton
            // 
            this.plus10PercentRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.plus10PercentRadioButton.Location = new System.Drawing.Point(139, 106);
            this.plus10PercentRadioButton.Name = "plus10PercentRadioButton";
            this.plus10PercentRadioButton.Size = new System.Drawing.Size(120, 23);
            this.plus10PercentRadioButton.TabIndex = 8;
            this.plus10PercentRadioButton.Tag = "10";
            this.plus10PercentRadioButton.Text = global::A.Resources.Plus10;
            this.plus10PercentRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.plus10PercentRadioButton.UseVisualStyleBackColor = true;
            this.plus10PercentRadioButton.CheckedChanged += new System.EventHandler(this.percentRadioButton_CheckedChanged);
            // 
            // plus50PercentRadioButton
            // 
            this.plus50PercentRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.plus50PercentRadioButton.Location = new System.Drawing.Point(139, 77);
            this.plus50PercentRadioButton.Name = "plus50PercentRadioButton";
            this.plus50PercentRadioButton.Size = new System.Drawing.Size(120, 23);
            this.plus50PercentRadioButton.TabIndex = 7;
            this.plus50PercentRadioButton.Tag = "-50";
            this.plus50PercentRadioButton.Text = global::A.Resources.Minus50;
            this.plus50PercentRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.plus50PercentRadioButton.UseVisualStyleBackColor = true;
            this.plus50PercentRadioButton.CheckedChanged += new System.EventHandler(this.percentRadioButton_CheckedChanged);
            // 
            // plus40PercentRadioButton
            // 
            this.plus40PercentRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.plus40PercentRadioButton.Location = new System.Drawing.Point(139, 48);
            this.plus40PercentRadioButton.Name = "plus40PercentRadioButton";
            this.plus40PercentRadioButton.Size = new System.Drawing.Size(120, 23);
            this.plus40PercentRadioButton.TabIndex = 6;
            this.plus40PercentRadioButton.Tag = "-40";
            this.plus40PercentRadioButton.Text = global::A.Resources.Minus40;
            this.plus40PercentRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.plus40PercentRadioButton.UseVisualStyleBackColor = true;
            this.plus40PercentRadioButton.CheckedChanged += new System.EventHandler(this.percentRadioButton_CheckedChanged);
            // 
            // plus30PercentRadioButton
            // 
            this.plus30PercentRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.plus30PercentRadioButton.Location = new System.Drawing.Point(139, 19);
            this.plus30PercentRadioButton.Name = "plus30PercentRadioButton";
            this.plus30PercentRadioButton.Size = new System.Drawing.Size(120, 23);
            this.plus30PercentRadioButton.TabIndex = 5;
            this.plus30PercentRadioButton.Tag = "-30";
            this.plus30PercentRadioButton.Text = global::A.Resources.Minus30;
            this.plus30PercentRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.plus30PercentRadioButton.UseVisualStyleBackColor = true;
            this.plus30PercentRadioButton.CheckedChanged += new System.EventHandler(this.percentRadioButton_CheckedChanged);
            // 
            // plus20PercentRadioButton
            // 
            this.plus20PercentRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.plus20PercentRadioButton.Location = new System.Drawing.Point(6, 135);
            this.plus20PercentRadioButton.Name = "plus20PercentRadioButton";
            this.plus20PercentRadioButton.Size = new System.Drawing.Size(120, 23);
            this.plus20PercentRadioButton.TabIndex = 4;
            this.plus20PercentRadioButton.Tag = "-25";
            this.plus20PercentRadioButton.Text = global::A.Resources.Minus25;
            this.plus20PercentRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.plus20PercentRadioButton.UseVisualStyleBackColor = true;
            this.plus20PercentRadioButton.CheckedChanged += new System.EventHandler(this.percentRadioButton_CheckedChanged);
            // 
            // plus15PercentRadioButton
            // 
            this.plus15PercentRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.plus15PercentRadioButton.Location = new System.Drawing.Point(6, 106);
            this.plus15PercentRadioButton.Name = "plus15PercentRadioButton";
            this.plus15PercentRadioButton.Size = new System.Drawing.Size(120, 23);
            this.plus15PercentRadioButton.TabIndex = 3;
            this.plus15PercentRadioButton.Tag = "-20";
            this.plus15PercentRadioButton.Text = global::A.Resources.Minus20;
            this.plus15PercentRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.plus15PercentRadioButton.UseVisualStyleBackColor = true;
            this.plus15PercentRadioButton.CheckedChanged += new System.EventHandler(this.percentRadioButton_CheckedChanged);
            // 
            // plus10PercentRadioButton2
            // 
            this.plus10PercentRadioButton2.Appearance = System.Windows.Forms.Appearance.Button;
            this.plus10PercentRadioButton2.Location = new System.Drawing.Point(6, 77);
            this.plus10PercentRadioButton2.Name = "plus10PercentRadioButton2";
            this.plus10PercentRadioButton2.Size = new System.Drawing.Size(120, 23);
            this.plus10PercentRadioButton2.TabIndex = 2;
            this.plus10PercentRadioButton2.Tag = "-15";
            this.plus10PercentRadioButton2.Text = global::A.Resources.Minus15;
            this.plus10PercentRadioButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.plus10PercentRadioButton2.UseVisualStyleBackColor = true;
            this.plus10PercentRadioButton2.CheckedChanged += new System.EventHandler(this.percentRadioButton_CheckedChanged);
            // 
            // plus5PercentRadioButton
            // 
            this.plus5PercentRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.plus5PercentRadioButton.Location = new System.Drawing.Point(6, 48);
            this.plus5PercentRadioButton.Name = "plus5PercentRadioButton";
            this.plus5PercentRadioButton.Size = new System.Drawing.Size(120, 23);
            this.plus5PercentRadioButton.TabIndex = 1;
            this.plus5PercentRadioButton.Tag = "-10";
            this.plus5PercentRadioButton.Text = global::A.Resources.Minus10;
            this.plus5PercentRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.plus5PercentRadioButton.UseVisualStyleBackColor = true;
            this.plus5PercentRadioButton.CheckedChanged += new System.EventHandler(this.percentRadioButton_CheckedChanged);
            // 
            // noPercentRadioButton
            // 
            this.noPercentRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.noPercentRadioButton.Location = new System.Drawing.Point(6, 19);
            this.noPercentRadioButton.Name = "noPercentRadioButton";
            this.noPercentRadioButton.Size = new System.Drawing.Size(120, 23);
            this.noPercentRadioButton.TabIndex = 0;
            this.noPercentRadioButton.Tag = "-5";
            this.noPercentRadioButton.Text = global::A.Resources.Minus5;
            this.noPercentRadioButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.noPercentRadioButton.UseVisualStyleBackColor = true;
            this.noPercentRadioButton.CheckedChanged += new System.EventHandler(this.percentRadioButton_CheckedChanged);
            // 
            // startWithRadioButton
            // 
            this.startWithRadioButton.Controls.Add(this.companyPriceRadioButton);
            this.startWithRadioButton.Controls.Add(this.privatePriceRadioButton);
            this.startWithRadioButton.Location = new System.Drawing.Point(12, 12);
            this.startWithRadioButton.Name = "startWithRadioButton";
            this.startWithRadioButton.Size = new System.Drawing.Size(268, 69);
            this.startWithRadioButton.TabIndex = 6;
            this.startWithRadioButton.TabStop = false;
            this.startWithRadioButton.Text = global::A.Resources.StartWith;
            // 
            // companyPriceRadioButton
            // 
            this.companyPriceRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.companyPriceRadioButton.Location = new System.Drawing.Point(139, 21);
            this.companyPriceRadioButton.Name = "companyPriceRadioButton";
            this.companyPriceRadioButton.Size = new System.Drawing.Size(123, 35);
            this.companyPriceRadioButton.TabIndex = 1;
            this.companyPriceRadioButton.TabStop = true;
            this.companyPriceRadioButton.Text = global::A.Resources.DiscountedPrice;
            this.companyPriceRadioButton.UseVisualStyleBackColor = true;
            this.companyPriceRadioButton.CheckedChanged += new System.EventHandler(this.privatePriceRadioButton_CheckedChanged);
            // 
            // privatePriceRadioButton
            // 
            this.privatePriceRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.privatePriceRadioButton.Location = new System.Drawing.Point(10, 21);
            this.privatePriceRadioButton.Name = "privatePriceRadioButton";
            this.privatePriceRadioButton.Size = new System.Drawing.Size(123, 35);
            this.privatePriceRadioButton.TabIndex = 0;
            this.privatePriceRadioButton.TabStop = true;
            this.privatePriceRadioButton.Text = global::A.Resources.PrivatePrice;
            this.privatePriceRadioButton.UseVisualStyleBackColor = true;
            this.privatePriceRadioButton.CheckedChanged += new System.EventHandler(this.privatePriceRadioButton_CheckedChanged);
            // 
            // LabFileTestPriceDialog
            // 
            this.AcceptButton = this.OKbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(292, 385);
            this.Controls.Add(this.startWithRadioButton);
            this.Controls.Add(this.prixPercentGoupBox);
            this.Controls.Add(this.finalPriceGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKbutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "LabFileTestPriceDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = global::A.Resources.LabFileTestPrice;
            this.finalPriceGroupBox.ResumeLayout(false);
            this.finalPriceGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.finalPriceNumericUpDown)).EndInit();
            this.prixPercentGoupBox.ResumeLayout(false);
            this.startWithRadioButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button OKbutton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.GroupBox finalPriceGroupBox;
        private System.Windows.Forms.Label dollarToolStripLabel;
        private System.Windows.Forms.NumericUpDown finalPriceNumericUpDown;
        private System.Windows.Forms.GroupBox prixPercentGoupBox;
        private System.Windows.Forms.RadioButton plus25PercentRadioButton;
        private System.Windows.Forms.RadioButton plus10PercentRadioButton;
        private System.Windows.Forms.RadioButton plus50PercentRadioButton;
        private System.Windows.Forms.RadioButton plus40PercentRadioButton;
        private System.Windows.Forms.RadioButton plus30PercentRadioButton;
        private System.Windows.Forms.RadioButton plus20PercentRadioButton;
        private System.Windows.Forms.RadioButton plus15PercentRadioButton;
        private System.Windows.Forms.RadioButton plus10PercentRadioButton2;
        private System.Windows.Forms.RadioButton plus5PercentRadioButton;
        private System.Windows.Forms.RadioButton noPercentRadioButton;
        private System.Windows.Forms.GroupBox startWithRadioButton;
        private System.Windows.Forms.RadioButton companyPriceRadioButton;
        private System.Windows.Forms.RadioButton privatePriceRadioButton;
    }
}
