using System.Collections.Generic;
using System.Windows.Forms;
using Brividor;

namespace Brividor.RichEditorControls
{
 public class TextTemplateParametersPresetDialog : Form
 {
    private GroupBox groupBox2;
    private Label label1;
    private ListView _parametersListView;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private System.ComponentModel.IContainer components = null;

    public TextTemplateParametersPresetDialog(Dictionary<string, string> parameterPresets)
    {
      InitializeComponent();
      foreach(KeyValuePair<string, string> param in parameterPresets)
      {
	ListViewItem itm = _parametersListView.Items.Add(param.Key);
	ListViewItem.ListViewSubItem subItm = itm.SubItems.Add(param.Value);
      }
    }

    private void ParametersListViewItemDrag(object sender, ItemDragEventArgs e)
    {
      ListViewItem itm = (ListViewItem) e.Item;
      DataObject da = new DataObject(DataFormats.Text, itm.Text);
      DragDropEffects fx = _parametersListView.DoDragDrop(da, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link);
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
      {
	components.Dispose();
      }
      base.Dispose( disposing );
    }

    void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextTemplateParametersPresetDialog));
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this._parametersListView = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.label1 = new System.Windows.Forms.Label();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox2
      // 
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Controls.Add(this._parametersListView);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // _parametersListView
      // 
      resources.ApplyResources(this._parametersListView, "_templatesListView");
      this._parametersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
  this.columnHeader1,
  this.columnHeader2});
      this._parametersListView.FullRowSelect = true;
      this._parametersListView.GridLines = true;
      this._parametersListView.HideSelection = false;
      this._parametersListView.Name = "_templatesListView";
      this._parametersListView.UseCompatibleStateImageBehavior = false;
      this._parametersListView.View = System.Windows.Forms.View.Details;
      this._parametersListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ParametersListViewItemDrag);
      // 
      // columnHeader1
      // 
      resources.ApplyResources(this.columnHeader1, "columnHeader1");
      // 
      // columnHeader2
      // 
      resources.ApplyResources(this.columnHeader2, "columnHeader2");
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // TextTemplateParametersPresetDialog
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.label1);
      this.Controls.Add(this.groupBox2);
      this.MaximizeBox = false;
      this.Name = "TextTemplateParametersPresetDialog";
      this.groupBox2.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
 }
}
