using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Brividor.RichEditorControls;
using Brividor.RichEditorControls.StickyNotes;
using Brividor.GenericDatabaseLibrary;
using Brividor.MedicalCabinetDatabase;
using Brividor.StickyNotesPanel.Properties;

namespace Brividor.StickyNotesPanel
{
    public partial class StickyNotesPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( StickyNotesPanel ) );
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.generalBulletinBoard = new Brividor.RichEditorControls.StickyNotes.BulletinBoard();
            this.dayBulletinBoard = new Brividor.RichEditorControls.StickyNotes.BulletinBoard();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.newNoteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.forwardDayToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.calendarToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.backwardDayToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteOldNotesToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.arrangeNotesToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.autoArrangeNotesToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.noteSendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();

            this.SuspendLayout();

            // 
            // splitContainer1
            // 

            resources.ApplyResources( this.splitContainer1, ResourceKeys.GetString( 1390 ) );
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = ResourceKeys.GetString( 1390 );

            // 
            // splitContainer1.Panel1
            // 

            resources.ApplyResources( this.splitContainer1.Panel1, ResourceKeys.GetString( 1421 ) );
            this.splitContainer1.Panel1.Controls.Add( this.generalBulletinBoard );
            this.splitContainer1.Panel1.SizeChanged += new EventHandler( this.splitContainer1_Panel1_SizeChanged );

            // 
            // splitContainer1.Panel2
            // 

            resources.ApplyResources( this.splitContainer1.Panel2, ResourceKeys.GetString( 1466 ) );
            this.splitContainer1.Panel2.Controls.Add( this.dayBulletinBoard );
            this.splitContainer1.Panel2.SizeChanged += new EventHandler( this.splitContainer1_Panel2_SizeChanged );
            this.splitContainer1.SplitterMoved += new SplitterEventHandler( this.splitContainer1_SplitterMoved );

            // 
            // generalBulletinBoard
            // 

            this.generalBulletinBoard.ArrangeDayView = false;
            this.generalBulletinBoard.AutoArrange = false;
            resources.ApplyResources( this.generalBulletinBoard, ResourceKeys.GetString( 1511 ) );
            this.generalBulletinBoard.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.generalBulletinBoard.InterNoteAutoSpacingX = 5;
            this.generalBulletinBoard.InterNoteAutoSpacingY = 5;
            this.generalBulletinBoard.Name = ResourceKeys.GetString( 1511 );
            this.generalBulletinBoard.SelectedDate = new System.DateTime( ( ( long )( 0 ) ) );
            this.generalBulletinBoard.ShowBackgroundImage = true;
            this.generalBulletinBoard.MinimumSizeChanged += new SizeHandler( this.generalBulletinBoard_MinimumSizeChanged );
            this.generalBulletinBoard.NoteMovedOrSized += new StickyNoteHandler( this.generalBulletinBoard_NoteMovedOrSized );
            this.generalBulletinBoard.NoteCreated += new StickyNoteHandler( this.generalBulletinBoard_NoteCreated );
            this.generalBulletinBoard.NoteRightMouseClick += new StickyNoteHandler( this.generalBulletinBoard_NoteRightMouseClick );
            this.generalBulletinBoard.NoteRemoved += new StickyNoteHandler( this.generalBulletinBoard_NoteRemoved );
            this.generalBulletinBoard.NoteModified += new StickyNoteHandler( this.generalBulletinBoard_NoteModified );

            //
            //dayBulletinBoard

            this.dayBulletinBoard.ArrangeDayView = true;
            this.dayBulletinBoard.AutoArrange = true;
            resources.ApplyResources( this.dayBulletinBoard, ResourceKeys.GetString( 1552 ) );
            this.dayBulletinBoard.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dayBulletinBoard.InterNoteAutoSpacingX = 5;
            this.dayBulletinBoard.InterNoteAutoSpacingY = 5;
            this.dayBulletinBoard.Name = ResourceKeys.GetString( 1552 );
            this.dayBulletinBoard.SelectedDate = new System.DateTime( ( ( long )( 0 ) ) );
            this.dayBulletinBoard.ShowBackgroundImage = true;
            this.dayBulletinBoard.MinimumSizeChanged += new SizeHandler( this.dayBulletinBoard_MinimumSizeChanged );
            this.dayBulletinBoard.NoteCreated += new StickyNoteHandler( this.dayBulletinBoard_NoteCreated );
            this.dayBulletinBoard.NoteRightMouseClick += new StickyNoteHandler( this.dayBulletinBoard_NoteRightMouseClick );
            this.dayBulletinBoard.NoteRemoved += new StickyNoteHandler( this.dayBulletinBoard_NoteRemoved );
            this.dayBulletinBoard.NoteModified += new StickyNoteHandler( this.dayBulletinBoard_NoteModified );

            //
            //toolStrip1

            this.toolStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.toolStripSeparator1,
            this.newNoteToolStripButton,
            this.toolStripSeparator5,
            this.forwardDayToolStripButton,
            this.calendarToolStripButton,
            this.backwardDayToolStripButton,
            this.toolStripSeparator7,
            this.deleteOldNotesToolStripButton,
            this.toolStripSeparator9,
            this.toolStripLabel1,
            this.toolStripSeparator4,
            this.toolStripSeparator6,
            this.arrangeNotesToolStripButton,
            this.autoArrangeNotesToolStripButton,
            this.toolStripSeparator13,
            this.toolStripSeparator14,
            this.toolStripSeparator8} );
            resources.ApplyResources( this.toolStrip1, ResourceKeys.GetString( 1585 ) );
            this.toolStrip1.Name = ResourceKeys.GetString( 1585 );

            //
            //toolStripLabel2

            this.toolStripLabel2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.toolStripLabel2.Name = ResourceKeys.GetString( 1606 );
            resources.ApplyResources( this.toolStripLabel2, ResourceKeys.GetString( 1606 ) );

            //
            //toolStripSeparator1

            this.toolStripSeparator1.Name = ResourceKeys.GetString( 1637 );
            resources.ApplyResources( this.toolStripSeparator1, ResourceKeys.GetString( 1637 ) );

            //
            //newNoteToolStripButton

            this.newNoteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newNoteToolStripButton.Image = ( ( System.Drawing.Image )( Resources2.new_document ) );
            resources.ApplyResources( this.newNoteToolStripButton, ResourceKeys.GetString( 1676 ) );
            this.newNoteToolStripButton.Name = ResourceKeys.GetString( 1676 );
            this.newNoteToolStripButton.Click += new System.EventHandler( this.newNoteToolStripButton_Click );

            //
            //toolStripSeparator5

            this.toolStripSeparator5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator5.Name = ResourceKeys.GetString( 1703 );
            resources.ApplyResources( this.toolStripSeparator5, ResourceKeys.GetString( 1703 ) );

            //
            //forwardDayToolStripButton

            this.forwardDayToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.forwardDayToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.forwardDayToolStripButton.Image = ( ( System.Drawing.Image )( Resources2.nav_right_blue ) );
            resources.ApplyResources( this.forwardDayToolStripButton, ResourceKeys.GetString( 1742 ) );
            this.forwardDayToolStripButton.Name = ResourceKeys.GetString( 1742 );
            this.forwardDayToolStripButton.Click += new System.EventHandler( this.forwardDayToolStripButton_Click );

            //
            //calendarToolStripButton

            this.calendarToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources( this.calendarToolStripButton, ResourceKeys.GetString( 1769 ) );
            this.calendarToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.calendarToolStripButton.ForeColor = System.Drawing.Color.Red;
            this.calendarToolStripButton.Name = ResourceKeys.GetString( 1769 );
            this.calendarToolStripButton.Click += new System.EventHandler( this.calendarToolStripButton_Click );

            //
            //backwardDayToolStripButton

            this.backwardDayToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.backwardDayToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.backwardDayToolStripButton.Image = ( ( System.Drawing.Image )( Resources2.nav_left_blue ) );
            resources.ApplyResources( this.backwardDayToolStripButton, ResourceKeys.GetString( 1790 ) );
            this.backwardDayToolStripButton.Name = ResourceKeys.GetString( 1790 );
            this.backwardDayToolStripButton.Click += new System.EventHandler( this.backwardDayToolStripButton_Click );

            //
            //toolStripSeparator7

            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = ResourceKeys.GetString( 1825 );
            resources.ApplyResources( this.toolStripSeparator7, ResourceKeys.GetString( 1825 ) );

            //
            //deleteOldNotesToolStripButton

            this.deleteOldNotesToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.deleteOldNotesToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteOldNotesToolStripButton.Image = ( ( System.Drawing.Image )( Resources2.recycle1 ) );
            resources.ApplyResources( this.deleteOldNotesToolStripButton, ResourceKeys.GetString( 1864 ) );
            this.deleteOldNotesToolStripButton.Name = ResourceKeys.GetString( 1864 );
            this.deleteOldNotesToolStripButton.Click += new System.EventHandler( this.deleteOldNotesToolStripButton_Click );

            //
            //toolStripSeparator9

            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = ResourceKeys.GetString( 1909 );
            resources.ApplyResources( this.toolStripSeparator9, ResourceKeys.GetString( 1909 ) );

            //
            //toolStripLabel1

            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.toolStripLabel1.Name = ResourceKeys.GetString( 1948 );
            resources.ApplyResources( this.toolStripLabel1, ResourceKeys.GetString( 1948 ) );

            //
            //toolStripSeparator4

            this.toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator4.Name = ResourceKeys.GetString( 1979 );
            resources.ApplyResources( this.toolStripSeparator4, ResourceKeys.GetString( 1979 ) );

            //
            //toolStripSeparator6

            this.toolStripSeparator6.Name = ResourceKeys.GetString( 2018 );
            resources.ApplyResources( this.toolStripSeparator6, ResourceKeys.GetString( 2018 ) );

            //
            //arrangeNotesToolStripButton

            this.arrangeNotesToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.arrangeNotesToolStripButton.Image = ( ( System.Drawing.Image )( Resources2.sort_descending ) );
            resources.ApplyResources( this.arrangeNotesToolStripButton, ResourceKeys.GetString( 2057 ) );
            this.arrangeNotesToolStripButton.Name = ResourceKeys.GetString( 2057 );
            this.arrangeNotesToolStripButton.Click += new System.EventHandler( this.arrangeNotesToolStripButton_Click );

            //
            //autoArrangeNotesToolStripButton

            this.autoArrangeNotesToolStripButton.CheckOnClick = true;
            this.autoArrangeNotesToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.autoArrangeNotesToolStripButton.Image = ( ( System.Drawing.Image )( Resources2.sort_descending ) );
            resources.ApplyResources( this.autoArrangeNotesToolStripButton, ResourceKeys.GetString( 2094 ) );
            this.autoArrangeNotesToolStripButton.Name = ResourceKeys.GetString( 2094 );
            this.autoArrangeNotesToolStripButton.Click += new System.EventHandler( this.autoArrangeNotesToolStripButton_Click );

            //
            //toolStripSeparator13

            this.toolStripSeparator13.Name = ResourceKeys.GetString( 2129 );
            resources.ApplyResources( this.toolStripSeparator13, ResourceKeys.GetString( 2129 ) );

            //
            //toolStripSeparator14

            this.toolStripSeparator14.Name = ResourceKeys.GetString( 2168 );
            resources.ApplyResources( this.toolStripSeparator14, ResourceKeys.GetString( 2168 ) );

            //
            //toolStripSeparator8

            this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = ResourceKeys.GetString( 2207 );
            resources.ApplyResources( this.toolStripSeparator8, ResourceKeys.GetString( 2207 ) );

            //
            //contextMenuStrip1

            this.contextMenuStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.noteSendToolStripMenuItem} );
            this.contextMenuStrip1.Name = ResourceKeys.GetString( 2246 );
            resources.ApplyResources( this.contextMenuStrip1, ResourceKeys.GetString( 2246 ) );

            //
            //noteSendToolStripMenuItem

            this.noteSendToolStripMenuItem.Image = ( ( System.Drawing.Image )( Resources2.note_information ) );
            this.noteSendToolStripMenuItem.Name = ResourceKeys.GetString( 2281 );
            resources.ApplyResources( this.noteSendToolStripMenuItem, ResourceKeys.GetString( 2281 ) );

            //
            //StickyNotesPanel

            resources.ApplyResources( this, ResourceKeys.GetString( 77 ) );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.splitContainer1 );
            this.Controls.Add( this.toolStrip1 );
            this.Name = ResourceKeys.GetString( 2354 );
            this.KeyUp += new System.Windows.Forms.KeyEventHandler( this.StickyNotesPanel_KeyUp );

            this.splitContainer1.Panel1.ResumeLayout( false );
            this.splitContainer1.Panel2.ResumeLayout( false );
            this.splitContainer1.ResumeLayout( false );
            this.toolStrip1.ResumeLayout( false );
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout( false );
            this.ResumeLayout( false );

            this.PerformLayout();

        }

        #endregion

        private SplitContainer splitContainer1;
        private BulletinBoard dayBulletinBoard;
        private BulletinBoard generalBulletinBoard;
        private ToolStrip toolStrip1;
        private ToolStripButton newNoteToolStripButton;
        private ToolStripButton forwardDayToolStripButton;
        private ToolStripButton backwardDayToolStripButton;
        private ToolStripLabel toolStripLabel2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton calendarToolStripButton;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton deleteOldNotesToolStripButton;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton arrangeNotesToolStripButton;
        private ToolStripButton autoArrangeNotesToolStripButton;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripSeparator toolStripSeparator8;
        private DateTime refreshDay = DateTime.Now.Date;
        private List<StickyNoteSettings> noteList = new List<StickyNoteSettings>();
        private bool chatMode = true;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem noteSendToolStripMenuItem;

    }
}
