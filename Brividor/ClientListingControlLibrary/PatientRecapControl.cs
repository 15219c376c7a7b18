/*
 * Groups a patient's appointments, their prestations and their bills into one view, forwarding
 * print and open actions to the shared schedule and billing controls passed in. The constructor
 * initializes each list control with its owning control and starts with empty lists. Callers then
 * supply data through SetAppointmentList and SetBillList. These keep each list for the print
 * buttons and hand the same list to the display controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.WeeklyScheduleControl;
using Brividor.Billing;
using Brividor.Prestations;
using Brividor.Prestations.PanelLibrary;
using Brividor.AppointmentClassLibrary;
using Brividor.Billing.BillingControlLibrary;
using Cryptware.NCNSAPI;
using Brividor.ClientClassLibrary;

namespace Brividor.ClientListingControlLibrary
{
    public partial class PatientRecapControl : UserControl
    {
        /// <summary>
        /// These are kept so the print and open handlers can reach the shared controls. The lists
        /// are the ones last passed in and are sent whole when printing.
        /// </summary>
        ScheduleControl mainScheduleControl;
        BillingControl mainBillingControl;
        List<Appointment> appointmentList;
        List<Bill> billList;
        public PatientRecapControl(ScheduleControl scheduleControl, BillingControl billingControl, PrestationsPanelControl prestationsControl)
        {
            InitializeComponent();
            mainScheduleControl = scheduleControl;
            appointmentList = new List<Appointment>();
            appointmentListControl.Initialize(appointmentList, scheduleControl);
            prestationInAppointmentListControl.Initialize(prestationsControl);
            mainBillingControl = billingControl;
            billListControl.Initialize(billingControl);
            // The billing group is hidden when the schedule control reports no billing permission.
            this.gbx_billing.Visible = scheduleControl.BillingPermission;
            billList = new List<Bill>();
        }
        public void SetAppointmentList(List<Appointment> appointmentList)
        {
            // The same list instance goes to both the appointment list and the prestation list, so
            // both show the same appointments.
            this.appointmentList = appointmentList;
            appointmentListControl.SetAppointmentList(appointmentList);
            prestationInAppointmentListControl.SetAppointmentList(appointmentList);
        }
        private void bt_printCurrentAppointments_Click(object sender, EventArgs e)
        {
            mainScheduleControl.FindAppointmentsResponse(appointmentList);
        }
        /// <summary>
        /// Runs on the appointment list's SelectionOK event and opens the dialog for the currently
        /// selected appointment.
        /// </summary>
        private void bt_popoutAppointment_Click(object sender, EventArgs e)
        {
            mainScheduleControl.PopAppointmentDialog(appointmentListControl.SelectedAppointment, false, false, false);
        }
        public void SetBillList(List<Bill> billList)
        {
            this.billList = billList;
            billListControl.BillsList = billList;
        }
        private void bt_printBills_Click(object sender, EventArgs e)
        {
            mainBillingControl.BillsFoundResponse(billList);
        }
        /// <summary>
        /// Runs on the bill list's SelectionOK event and displays every selected bill.
        /// </summary>
        private void bt_popoutBill_Click(object sender, EventArgs e)
        {
            mainBillingControl.DisplayBills(billListControl.SelectedBills, -1);
        }
    }
}
