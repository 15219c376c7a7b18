namespace Brividor.Billing.BillingControlLibrary
{
    partial class BillFormatsDialog
    {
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
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BillFormatsDialog));
            this.m_Ok = new System.Windows.Forms.Button();
            this.m_Cancel = new System.Windows.Forms.Button();
            this.m_PresetsGroup = new System.Windows.Forms.GroupBox();
            this.m_Presets = new System.Windows.Forms.ListView();
            this.m_PresetNameColumn = new System.Windows.Forms.ColumnHeader();
            this.m_PresetNotesColumn = new System.Windows.Forms.ColumnHeader();
            this.m_Cloner = new System.Windows.Forms.Button();
            this.m_Delete = new System.Windows.Forms.Button();
            this.m_EditPreset = new System.Windows.Forms.Button();
            this.m_CreatePreset = new System.Windows.Forms.Button();
            this.m_SelectForDefault = new System.Windows.Forms.Button();
            this.m_PresetsGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_Ok
            // 
            resources.ApplyResources(this.m_Ok, "m_Ok");
            this.m_Ok.Name = "m_Ok";
            this.m_Ok.UseVisualStyleBackColor = true;
            this.m_Ok.Click += new System.EventHandler(this.onOk);
            // 
            // m_Cancel
            // 
            resources.ApplyResources(this.m_Cancel, "m_Cancel");
            this.m_Cancel.Name = "m_Cancel";
            this.m_Cancel.UseVisualStyleBackColor = true;
            // 
            // m_PresetsGroup
            // 
            resources.ApplyResources(this.m_PresetsGroup, "m_PresetsGroup");
            this.m_PresetsGroup.Controls.Add(this.m_Presets);
            this.m_PresetsGroup.Name = "m_PresetsGroup";
            this.m_PresetsGroup.TabStop = false;
            // 
            // m_Presets
            // 
            resources.ApplyResources(this.m_Presets, "m_Presets");
            this.m_Presets.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_PresetNameColumn,
            this.m_PresetNotesColumn});
            this.m_Presets.FullRowSelect = true;
            this.m_Presets.GridLines = true;
            this.m_Presets.Name = "m_Presets";
            this.m_Presets.UseCompatibleStateImageBehavior = false;
            this.m_Presets.View = System.Windows.Forms.View.Details;
            this.m_Presets.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.onEditPreset);
            // 
            // m_PresetNameColumn
            // 
            resources.ApplyResources(this.m_PresetNameColumn, "m_PresetNameColumn");
            // 
            // m_PresetNotesColumn
            // 
            resources.ApplyResources(this.m_PresetNotesColumn, "m_PresetNotesColumn");
            // 
            // m_Cloner
            // 
            resources.ApplyResources(this.m_Cloner, "m_Cloner");
            this.m_Cloner.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_Cloner.Image = global::BillPrinting.ImageResources.copy;
            this.m_Cloner.Name = "m_Cloner";
            this.m_Cloner.UseVisualStyleBackColor = false;
            this.m_Cloner.Click += new System.EventHandler(this.onCloneCurrent);
            // 
            // m_Delete
            // 
            resources.ApplyResources(this.m_Delete, "m_Delete");
            this.m_Delete.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_Delete.Image = global::BillPrinting.ImageResources.delete2;
            this.m_Delete.Name = "m_Delete";
            this.m_Delete.UseVisualStyleBackColor = false;
            this.m_Delete.Click += new System.EventHandler(this.onDelete);
            // 
            // m_EditPreset
            // 
            resources.ApplyResources(this.m_EditPreset, "m_EditPreset");
            this.m_EditPreset.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_EditPreset.Image = global::BillPrinting.BillingStrings.pencil2;
            this.m_EditPreset.Name = "m_EditPreset";
            this.m_EditPreset.UseVisualStyleBackColor = false;
            this.m_EditPreset.Click += new System.EventHandler(this.onEditPreset);
            // 
            // m_CreatePreset
            // 
            resources.ApplyResources(this.m_CreatePreset, "m_CreatePreset");
            this.m_CreatePreset.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_CreatePreset.Image = global::BillPrinting.ImageResources.add21;
            this.m_CreatePreset.Name = "m_CreatePreset";
            this.m_CreatePreset.UseVisualStyleBackColor = false;
            this.m_CreatePreset.Click += new System.EventHandler(this.onCreateFromScratch);
            // 
            // m_SelectForDefault
            // 
            resources.ApplyResources(this.m_SelectForDefault, "m_SelectForDefault");
            this.m_SelectForDefault.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_SelectForDefault.Image = global::BillPrinting.ImageResources.check2;
            this.m_SelectForDefault.Name = "m_SelectForDefault";
            this.m_SelectForDefault.UseVisualStyleBackColor = false;
            this.m_SelectForDefault.Click += new System.EventHandler(this.onSetAsDefault);
            // 
            // BillFormatsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_Cloner);
            this.Controls.Add(this.m_Delete);
            this.Controls.Add(this.m_EditPreset);
            this.Controls.Add(this.m_CreatePreset);
            this.Controls.Add(this.m_SelectForDefault);
            this.Controls.Add(this.m_PresetsGroup);
            this.Controls.Add(this.m_Cancel);
            this.Controls.Add(this.m_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BillFormatsDialog";
            this.m_PresetsGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button m_Ok;
        private System.Windows.Forms.Button m_Cancel;
        private System.Windows.Forms.GroupBox m_PresetsGroup;
        private System.Windows.Forms.ListView m_Presets;
        private System.Windows.Forms.Button m_SelectForDefault;
        private System.Windows.Forms.Button m_CreatePreset;
        private System.Windows.Forms.Button m_EditPreset;
        private System.Windows.Forms.Button m_Delete;
        private System.Windows.Forms.Button m_Cloner;
        private System.Windows.Forms.ColumnHeader m_PresetNameColumn;
        private System.Windows.Forms.ColumnHeader m_PresetNotesColumn;
    }
}
