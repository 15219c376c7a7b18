using Brividor.DorriVio;
namespace Brividor.ExtendedElleliaControls
{
    public partial class AlphaColourDialog
    {
        private System.Windows.Forms.Button _btnCancel;
        private ColourButton _cbTint;
        private System.Windows.Forms.Label _lblTint;
        private System.Windows.Forms.Label _lblPreview;
        private System.Windows.Forms.Label _lblPackageSnapshot;
        private System.Windows.Forms.GroupBox _gbPreviewBorder;
        private System.Windows.Forms.TrackBar _tbAlpha;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Label _lblAlpha;
        private System.ComponentModel.IContainer components = null;

        
        public AlphaColourDialog(System.Drawing.Color alphaColour, int[] customColours)
        {
            this.InitializeComponent();
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = this.MinimizeBox = false;
            this._cbTint.BackColor = System.Drawing.Color.FromArgb(255, alphaColour);
            this._cbTint.ColourDialogCustomColours = customColours;
            this._tbAlpha.Value = 255 - alphaColour.A;
            updatePreviewColour();
        }



        private void updatePreviewColour()
        {
            this._gbPreviewBorder.BackColor = this.AlphaColour;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlphaColourDialog));
            this._btnCancel = new System.Windows.Forms.Button();
            this._cbTint = new ColourButton();
            this._lblTint = new System.Windows.Forms.Label();
            this._lblPreview = new System.Windows.Forms.Label();
            this._lblPackageSnapshot = new System.Windows.Forms.Label();
            this._gbPreviewBorder = new System.Windows.Forms.GroupBox();
            this._tbAlpha = new System.Windows.Forms.TrackBar();
            this._btnOK = new System.Windows.Forms.Button();
            this._lblAlpha = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._tbAlpha)).BeginInit();
            this.SuspendLayout();
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _cbTint
            // 
            this._cbTint.ColourDialogCustomColours = null;
            this._cbTint.HasAlpha = false;
            resources.ApplyResources(this._cbTint, "_cbTint");
            this._cbTint.Name = "_cbTint";
            this._cbTint.UseVisualStyleBackColor = true;
            this._cbTint.Click += new System.EventHandler(this._cbTint_Click);
            // 
            // _lblTint
            // 
            resources.ApplyResources(this._lblTint, "_lblTint");
            this._lblTint.Name = "_lblTint";
            // 
            // _lblPreview
            // 
            resources.ApplyResources(this._lblPreview, "_lblPreview");
            this._lblPreview.Name = "_lblPreview";
            // 
            // _lblPackageSnapshot
            // 
            resources.ApplyResources(this._lblPackageSnapshot, "_lblPackageSnapshot");
            this._lblPackageSnapshot.Name = "_lblPackageSnapshot";
            // 
            // _gbPreviewBorder
            // 
            resources.ApplyResources(this._gbPreviewBorder, "_gbPreviewBorder");
            this._gbPreviewBorder.Name = "_gbPreviewBorder";
            this._gbPreviewBorder.TabStop = false;
            // 
            // _tbAlpha
            // 
            resources.ApplyResources(this._tbAlpha, "_tbAlpha");
            this._tbAlpha.Maximum = 255;
            this._tbAlpha.Name = "_tbAlpha";
            this._tbAlpha.TickFrequency = 10;
            this._tbAlpha.Scroll += new System.EventHandler(this._tbAlpha_Scroll);
            // 
            // _btnOK
            // 
            this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            // 
            // _lblAlpha
            // 
            resources.ApplyResources(this._lblAlpha, "_lblAlpha");
            this._lblAlpha.Name = "_lblAlpha";
            // 
            // AlphaColourDialog
            // 
            this.AcceptButton = this._btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._lblAlpha);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._cbTint);
            this.Controls.Add(this._lblTint);
            this.Controls.Add(this._lblPreview);
            this.Controls.Add(this._lblPackageSnapshot);
            this.Controls.Add(this._gbPreviewBorder);
            this.Controls.Add(this._tbAlpha);
            this.Controls.Add(this._btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlphaColourDialog";
            ((System.ComponentModel.ISupportInitialize)(this._tbAlpha)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
