using System.Drawing;
using System.Windows.Forms;

namespace Brividor.ModuleTemplateInterface
{
    /// <summary>
    /// Image is 0, so it is the default for a new ExportedMedia.
    /// </summary>
    public enum ExportedMediaType
    {
        Image = 0,
        Video,
        Sound,
        Other
    }

    /// <summary>
    /// The interface that must be implemented in a module template
    /// </summary>
    public interface IModuleTemplate
    {
        /// <summary>
        /// The name that will be shown in the Consultation dropdown combobox
        /// </summary>
        string TemplateName
        {
            get;
        }
        /// <summary>
        /// An 16x16 icon which will be shown in the Consultation dropdown combobox
        /// </summary>
        Image TemplateIcon
        {
            get;
        }

        /// <summary>
        /// The string containing the XML with the desired template parameters
        /// </summary>
        string ParametersXML
        {
            // The get and set are driven by TemplateActions.parametersAction, which decides
            // whether the host reads parameters, writes them, or does both.
            get;
            set;
        }

        /// <summary>
        /// Shows the designated dialog window
        /// </summary>
        /// <returns>Can return "Yes" to generate the text of the consultation or
        /// "Canel" to abort generating the text. The rest of the return values are not used in DoctorsOffice</returns>
        DialogResult ShowTemplateForm();

        /// <summary>
        /// Says what action(s) should be performed on the documents for the consultation on behalf of this template
        /// </summary>
        TemplateActions TemplateActions
        {
            // The host sets this to tell the template which RTF, plain text, parameter and media
            // results it expects.
            get;
            set;
        }

        /// <summary>
        /// The returned text in RTF format, changed accordingly with the TempalteActions specified
        /// </summary>
        /// <param name="toClipboardToo">If set to true the text in the clipboard must also be replaced/inserted accordingly</param>
        /// <returns>The RTF text</returns>
        string GetRtfText(bool toClipboardToo);

        /// <summary>
        /// Returns the media if needed accordingly to the TemplateActions
        /// </summary>
        ExportedMedia[] GetMedia();

        /// <summary>
        /// Returns the plain text if needed accordingly to the TemplateActions
        /// </summary>
        /// <returns>The plain Text</returns>
        string GetPlainText();


        /// <summary>
        /// Called before disposing the dialog
        /// </summary>
        void Dispose();
    }
}
