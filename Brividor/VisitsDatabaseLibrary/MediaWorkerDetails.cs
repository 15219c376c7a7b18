using System;

namespace VisitsDatabaseLibrary
{
    /// <summary>
    /// What a media background worker is asked to do.
    /// </summary>
    public enum MediaDBAction
    {
        /// <summary>
        /// Read the raw bytes of one visit media.
        /// </summary>
        LoadMedia
    }

    /// <summary>
    /// The argument and result of a media background worker.
    /// </summary>
    public class MediaWorkerDetails
    {
        public MediaDBAction action;

        /// <summary>
        /// The request: for LoadMedia the boxed int media ID.
        /// </summary>
        public object param1;

        /// <summary>
        /// The answer: for LoadMedia the raw media bytes, or null.
        /// </summary>
        public object param2;
    }
}
