using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OutlookSync
{
    partial class SyncSelectionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyncSelectionForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applicationGroupBox = new System.Windows.Forms.GroupBox();
            this.applicationListView = new System.Windows.Forms.ListView();
            this.applicationColumn1 = new System.Windows.Forms.ColumnHeader();
            this.applicationColumn2 = new System.Windows.Forms.ColumnHeader();
            this.applicationColumn3 = new System.Windows.Forms.ColumnHeader();
            this.applicationColumn4 = new System.Windows.Forms.ColumnHeader();
            this.applicationColumn5 = new System.Windows.Forms.ColumnHeader();
            this.applicationColumn6 = new System.Windows.Forms.ColumnHeader();
            this.applicationColumn7 = new System.Windows.Forms.ColumnHeader();
            this.applicationColumn8 = new System.Windows.Forms.ColumnHeader();
            this.applicationColumn9 = new System.Windows.Forms.ColumnHeader();
            this.applicationColumn10 = new System.Windows.Forms.ColumnHeader();
            this.appointmentsArrowPictureBox = new System.Windows.Forms.PictureBox();
            this.appointmentsLeftLabel = new System.Windows.Forms.Label();
            this.appointmentsRightLabel = new System.Windows.Forms.Label();
            this.appointmentsHeaderPanel = new System.Windows.Forms.Panel();
            this.contactsHeaderPanel = new System.Windows.Forms.Panel();
            this.contactsLeftLabel = new System.Windows.Forms.Label();
            this.contactsArrowPictureBox = new System.Windows.Forms.PictureBox();
            this.contactsRightLabel = new System.Windows.Forms.Label();
            this.createLegendLabel = new System.Windows.Forms.Label();
            this.modifyLegendLabel = new System.Windows.Forms.Label();
            this.deleteLegendLabel = new System.Windows.Forms.Label();
            this.legendGroupBox = new System.Windows.Forms.GroupBox();
            this.outlookGroupBox = new System.Windows.Forms.GroupBox();
            this.outlookListView = new System.Windows.Forms.ListView();
            this.outlookColumn1 = new System.Windows.Forms.ColumnHeader();
            this.outlookColumn2 = new System.Windows.Forms.ColumnHeader();
            this.outlookColumn3 = new System.Windows.Forms.ColumnHeader();
            this.outlookColumn4 = new System.Windows.Forms.ColumnHeader();
            this.outlookColumn5 = new System.Windows.Forms.ColumnHeader();
            this.outlookColumn6 = new System.Windows.Forms.ColumnHeader();
            this.outlookColumn7 = new System.Windows.Forms.ColumnHeader();
            this.outlookColumn8 = new System.Windows.Forms.ColumnHeader();
            this.outlookColumn9 = new System.Windows.Forms.ColumnHeader();
            this.outlookColumn10 = new System.Windows.Forms.ColumnHeader();
            this.uncheckApplicationButton = new System.Windows.Forms.Button();
            this.uncheckOutlookButton = new System.Windows.Forms.Button();
            this.applicationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentsArrowPictureBox)).BeginInit();
            this.appointmentsHeaderPanel.SuspendLayout();
            this.contactsHeaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contactsArrowPictureBox)).BeginInit();
            this.legendGroupBox.SuspendLayout();
            this.outlookGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "c8ea3276dcbfa51fc99f26b0c6a3efbb7");
            this.okButton.Name = "c8ea3276dcbfa51fc99f26b0c6a3efbb7";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "c8ed7bfb836da1caebcd26b7a13bfcd63");
            this.cancelButton.Name = "c8ed7bfb836da1caebcd26b7a13bfcd63";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // applicationGroupBox
            // 
            this.applicationGroupBox.Controls.Add(this.applicationListView);
            resources.ApplyResources(this.applicationGroupBox, "c83a94bd53cdc81fd51793b71bdf57d4d");
            this.applicationGroupBox.Name = "c83a94bd53cdc81fd51793b71bdf57d4d";
            this.applicationGroupBox.TabStop = false;
            // 
            // applicationListView
            // 
            resources.ApplyResources(this.applicationListView, "cfbde0103679cbddf9e7d40c16f836385");
            this.applicationListView.CheckBoxes = true;
            this.applicationListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.applicationColumn1,
            this.applicationColumn2,
            this.applicationColumn3,
            this.applicationColumn4,
            this.applicationColumn5,
            this.applicationColumn6,
            this.applicationColumn7,
            this.applicationColumn8,
            this.applicationColumn9,
            this.applicationColumn10});
            this.applicationListView.FullRowSelect = true;
            this.applicationListView.GridLines = true;
            this.applicationListView.Name = "cfbde0103679cbddf9e7d40c16f836385";
            this.applicationListView.UseCompatibleStateImageBehavior = false;
            this.applicationListView.View = System.Windows.Forms.View.Details;
            // 
            // applicationColumn1
            // 
            resources.ApplyResources(this.applicationColumn1, "c3eba0312f7fd5d24b094a9b1d27ef280");
            // 
            // applicationColumn2
            // 
            resources.ApplyResources(this.applicationColumn2, "c31d12d8966ff1e11f419189b47bdd09b");
            // 
            // applicationColumn3
            // 
            resources.ApplyResources(this.applicationColumn3, "c4026d79b97bf784a5082e870c2391476");
            // 
            // applicationColumn4
            // 
            resources.ApplyResources(this.applicationColumn4, "c1da43d1f9bd6e4f65afdf4638f4c0d3c");
            // 
            // applicationColumn5
            // 
            resources.ApplyResources(this.applicationColumn5, "cdf7301fa7b9c95c8717447ddc9da67a8");
            // 
            // applicationColumn6
            // 
            resources.ApplyResources(this.applicationColumn6, "c6828ad657ccf995bff1d58ae2ac047d7");
            // 
            // applicationColumn7
            // 
            resources.ApplyResources(this.applicationColumn7, "c800d8a7a742f6f74e0540419ea42d546");
            // 
            // applicationColumn8
            // 
            resources.ApplyResources(this.applicationColumn8, "c4df9d9cd33029a488bf5afa85d13f3ce");
            // 
            // applicationColumn9
            // 
            resources.ApplyResources(this.applicationColumn9, "cc4d1138cbmc26952b3fbda844b8855ea");
            // 
            // applicationColumn10
            // 
            resources.ApplyResources(this.applicationColumn10, "cc5182917c245c4a6b6061c82b2462674");
            // 
            // appointmentsArrowPictureBox
            // 
            this.appointmentsArrowPictureBox.Image = ImageResources.nav_right_green1;
            resources.ApplyResources(this.appointmentsArrowPictureBox, "c3cda2e137babbf59dbf081a0a8de7c02");
            this.appointmentsArrowPictureBox.Name = "c3cda2e137babbf59dbf081a0a8de7c02";
            this.appointmentsArrowPictureBox.TabStop = false;
            // 
            // appointmentsLeftLabel
            // 
            resources.ApplyResources(this.appointmentsLeftLabel, "c6a967ada3a94c57a3a6d8466bb3882c3");
            this.appointmentsLeftLabel.ForeColor = System.Drawing.Color.AliceBlue;
            this.appointmentsLeftLabel.Name = "c6a967ada3a94c57a3a6d8466bb3882c3";
            // 
            // appointmentsRightLabel
            // 
            resources.ApplyResources(this.appointmentsRightLabel, "cb789dc2883a5788556e34cc05c8fb368");
            this.appointmentsRightLabel.ForeColor = System.Drawing.Color.AliceBlue;
            this.appointmentsRightLabel.Name = "cb789dc2883a5788556e34cc05c8fb368";
            // 
            // appointmentsHeaderPanel
            // 
            resources.ApplyResources(this.appointmentsHeaderPanel, "c013d2f4232897a107b4156ff79387f41");
            this.appointmentsHeaderPanel.BackColor = System.Drawing.Color.RoyalBlue;
            this.appointmentsHeaderPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.appointmentsHeaderPanel.Controls.Add(this.appointmentsLeftLabel);
            this.appointmentsHeaderPanel.Controls.Add(this.appointmentsArrowPictureBox);
            this.appointmentsHeaderPanel.Controls.Add(this.appointmentsRightLabel);
            this.appointmentsHeaderPanel.ForeColor = System.Drawing.Color.MintCream;
            this.appointmentsHeaderPanel.Name = "c013d2f4232897a107b4156ff79387f41";
            // 
            // contactsHeaderPanel
            // 
            resources.ApplyResources(this.contactsHeaderPanel, "c8c78f85c9caf012208386e9168fb7961");
            this.contactsHeaderPanel.BackColor = System.Drawing.Color.RoyalBlue;
            this.contactsHeaderPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.contactsHeaderPanel.Controls.Add(this.contactsLeftLabel);
            this.contactsHeaderPanel.Controls.Add(this.contactsArrowPictureBox);
            this.contactsHeaderPanel.Controls.Add(this.contactsRightLabel);
            this.contactsHeaderPanel.Name = "c8c78f85c9caf012208386e9168fb7961";
            // 
            // contactsLeftLabel
            // 
            resources.ApplyResources(this.contactsLeftLabel, "cc7b19cf61747b651be493181b7000b57");
            this.contactsLeftLabel.ForeColor = System.Drawing.Color.AliceBlue;
            this.contactsLeftLabel.Name = "cc7b19cf61747b651be493181b7000b57";
            // 
            // contactsArrowPictureBox
            // 
            this.contactsArrowPictureBox.Image = ImageResources.nav_right_green1;
            resources.ApplyResources(this.contactsArrowPictureBox, "c0516aa00fca7ccd2e33b106eea9b34e3");
            this.contactsArrowPictureBox.Name = "c0516aa00fca7ccd2e33b106eea9b34e3";
            this.contactsArrowPictureBox.TabStop = false;
            // 
            // contactsRightLabel
            // 
            resources.ApplyResources(this.contactsRightLabel, "c356f44e41a9b4eb6ee0ce460893e7ded");
            this.contactsRightLabel.ForeColor = System.Drawing.Color.AliceBlue;
            this.contactsRightLabel.Name = "c356f44e41a9b4eb6ee0ce460893e7ded";
            // 
            // createLegendLabel
            // 
            resources.ApplyResources(this.createLegendLabel, "cdfec79e17a5a8b8121507f15c0265fff");
            this.createLegendLabel.BackColor = System.Drawing.Color.Lavender;
            this.createLegendLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.createLegendLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.createLegendLabel.Name = "cdfec79e17a5a8b8121507f15c0265fff";
            // 
            // modifyLegendLabel
            // 
            resources.ApplyResources(this.modifyLegendLabel, "c429ce41024c73796208b68329a2aaf43");
            this.modifyLegendLabel.BackColor = System.Drawing.Color.PaleGreen;
            this.modifyLegendLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.modifyLegendLabel.ForeColor = System.Drawing.Color.DarkGreen;
            this.modifyLegendLabel.Name = "c429ce41024c73796208b68329a2aaf43";
            // 
            // deleteLegendLabel
            // 
            resources.ApplyResources(this.deleteLegendLabel, "c72afebe9b3340c8c4026b7bcb5c20b3a");
            this.deleteLegendLabel.BackColor = System.Drawing.Color.AntiqueWhite;
            this.deleteLegendLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.deleteLegendLabel.ForeColor = System.Drawing.Color.DarkRed;
            this.deleteLegendLabel.Name = "c72afebe9b3340c8c4026b7bcb5c20b3a";
            // 
            // legendGroupBox
            // 
            resources.ApplyResources(this.legendGroupBox, "c286c372ac53f70759d01f0b84d7dd19d");
            this.legendGroupBox.Controls.Add(this.createLegendLabel);
            this.legendGroupBox.Controls.Add(this.deleteLegendLabel);
            this.legendGroupBox.Controls.Add(this.modifyLegendLabel);
            this.legendGroupBox.Name = "c286c372ac53f70759d01f0b84d7dd19d";
            this.legendGroupBox.TabStop = false;
            // 
            // outlookGroupBox
            // 
            this.outlookGroupBox.Controls.Add(this.outlookListView);
            resources.ApplyResources(this.outlookGroupBox, "c35f1e1a7e2f467d3460505884c50172c");
            this.outlookGroupBox.Name = "c35f1e1a7e2f467d3460505884c50172c";
            this.outlookGroupBox.TabStop = false;
            // 
            // outlookListView
            // 
            resources.ApplyResources(this.outlookListView, "c88d4fbccb3a5a3fd7bb983754dce5566");
            this.outlookListView.CheckBoxes = true;
            this.outlookListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.outlookColumn1,
            this.outlookColumn2,
            this.outlookColumn3,
            this.outlookColumn4,
            this.outlookColumn5,
            this.outlookColumn6,
            this.outlookColumn7,
            this.outlookColumn8,
            this.outlookColumn9,
            this.outlookColumn10});
            this.outlookListView.FullRowSelect = true;
            this.outlookListView.GridLines = true;
            this.outlookListView.Name = "c88d4fbccb3a5a3fd7bb983754dce5566";
            this.outlookListView.UseCompatibleStateImageBehavior = false;
            this.outlookListView.View = System.Windows.Forms.View.Details;
            // 
            // outlookColumn1
            // 
            resources.ApplyResources(this.outlookColumn1, "c122f1b238508b3da5b356dc4797e2e27");
            // 
            // outlookColumn2
            // 
            resources.ApplyResources(this.outlookColumn2, "c32d7be6792af8d281a7200afa42128a6");
            // 
            // outlookColumn3
            // 
            resources.ApplyResources(this.outlookColumn3, "cb0a3f7a2e45a72dc0cb0c76bcdb73cde");
            // 
            // outlookColumn4
            // 
            resources.ApplyResources(this.outlookColumn4, "cf51b910396e0f2fc1a81f8b9fb99f164");
            // 
            // outlookColumn5
            // 
            resources.ApplyResources(this.outlookColumn5, "c85487dd43cb031f1931daef05eb3331e");
            // 
            // outlookColumn6
            // 
            resources.ApplyResources(this.outlookColumn6, "cca29e75f6901296a5bfc5a61b977eb87");
            // 
            // outlookColumn7
            // 
            resources.ApplyResources(this.outlookColumn7, "cbc62d4faf5cd05d635c10182467c297c");
            // 
            // outlookColumn8
            // 
            resources.ApplyResources(this.outlookColumn8, "c37ea8177de9fd6b62c9cd28dd56a3fed");
            // 
            // outlookColumn9
            // 
            resources.ApplyResources(this.outlookColumn9, "cede2781d18c7f1f134105a057a7b09d5");
            // 
            // outlookColumn10
            // 
            resources.ApplyResources(this.outlookColumn10, "c4c832c5001290c40e2b2c42b68b07131");
            // 
            // uncheckApplicationButton
            // 
            resources.ApplyResources(this.uncheckApplicationButton, "c38b292fa906d9acea76f6cb71633f766");
            this.uncheckApplicationButton.Name = "c38b292fa906d9acea76f6cb71633f766";
            this.uncheckApplicationButton.UseVisualStyleBackColor = true;
            this.uncheckApplicationButton.Click += new System.EventHandler(this.uncheckApplicationButton_Click);
            // 
            // uncheckOutlookButton
            // 
            resources.ApplyResources(this.uncheckOutlookButton, "cce4a836adfeb6e324cb944772cb663ac");
            this.uncheckOutlookButton.Name = "cce4a836adfeb6e324cb944772cb663ac";
            this.uncheckOutlookButton.UseVisualStyleBackColor = true;
            this.uncheckOutlookButton.Click += new System.EventHandler(this.uncheckOutlookButton_Click);
            // 
            // SyncSelectionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uncheckOutlookButton);
            this.Controls.Add(this.uncheckApplicationButton);
            this.Controls.Add(this.outlookGroupBox);
            this.Controls.Add(this.legendGroupBox);
            this.Controls.Add(this.appointmentsHeaderPanel);
            this.Controls.Add(this.applicationGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.contactsHeaderPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SyncSelectionForm";
            this.applicationGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.appointmentsArrowPictureBox)).EndInit();
            this.appointmentsHeaderPanel.ResumeLayout(false);
            this.appointmentsHeaderPanel.PerformLayout();
            this.contactsHeaderPanel.ResumeLayout(false);
            this.contactsHeaderPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contactsArrowPictureBox)).EndInit();
            this.legendGroupBox.ResumeLayout(false);
            this.legendGroupBox.PerformLayout();
            this.outlookGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.GroupBox applicationGroupBox;
        private System.Windows.Forms.ListView applicationListView;
        private System.Windows.Forms.ColumnHeader applicationColumn1;
        private System.Windows.Forms.ColumnHeader applicationColumn2;
        private System.Windows.Forms.ColumnHeader applicationColumn3;
        private System.Windows.Forms.ColumnHeader applicationColumn4;
        private System.Windows.Forms.ColumnHeader applicationColumn5;
        private System.Windows.Forms.ColumnHeader applicationColumn6;
        private System.Windows.Forms.ColumnHeader applicationColumn7;
        private System.Windows.Forms.ColumnHeader applicationColumn8;
        private System.Windows.Forms.ColumnHeader applicationColumn9;
        private System.Windows.Forms.ColumnHeader applicationColumn10;
        private System.Windows.Forms.PictureBox appointmentsArrowPictureBox;
        private System.Windows.Forms.Label appointmentsLeftLabel;
        private System.Windows.Forms.Label appointmentsRightLabel;
        private System.Windows.Forms.Panel appointmentsHeaderPanel;
        private System.Windows.Forms.Panel contactsHeaderPanel;
        private System.Windows.Forms.Label contactsLeftLabel;
        private System.Windows.Forms.PictureBox contactsArrowPictureBox;
        private System.Windows.Forms.Label contactsRightLabel;
        private System.Windows.Forms.Label createLegendLabel;
        private System.Windows.Forms.Label modifyLegendLabel;
        private System.Windows.Forms.Label deleteLegendLabel;
        private System.Windows.Forms.GroupBox legendGroupBox;
        private System.Windows.Forms.GroupBox outlookGroupBox;
        private System.Windows.Forms.ListView outlookListView;
        private System.Windows.Forms.ColumnHeader outlookColumn1;
        private System.Windows.Forms.ColumnHeader outlookColumn2;
        private System.Windows.Forms.ColumnHeader outlookColumn3;
        private System.Windows.Forms.ColumnHeader outlookColumn4;
        private System.Windows.Forms.ColumnHeader outlookColumn5;
        private System.Windows.Forms.ColumnHeader outlookColumn6;
        private System.Windows.Forms.ColumnHeader outlookColumn7;
        private System.Windows.Forms.ColumnHeader outlookColumn8;
        private System.Windows.Forms.ColumnHeader outlookColumn9;
        private System.Windows.Forms.ColumnHeader outlookColumn10;
        private System.Windows.Forms.Button uncheckApplicationButton;
        private System.Windows.Forms.Button uncheckOutlookButton;
    }
}
