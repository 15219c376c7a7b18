/*
 * A user control that shows one numeric visit value, labelled from a VisitDetailSettings, and can
 * widen to show a graph of that value across visits. The graph button toggles between a narrow
 * collapsed layout and a wider expanded one. The first expand creates a ReportViewer bound to
 * graphValues; every expand asks the host for visits through RequestVisits and rebuilds one
 * GraphTableValues row per visit. Settings must be assigned and a RequestVisits handler attached
 * before the control is expanded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;

using Brividor.AppointmentClassLibrary;

namespace Brividor.MedicalVisitControl
{
	/// <summary>
	/// This control displays values designated by the user from exams
	/// </summary>
	public class VisitValueControl : UserControl
	{
		/// <summary>
		/// Asks for the visits to show in the graph
		/// </summary>
		public delegate List<MedicalVisit> VisitListHandler();

		List<GraphTableValues> graphValues = new List<GraphTableValues>();

		/// <summary>
		/// expandedWidth is the width the control takes when collapsed, and also the report
		/// viewer's width; maxGraphWidth is the width when expanded.
		/// </summary>
		int expandedWidth = 382;
		int defaultHeight = 75;
		int maxHeight = 100;
		int maxGraphWidth = 770;

		VisitDetailSettings settings;

		Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
		BindingSource bindingSource1;
		ReportDataSource repDataSource;

		private System.ComponentModel.IContainer components = null;
		private GroupBox groupBoxValue;
		private Label labelText2;
		private Label labelText;
		private NumericUpDown numericVisitValue;
		private Label labelUnit;
		private Button graphButton;

		public VisitValueControl()
		{
			InitializeComponent();
			// IsCollapsed only compares Width with 382, so a designer width that differs is forced
			// to 382 by 75 here.
			if(!IsCollapsed)
				Collapse();
		}

		public event VisitListHandler RequestVisits;

		public event EventHandler ValueChanged;

		/// <summary>
		/// For Installation
		/// </summary>
		public VisitDetailSettings Settings
		{
			get
			{
				return settings;
			}
			set
			{
				settings = value;
				labelText.Text = settings.text;
				labelText2.Text = settings.text2;
				if(string.IsNullOrEmpty(settings.text3))
					labelUnit.Text = "";
				else
					labelUnit.Text = "[ " + settings.text3 + " ]";

				// The chained assignment also stores settings.height in defaultHeight, so later
				// collapses restore this height rather than 75.
				this.Height
					= defaultHeight
					= settings.height;
			}
		}

		/// <summary>
		/// For Viewing
		/// </summary>
		public decimal Value
		{
			get
			{
				return numericVisitValue.Value;
			}
			set
			{
				numericVisitValue.Value = value;
			}
		}

		private void numericVisitValue_ValueChanged(object sender, EventArgs e)
		{
			// Fires with null event args for user edits and for assignments through Value alike.
			if(ValueChanged != null)
				ValueChanged(this, null);
		}


		private void labelUnit_TextChanged(object sender, EventArgs e)
		{
		}

		private void labelUnit_SizeChanged(object sender, EventArgs e)
		{
			// Keeps the unit label right-aligned 6 pixels from the control's edge as its text
			// width changes.
			labelUnit.Location = new Point(
				this.Width - labelUnit.Width - 6,
				labelUnit.Top
				);
		}

		private void configButton_Click(object sender, EventArgs e)
		{
			ToggleCollapse();
		}

		private void ToggleCollapse()
		{
			if(IsCollapsed)
			{
				Expand();
			}
			else
			{
				Collapse();
			}
		}

		private void Collapse()
		{
			// The viewer is only hidden, not disposed, so Expand can show the same instance again.
			if (reportViewer1 != null) reportViewer1.Visible = false;
			this.Width = expandedWidth;
			this.Height = defaultHeight;
			graphButton.Image = App.Appointments.LocalizedResources.arrow_right_green;
		}

		private void Expand()
		{
			this.Width = maxGraphWidth;
			// For example, settings.height 60 expands to 100 pixels high, while 120 stays at 120.
			this.Height = Math.Max(maxHeight, defaultHeight);
			graphButton.Image = App.Appointments.LocalizedResources.arrow_left_green;

			// Setting up the graph report viewer
			if (reportViewer1 == null)
			{
				InitializeReportViewer();
			}
			else
			{
				reportViewer1.Visible = true;
			}

			ReloadTable();
		}

		public bool IsCollapsed
		{
			// Collapsed state is inferred from width alone; any other width counts as expanded.
			get { return this.Width == expandedWidth; }
		}

		private void InitializeReportViewer()
		{
			reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
			reportViewer1.Location = new System.Drawing.Point(expandedWidth+5, 0);
			reportViewer1.Size = new System.Drawing.Size(expandedWidth, groupBoxValue.Height);
			reportViewer1.Dock = DockStyle.Right;
			reportViewer1.ShowToolBar = false;

			bindingSource1 = new BindingSource();
			bindingSource1.DataSource = typeof(GraphTableValues);

			repDataSource = new ReportDataSource("GraphTableValuesDataSource", graphValues);
			// The named data source is rebound to a BindingSource typed for GraphTableValues.
			repDataSource.Value = bindingSource1;

			reportViewer1.ProcessingMode = ProcessingMode.Local;
			reportViewer1.AutoScroll = false;
			reportViewer1.ZoomMode = ZoomMode.FullPage;
			reportViewer1.LocalReport.DataSources.Add(repDataSource);
			reportViewer1.LocalReport.ReportEmbeddedResource = "Brividor.MedicalVisitControl.VisitValueGraph.rdlc";
			reportViewer1.Name = "reportViewer1";

			groupBoxValue.Controls.Add(reportViewer1);
		}

		private void ReloadTable()
		{
			// The event is invoked directly, so a subscriber is required here.
			List<MedicalVisit> visits = RequestVisits();

			// The same list instance is cleared and refilled, so the data source keeps its
			// reference.
			graphValues.Clear();

			foreach (MedicalVisit visit in visits)
			{
				GraphTableValues g = new GraphTableValues();

				g.ID = visit.ID;
				g.DateTime = visit.DateTime;
				// Each visit's Values must contain an entry at Settings.generalIndex.
				g.Value = visit.Values[Settings.generalIndex];

				graphValues.Add(g);
			}

			bindingSource1.DataSource = graphValues;
			repDataSource.Value = bindingSource1;

			// Rebinding alone does not redraw the report; RefreshReport reprocesses it with the
			// new rows.
			this.reportViewer1.RefreshReport();
		}

		public bool ReadOnly
		{
			set
			{
				numericVisitValue.ReadOnly = value;
				// Disabling the control as well blocks the spin buttons, not just typing.
				numericVisitValue.Enabled = ! value;
			}
		}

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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisitValueControl));
			this.groupBoxValue = new System.Windows.Forms.GroupBox();
			this.graphButton = new System.Windows.Forms.Button();
			this.labelUnit = new System.Windows.Forms.Label();
			this.labelText2 = new System.Windows.Forms.Label();
			this.labelText = new System.Windows.Forms.Label();
			this.numericVisitValue = new System.Windows.Forms.NumericUpDown();
			this.groupBoxValue.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericVisitValue)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxValue
			// 
			this.groupBoxValue.Controls.Add(this.graphButton);
			this.groupBoxValue.Controls.Add(this.labelUnit);
			this.groupBoxValue.Controls.Add(this.labelText2);
			this.groupBoxValue.Controls.Add(this.labelText);
			this.groupBoxValue.Controls.Add(this.numericVisitValue);
			resources.ApplyResources(this.groupBoxValue, "groupBoxValue");
			this.groupBoxValue.Name = "groupBoxValue";
			this.groupBoxValue.TabStop = false;
			// 
			// graphButton
			// 
			resources.ApplyResources(this.graphButton, "graphButton");
			this.graphButton.Image = App.Appointments.LocalizedResources.arrow_right_green;
			this.graphButton.Name = "graphButton";
			this.graphButton.UseVisualStyleBackColor = true;
			this.graphButton.Click += new System.EventHandler(this.configButton_Click);
			// 
			// labelUnit
			// 
			resources.ApplyResources(this.labelUnit, "labelUnit");
			this.labelUnit.ForeColor = System.Drawing.SystemColors.GrayText;
			this.labelUnit.Name = "labelUnit";
			this.labelUnit.SizeChanged += new System.EventHandler(this.labelUnit_SizeChanged);
			this.labelUnit.TextChanged += new System.EventHandler(this.labelUnit_TextChanged);
			// 
			// labelText2
			// 
			resources.ApplyResources(this.labelText2, "labelText2");
			this.labelText2.Name = "labelText2";
			// 
			// labelText
			// 
			resources.ApplyResources(this.labelText, "labelText");
			this.labelText.Name = "labelText";
			// 
			// numericVisitValue
			// 
			resources.ApplyResources(this.numericVisitValue, "numericVisitValue");
			this.numericVisitValue.DecimalPlaces = 2;
			this.numericVisitValue.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
			this.numericVisitValue.Name = "numericVisitValue";
			this.numericVisitValue.ValueChanged += new System.EventHandler(this.numericVisitValue_ValueChanged);
			// 
			// VisitValueControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxValue);
			this.Name = "VisitValueControl";
			this.groupBoxValue.ResumeLayout(false);
			this.groupBoxValue.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericVisitValue)).EndInit();
			this.ResumeLayout(false);
		}
	}

	/// <summary>
	/// One graph row per visit: its ID, date and the selected value.
	/// </summary>
	[Serializable]
	public class GraphTableValues
	{
		public int ID { get; set; }
		public DateTime DateTime { get; set; }
		public Decimal Value { get; set; }
		public GraphTableValues()
		{

		}
	}
}
