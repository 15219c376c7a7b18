using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brividor.VelriTra;
using Brividor.LabClassLibrary;

namespace Brividor.LabInterfaceLibrary
{
    partial class LabFileListControl
    {
        private IContainer components;
        private ListView lvwLabFileList;
        private ColumnHeader chDate;
        private ColumnHeader chLabFileNumber;
        private ColumnHeader chLocation;
        private ColumnHeader chPatientName;
        private ColumnHeader chCompany;
        private ColumnHeader chPrescribingDoctor;
        private ColumnHeader chReadyForPickup;
        private ColumnHeader chUrgent;
        private ColumnHeader chPrinted;
        private ColumnHeader chHanded;
        private ColumnHeader chSendByEmail;
        private ColumnHeader chPatientWorkplace;

        private LabFile.LabFileField[ ] columnFields = new LabFile.LabFileField[ ]
            {
                LabFile.LabFileField.Date,
                LabFile.LabFileField.Number,
                LabFile.LabFileField.Location,
                LabFile.LabFileField.PatientFullName,
                LabFile.LabFileField.Company,
                LabFile.LabFileField.ReadyForPickup,
                LabFile.LabFileField.Urgent,
                LabFile.LabFileField.Printed,
                LabFile.LabFileField.Handed,
                LabFile.LabFileField.SendByEmail,
                LabFile.LabFileField.PrescribingDoctor,
                LabFile.LabFileField.PatientWorkplace,
            };

        [ System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "disposing" ) ]
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( LabFileListControl ) );
            this.lvwLabFileList = new System.Windows.Forms.ListView( );
            this.chDate = new System.Windows.Forms.ColumnHeader( );
            this.chLabFileNumber = new System.Windows.Forms.ColumnHeader( );
            this.chPatientName = new System.Windows.Forms.ColumnHeader( );
            this.chCompany = new System.Windows.Forms.ColumnHeader( );
            this.chReadyForPickup = new System.Windows.Forms.ColumnHeader( );
            this.chPrescribingDoctor = new System.Windows.Forms.ColumnHeader( );
            this.chPatientWorkplace = new System.Windows.Forms.ColumnHeader( );
            this.chUrgent = new System.Windows.Forms.ColumnHeader( );
            this.chPrinted = new System.Windows.Forms.ColumnHeader( );
            this.chHanded = new System.Windows.Forms.ColumnHeader( );
            this.chSendByEmail = new System.Windows.Forms.ColumnHeader( );
            this.chLocation = new System.Windows.Forms.ColumnHeader( );
            this.SuspendLayout( );
            // 
            // lvwLabFileList
            // 
            this.lvwLabFileList.Columns.AddRange( new System.Windows.Forms.ColumnHeader[ ] {
            this.chDate,
            this.chLabFileNumber,
            this.chLocation,
            this.chPatientName,
            this.chCompany,
            this.chReadyForPickup,
            this.chUrgent,
            this.chPrinted,
            this.chHanded,
            this.chSendByEmail,
            this.chPrescribingDoctor,
            this.chPatientWorkplace} );
            resources.ApplyResources( this.lvwLabFileList, "lvwLabFileList" );
            this.lvwLabFileList.FullRowSelect = true;
            this.lvwLabFileList.GridLines = true;
            this.lvwLabFileList.HideSelection = false;
            this.lvwLabFileList.Name = "lvwLabFileList";
            this.lvwLabFileList.UseCompatibleStateImageBehavior = false;
            this.lvwLabFileList.View = System.Windows.Forms.View.Details;
            this.lvwLabFileList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler( this.LvwLabFileList_ColumnClick );
            this.lvwLabFileList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler( this.LvwLabFileList_ItemSelectionChanged );
            this.lvwLabFileList.Click += new System.EventHandler( this.LvwLabFileList_Click );
            this.lvwLabFileList.MouseClick += new System.Windows.Forms.MouseEventHandler( this.LvwLabFileList_MouseClick );
            this.lvwLabFileList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler( this.LvwLabFileList_MouseDoubleClick );
            // 
            // chDate
            // 
            resources.ApplyResources( this.chDate, "chDate" );
            // 
            // chLabFileNumber
            // 
            resources.ApplyResources( this.chLabFileNumber, "chLabFileNumber" );
            // 
            // chPatientName
            // 
            resources.ApplyResources( this.chPatientName, "chPatientName" );
            // 
            // chCompany
            // 
            resources.ApplyResources( this.chCompany, "chCompany" );
            // 
            // chReadyForPickup
            // 
            resources.ApplyResources( this.chReadyForPickup, "chReadyForPickup" );
            // 
            // chPrescribingDoctor
            // 
            resources.ApplyResources( this.chPrescribingDoctor, "chPrescribingDoctor" );
            // 
            // chPatientWorkplace
            // 
            resources.ApplyResources( this.chPatientWorkplace, "chPatientWorkplace" );
            // 
            // chUrgent
            // 
            resources.ApplyResources( this.chUrgent, "chUrgent" );
            // 
            // chPrinted
            // 
            resources.ApplyResources( this.chPrinted, "chPrinted" );
            // 
            // chHanded
            // 
            resources.ApplyResources( this.chHanded, "chHanded" );
            // 
            // chSendByEmail
            // 
            resources.ApplyResources( this.chSendByEmail, "chSendByEmail" );
            // 
            // chLocation
            // 
            resources.ApplyResources( this.chLocation, "chLocation" );
            // 
            // LabFileListControl
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.lvwLabFileList );
            this.Name = "LabFileListControl";
            this.ResumeLayout( false );
        }
    }
}
