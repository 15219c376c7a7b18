using System;

namespace Brividor.ModuleTemplateInterface
{
    /// <summary>
    /// Media exported from a template
    /// </summary>
    public class ExportedMedia
    {
        /// <summary>
        /// The actual media, it can be an image or a stream
        /// </summary>
        public Object media;

        /// <summary>
        /// The title of the media
        /// </summary>
        public String title;

        /// <summary>
        /// Then description of the media
        /// </summary>
        public string description;

        /// <summary>
        /// If true the media will be a link in the test description. 
        /// If false will be a placeholder in the text
        /// </summary>
        public bool makeLink;

        /// <summary>
        /// The type of media (image, video or sound)
        /// </summary>
        public ExportedMediaType mediaType = ExportedMediaType.Image;

        /// <summary>
        /// Optional data to keep in the databese
        /// </summary>
        public string extendedXML;

        /// <summary>
        /// Optional databse id reference
        /// </summary>
        public int databaseID;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="media">The media to export into the consultation</param>
        /// <param name="title">A descriptive title of the media</param>
        /// <param name="makeLink">If true the media will be a link in the test description. 
        /// If false will be a placeholder in the text</param>
        public ExportedMedia(Object media, String title, bool makeLink, string description)
        {
            // The full constructor leaves mediaType as Image and databaseID and extendedXML at
            // their defaults; set them afterwards for video, sound or stored media.
            this.media = media;
            this.title = title;
            this.description = description;
            this.makeLink = makeLink;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="media">The media to export into the consultation</param>
        public ExportedMedia(Object media)
        {
            // Only the media is set: title and description stay null, makeLink is false (so a
            // placeholder in the text), and mediaType is Image.
            this.media = media;
        }
    }
}
