/*
 * Shows a local embedded report in a ReportViewer whose single data source is a binding source of
 * doctors. InitializeComponent binds that source to the Doctor type as a schema placeholder. The
 * constructor then replaces it with the enabled doctors, and the Load handler renders the report.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Brividor.DoctorsOffice.Properties;
using Brividor.VelriTra;
using Brividor.GenericDatabaseLibrary;

namespace OutlookSync {
	public class DoctorReportForm:Form {
		private IContainer components;

		private GroupBox groupBox;

		private ReportViewer reportViewer;

		private BindingSource doctorBindingSource;

		public DoctorReportForm() {
			InitializeComponent();

			doctorBindingSource.DataSource = Doctor.List_Enabled_NoAllDoctors.ToArray();
		}

		private void DoctorReportForm_Load(object sender, System.EventArgs e) {
			reportViewer.RefreshReport();
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DoctorReportForm));
			ReportDataSource r_DoctorDetailsDataSet = new ReportDataSource();


			groupBox = new GroupBox();
			reportViewer = new ReportViewer();
			doctorBindingSource = new BindingSource(components);
			groupBox.SuspendLayout();
			((ISupportInitialize)(doctorBindingSource)).BeginInit();
			SuspendLayout();

			resources.ApplyResources(groupBox, ResourceStrings2.GetString(351));
			groupBox.Controls.Add(reportViewer);
			groupBox.Name = ResourceStrings2.GetString(351);
			groupBox.TabStop = false;
			resources.ApplyResources(reportViewer, ResourceStrings2.GetString(30587));

			r_DoctorDetailsDataSet.Name = ResourceStrings2.GetString(30614);
			r_DoctorDetailsDataSet.Value = doctorBindingSource;

			reportViewer.LocalReport.DataSources.Add(r_DoctorDetailsDataSet);
			reportViewer.LocalReport.ReportEmbeddedResource = ResourceStrings2.GetString(30631);
			reportViewer.Name = ResourceStrings2.GetString(30587);

			doctorBindingSource.DataSource = typeof(Doctor);


			resources.ApplyResources(this, ResourceStrings2.GetString(727));
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(groupBox);
			Name = ResourceStrings2.GetString(30734);

			Load += DoctorReportForm_Load;
			groupBox.ResumeLayout(false);
			((ISupportInitialize)(doctorBindingSource)).EndInit();
			ResumeLayout(false);

		}
	}
}
