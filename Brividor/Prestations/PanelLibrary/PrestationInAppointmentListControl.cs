/*
 * Shows every prestation of a list of appointments as one row of a details-view ListView, with one
 * row per PrestationInApp. Initialize must run before SetAppointmentList, because both
 * SetAppointmentList and CreateListViewItem read OverviewMode from the stored panel control. In
 * overview mode a doctor column is appended, and each row gets a matching last cell, so both
 * follow the same flag and stay aligned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.Prestations.PanelLibrary
{
    public class PrestationInAppointmentListControl : UserControl
    {
        
        private List<Appointment> _appointments;
        /// <summary>
        /// Holds the panel whose OverviewMode decides the doctor column; it stays null until
        /// Initialize runs.
        /// </summary>
        private PrestationsPanelControl _prestationsControl;
        /// <summary>
        /// Built in Initialize rather than in InitializeComponent, so it can be added and removed
        /// at run time.
        /// </summary>
        private ColumnHeader m_doctorColumnHeader;
        private System.ComponentModel.IContainer components;
        private ListView m_prestationListview;
        private ColumnHeader m_nameColumnHeader;
        private ColumnHeader m_dateColumnHeader;
        private ColumnHeader m_locationColumnHeader;
        private ColumnHeader m_durationColumnHeader;
        private ColumnHeader m_costColumnHeader;
        private ColumnHeader m_priceListColumnHeader;
        private ColumnHeader m_codeColumnHeader;

        public PrestationInAppointmentListControl()
        {
            InitializeComponent();
        }

        public void Initialize(PrestationsPanelControl prestationsControl)
        {
            _prestationsControl = prestationsControl;

            m_doctorColumnHeader = new ColumnHeader();
            m_doctorColumnHeader.Text = "Praticien";
            m_doctorColumnHeader.Width = 100;
            m_doctorColumnHeader.TextAlign = HorizontalAlignment.Left;
            m_doctorColumnHeader.Tag = AppointmentField.Doctor;
        }

        public void SetAppointmentList(List<Appointment> list)
        {
            _appointments = list;

            // The last two existing columns (cost and price list) each shrink by 50, which frees
            // 100 pixels for the 100-wide doctor column. The Contains checks make a repeated call
            // in the same mode leave the widths unchanged.
            if (_prestationsControl.OverviewMode && !this.m_prestationListview.Columns.Contains(this.m_doctorColumnHeader))
            {
                m_prestationListview.Columns[m_prestationListview.Columns.Count - 1].Width -= 50;
                m_prestationListview.Columns[m_prestationListview.Columns.Count - 2].Width -= 50;
                m_prestationListview.Columns.Add(m_doctorColumnHeader);
            }
            else if (!_prestationsControl.OverviewMode && m_prestationListview.Columns.Contains(this.m_doctorColumnHeader))
            {
                // The doctor column is removed first, so the last two indices point again at cost
                // and price list before their 50 pixels are given back.
                m_prestationListview.Columns.Remove(m_doctorColumnHeader);
                m_prestationListview.Columns[m_prestationListview.Columns.Count - 1].Width += 50;
                m_prestationListview.Columns[m_prestationListview.Columns.Count - 2].Width += 50;
            }

            List<ListViewItem> items = new List<ListViewItem>();
            foreach (Appointment appointment in _appointments)
            {
                // An appointment with no prestations adds no rows.
                if( appointment.Prestations != null )
                {
                    foreach (PrestationInApp prestInApp in appointment.Prestations)
                    {
                        ListViewItem item = CreateListViewItem(appointment, prestInApp);
                        items.Add(item);
                    }            
                }
            }

            // Earlier rows are cleared so the list only holds rows built for the current columns.
            this.m_prestationListview.Items.Clear();
            this.m_prestationListview.Items.AddRange(items.ToArray());
        }

        private ListViewItem CreateListViewItem(Appointment appointmentBase, PrestationInApp prestationInAppBase)
        {
            ListViewItem item = new ListViewItem();

            // Cells must follow the column order set in InitializeComponent: name, code, date,
            // location, duration, cost, price list, then doctor.
            item.Text = prestationInAppBase.Name;

            item.SubItems.Add(prestationInAppBase.Code);
            item.SubItems.Add(appointmentBase.DateTime.ToShortDateString());
            item.SubItems.Add(appointmentBase.LocationString);
            item.SubItems.Add(appointmentBase.DurationMinutes.ToString());
            item.SubItems.Add(prestationInAppBase.FullCostString);
            // Without a discounted price, the price list cell shows the fixed label "Prix normal".
            if (prestationInAppBase.DiscountedPrice != null)
                item.SubItems.Add(prestationInAppBase.DiscountedPrice.DiscountedPriceList.Name);
            else
                item.SubItems.Add("Prix normal");

            // This cell is added only in overview mode, to match the doctor column that
            // SetAppointmentList adds.
            if (_prestationsControl.OverviewMode)
                item.SubItems.Add(Doctor.GetByDoctorIndex(appointmentBase.DoctorIndex).FullName);

            return item;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the list with seven columns and takes the layout and header settings from the
        /// resource file, under keys read from App.EncodedStringTable.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrestationInAppointmentListControl));
            this.m_prestationListview = new ListView();
            this.m_nameColumnHeader = new ColumnHeader();
            this.m_dateColumnHeader = new ColumnHeader();
            this.m_locationColumnHeader = new ColumnHeader();
            this.m_durationColumnHeader = new ColumnHeader();
            this.m_costColumnHeader = new ColumnHeader();
            this.m_priceListColumnHeader = new ColumnHeader();
            this.m_codeColumnHeader = new ColumnHeader();
            this.SuspendLayout();
            // 
            // m_prestationListview
            // 
            resources.ApplyResources(this.m_prestationListview, App.EncodedStringTable.DecodeString(1381));
            this.m_prestationListview.Columns.AddRange(new ColumnHeader[] {
                this.m_nameColumnHeader,
                this.m_codeColumnHeader,
                this.m_dateColumnHeader,
                this.m_locationColumnHeader,
                this.m_durationColumnHeader,
                this.m_costColumnHeader,
                this.m_priceListColumnHeader});
            this.m_prestationListview.FullRowSelect = true;
            this.m_prestationListview.GridLines = true;
            this.m_prestationListview.HideSelection = false;
            this.m_prestationListview.Name = App.EncodedStringTable.DecodeString(1381);
            this.m_prestationListview.UseCompatibleStateImageBehavior = false;
            this.m_prestationListview.View = View.Details;
            // 
            // column headers
            // 
            resources.ApplyResources(this.m_nameColumnHeader, App.EncodedStringTable.DecodeString(460));
            resources.ApplyResources(this.m_dateColumnHeader, App.EncodedStringTable.DecodeString(487));
            resources.ApplyResources(this.m_locationColumnHeader, App.EncodedStringTable.DecodeString(514));
            resources.ApplyResources(this.m_durationColumnHeader, App.EncodedStringTable.DecodeString(541));
            resources.ApplyResources(this.m_costColumnHeader, App.EncodedStringTable.DecodeString(568));
            resources.ApplyResources(this.m_priceListColumnHeader, App.EncodedStringTable.DecodeString(5278));
            resources.ApplyResources(this.m_codeColumnHeader, App.EncodedStringTable.DecodeString(5305));
            // 
            // PrestationInAppointmentListControl
            // 
            resources.ApplyResources(this, App.EncodedStringTable.DecodeString(690));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_prestationListview);
            this.Name = App.EncodedStringTable.DecodeString(6157);
            this.ResumeLayout(false);
        }
    }
}
