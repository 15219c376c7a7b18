namespace Brividor.RichEditorControls.StickyNotes
{
    partial class BulletinBoard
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BulletinBoard));
            arrangementmenu = new System.Windows.Forms.ContextMenuStrip(components);
            menucreatenote = new System.Windows.Forms.ToolStripMenuItem();
            menuarrangenotes = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            menuautoarrange = new System.Windows.Forms.ToolStripMenuItem();
            menuShowImage = new System.Windows.Forms.ToolStripMenuItem();
            this.arrangementmenu.SuspendLayout();
            SuspendLayout();
            // 
            // arrangementmenu
            // 
            this.arrangementmenu.AccessibleDescription = null;
            this.arrangementmenu.AccessibleName = null;
            resources.ApplyResources(this.arrangementmenu, "arrangementmenu");
            this.arrangementmenu.BackgroundImage = null;
            this.arrangementmenu.Font = null;
            this.arrangementmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menucreatenote,
            this.menuarrangenotes,
            this.toolStripSeparator2,
            this.menuautoarrange,
            this.menuShowImage});
            this.arrangementmenu.Name = "arrangementmenu";
            // 
            // menucreatenote
            // 
            this.menucreatenote.AccessibleDescription = null;
            this.menucreatenote.AccessibleName = null;
            resources.ApplyResources(this.menucreatenote, "menucreatenote");
            this.menucreatenote.BackgroundImage = null;
            this.menucreatenote.Image = global::Brividor.RichEditorResources.EditorResources.note_pinned1;
            this.menucreatenote.Name = "menucreatenote";
            this.menucreatenote.ShortcutKeyDisplayString = null;
            this.menucreatenote.Click += new System.EventHandler(this.OnMenuAddNoteClick);
            // 
            // menuarrangenotes
            // 
            this.menuarrangenotes.AccessibleDescription = null;
            this.menuarrangenotes.AccessibleName = null;
            resources.ApplyResources(this.menuarrangenotes, "menuarrangenotes");
            this.menuarrangenotes.BackgroundImage = null;
            this.menuarrangenotes.Image = global::Brividor.RichEditorResources.EditorResources.sort_descending;
            this.menuarrangenotes.Name = "menuarrangenotes";
            this.menuarrangenotes.ShortcutKeyDisplayString = null;
            this.menuarrangenotes.Click += new System.EventHandler(this.OnMenuArrangeNotesClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AccessibleDescription = null;
            this.toolStripSeparator2.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // menuautoarrange
            // 
            this.menuautoarrange.AccessibleDescription = null;
            this.menuautoarrange.AccessibleName = null;
            resources.ApplyResources(this.menuautoarrange, "menuautoarrange");
            this.menuautoarrange.BackgroundImage = null;
            this.menuautoarrange.Image = global::Brividor.RichEditorResources.EditorResources.sort_descending;
            this.menuautoarrange.Name = "menuautoarrange";
            this.menuautoarrange.ShortcutKeyDisplayString = null;
            this.menuautoarrange.Click += new System.EventHandler(this.OnMenuAutoArrangeClick);
            // 
            // menuShowImage
            // 
            this.menuShowImage.AccessibleDescription = null;
            this.menuShowImage.AccessibleName = null;
            resources.ApplyResources(this.menuShowImage, "menuShowImage");
            this.menuShowImage.BackgroundImage = null;
            this.menuShowImage.Image = global::Brividor.RichEditorControls.Properties.Presentation.InsertPictureHS;
            this.menuShowImage.Name = "menuShowImage";
            this.menuShowImage.ShortcutKeyDisplayString = null;
            this.menuShowImage.Click += new System.EventHandler(this.OnMenuImageBackgroundClick);
            // 
            // BulletinBoard
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Brividor.RichEditorResources.EditorResources.corkboard;
            this.DoubleBuffered = true;
            this.Font = null;
            this.Name = "BulletinBoard";
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            this.arrangementmenu.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip arrangementmenu;
        private System.Windows.Forms.ToolStripMenuItem menucreatenote;
        private System.Windows.Forms.ToolStripMenuItem menuarrangenotes;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuautoarrange;
        private System.Windows.Forms.ToolStripMenuItem menuShowImage;
    }
}
