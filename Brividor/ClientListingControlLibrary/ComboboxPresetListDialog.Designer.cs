namespace Brividor.ClientListingControlLibrary
{
  partial class ComboboxPresetListDialog
  {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Button ImportButton;
    private System.Windows.Forms.Button ExportButton;
    private System.Windows.Forms.GroupBox PresetGroupBox;
    private System.Windows.Forms.TextBox PresetTextBox;
    private System.Windows.Forms.Label PresetLabel;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton ReadTextPresetsListFromApplicationSettingsToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripButton2;
    private System.Windows.Forms.ToolStripButton ApplyPresetFromClientControlOptionsToolStripMenuItem;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComboboxPresetListDialog));
      this.ImportButton = new System.Windows.Forms.Button();
      this.ExportButton = new System.Windows.Forms.Button();
      this.PresetGroupBox = new System.Windows.Forms.GroupBox();
      this.PresetLabel = new System.Windows.Forms.Label();
      this.PresetTextBox = new System.Windows.Forms.TextBox();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.ReadTextPresetsListFromApplicationSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton2 = new System.Windows.Forms.ToolStripSeparator();
      this.ApplyPresetFromClientControlOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripButton();
      this.PresetGroupBox.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // ImportButton
      // 
      resources.ApplyResources(this.ImportButton, "ImportButton");
      this.ImportButton.Name = "ImportButton";
      this.ImportButton.UseVisualStyleBackColor = true;
      // 
      // ExportButton
      // 
      resources.ApplyResources(this.ExportButton, "ExportButton");
      this.ExportButton.Name = "ExportButton";
      this.ExportButton.UseVisualStyleBackColor = true;
      // 
      // PresetGroupBox
      // 
      resources.ApplyResources(this.PresetGroupBox, "PresetGroupBox");
      this.PresetGroupBox.Controls.Add(this.PresetLabel);
      this.PresetGroupBox.Controls.Add(this.PresetTextBox);
      this.PresetGroupBox.Name = "PresetGroupBox";
      this.PresetGroupBox.TabStop = false;
      // 
      // PresetLabel
      // 
      resources.ApplyResources(this.PresetLabel, "PresetLabel");
      this.PresetLabel.Name = "PresetLabel";
      // 
      // PresetTextBox
      // 
      this.PresetTextBox.AcceptsReturn = true;
      resources.ApplyResources(this.PresetTextBox, "PresetTextBox");
      this.PresetTextBox.Name = "PresetTextBox";
      // 
      // toolStrip1
      // 
      resources.ApplyResources(this.toolStrip1, "toolStrip1");
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReadTextPresetsListFromApplicationSettingsToolStripMenuItem,
            this.toolStripButton2,
            this.ApplyPresetFromClientControlOptionsToolStripMenuItem});
      this.toolStrip1.Name = "toolStrip1";
      // 
      // ReadTextPresetsListFromApplicationSettingsToolStripMenuItem
      // 
      resources.ApplyResources(this.ReadTextPresetsListFromApplicationSettingsToolStripMenuItem, "ReadTextPresetsListFromApplicationSettingsToolStripMenuItem");
      this.ReadTextPresetsListFromApplicationSettingsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.ReadTextPresetsListFromApplicationSettingsToolStripMenuItem.Name = "ReadTextPresetsListFromApplicationSettingsToolStripMenuItem";
      this.ReadTextPresetsListFromApplicationSettingsToolStripMenuItem.Click += new System.EventHandler(this.ReadTextPresetsListFromApplicationSettingsToolStripMenuItem_Click);
      // 
      // toolStripButton2
      // 
      resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
      this.toolStripButton2.Name = "toolStripButton2";
      // 
      // ApplyPresetFromClientControlOptionsToolStripMenuItem
      // 
      resources.ApplyResources(this.ApplyPresetFromClientControlOptionsToolStripMenuItem, "ApplyPresetFromClientControlOptionsToolStripMenuItem");
      this.ApplyPresetFromClientControlOptionsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.ApplyPresetFromClientControlOptionsToolStripMenuItem.Name = "ApplyPresetFromClientControlOptionsToolStripMenuItem";
      this.ApplyPresetFromClientControlOptionsToolStripMenuItem.Click += new System.EventHandler(this.ApplyPresetFromClientControlOptionsToolStripMenuItem_Click);
      // 
      // ComboboxPresetListDialog
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.toolStrip1);
      this.Controls.Add(this.PresetGroupBox);
      this.Controls.Add(this.ExportButton);
      this.Controls.Add(this.ImportButton);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ComboboxPresetListDialog";
      this.PresetGroupBox.ResumeLayout(false);
      this.PresetGroupBox.PerformLayout();
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
