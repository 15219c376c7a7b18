namespace Brividor.RichEditorControls {
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System;

    /// <summary>
    /// هر متن پیش فرض
    /// </summary>
    public class TextTemplate {
        public TextTemplate() {
        }

        public int ID { get; set; }

        public string Name { get; set; }

        public string Content { get; set; }

        public bool Shared { get; set; }
        
        public TemplateStatus Status { get; set; }

        /// <summary>
        /// وقتی که پر کردن پارامترها یا خواندن لیست از فایل پیکربندی آغاز می شود
        /// </summary>
        public delegate string TemplateContentHandler(TextTemplate sender);
        /// <summary>
        /// Must be set, or ProcessTemplate returns null; its result is the content that parameters
        /// get filled into.
        /// </summary>
        public event TemplateContentHandler ProcessFixedParameters;
        
        public delegate string[] CustomListHandler(string listName);
        /// <summary>
        /// Called once per found parameter, with null meaning no list; it must be subscribed
        /// whenever the content holds parameters, since it is invoked without a null check.
        /// </summary>
        public event CustomListHandler LoadListItems;

        // لیست پارامترها را می گیرد و جایگزین می کند
        public string ProcessTemplate() {
            if(ProcessFixedParameters == null)
                return null;

            // Parameters are filled in the returned content, not in Content itself.
            string templateContent = ProcessFixedParameters(this);

            string parametersFilled = FillListableParameters(templateContent);

            return parametersFilled;
        }

        private string FillListableParameters(string content) {
            if (!HasParameters(content))
                return content;

            List<string> parameters = GetParameters(content);
            Dictionary<string, string[]> parameterLists = new Dictionary<string, string[]>();

            foreach (string param in parameters) {
                // A name that occurs more than once is looked up again, and its last non-null
                // result is kept.
                string[] items = LoadListItems(param);
                if (items != null)
                    parameterLists[param] = items;
            }

            TemplateParametersDialog tpDlg = new TemplateParametersDialog(parameters.ToArray(), parameterLists);
            string filledFile = null;
            
            // Cancel yields null, so callers get null both here and when no handler is set.
            if (tpDlg.ShowDialog() == DialogResult.OK) {
                filledFile = FillParameters(content, tpDlg.ParametersAndValues);
            }

            tpDlg.Dispose();

            return filledFile;
        }

        public override string ToString() {
            if (Shared)
                return Name + " (عمومی)";
            else
                return Name;
        }

        /***************************************************************************/
        public static bool HasParameters(string rtfText) {
            // Only checks that both markers occur somewhere, not that they form a pair in order.
            return rtfText.Contains("[#") && rtfText.Contains("#]");
        }

        /***************************************************************************/
        public static List<string> GetParameters(string rtfText) {
            int counter = 0;
            int startPos, endPos;
            List<string> parameters = new List<String>();

            if (!HasParameters(rtfText))
                return parameters;

            while (true) {
                // "[" پیدا کردن 
                startPos = rtfText.IndexOf("[#", counter);
                if (startPos == -1) {
                    break;
                }

                // "["  انتقال بعد از 
                startPos = startPos + 2;

                // "]" پیدا کردن تگ پایانی 
                endPos = rtfText.IndexOf("#]", startPos);

                if (endPos == -1) {
                    break;
                }

                // "]" و تا قبل از  "["  دریافت متن کامل پارامتر بین 
                string parameter = rtfText.Substring(startPos, endPos - startPos);
                parameters.Add(parameter);

                // Resumes at the closing marker; the name is returned without the markers.
                counter = endPos;
            }
            return parameters;
        }

        /***************************************************************************/
        public static string FillParameters(string rtfText, Dictionary<string, string> parametersAndValues) {
            foreach (var paramAndVal in parametersAndValues) {
                // Keys are the names between the markers, as GetParameters returns them.
                string findParam = "[#" + paramAndVal.Key + "#]";
                string replaceWith = paramAndVal.Value;

                // Replaces every occurrence, so a name used several times takes one value
                // everywhere; a null value removes the placeholder.
                rtfText = rtfText.Replace(findParam, replaceWith);
            }

            return rtfText;
        }
    }
}
