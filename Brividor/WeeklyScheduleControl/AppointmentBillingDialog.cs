/*
 * Lets the user choose how an appointment is billed: to the patient, to another client, or against
 * an existing bill. The constructor copies the appointment's client, bill-to client and bill IDs
 * into fields, then checks one of three radio buttons. Their CheckedChanged handlers show the
 * matching group box, clear IDs that no longer apply and call showBillInfo to fill the read-only
 * text boxes. Bill and client lookups go through the ScheduleControl, and the client buttons feed
 * a ClientChoiceDialog whose OK result sets BillToClientID. The chosen IDs are exposed through
 * BillID and BillToClientID.
 */
using System;
using System.Collections.Generic;
using Brividor;
using System.Windows.Forms;
using Brividor.ClientClassLibrary;
using Brividor.AppointmentClassLibrary;

namespace Brividor.WeeklyScheduleControl
{
    public partial class AppointmentBillingDialog : Form
    {
        /// <summary>
        /// Backing fields for BillToClientID and BillID; the code treats zero as no bill-to client
        /// or no bill.
        /// </summary>
        private int previousBillToClientID;
        private int previousBillID;
        /// <summary>
        /// The appointment's own client, used by the hospital button and as the anchor when listing
        /// linked contacts.
        /// </summary>
        private int billedClientID;
        private ScheduleControl scheduleControl;
        private Appointment selectedAppointment;

        public AppointmentBillingDialog(ScheduleControl scheduleControl, Appointment appointment)
        {
            this.scheduleControl = scheduleControl;
            this.selectedAppointment = appointment;
            billedClientID = appointment.ClientID;
            BillToClientID = appointment.BillToClientID;
            BillID = appointment.BillID;
            InitializeComponent();
            // Picks the option from the stored IDs, with a bill taking precedence over a bill-to
            // client. Checking radioBillToClient fires its handler, which skips the bill prompt
            // because BillID is already non-zero. The designer already checks radioPatientBillTyp,
            // so the last branch raises no CheckedChanged.
            if (this.BillID != 0)
            {
                this.radioBillToClient.Checked = true;
            }
            else if (this.BillToClientID != 0)
            {
                this.radioBillToClientTyp.Checked = true;
            }
            else
            {
                this.radioPatientBillTyp.Checked = true;
            }
            showBillInfo();
        }

        public int BillToClientID
        {
            get { return this.previousBillToClientID; }
            set { this.previousBillToClientID = value; }
        }
        public int BillID
        {
            get { return this.previousBillID; }
            set { this.previousBillID = value; }
        }

        /// <summary>
        /// Refreshes only the text box of the selected non-patient option: the bill reference or
        /// the bill-to client name, each fetched from the ScheduleControl, with a placeholder or
        /// empty text when the ID is zero.
        /// </summary>
        private void showBillInfo()
        {
            if (radioBillToClient.Checked)
            {
                if (this.BillID == 0)
                {
                    this.billRefText.Text = Scheduling.SchedulerResources.NotBilledString;
                }
                else
                {
                    this.billRefText.Text = this.scheduleControl.RequestBillDetails(this.BillID);
                }
            }
            else if (radioBillToClientTyp.Checked)
            {
                if (this.BillToClientID == 0)
                {
                    this.textBoxClientName.Text = "";
                }
                else
                {   
                    this.textBoxClientName.Text = this.scheduleControl.RequestBillToClientDetails(this.BillToClientID);
                }
            }
        }

        /// <summary>
        /// Choosing the patient option clears both IDs, so neither a bill nor a bill-to client is
        /// kept.
        /// </summary>
        private void radioBillNoTyp_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBox1.Visible = this.radioPatientBillTyp.Checked;
            if (this.radioPatientBillTyp.Checked)
            {
                this.BillID = this.BillToClientID = 0;
            }
        }

        /// <summary>
        /// Choosing a bill-to client drops any bill but keeps BillToClientID, so a client chosen
        /// earlier is shown again.
        /// </summary>
        private void radioBillToClientTyp_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBoxTo.Visible = this.radioBillToClientTyp.Checked;
            if (this.radioBillToClientTyp.Checked)
            {
                this.BillID = 0;
                this.showBillInfo();
            }
        }

        /// <summary>
        /// Choosing the bill option prompts for a bill at once only when none is set yet;
        /// BillToClientID is left untouched.
        /// </summary>
        private void radioBillNo_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBoxBill.Visible = this.radioBillToClient.Checked;
            if (this.radioBillToClient.Checked)
            {
                if (this.BillID == 0)
                {
                    this.selectBill();
                }
                this.showBillInfo();
            }
        }

        private void buttonBill_Click(object sender, EventArgs e)
        {
            this.selectBill();
        }

        /// <summary>
        /// A zero from RequestSelectBill leaves the current BillID unchanged.
        /// </summary>
        private void selectBill()
        {
            int newBillID = this.scheduleControl.RequestSelectBill(this.selectedAppointment);
            if (newBillID != 0)
            {
                this.BillID = newBillID;
            }
        }

        /// <summary>
        /// Bills the appointment's own client.
        /// </summary>
        private void buttonHospital_Click(object sender, EventArgs e)
        {
            this.BillToClientID = billedClientID;
            showBillInfo();
        }

        /// <summary>
        /// Offers the contacts linked to the appointment's client, taking from each link the party
        /// other than that client.
        /// </summary>
        private void buttonLinkedBillTo_Click(object sender, EventArgs e)
        {
            List<ContactLink> links = this.scheduleControl.ScheduleDB.ClientSupplier.GetAllContactLinks(this.billedClientID);
            List<Client> linkedClients = new List<Client>();
            foreach (ContactLink link in links)
            {
                linkedClients.Add(link.GetTheLinkedContactTo(this.billedClientID));
            }
            this.showClientSelectDialog(linkedClients);
        }

        /// <summary>
        /// BillToClientID changes only on OK, but the text is refreshed either way; the dialog is
        /// disposed here because ShowDialog does not dispose it.
        /// </summary>
        private void showClientSelectDialog(List<Client> clients)
        {
            ClientChoiceDialog ccd = new ClientChoiceDialog();
            ccd.Clients = clients;
            if (ccd.ShowDialog() == DialogResult.OK)
            {
                this.BillToClientID = ccd.SelectedClientID;
            }
            ccd.Dispose();
            this.showBillInfo();
        }

        /// <summary>
        /// Lists only the clients that FindBaseClients returns with the isSociety filter set.
        /// </summary>
        private void buttonComissioner_Click(object sender, EventArgs e)
        {
            FindClientData findClientData = new FindClientData();
            findClientData.isSociety = true;
            List<Client> allClients = this.scheduleControl.ScheduleDB.ClientSupplier.FindBaseClients(findClientData);
            this.showClientSelectDialog(allClients);
        }

        /// <summary>
        /// Passes an unfilled FindClientData, so the list is whatever FindBaseClients returns with
        /// no criteria set.
        /// </summary>
        private void buttonOtherOrg_Click(object sender, EventArgs e)
        {
            FindClientData findClientData = new FindClientData();
            List<Client> allClients = this.scheduleControl.ScheduleDB.ClientSupplier.FindBaseClients(findClientData);
            this.showClientSelectDialog(allClients);
            
        }

    }

}
