namespace Brividor.WeeklyScheduleControl
{
	partial class ColoursKeyWindow
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView colourList;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ColumnHeader columnHeader1;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColoursKeyWindow));
			this.colourList = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// colourList
			// 
			this.colourList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1});
			resources.ApplyResources(this.colourList, "colourList");
			this.colourList.FullRowSelect = true;
			this.colourList.GridLines = true;
			this.colourList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.colourList.MultiSelect = false;
			this.colourList.Name = "colourList";
			this.colourList.Scrollable = false;
			this.colourList.SmallImageList = this.imageList;
			this.colourList.UseCompatibleStateImageBehavior = false;
			this.colourList.View = System.Windows.Forms.View.Details;
			this.colourList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.colourList_ItemDrag);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			resources.ApplyResources(this.imageList, "imageList");
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ColoursKeyWindow
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.colourList);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.Name = "ColoursKeyWindow";
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.ResumeLayout(false);
		}
	}
}
