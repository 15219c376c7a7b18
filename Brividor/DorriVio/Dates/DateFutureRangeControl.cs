using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brividor.ExtendedElleliaControls.Dates;

namespace Brividor.DorriVio.Dates
{
    public partial class DateFutureRangeControl : UserControl
    {
        /// <summary>
        /// Offsets in days for each preset, indexed by the combo box's selected index, one for each
        /// of its fourteen items. Values under 30 are day counts; 30 and above stand for whole
        /// months or years.
        /// </summary>
        private int[] _refferenceDays = new int[] { 0, 1, 2, 3, 5, 7, 14, 30, 60, 90, 120, 180, 365, 730 };
        /// <summary>
        /// When false, RangeChanged_ValueChanged returns early, so the preset code can set the
        /// pickers without switching the combo back to manual.
        /// </summary>
        private bool _ignoreChanges = true;

        public DateFutureRangeControl()
        {
            InitializeComponent();

            // Index 0 is manual entry. Setting it here runs the handler, which shows the date
            // pickers.
            cbRangeType.SelectedIndex = 0;
        }

        /// <summary>
        /// Raised when the range is changed.
        /// </summary>
        public event EventHandler RangeChanged;

        /// <summary>
        /// Gets or sets the preset.
        /// </summary>
        /// <value>
        /// The preset.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FutureRangePreset Preset
        {
            // The enum values must match the order of the combo box items.
            get { return (FutureRangePreset)cbRangeType.SelectedIndex; }
            set { cbRangeType.SelectedIndex = (int)value; }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbRangeType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cbRangeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbTargetDatePreview == null)
                return;

            // Index 0 (or none selected) means the user picks the dates by hand.
            if(cbRangeType.SelectedIndex <= 0)
            {
                lbTargetDatePreview.Text = "Select a end date below:";
                lbRangeTo.Visible = dpEndDate.Visible = dpStartDate.Visible = lbRangeFrom.Visible = true;
            }
            else
            {
                lbTargetDatePreview.Text = string.Format("From: {0} to: {1}", DateTime.Now.Date, CalcluateRangeEndFromPreset());
                lbRangeTo.Visible = dpEndDate.Visible = dpStartDate.Visible = lbRangeFrom.Visible = false;
                // Turned off only while both pickers are set, so their ValueChanged events do not
                // reset the preset to manual.
                _ignoreChanges = false;
                dpStartDate.Value = DateTime.Now.Date;
                dpEndDate.Value = CalcluateRangeEndFromPreset();
                _ignoreChanges = true;
            }

            var handler = RangeChanged;
            // This is raised for every preset change. The event args are always null.
            if (handler != null) handler(this, null);
        }

        public DateTime CalcluateRangeEndFromPreset()
        {
            DateTime start = DateTime.Now.Date;

            var days = _refferenceDays[cbRangeType.SelectedIndex];

            // A count under 30 includes today. For example, 7 gives today plus 6 days and 1 gives
            // today.
            if (days < 30)
                start = start.AddDays(days - 1);
            else
            {
                switch (days)
                {
                    case 30:
                        // AddMonths uses the last valid day of the month. For example, Jan 31 plus
                        // one month gives Feb 28 or 29.
                        start = start.AddMonths(1);
                        break;
                    case 60:
                        start = start.AddMonths(2);
                        break;
                    case 90:
                        start = start.AddMonths(3);
                        break;
                    case 120:
                        start = start.AddMonths(4);
                        break;
                    case 180:
                        start = start.AddMonths(6);
                        break;
                    case 365:
                        start = start.AddYears(1);
                        break;
                    case 730:
                        start = start.AddYears(2);
                        break;
                }
            }

            return start;
        }

        /// <summary>
        /// Gets or sets the range start.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DateTime RangeStart
        {
            get { return dpStartDate.Value.Date; }
            set { dpStartDate.Value = value; }
        }

        /// <summary>
        /// Gets or sets the range end.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DateTime RangeEnd
        {
            get { return dpEndDate.Value.Date; }
            set { dpEndDate.Value = value; }
        }

        /// <summary>
        /// Handles the ValueChanged event of the date pickers.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void RangeChanged_ValueChanged(object sender, EventArgs e)
        {
            if (!_ignoreChanges)
                return;

            // Editing a date by hand switches to manual. If manual is already selected, the index
            // does not change, so the handler does not run again and the event is raised here.
            if (cbRangeType.SelectedIndex == 0)
            {
                var handler = RangeChanged;
                if (handler != null) handler(this, null);
            }
            else
                cbRangeType.SelectedIndex = 0;
        }
    }
}
