namespace Brividor.RichEditorControls {
	partial class LetterControl {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LetterControl));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.pageHeading4 = new PageHeading();
			this.label1 = new System.Windows.Forms.Label();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.letterEditorControl = new RichEditorControl();
			this.btnFooterShow = new System.Windows.Forms.Button();
			this.btnHeaderShow = new System.Windows.Forms.Button();
			this.pageHeading1 = new PageHeading();
			this.label2 = new System.Windows.Forms.Label();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.pageHeading4);
			this.splitContainer1.Panel1.Controls.Add(this.label1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			// 
			// pageHeading4
			// 
			this.pageHeading4.AvailableSize = new System.Drawing.Size(10000, 10000);
			this.pageHeading4.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pageHeading4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pageHeading4.ComponentsMargin = 20;
			this.pageHeading4.Image = null;
			this.pageHeading4.ImageSize = new System.Drawing.Size(0, 0);
			resources.ApplyResources(this.pageHeading4, "pageHeading4");
			this.pageHeading4.MinimumSize = new System.Drawing.Size(100, 100);
			this.pageHeading4.Name = "pageHeading4";
			this.pageHeading4.RtfText = "";
			this.pageHeading4.RtfTextSize = new System.Drawing.Size(0, 0);
			this.pageHeading4.TextBackground = System.Drawing.SystemColors.Window;
			this.pageHeading4.TextColour = System.Drawing.SystemColors.WindowText;
			this.pageHeading4.OnHeadingModified += new System.EventHandler(this.PageHeading4HeadingModified);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// splitContainer2
			// 
			this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.splitContainer2, "splitContainer2");
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.letterEditorControl);
			this.splitContainer2.Panel1.Controls.Add(this.btnFooterShow);
			this.splitContainer2.Panel1.Controls.Add(this.btnHeaderShow);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.pageHeading1);
			this.splitContainer2.Panel2.Controls.Add(this.label2);
			// 
			// letterEditorControl
			// 
			this.letterEditorControl.DefaultRTFFont = new System.Drawing.Font("Arial", 10F);
			resources.ApplyResources(this.letterEditorControl, "letterEditorControl");
			this.letterEditorControl.FileName = "Document.rtf";
			this.letterEditorControl.Modified = true;
			this.letterEditorControl.Name = "letterEditorControl";
			this.letterEditorControl.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("letterEditorControl.PageSettings")));
			this.letterEditorControl.ToolStripLayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.letterEditorControl.OnPrinting += new Brividor.RichEditorControls.SabPrintEventHandler(this.HandlePrintRTF);
			// 
			// btnFooterShow
			// 
			this.btnFooterShow.BackColor = System.Drawing.Color.SlateGray;
			resources.ApplyResources(this.btnFooterShow, "btnFooterShow");
			this.btnFooterShow.ForeColor = System.Drawing.Color.White;
			this.btnFooterShow.Name = "btnFooterShow";
			this.btnFooterShow.UseVisualStyleBackColor = false;
			this.btnFooterShow.Click += new System.EventHandler(this.BtnFooterShowClick);
			// 
			// btnHeaderShow
			// 
			this.btnHeaderShow.BackColor = System.Drawing.Color.SlateGray;
			resources.ApplyResources(this.btnHeaderShow, "btnHeaderShow");
			this.btnHeaderShow.ForeColor = System.Drawing.Color.White;
			this.btnHeaderShow.Name = "btnHeaderShow";
			this.btnHeaderShow.UseVisualStyleBackColor = false;
			this.btnHeaderShow.Click += new System.EventHandler(this.BtnHeaderShowClick);
			// 
			// pageHeading1
			// 
			this.pageHeading1.AvailableSize = new System.Drawing.Size(10000, 10000);
			this.pageHeading1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pageHeading1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pageHeading1.ComponentsMargin = 20;
			this.pageHeading1.Image = null;
			this.pageHeading1.ImageSize = new System.Drawing.Size(0, 0);
			resources.ApplyResources(this.pageHeading1, "pageHeading1");
			this.pageHeading1.MinimumSize = new System.Drawing.Size(100, 100);
			this.pageHeading1.Name = "pageHeading1";
			this.pageHeading1.RtfText = "";
			this.pageHeading1.RtfTextSize = new System.Drawing.Size(0, 0);
			this.pageHeading1.TextBackground = System.Drawing.SystemColors.Window;
			this.pageHeading1.TextColour = System.Drawing.SystemColors.WindowText;
			this.pageHeading1.OnHeadingModified += new System.EventHandler(this.PageHeading1HeadingChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// LetterControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Name = "LetterControl";
			this.SizeChanged += new System.EventHandler(this.LetterControlSizeChanged);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.Panel2.PerformLayout();
			this.splitContainer2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private RichEditorControl letterEditorControl;
		private System.Windows.Forms.Button btnHeaderShow;
		private PageHeading pageHeading4;
		private System.Windows.Forms.Button btnFooterShow;
		private PageHeading pageHeading1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
	}
}
