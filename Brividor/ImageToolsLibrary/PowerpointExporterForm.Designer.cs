using System;
using System.Drawing;
using System.Windows.Forms;
namespace Brividor.ImageToolsLibrary
{
	partial class PowerpointExporterForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		

//== The code inside this "Dispose" method is a must.        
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
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PowerpointExporterForm));
			this._gbText = new System.Windows.Forms.GroupBox();
			this._btnFont = new System.Windows.Forms.Button();
			this._tbTextY = new System.Windows.Forms.TextBox();
			this._lblY = new System.Windows.Forms.Label();
			this._tbTextX = new System.Windows.Forms.TextBox();
			this._lblX = new System.Windows.Forms.Label();
			this._btnCancel = new System.Windows.Forms.Button();
			this._gbFormat = new System.Windows.Forms.GroupBox();
			this._tbPptHeight = new System.Windows.Forms.TextBox();
			this._lblSlideHeight = new System.Windows.Forms.Label();
			this._tbPptWidth = new System.Windows.Forms.TextBox();
			this._lblSlideWidth = new System.Windows.Forms.Label();
			this._btnBackgroundColor = new System.Windows.Forms.Button();
			this._cbxUseActive = new System.Windows.Forms.CheckBox();
			this._btnExport = new System.Windows.Forms.Button();
			this._gbExport = new System.Windows.Forms.GroupBox();
			this._cbxCenterVertical = new System.Windows.Forms.CheckBox();
			this._cbxCenterHorizontal = new System.Windows.Forms.CheckBox();
			this._tbOffsetY = new System.Windows.Forms.TextBox();
			this._lbOffsetY = new System.Windows.Forms.Label();
			this._tbOffsetX = new System.Windows.Forms.TextBox();
			this._lbOffsetX = new System.Windows.Forms.Label();
			this._cbxMaximizeWidth = new System.Windows.Forms.CheckBox();
			this._tbHeight = new System.Windows.Forms.TextBox();
			this._lbHeight = new System.Windows.Forms.Label();
			this._tbWidth = new System.Windows.Forms.TextBox();
			this._lbWidth = new System.Windows.Forms.Label();
			this._listView = new System.Windows.Forms.ListView();
			this._largeImageList = new System.Windows.Forms.ImageList(this.components);
			this._fontDialog = new System.Windows.Forms.FontDialog();
			this._btnToFolder = new System.Windows.Forms.Button();
			this._gbText.SuspendLayout();
			this._gbFormat.SuspendLayout();
			this._gbExport.SuspendLayout();
			this.SuspendLayout();
			// 
			// _gbText
			// 
			this._gbText.AccessibleDescription = null;
			this._gbText.AccessibleName = null;
			resources.ApplyResources(this._gbText, "_gbText");
			this._gbText.BackgroundImage = null;
			this._gbText.Controls.Add(this._btnFont);
			this._gbText.Controls.Add(this._tbTextY);
			this._gbText.Controls.Add(this._lblY);
			this._gbText.Controls.Add(this._tbTextX);
			this._gbText.Controls.Add(this._lblX);
			this._gbText.Font = null;
			this._gbText.Name = "_gbText";
			this._gbText.TabStop = false;
			// 
			// _btnFont
			// 
			this._btnFont.AccessibleDescription = null;
			this._btnFont.AccessibleName = null;
			resources.ApplyResources(this._btnFont, "_btnFont");
			this._btnFont.BackgroundImage = null;
			this._btnFont.Name = "_btnFont";
			this._btnFont.UseVisualStyleBackColor = true;
			this._btnFont.Click += new System.EventHandler(this._btnFont_Click);
			// 
			// _tbTextY
			// 
			this._tbTextY.AccessibleDescription = null;
			this._tbTextY.AccessibleName = null;
			resources.ApplyResources(this._tbTextY, "_tbTextY");
			this._tbTextY.BackgroundImage = null;
			this._tbTextY.Font = null;
			this._tbTextY.Name = "_tbTextY";
			// 
			// _lblY
			// 
			this._lblY.AccessibleDescription = null;
			this._lblY.AccessibleName = null;
			resources.ApplyResources(this._lblY, "_lblY");
			this._lblY.Font = null;
			this._lblY.Name = "_lblY";
			// 
			// _tbTextX
			// 
			this._tbTextX.AccessibleDescription = null;
			this._tbTextX.AccessibleName = null;
			resources.ApplyResources(this._tbTextX, "_tbTextX");
			this._tbTextX.BackgroundImage = null;
			this._tbTextX.Font = null;
			this._tbTextX.Name = "_tbTextX";
			// 
			// _lblX
			// 
			this._lblX.AccessibleDescription = null;
			this._lblX.AccessibleName = null;
			resources.ApplyResources(this._lblX, "_lblX");
			this._lblX.Font = null;
			this._lblX.Name = "_lblX";
			// 
			// _btnCancel
			// 
			this._btnCancel.AccessibleDescription = null;
			this._btnCancel.AccessibleName = null;
			resources.ApplyResources(this._btnCancel, "_btnCancel");
			this._btnCancel.BackgroundImage = null;
			this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnCancel.Font = null;
			this._btnCancel.Image = global::App.Lookup.DisplayResources.navigate_cross;
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.UseVisualStyleBackColor = true;
			// 
			// _gbFormat
			// 
			this._gbFormat.AccessibleDescription = null;
			this._gbFormat.AccessibleName = null;
			resources.ApplyResources(this._gbFormat, "_gbFormat");
			this._gbFormat.BackgroundImage = null;
			this._gbFormat.Controls.Add(this._tbPptHeight);
			this._gbFormat.Controls.Add(this._lblSlideHeight);
			this._gbFormat.Controls.Add(this._tbPptWidth);
			this._gbFormat.Controls.Add(this._lblSlideWidth);
			this._gbFormat.Controls.Add(this._btnBackgroundColor);
			this._gbFormat.Controls.Add(this._cbxUseActive);
			this._gbFormat.Font = null;
			this._gbFormat.Name = "_gbFormat";
			this._gbFormat.TabStop = false;
			// 
			// _tbPptHeight
			// 
			this._tbPptHeight.AccessibleDescription = null;
			this._tbPptHeight.AccessibleName = null;
			resources.ApplyResources(this._tbPptHeight, "_tbPptHeight");
			this._tbPptHeight.BackgroundImage = null;
			this._tbPptHeight.Font = null;
			this._tbPptHeight.Name = "_tbPptHeight";
			// 
			// _lblSlideHeight
			// 
			this._lblSlideHeight.AccessibleDescription = null;
			this._lblSlideHeight.AccessibleName = null;
			resources.ApplyResources(this._lblSlideHeight, "_lblSlideHeight");
			this._lblSlideHeight.Font = null;
			this._lblSlideHeight.Name = "_lblSlideHeight";
			// 
			// _tbPptWidth
			// 
			this._tbPptWidth.AccessibleDescription = null;
			this._tbPptWidth.AccessibleName = null;
			resources.ApplyResources(this._tbPptWidth, "_tbPptWidth");
			this._tbPptWidth.BackgroundImage = null;
			this._tbPptWidth.Font = null;
			this._tbPptWidth.Name = "_tbPptWidth";
			// 
			// _lblSlideWidth
			// 
			this._lblSlideWidth.AccessibleDescription = null;
			this._lblSlideWidth.AccessibleName = null;
			resources.ApplyResources(this._lblSlideWidth, "_lblSlideWidth");
			this._lblSlideWidth.Font = null;
			this._lblSlideWidth.Name = "_lblSlideWidth";
			// 
			// _btnBackgroundColor
			// 
			this._btnBackgroundColor.AccessibleDescription = null;
			this._btnBackgroundColor.AccessibleName = null;
			resources.ApplyResources(this._btnBackgroundColor, "_btnBackgroundColor");
			this._btnBackgroundColor.BackColor = System.Drawing.Color.White;
			this._btnBackgroundColor.BackgroundImage = null;
			this._btnBackgroundColor.Font = null;
			this._btnBackgroundColor.Name = "_btnBackgroundColor";
			this._btnBackgroundColor.UseVisualStyleBackColor = false;
			this._btnBackgroundColor.Click += new System.EventHandler(this._btnBackgroundColor_Click);
			// 
			// _cbxUseActive
			// 
			this._cbxUseActive.AccessibleDescription = null;
			this._cbxUseActive.AccessibleName = null;
			resources.ApplyResources(this._cbxUseActive, "_cbxUseActive");
			this._cbxUseActive.BackgroundImage = null;
			this._cbxUseActive.Font = null;
			this._cbxUseActive.Name = "_cbxUseActive";
			this._cbxUseActive.UseVisualStyleBackColor = true;
			// 
			// _btnExport
			// 
			this._btnExport.AccessibleDescription = null;
			this._btnExport.AccessibleName = null;
			resources.ApplyResources(this._btnExport, "_btnExport");
			this._btnExport.BackgroundImage = null;
			this._btnExport.Font = null;
			this._btnExport.Image = global::App.Lookup.DisplayResources.export1;
			this._btnExport.Name = "_btnExport";
			this._btnExport.UseVisualStyleBackColor = true;
			this._btnExport.Click += new System.EventHandler(this._btnExport_Click);
			// 
			// _gbExport
			// 
			this._gbExport.AccessibleDescription = null;
			this._gbExport.AccessibleName = null;
			resources.ApplyResources(this._gbExport, "_gbExport");
			this._gbExport.BackgroundImage = null;
			this._gbExport.Controls.Add(this._cbxCenterVertical);
			this._gbExport.Controls.Add(this._cbxCenterHorizontal);
			this._gbExport.Controls.Add(this._tbOffsetY);
			this._gbExport.Controls.Add(this._lbOffsetY);
			this._gbExport.Controls.Add(this._tbOffsetX);
			this._gbExport.Controls.Add(this._lbOffsetX);
			this._gbExport.Controls.Add(this._cbxMaximizeWidth);
			this._gbExport.Controls.Add(this._tbHeight);
			this._gbExport.Controls.Add(this._lbHeight);
			this._gbExport.Controls.Add(this._tbWidth);
			this._gbExport.Controls.Add(this._lbWidth);
			this._gbExport.Font = null;
			this._gbExport.Name = "_gbExport";
			this._gbExport.TabStop = false;
			// 
			// _cbxCenterVertical
			// 
			this._cbxCenterVertical.AccessibleDescription = null;
			this._cbxCenterVertical.AccessibleName = null;
			resources.ApplyResources(this._cbxCenterVertical, "_cbxCenterVertical");
			this._cbxCenterVertical.BackgroundImage = null;
			this._cbxCenterVertical.Checked = true;
			this._cbxCenterVertical.CheckState = System.Windows.Forms.CheckState.Checked;
			this._cbxCenterVertical.Font = null;
			this._cbxCenterVertical.Name = "_cbxCenterVertical";
			this._cbxCenterVertical.UseVisualStyleBackColor = true;
			// 
			// _cbxCenterHorizontal
			// 
			this._cbxCenterHorizontal.AccessibleDescription = null;
			this._cbxCenterHorizontal.AccessibleName = null;
			resources.ApplyResources(this._cbxCenterHorizontal, "_cbxCenterHorizontal");
			this._cbxCenterHorizontal.BackgroundImage = null;
			this._cbxCenterHorizontal.Checked = true;
			this._cbxCenterHorizontal.CheckState = System.Windows.Forms.CheckState.Checked;
			this._cbxCenterHorizontal.Font = null;
			this._cbxCenterHorizontal.Name = "_cbxCenterHorizontal";
			this._cbxCenterHorizontal.UseVisualStyleBackColor = true;
			// 
			// _tbOffsetY
			// 
			this._tbOffsetY.AccessibleDescription = null;
			this._tbOffsetY.AccessibleName = null;
			resources.ApplyResources(this._tbOffsetY, "_tbOffsetY");
			this._tbOffsetY.BackgroundImage = null;
			this._tbOffsetY.Font = null;
			this._tbOffsetY.Name = "_tbOffsetY";
			// 
			// _lbOffsetY
			// 
			this._lbOffsetY.AccessibleDescription = null;
			this._lbOffsetY.AccessibleName = null;
			resources.ApplyResources(this._lbOffsetY, "_lbOffsetY");
			this._lbOffsetY.Font = null;
			this._lbOffsetY.Name = "_lbOffsetY";
			// 
			// _tbOffsetX
			// 
			this._tbOffsetX.AccessibleDescription = null;
			this._tbOffsetX.AccessibleName = null;
			resources.ApplyResources(this._tbOffsetX, "_tbOffsetX");
			this._tbOffsetX.BackgroundImage = null;
			this._tbOffsetX.Font = null;
			this._tbOffsetX.Name = "_tbOffsetX";
			// 
			// _lbOffsetX
			// 
			this._lbOffsetX.AccessibleDescription = null;
			this._lbOffsetX.AccessibleName = null;
			resources.ApplyResources(this._lbOffsetX, "_lbOffsetX");
			this._lbOffsetX.Font = null;
			this._lbOffsetX.Name = "_lbOffsetX";
			// 
			// _cbxMaximizeWidth
			// 
			this._cbxMaximizeWidth.AccessibleDescription = null;
			this._cbxMaximizeWidth.AccessibleName = null;
			resources.ApplyResources(this._cbxMaximizeWidth, "_cbxMaximizeWidth");
			this._cbxMaximizeWidth.BackgroundImage = null;
			this._cbxMaximizeWidth.Checked = true;
			this._cbxMaximizeWidth.CheckState = System.Windows.Forms.CheckState.Checked;
			this._cbxMaximizeWidth.Font = null;
			this._cbxMaximizeWidth.Name = "_cbxMaximizeWidth";
			this._cbxMaximizeWidth.UseVisualStyleBackColor = true;
			// 
			// _tbHeight
			// 
			this._tbHeight.AccessibleDescription = null;
			this._tbHeight.AccessibleName = null;
			resources.ApplyResources(this._tbHeight, "_tbHeight");
			this._tbHeight.BackgroundImage = null;
			this._tbHeight.Font = null;
			this._tbHeight.Name = "_tbHeight";
			// 
			// _lbHeight
			// 
			this._lbHeight.AccessibleDescription = null;
			this._lbHeight.AccessibleName = null;
			resources.ApplyResources(this._lbHeight, "_lbHeight");
			this._lbHeight.Font = null;
			this._lbHeight.Name = "_lbHeight";
			// 
			// _tbWidth
			// 
			this._tbWidth.AccessibleDescription = null;
			this._tbWidth.AccessibleName = null;
			resources.ApplyResources(this._tbWidth, "_tbWidth");
			this._tbWidth.BackgroundImage = null;
			this._tbWidth.Font = null;
			this._tbWidth.Name = "_tbWidth";
			// 
			// _lbWidth
			// 
			this._lbWidth.AccessibleDescription = null;
			this._lbWidth.AccessibleName = null;
			resources.ApplyResources(this._lbWidth, "_lbWidth");
			this._lbWidth.Font = null;
			this._lbWidth.Name = "_lbWidth";
			// 
			// _listView
			// 
			this._listView.AccessibleDescription = null;
			this._listView.AccessibleName = null;
			resources.ApplyResources(this._listView, "_listView");
			this._listView.BackgroundImage = null;
			this._listView.CheckBoxes = true;
			this._listView.Font = null;
			this._listView.HideSelection = false;
			this._listView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
									((System.Windows.Forms.ListViewItem)(resources.GetObject("_listView.Items"))),
									((System.Windows.Forms.ListViewItem)(resources.GetObject("_listView.Items1"))),
									((System.Windows.Forms.ListViewItem)(resources.GetObject("_listView.Items2")))});
			this._listView.LargeImageList = this._largeImageList;
			this._listView.Name = "_listView";
			this._listView.ShowItemToolTips = true;
			this._listView.UseCompatibleStateImageBehavior = false;
			// 
			// _largeImageList
			// 
			this._largeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_largeImageList.ImageStream")));
			this._largeImageList.TransparentColor = System.Drawing.Color.Transparent;
			this._largeImageList.Images.SetKeyName(0, "coins.png");
			this._largeImageList.Images.SetKeyName(1, "diamond.png");
			this._largeImageList.Images.SetKeyName(2, "emoticon_waii.png");
			this._largeImageList.Images.SetKeyName(3, "error.png");
			this._largeImageList.Images.SetKeyName(4, "exclamation_parallelogram.png");
			this._largeImageList.Images.SetKeyName(5, "flag_america.png");
			this._largeImageList.Images.SetKeyName(6, "flag_russia.png");
			this._largeImageList.Images.SetKeyName(7, "flag_usa.png");
			this._largeImageList.Images.SetKeyName(8, "glasses.png");
			this._largeImageList.Images.SetKeyName(9, "globe_green.png");
			this._largeImageList.Images.SetKeyName(10, "monitor.png");
			this._largeImageList.Images.SetKeyName(11, "weather_ray.png");
			this._largeImageList.Images.SetKeyName(12, "world.png");
			// 
			// _btnToFolder
			// 
			this._btnToFolder.AccessibleDescription = null;
			this._btnToFolder.AccessibleName = null;
			resources.ApplyResources(this._btnToFolder, "_btnToFolder");
			this._btnToFolder.BackgroundImage = null;
			this._btnToFolder.Font = null;
			this._btnToFolder.Image = global::App.Lookup.DisplayResources.disk_blue;
			this._btnToFolder.Name = "_btnToFolder";
			this._btnToFolder.UseVisualStyleBackColor = true;
			this._btnToFolder.Click += new System.EventHandler(this._btnToFolder_Click);
			// 
			// PowerpointExporterForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this._btnToFolder);
			this.Controls.Add(this._gbText);
			this.Controls.Add(this._btnCancel);
			this.Controls.Add(this._gbFormat);
			this.Controls.Add(this._btnExport);
			this.Controls.Add(this._gbExport);
			this.Controls.Add(this._listView);
			this.Font = null;
			this.Name = "PowerpointExporterForm";
			this._gbText.ResumeLayout(false);
			this._gbText.PerformLayout();
			this._gbFormat.ResumeLayout(false);
			this._gbFormat.PerformLayout();
			this._gbExport.ResumeLayout(false);
			this._gbExport.PerformLayout();
			this.ResumeLayout(false);
		}
		
		#endregion
		
		GroupBox _gbText;
		Button _btnFont;
		TextBox _tbTextY;
		Label _lblY;
		TextBox _tbTextX;
		Label _lblX;
		GroupBox _gbFormat;
		TextBox _tbPptHeight;
		Label _lblSlideHeight;
		TextBox _tbPptWidth;
		Label _lblSlideWidth;
		Button _btnBackgroundColor;
		CheckBox _cbxUseActive;
		Button _btnCancel;
		Button _btnExport;
		GroupBox _gbExport;
		TextBox _tbOffsetY;
		Label _lbOffsetY;
		TextBox _tbOffsetX;
		Label _lbOffsetX;
		TextBox _tbWidth;
		Label _lbWidth;
		TextBox _tbHeight;
		Label _lbHeight;
		CheckBox _cbxCenterVertical;
		CheckBox _cbxCenterHorizontal;
		CheckBox _cbxMaximizeWidth;		
		ListView _listView;
		FontDialog _fontDialog;
		ImageList _largeImageList;		
		Button _btnToFolder;		
	}
}
