using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.RichEditorControls.Properties;
using Brividor;

namespace Brividor.RichEditorControls
{
 public class TextTemplateManagerDialog : Form
 {
    Dictionary<string,string> _presetParameters;
    ToolStrip toolStrip1;
    ToolStripButton newButton;
    ToolStripButton importButton;
    ToolStripButton editButton;
    ToolStripButton deleteButton;
    ToolStripSeparator toolStripSeparator1;
    ListView _templatesListView;
    ColumnHeader columnHeader1;
    ColumnHeader columnHeader2;
    Button okButton;
    Button cancelButton;
    Label label1;

    private TextTemplateParametersPresetDialog _presetDialog = null;
    private List<TextTemplate> _deletedTemplates = new List<TextTemplate>();
    private bool _selectMode = false;
    private System.ComponentModel.IContainer components = null;

    public TextTemplateManagerDialog(TextTemplate[] templates)
    {
      InitializeComponent();
      foreach(TextTemplate template in templates)
      {
	ListViewItem itm = AddTemplateItem(template);
      }
      this.FormClosing += new FormClosingEventHandler(OnDialogFormClosing);
    }

    private void OnDialogFormClosing(object sender, FormClosingEventArgs e)
    {
      if(_presetDialog != null)
      {
	_presetDialog.Close();
	_presetDialog.Dispose();
	_presetDialog = null;
      }
    }

    public Dictionary<string,string> PresetParameters
    {
      get
      {
	return _presetParameters;
      }
      set
      {
	_presetParameters = value;
      }
    }

    public bool SelectMode
    {
      get
      {
	return _selectMode;
      }
      set
      {
	_selectMode = value;
	if(_selectMode)
	{
	  Text = Properties.Resources.PleaseSelectTextTemplateString;
	}
      }
    }

    public TextTemplate SelectedTextTemplate
    {
      get
      {
	if(_templatesListView.SelectedItems.Count > 0)
	  return _templatesListView.SelectedItems[0].Tag as TextTemplate;
	else return null;
      }
    }

    private ListViewItem AddTemplateItem(TextTemplate template)
    {
      ListViewItem itm = _templatesListView.Items.Add(template.Name);
      string content = template.Content;
      string plainContent = AdvRichTextBox.GetPlainTextFromRtf(content);
      if(plainContent != null && plainContent.Length > 100)
	plainContent = plainContent.Remove(100) + " ...";
      ListViewItem.ListViewSubItem subItem = itm.SubItems.Add(plainContent);
      itm.Checked = template.Shared;
      itm.Tag = template;
      return itm;
    }

    public List<TextTemplate> GetTextTemplates()
    {
      List<TextTemplate> result = new List<TextTemplate>();
      foreach(ListViewItem itm in _templatesListView.Items)
      {
	TextTemplate templ = itm.Tag as TextTemplate;
	templ.Shared = itm.Checked;
	templ.Name = itm.Text;
	result.Add(templ);
      }
      result.AddRange(_deletedTemplates.ToArray());
      return result;
    }

    private void TemplatesListViewMouseDoubleClick(object sender, MouseEventArgs e)
    {
    }

    private void NewButtonClick(object sender, EventArgs e)
    {
      CreateNewTemplate();
    }

    private void ImportButtonClick(object sender, EventArgs e)
    {
      ImportTemplate();
    }

    private void EditButtonClick(object sender, EventArgs e)
    {
      EditSelectedTemplate();
    }

    private void DeleteButtonClick(object sender, EventArgs e)
    {
      DeleteSelectedTemplate();
    }

    private void QuickParametersButtonClick(object sender, EventArgs e)
    {
      _presetDialog = new TextTemplateParametersPresetDialog(this.PresetParameters);
      _presetDialog.Show();
    }

    private void EditSelectedTemplate()
    {
      if(_templatesListView.SelectedItems.Count == 0)
      {}
      else
      {
	TextTemplate templ = _templatesListView.SelectedItems[0].Tag as TextTemplate;
	RichEditorForm ed = new RichEditorForm(templ.Name);
	ed.RTFText = templ.Content;
	ed.AskForSavingModifications = false;
	if(_presetDialog == null && PresetParameters != null)
	{
	  ToolStripItem btn = ed.EditorControl.ButtonToolStrip.Items.Add(Properties.Resources.QuickParametersString);
	  btn.Image = Properties.Resources.edit_copy2;
	  btn.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
	  btn.Click += new EventHandler(QuickParametersButtonClick);
	}
	ed.ShowDialog();
	if(MessageBox.Show("Do you want to save the modifications?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
	{
	  templ.Content = ed.RTFText;
	}
	ed.Dispose();
      }
    }

    private void DeleteSelectedTemplate()
    {
      if(_templatesListView.SelectedItems.Count == 0)
      {}
      else
      {
	ListViewItem itm = _templatesListView.SelectedItems[0];
	TextTemplate templ = (TextTemplate) itm.Tag;
	templ.Status = TemplateStatus.Deleted;
	_deletedTemplates.Add(templ);
	itm.Remove();
      }
    }

    private void CreateNewTemplate()
    {
      TextTemplate templ = new TextTemplate {Name=  "Untitled", ID=  0, Content =  ""};
      templ.Status = TemplateStatus.Created;
      ListViewItem itm = AddTemplateItem(templ);
      itm.Selected = true;
      EditSelectedTemplate();
      _templatesListView.SelectedItems[0].BeginEdit();
    }

    private void ImportTemplate()
    {
      OpenFileDialog dlg = new OpenFileDialog();
      dlg.Filter = "Rich Edit Controls (*.rtf)|*.rtf";
      if(dlg.ShowDialog() == DialogResult.OK)
      {
	string content = System.IO.File.ReadAllText(dlg.FileName);
	TextTemplate templ = new TextTemplate {Name=  "Untitled", ID=  0, Content= content};
	templ.Status = TemplateStatus.Created;
	ListViewItem itm = AddTemplateItem(templ);
	itm.Selected = true;
	EditSelectedTemplate();
	_templatesListView.SelectedItems[0].BeginEdit();
      }
      dlg.Dispose();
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextTemplateManagerDialog));
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.newButton = new System.Windows.Forms.ToolStripButton();
      this.importButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.editButton = new System.Windows.Forms.ToolStripButton();
      this.deleteButton = new System.Windows.Forms.ToolStripButton();
      this._templatesListView = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.okButton = new System.Windows.Forms.Button();
      this.cancelButton = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.toolStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStrip1
      // 
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
  this.newButton,
  this.importButton,
  this.toolStripSeparator1,
  this.editButton,
  this.deleteButton});
      resources.ApplyResources(this.toolStrip1, "c5a6b9ac6f9303e3caf649d8601682833");
      this.toolStrip1.Name = "c5a6b9ac6f9303e3caf649d8601682833";
      // 
      // newButton
      // 
      this.newButton.Image = global::Brividor.RichEditorControls.Properties.Resources.form_blue_add;
      resources.ApplyResources(this.newButton, "caf94653916066a7db02f9abdd50a9158");
      this.newButton.Name = "caf94653916066a7db02f9abdd50a9158";
      this.newButton.Click += new System.EventHandler(this.NewButtonClick);
      // 
      // importButton
      // 
      this.importButton.Image = global::Brividor.RichEditorControls.Properties.Resources.form_blue;
      resources.ApplyResources(this.importButton, "ca583ee76091041db40be24c7a511c344");
      this.importButton.Name = "ca583ee76091041db40be24c7a511c344";
      this.importButton.Click += new System.EventHandler(this.ImportButtonClick);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "c09cf79418e3ed6a9f1c05320b1f92779";
      resources.ApplyResources(this.toolStripSeparator1, "c09cf79418e3ed6a9f1c05320b1f92779");
      // 
      // editButton
      // 
      this.editButton.Image = global::Brividor.RichEditorControls.Properties.Resources.form_blue_edit;
      resources.ApplyResources(this.editButton, "c4a7b07fa7d67e1d1c48e4e701723711a");
      this.editButton.Name = "c4a7b07fa7d67e1d1c48e4e701723711a";
      this.editButton.Click += new System.EventHandler(this.EditButtonClick);
      // 
      // deleteButton
      // 
      this.deleteButton.Image = global::Brividor.RichEditorControls.Properties.Resources.form_blue_delete;
      resources.ApplyResources(this.deleteButton, "cf1ad22b32188d1d353c869b06adfe863");
      this.deleteButton.Name = "cf1ad22b32188d1d353c869b06adfe863";
      this.deleteButton.Click += new System.EventHandler(this.DeleteButtonClick);
      // 
      // _templatesListView
      // 
      resources.ApplyResources(this._templatesListView, "_templatesListView");
      this._templatesListView.CheckBoxes = true;
      this._templatesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
  this.columnHeader1,
  this.columnHeader2});
      this._templatesListView.FullRowSelect = true;
      this._templatesListView.GridLines = true;
      this._templatesListView.HideSelection = false;
      this._templatesListView.LabelEdit = true;
      this._templatesListView.MultiSelect = false;
      this._templatesListView.Name = "_templatesListView";
      this._templatesListView.UseCompatibleStateImageBehavior = false;
      this._templatesListView.View = System.Windows.Forms.View.Details;
      this._templatesListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TemplatesListViewMouseDoubleClick);
      // 
      // columnHeader1
      // 
      resources.ApplyResources(this.columnHeader1, "columnHeader1");
      // 
      // columnHeader2
      // 
      resources.ApplyResources(this.columnHeader2, "columnHeader2");
      // 
      // okButton
      // 
      resources.ApplyResources(this.okButton, "cc740c330d9f0990fcaf9553869c7b4f1");
      this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okButton.Name = "cc740c330d9f0990fcaf9553869c7b4f1";
      this.okButton.UseVisualStyleBackColor = true;
      // 
      // cancelButton
      // 
      resources.ApplyResources(this.cancelButton, "c5e2f2a929e1cc05cf3631101f24ca4c9");
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Name = "c5e2f2a929e1cc05cf3631101f24ca4c9";
      this.cancelButton.UseVisualStyleBackColor = true;
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // TextTemplateManagerDialog
      // 
      this.AcceptButton = this.okButton;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.cancelButton;
      this.Controls.Add(this.label1);
      this.Controls.Add(this.cancelButton);
      this.Controls.Add(this.okButton);
      this.Controls.Add(this._templatesListView);
      this.Controls.Add(this.toolStrip1);
      this.MaximizeBox = false;
      this.Name = "TextTemplateManagerDialog";
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
 }
}
