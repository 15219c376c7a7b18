/*
 * Holds a price and doctor-fee variation for one prestation ID on one weekday, where a null day
 * means the entry applies to every day. DayOfTheWeekSQLValue converts between the nullable day and
 * an int that uses 255 for null, and DayString gives the display text.
 */
using System;

namespace Brividor.Prestations
{
    public class DayOfTheWeekPrice
    {
        private int id;
        private DayOfWeek? dayOfTheWeek;
        private int prestationID;
        private int cost;
        private int doctorFee;
        private string notes;


        public DayOfTheWeekPrice()
        {
            
        }


        public int ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public DayOfWeek? DayOfTheWeek
        {
            get
            {
                return this.dayOfTheWeek;
            }
            set
            {
                dayOfTheWeek = value;
            }
        }

        public int PrestationID
        {
            get
            {
                return prestationID;
            }
            set
            {
                prestationID = value;
            }
        }

        /// <summary>
        /// The value is stored in the field named cost, but it is exposed here as a variation
        /// rather than as an absolute price.
        /// </summary>
        public int PriceVariation
        {
            get
            {
                return this.cost;
            }
            set
            {
                this.cost = value;
            }
        }


        public int DoctorFeeVariation
        {
            get
            {
                return this.doctorFee;
            }
            set
            {
                this.doctorFee = value;
            }
        }


        public string Notes
        {
            get
            {
                return notes;
            }
            set
            {
                notes = value;
            }
        }

        /// <summary>
        /// A set day returns the enum's name, for example "Monday", while null returns the same
        /// text as the dialog's catch-all item.
        /// </summary>
        public string DayString
        {
            get
            {
                if ( ( DayOfTheWeek != null ) && DayOfTheWeek.HasValue )
                {
                    return this.DayOfTheWeek.ToString();
                }

                return "Tous";
            }
        }


        /// <summary>
        /// For example, Saturday becomes 6 and null becomes 255. The setter casts any other number
        /// without a range check, so 7 would produce an undefined DayOfWeek.
        /// </summary>
        public int DayOfTheWeekSQLValue
        {
            get
            {
                if ( ( DayOfTheWeek != null ) && DayOfTheWeek.HasValue )
                {
                    return ( int ) ( DayOfTheWeek.Value );
                }

                return 255;
            }
            set
            {
                if ( value == 255 ) // max value for byte
                {
                    DayOfTheWeek = null;
                }
                else
                {
                    DayOfTheWeek = ( DayOfWeek ) value;
                }
            }
        }
    }
}
