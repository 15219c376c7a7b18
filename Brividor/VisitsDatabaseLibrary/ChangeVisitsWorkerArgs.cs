using System;

namespace VisitsDatabaseLibrary
{
    /// <summary>
    /// Tags which request a visits background worker ran, so the completed handler knows what
    /// its arguments hold.
    /// </summary>
    public enum MediaColumn
    {
        /// <summary>
        /// A new visit was created.
        /// </summary>
        First,
        /// <summary>
        /// The visits of another client: client, visit ID, visit list.
        /// </summary>
        Second,
        /// <summary>
        /// The visits of the client already shown.
        /// </summary>
        Third,
        /// <summary>
        /// A visit search: find data in, visit list out.
        /// </summary>
        Fourth
    }

    /// <summary>
    /// The argument and result of a visits background worker.
    /// </summary>
    public class ChangeVisitsWorkerArgs
    {
        public MediaColumn Column;
        public object FirstArgument;
        public object SecondArgument;
        public object ThirdArgument;
    }
}
