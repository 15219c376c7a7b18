// Stand-in for the report viewer (Microsoft.Reporting.WinForms): its .rdlc renderer cannot be had
// here. Only the members the project calls. The viewer is a plain control; the local report holds
// its definition, data sources and parameters; rendering shows nothing and printing throws.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Imitates the WinForms report viewer as a plain control with no renderer. The LocalReport
    /// keeps its definition text, data sources and parameters so callers can set them up.
    /// RefreshReport draws nothing, ReportRefresh and SubreportProcessing are never raised, and
    /// printing throws.
    /// </summary>
    public enum ProcessingMode
    {
        Local = 0,
        Remote = 1
    }

    public enum ZoomMode
    {
        Percent = 0,
        PageWidth = 1,
        FullPage = 2
    }

    public class ReportViewer : UserControl
    {
        LocalReport localReport = new LocalReport();
        ServerReport serverReport = new ServerReport();

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        public ServerReport ServerReport
        {
            get { return serverReport; }
        }

        public ProcessingMode ProcessingMode { get; set; }
        public ZoomMode ZoomMode { get; set; }
        public bool ShowBackButton { get; set; } = true;
        public bool ShowCredentialPrompts { get; set; } = true;
        public bool ShowDocumentMapButton { get; set; } = true;
        public bool ShowFindControls { get; set; } = true;
        public bool ShowPageNavigationControls { get; set; } = true;
        public bool ShowParameterPrompts { get; set; } = true;
        public bool ShowRefreshButton { get; set; } = true;
        public bool ShowStopButton { get; set; } = true;
        public bool ShowToolBar { get; set; } = true;

        public event CancelEventHandler ReportRefresh;

        /// <summary>Would render the report; with no renderer here the viewer stays blank.</summary>
        public void RefreshReport()
        {
        }

        public DialogResult PrintDialog()
        {
            throw new NotSupportedException("No report renderer is available.");
        }
    }

    public class ServerReport
    {
        public string BearerToken { get; set; }
    }

    public abstract class Report
    {
        ReportDataSourceCollection dataSources = new ReportDataSourceCollection();
        List<ReportParameter> parameters = new List<ReportParameter>();

        public string ReportEmbeddedResource { get; set; }
        public string ReportPath { get; set; }
        public TextReader ReportDefinition { get; private set; }

        public ReportDataSourceCollection DataSources
        {
            get { return dataSources; }
        }

        public IList<ReportParameter> Parameters
        {
            get { return parameters; }
        }

        public void LoadReportDefinition(TextReader report)
        {
            ReportDefinition = new StringReader(report.ReadToEnd());
        }

        /// <summary>
        /// Replaces any parameter of the same name without checking it against the report
        /// definition, whereas the real report rejects names that its definition does not declare.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter parameter in parameters)
            {
                this.parameters.RemoveAll(p => p.Name == parameter.Name);
                this.parameters.Add(parameter);
            }
        }

        public void SetParameters(ReportParameter parameter)
        {
            SetParameters(new[] { parameter });
        }
    }

    public class LocalReport : Report
    {
        public event SubreportProcessingEventHandler SubreportProcessing;
    }

    public class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values.Add(value);
        }

        public string Name { get; set; }
        public List<string> Values { get; } = new List<string>();
    }

    public class ReportParameterInfo
    {
        public string Name { get; set; }
        public IList<string> Values { get; set; }
    }

    public class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        public ReportParameterInfoCollection(IList<ReportParameterInfo> list) : base(list)
        {
        }

        public ReportParameterInfo this[string name]
        {
            get
            {
                foreach (ReportParameterInfo info in this)
                {
                    if (info.Name == name) return info;
                }
                return null;
            }
        }
    }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public class SubreportProcessingEventArgs : EventArgs
    {
        public SubreportProcessingEventArgs(string reportPath, ReportParameterInfoCollection parameters)
        {
            ReportPath = reportPath;
            Parameters = parameters;
        }

        public string ReportPath { get; private set; }
        public ReportParameterInfoCollection Parameters { get; private set; }
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
    }
}
