using System.Xml;

namespace Brividor.ModuleTemplateInterface
{
    /// <summary>
    /// Helpers for templates developers
    /// </summary>
    public static class TemplateHelpers
    {
        /// <summary>
        /// A missing child element makes the indexer return null, and the resulting exception is
        /// caught, so the caller receives an empty string instead.
        /// </summary>
        public static string GetXMLParameter(XmlElement parent, string parameterName)
        {
            try
            {
                return parent[parameterName].InnerText;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// name must be a valid XML element name, or CreateElement throws.
        /// </summary>
        public static void AppendXMLParameter(XmlDocument xmlDoc, XmlElement patientNode, string name, string value)
        {
            XmlElement e = xmlDoc.CreateElement(name);
            e.InnerText = value;
            patientNode.AppendChild(e);
        }
    }
}
