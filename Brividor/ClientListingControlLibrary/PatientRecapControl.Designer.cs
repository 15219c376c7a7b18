using App.Resources;

namespace Brividor.ClientListingControlLibrary
{
    partial class PatientRecapControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientRecapControl));
            this.spc_main = new System.Windows.Forms.SplitContainer();
            this.spc_left = new System.Windows.Forms.SplitContainer();
            this.gbx_appointments = new System.Windows.Forms.GroupBox();
            this.appointmentListControl = new Brividor.WeeklyScheduleControl.AppointmentListControl();
            this.bt_printCurrentAppointments = new System.Windows.Forms.Button();
            this.gbx_prestations = new System.Windows.Forms.GroupBox();
            this.prestationInAppointmentListControl = new Brividor.Prestations.PanelLibrary.PrestationInAppointmentListControl();
            this.gbx_billing = new System.Windows.Forms.GroupBox();
            this.billListControl = new Brividor.Billing.BillingControlLibrary.BillListControl();
            this.bt_printBills = new System.Windows.Forms.Button();
            this.spc_main.Panel1.SuspendLayout();
            this.spc_main.Panel2.SuspendLayout();
            this.spc_main.SuspendLayout();
            this.spc_left.Panel1.SuspendLayout();
            this.spc_left.Panel2.SuspendLayout();
            this.spc_left.SuspendLayout();
            this.gbx_appointments.SuspendLayout();
            this.gbx_prestations.SuspendLayout();
            this.gbx_billing.SuspendLayout();
            this.SuspendLayout();
            // 
            // spc_main
            // 
            this.spc_main.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.spc_main, StringPool.ReadPooledString(25103));
            this.spc_main.Name = StringPool.ReadPooledString(25103);
            this.spc_main.Panel1.Controls.Add(this.spc_left);
            this.spc_main.Panel2.Controls.Add(this.gbx_billing);
            // 
            // spc_left
            // 
            resources.ApplyResources(this.spc_left, StringPool.ReadPooledString(25134));
            this.spc_left.Name = StringPool.ReadPooledString(25134);
            this.spc_left.Panel1.Controls.Add(this.gbx_appointments);
            this.spc_left.Panel2.Controls.Add(this.gbx_prestations);
            // 
            // gbx_appointments
            // 
            this.gbx_appointments.Controls.Add(this.appointmentListControl);
            this.gbx_appointments.Controls.Add(this.bt_printCurrentAppointments);
            resources.ApplyResources(this.gbx_appointments, StringPool.ReadPooledString(25165));
            this.gbx_appointments.Name = StringPool.ReadPooledString(25165);
            this.gbx_appointments.TabStop = false;
            // 
            // appointmentListControl
            // 
            resources.ApplyResources(this.appointmentListControl, StringPool.ReadPooledString(25206));
            this.appointmentListControl.InvalidateListViewOnce = true;
            this.appointmentListControl.Name = StringPool.ReadPooledString(25206);
            this.appointmentListControl.SelectionOK += new System.EventHandler(this.bt_popoutAppointment_Click);
            // 
            // bt_printCurrentAppointments
            // 
            resources.ApplyResources(this.bt_printCurrentAppointments, StringPool.ReadPooledString(25253));
            this.bt_printCurrentAppointments.Image = ResourceStrings.popout;
            this.bt_printCurrentAppointments.Name = StringPool.ReadPooledString(25253);
            this.bt_printCurrentAppointments.UseVisualStyleBackColor = true;
            this.bt_printCurrentAppointments.Click += new System.EventHandler(this.bt_printCurrentAppointments_Click);
            // 
            // gbx_prestations
            // 
            this.gbx_prestations.Controls.Add(this.prestationInAppointmentListControl);
            resources.ApplyResources(this.gbx_prestations, StringPool.ReadPooledString(24382));
            this.gbx_prestations.Name = StringPool.ReadPooledString(24382);
            this.gbx_prestations.TabStop = false;
            // 
            // prestationInAppointmentListControl
            // 
            resources.ApplyResources(this.prestationInAppointmentListControl, StringPool.ReadPooledString(25302));
            this.prestationInAppointmentListControl.Name = StringPool.ReadPooledString(25302);
            // 
            // gbx_billing
            // 
            this.gbx_billing.Controls.Add(this.billListControl);
            this.gbx_billing.Controls.Add(this.bt_printBills);
            resources.ApplyResources(this.gbx_billing, StringPool.ReadPooledString(25373));
            this.gbx_billing.Name = StringPool.ReadPooledString(25373);
            this.gbx_billing.TabStop = false;
            // 
            // billListControl
            // 
            resources.ApplyResources(this.billListControl, StringPool.ReadPooledString(25400));
            this.billListControl.Name = StringPool.ReadPooledString(25400);
            this.billListControl.SelectionOK += new System.EventHandler(this.bt_popoutBill_Click);
            // 
            // bt_printBills
            // 
            resources.ApplyResources(this.bt_printBills, StringPool.ReadPooledString(25433));
            this.bt_printBills.Image = ResourceStrings.popout;
            this.bt_printBills.Name = StringPool.ReadPooledString(25433);
            this.bt_printBills.UseVisualStyleBackColor = true;
            this.bt_printBills.Click += new System.EventHandler(this.bt_printBills_Click);
            // 
            // PatientRecapControl
            // 
            resources.ApplyResources(this, StringPool.ReadPooledString(2149));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spc_main);
            this.Name = StringPool.ReadPooledString(25468);
            this.spc_main.Panel1.ResumeLayout(false);
            this.spc_main.Panel2.ResumeLayout(false);
            this.spc_main.ResumeLayout(false);
            this.spc_left.Panel1.ResumeLayout(false);
            this.spc_left.Panel2.ResumeLayout(false);
            this.spc_left.ResumeLayout(false);
            this.gbx_appointments.ResumeLayout(false);
            this.gbx_prestations.ResumeLayout(false);
            this.gbx_billing.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer spc_main;
        private System.Windows.Forms.SplitContainer spc_left;
        private System.Windows.Forms.GroupBox gbx_appointments;
        private Brividor.WeeklyScheduleControl.AppointmentListControl appointmentListControl;
        private System.Windows.Forms.Button bt_printCurrentAppointments;
        private System.Windows.Forms.GroupBox gbx_prestations;
        private Brividor.Prestations.PanelLibrary.PrestationInAppointmentListControl prestationInAppointmentListControl;
        private System.Windows.Forms.GroupBox gbx_billing;
        private Brividor.Billing.BillingControlLibrary.BillListControl billListControl;
        private System.Windows.Forms.Button bt_printBills;
    }
}
