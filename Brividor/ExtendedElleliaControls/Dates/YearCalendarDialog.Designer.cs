using System;
using System.Collections.Generic;
using System.Drawing;
using Brividor;
using Brividor.DorriVio.Dates;
namespace Brividor.ExtendedElleliaControls.Dates
{
	partial class YearCalendarDialog
	{
        private YearCalendarControl yearCalendarControl;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripDropDownButton selectMonthsDropDownButton;
		private System.Windows.Forms.ToolStripMenuItem selectMonthItem1;
		private System.Windows.Forms.ToolStripMenuItem selectMonthItem2;
		private System.Windows.Forms.ToolStripMenuItem selectMonthItem3;
		private System.Windows.Forms.ToolStripMenuItem selectMonthItem4;
		private System.Windows.Forms.ToolStripMenuItem selectMonthItem5;
		private System.Windows.Forms.ToolStripMenuItem selectMonthItem6;
		private System.Windows.Forms.ToolStripMenuItem selectMonthItem7;
		private System.Windows.Forms.ToolStripDropDownButton deselectMonthsDropDownButton;
		private System.Windows.Forms.ToolStripMenuItem deselectMonthItem1;
		private System.Windows.Forms.ToolStripMenuItem deselectMonthItem2;
		private System.Windows.Forms.ToolStripMenuItem deselectMonthItem3;
		private System.Windows.Forms.ToolStripMenuItem deselectMonthItem4;
		private System.Windows.Forms.ToolStripMenuItem deselectMonthItem5;
		private System.Windows.Forms.ToolStripMenuItem deselectMonthItem6;
		private System.Windows.Forms.ToolStripMenuItem deselectMonthItem7;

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

		#region Codice generato da Progettazione Windows Form

		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(YearCalendarDialog));
			okButton=new System.Windows.Forms.Button();
			cancelButton=new System.Windows.Forms.Button();
			yearCalendarControl=new YearCalendarControl();
			toolStrip=new System.Windows.Forms.ToolStrip();
			selectMonthsDropDownButton=new System.Windows.Forms.ToolStripDropDownButton();
			selectMonthItem1=new System.Windows.Forms.ToolStripMenuItem();
			selectMonthItem2=new System.Windows.Forms.ToolStripMenuItem();
			selectMonthItem3=new System.Windows.Forms.ToolStripMenuItem();
			selectMonthItem4=new System.Windows.Forms.ToolStripMenuItem();
			selectMonthItem5=new System.Windows.Forms.ToolStripMenuItem();
			selectMonthItem6=new System.Windows.Forms.ToolStripMenuItem();
			selectMonthItem7=new System.Windows.Forms.ToolStripMenuItem();
			deselectMonthsDropDownButton=new System.Windows.Forms.ToolStripDropDownButton();
			deselectMonthItem1=new System.Windows.Forms.ToolStripMenuItem();
			deselectMonthItem2=new System.Windows.Forms.ToolStripMenuItem();
			deselectMonthItem3=new System.Windows.Forms.ToolStripMenuItem();
			deselectMonthItem4=new System.Windows.Forms.ToolStripMenuItem();
			deselectMonthItem5=new System.Windows.Forms.ToolStripMenuItem();
			deselectMonthItem6=new System.Windows.Forms.ToolStripMenuItem();
			deselectMonthItem7=new System.Windows.Forms.ToolStripMenuItem();
			toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// okButton
			// 
			okButton.DialogResult=System.Windows.Forms.DialogResult.OK;
			okButton.Location=new System.Drawing.Point(342,576);
			okButton.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(120);
			okButton.Size=new System.Drawing.Size(75,23);
			okButton.TabIndex=1;
			okButton.Text=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(4985);
			okButton.UseVisualStyleBackColor=true;
			okButton.Click+=new System.EventHandler(okButton_Click);
			// 
			// cancelButton
			// 
			cancelButton.DialogResult=System.Windows.Forms.DialogResult.Cancel;
			cancelButton.Location=new System.Drawing.Point(504,576);
			cancelButton.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(1);
			cancelButton.Size=new System.Drawing.Size(75,23);
			cancelButton.TabIndex=2;
			cancelButton.Text=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(4990);
			cancelButton.UseVisualStyleBackColor=true;
			cancelButton.Click+=new System.EventHandler(cancelButton_Click);
			// 
			// yearCalendarControl
			// 
			yearCalendarControl.Location=new System.Drawing.Point(11,27);
			yearCalendarControl.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(9798);
			yearCalendarControl.Size=new System.Drawing.Size(900,543);
			yearCalendarControl.TabIndex=0;
			// 
			// toolStrip
			// 
			toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {selectMonthsDropDownButton,deselectMonthsDropDownButton});
			toolStrip.Location=new System.Drawing.Point(0,0);
			toolStrip.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(2756);
			toolStrip.Size=new System.Drawing.Size(922,25);
			toolStrip.TabIndex=3;
			toolStrip.Text=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(2756);
			// 
			// selectMonthsDropDownButton
			// 
			selectMonthsDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {selectMonthItem1,selectMonthItem2,selectMonthItem3,selectMonthItem4,selectMonthItem5,selectMonthItem6,selectMonthItem7});
			selectMonthsDropDownButton.ImageTransparentColor=System.Drawing.Color.Magenta;
			selectMonthsDropDownButton.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(9839);
			selectMonthsDropDownButton.Size=new System.Drawing.Size(89,22);
			selectMonthsDropDownButton.Text=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(9888);
			// 
			// selectMonthItem1
			// 
			selectMonthItem1.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(9921);
			selectMonthItem1.Size=new System.Drawing.Size(152,22);
			selectMonthItem1.Tag=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(8621);
			selectMonthItem1.Text=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(9968);
			selectMonthItem1.Click+=new System.EventHandler(selectMonthItem_Click);
			// 
			// selectMonthItem2
			// 
			selectMonthItem2.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(9981);
			selectMonthItem2.Size=new System.Drawing.Size(152,22);
			selectMonthItem2.Tag=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(8657);
			selectMonthItem2.Text=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10030);
			selectMonthItem2.Click+=new System.EventHandler(selectMonthItem_Click);
			// 
			// selectMonthItem3
			// 
			selectMonthItem3.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10045);
			selectMonthItem3.Size=new System.Drawing.Size(152,22);
			selectMonthItem3.Tag=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(8693);
			selectMonthItem3.Text=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10098);
			selectMonthItem3.Click+=new System.EventHandler(selectMonthItem_Click);
			// 
			// selectMonthItem4
			// 
			selectMonthItem4.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10117);
			selectMonthItem4.Size=new System.Drawing.Size(152,22);
			selectMonthItem4.Tag=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(8729);
			selectMonthItem4.Text=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10166);
			selectMonthItem4.Click+=new System.EventHandler(selectMonthItem_Click);
			// 
			// selectMonthItem5
			// 
			selectMonthItem5.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10181);
			selectMonthItem5.Size=new System.Drawing.Size(152,22);
			selectMonthItem5.Tag=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(8765);
			selectMonthItem5.Text=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10230);
			selectMonthItem5.Click+=new System.EventHandler(selectMonthItem_Click);
			// 
			// selectMonthItem6
			// 
			selectMonthItem6.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10245);
			selectMonthItem6.Size=new System.Drawing.Size(152,22);
			selectMonthItem6.Tag=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(8801);
			selectMonthItem6.Text=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10292);
			selectMonthItem6.Click+=new System.EventHandler(selectMonthItem_Click);
			// 
			// selectMonthItem7
			// 
			selectMonthItem7.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10305);
			selectMonthItem7.Size=new System.Drawing.Size(152,22);
			selectMonthItem7.Tag=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(8837);
			selectMonthItem7.Text=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10356);
			selectMonthItem7.Click+=new System.EventHandler(selectMonthItem_Click);
			// 
			// deselectMonthsDropDownButton
			// 
			deselectMonthsDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {deselectMonthItem1,deselectMonthItem2,deselectMonthItem3,deselectMonthItem4,deselectMonthItem5,deselectMonthItem6,deselectMonthItem7});
			deselectMonthsDropDownButton.ImageTransparentColor=System.Drawing.Color.Magenta;
			deselectMonthsDropDownButton.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10373);
			deselectMonthsDropDownButton.Size=new System.Drawing.Size(121,22);
			deselectMonthsDropDownButton.Text=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10422);
			// 
			// deselectMonthItem1
			// 
			deselectMonthItem1.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10467);
			deselectMonthItem1.Size=new System.Drawing.Size(152,22);
			deselectMonthItem1.Tag=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(8621);
			deselectMonthItem1.Text=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(9968);
			deselectMonthItem1.Click+=new System.EventHandler(deselectMonthItem_Click);
			// 
			// deselectMonthItem2
			// 
			deselectMonthItem2.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10504);
			deselectMonthItem2.Size=new System.Drawing.Size(152,22);
			deselectMonthItem2.Tag=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(8657);
			deselectMonthItem2.Text=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10030);
			deselectMonthItem2.Click+=new System.EventHandler(deselectMonthItem_Click);
			// 
			// deselectMonthItem3
			// 
			deselectMonthItem3.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10541);
			deselectMonthItem3.Size=new System.Drawing.Size(152,22);
			deselectMonthItem3.Tag=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(8693);
			deselectMonthItem3.Text=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10098);
			deselectMonthItem3.Click+=new System.EventHandler(deselectMonthItem_Click);
			// 
			// deselectMonthItem4
			// 
			deselectMonthItem4.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10578);
			deselectMonthItem4.Size=new System.Drawing.Size(152,22);
			deselectMonthItem4.Tag=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(8729);
			deselectMonthItem4.Text=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10166);
			deselectMonthItem4.Click+=new System.EventHandler(deselectMonthItem_Click);
			// 
			// deselectMonthItem5
			// 
			deselectMonthItem5.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10615);
			deselectMonthItem5.Size=new System.Drawing.Size(152,22);
			deselectMonthItem5.Tag=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(8765);
			deselectMonthItem5.Text=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10230);
			deselectMonthItem5.Click+=new System.EventHandler(deselectMonthItem_Click);
			// 
			// deselectMonthItem6
			// 
			deselectMonthItem6.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10652);
			deselectMonthItem6.Size=new System.Drawing.Size(152,22);
			deselectMonthItem6.Tag=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(8801);
			deselectMonthItem6.Text=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10292);
			deselectMonthItem6.Click+=new System.EventHandler(deselectMonthItem_Click);
			// 
			// deselectMonthItem7
			// 
			deselectMonthItem7.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10689);
			deselectMonthItem7.Size=new System.Drawing.Size(152,22);
			deselectMonthItem7.Tag=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(8837);
			deselectMonthItem7.Text=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10356);
			deselectMonthItem7.Click+=new System.EventHandler(deselectMonthItem_Click);
			// 
			// YearCalendarDialog
			// 
			AcceptButton=okButton;
			this.AutoScaleDimensions=new System.Drawing.SizeF(6f,13f);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			CancelButton=cancelButton;
			ClientSize=new System.Drawing.Size(922,609);
			this.Controls.Add(toolStrip);
			this.Controls.Add(cancelButton);
			this.Controls.Add(okButton);
			this.Controls.Add(yearCalendarControl);
			FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedSingle;
			Icon=(System.Drawing.Icon)resources.GetObject(A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(5078));
			MaximizeBox=false;
			this.Name=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10726);
			StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text=A.cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(10763);
			toolStrip.ResumeLayout(false);
			toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
