using System;

namespace Brividor.ImageToolsLibrary
{
    /// <summary>
    /// Gives the data, title and description of one stored media by its ID, e.g. to the
    /// PowerPoint exporter.
    /// </summary>
    public interface IMediaSupplier
    {
        /// <summary>
        /// Returns null when the media cannot be read.
        /// </summary>
        MediaContainer SupplyMedia(int id);
    }
}
