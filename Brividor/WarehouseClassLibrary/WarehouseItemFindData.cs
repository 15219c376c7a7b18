/*
 * Holds a set of values describing warehouse items to look for, as public fields with no logic of
 * its own.
 */
using System;
using System.Collections.Generic;

namespace Brividor.WarehouseClassLibrary
{
    public class WarehouseItemFindData
    {
        #region properties
        public string name;
        public string category;
        public string description;
        public string dosage;
        public string code;
        public string barCode;
        /// <summary>
        /// Nullable, so it can be true, false or unset, unlike underWarningTreshold, which defaults
        /// to false.
        /// </summary>
        public bool? availableForRetail;
        public bool underWarningTreshold;
        public string supplierName;
        public DateTime? expirationDate;
        public DateTime? firstAddedBefore;
        public DateTime? firstAddedAfter;
        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public List<string> pathologies = new List<string>();
        #endregion
    }
}
