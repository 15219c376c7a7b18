namespace Brividor.ModuleTemplateInterface
{
    public enum TemplateRtfTextAction
    {
        None = 0,
        AppendText,
        InsertText,
        SubstituteText
    }

    public enum TemplatePlainTextAction
    {
        None = 0,
        AppendText,
        InsertText,
        SubstituteText
    }

    public enum TemplateParametersAction
    {
        None = 0,
        GetParameters,
        SetParameters,
        GetAndSetParameters
    }

    public enum TemplateMediaAction
    {
        None = 0,
        GetImages
    }

    /// <summary>
    /// Data struct to specify, to the iModuleTemplate, what he has to do with the documents
    /// </summary>
    public class TemplateActions
    {
        /// <summary>
        /// The default actions only append RTF text; plain text, parameters and media are all None.
        /// </summary>
        public TemplateActions()
        {
        }
        public TemplateActions(TemplateRtfTextAction rtfTextAction)
        {
            this.rtfTextAction = rtfTextAction;
        }

        public TemplateActions(TemplateRtfTextAction rtfTextAction, TemplateParametersAction paramAction)
        {
            this.rtfTextAction = rtfTextAction;
            this.parametersAction = paramAction;
        }

        /// <summary>
        /// Media is returned only when this is GetImages.
        /// </summary>
        public TemplateMediaAction mediaAction = TemplateMediaAction.None;
        public TemplateParametersAction parametersAction = TemplateParametersAction.None;
        public TemplatePlainTextAction plainTextAction = TemplatePlainTextAction.None;
        /// <summary>
        /// Unlike the other actions, RTF defaults to AppendText rather than None, so text is
        /// produced unless the host says otherwise.
        /// </summary>
        public TemplateRtfTextAction rtfTextAction = TemplateRtfTextAction.AppendText;

        /// <summary>
        /// An additional field to save whatever the specific template needs to save/get to the database.
        /// Needed especially with the TemplateParameterActions.GetTemplates
        /// </summary>
        public string extraXML = null;
    }
}
