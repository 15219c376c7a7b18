/*
 * Compares the creation dates of the Left and Right records, and treats a fixed sentinel date on
 * either side as missing.
 */
namespace App.Resources
{
    internal class RecordComparison
    {
        public Record Left;
        public Record Right;
        public Record Baseline;

        #region Proprietà

        /// <summary>
        /// A record whose creation date equals this value exactly is reported as Missing.
        /// </summary>
        private static System.DateTime MissingDate = new System.DateTime(1950, 01, 01);

        public RecordComparison.DateStatus Status
        {
            get
            {
                // This check runs before the equality test, so two records that both hold the
                // sentinel give Missing, not Unchanged.
                if (Left.CreatedDate == MissingDate
                    || Right.CreatedDate == MissingDate)
                {
                    return RecordComparison.DateStatus.Missing;
                }

                if (Left.CreatedDate ==
                    Right.CreatedDate)
                {
                    return RecordComparison.DateStatus.Unchanged;
                }

                return RecordComparison.DateStatus.Changed;
            }
        }

        #endregion

        #region Classi Annidate

        public enum DateStatus
        {
            None,
            Changed,
            Missing,
            Unchanged
        }

        #endregion
    }
}
