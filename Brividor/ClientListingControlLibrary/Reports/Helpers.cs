using System.Collections.Generic;
using System.IO;
using System.Xml;
using Microsoft.Reporting.WinForms;

namespace Brividor.ClientListingControlLibrary.Reports
{
	/// <summary>
	/// Loads a report definition into a viewer after setting some of its elements.
	/// </summary>
	internal static class Helpers
	{
		/// <summary>
		/// Reads the embedded definition named by the viewer's local report, sets the text of the
		/// elements named by the keys of values and loads the result into the viewer. With
		/// keysAreMargins the keys are page sides ("Top", "Left"...) and name the elements
		/// TopMargin, LeftMargin...; otherwise they are element names. A definition that cannot
		/// be found leaves the viewer as it is.
		/// </summary>
		public static void LoadReport(ReportViewer viewer, Dictionary<string, string> values, bool keysAreMargins)
		{
			Stream definition = typeof(Helpers).Assembly.GetManifestResourceStream(viewer.LocalReport.ReportEmbeddedResource);
			if (definition == null)
				return;

			XmlDocument document = new XmlDocument();
			using (definition)
				document.Load(definition);

			foreach (KeyValuePair<string, string> pair in values)
			{
				string elementName = keysAreMargins ? pair.Key + "Margin" : pair.Key;
				foreach (XmlNode node in document.GetElementsByTagName(elementName, document.DocumentElement.NamespaceURI))
					node.InnerText = pair.Value;
			}

			viewer.LocalReport.LoadReportDefinition(new StringReader(document.OuterXml));
		}
	}
}
