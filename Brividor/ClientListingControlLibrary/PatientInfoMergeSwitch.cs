/*
 * Shows one field's two candidate values side by side, the first on the left and the second on the
 * right, with a two-position track bar between them that picks which one is kept. SetValues fills
 * both labels and stores the raw objects in their Tag properties. It presets the track bar from
 * empty values or a placeholder date, then lets a given selection override that. SelectedValue
 * reads the Tag on the chosen side, so callers get the original object rather than its display
 * text. A size handler keeps the two labels equal width around the track bar.
 */
using System;
using System.Windows.Forms;

namespace Brividor.ClientListingControlLibrary
{
    public partial class PatientInfoMergeSwitch : UserControl
    {
        /// <summary>
        /// The caption label shows the field name; the parameterless constructor runs first so the
        /// labels already exist.
        /// </summary>
        public PatientInfoMergeSwitch(string field)
            : this()
        {
            lbl_filed.Text = field;
        }
        public PatientInfoMergeSwitch()
        {
            InitializeComponent();
        }
        /// <summary>
        /// A date equal to this value is treated as a placeholder, so the other side is preferred.
        /// </summary>
        private static DateTime birthDateMinimum = new DateTime(1950, 1, 1);
        /// <summary>
        /// Set the values of this UserControl
        /// </summary>
        /// <param name="first">Actual Client Value</param>
        /// <param name="second">Imported Value</param>
        /// <param name="selected">Valeur Final</param>
        public void SetValues(object first, object second, object selected)
        {
            // Resets to the first side and clears both labels so nothing from a previous call
            // remains.
            trk_select.Value = 0;
            lbl_value1.Text = lbl_value2.Text = "";
            // The date branch casts second to DateTime as well. The second date is checked first,
            // so when both dates equal the placeholder the track bar stays at 0.
            if (first is DateTime)
            {
                DateTime firstDate = (DateTime)first;
                DateTime secondDate = (DateTime)second;

                lbl_value1.Text = firstDate.ToShortDateString();
                lbl_value2.Text = secondDate.ToShortDateString();
                if (secondDate == birthDateMinimum)
                    trk_select.Value = 0;
                else if (firstDate == birthDateMinimum)
                    trk_select.Value = 1;
            }
            else
            {
                // An empty first picks side 1, but an empty second then forces side 0, so with
                // both empty the result is 0.
                if ((first == null) || (string.IsNullOrEmpty(first.ToString())))
                    trk_select.Value = 1;
                else
                    lbl_value1.Text = first.ToString();
                if ((second == null) || (string.IsNullOrEmpty(second.ToString())))
                    trk_select.Value = 0;
                else
                    lbl_value2.Text = second.ToString();
            }
            // The Tags keep the raw objects, and SelectedValue returns these rather than the label
            // text.
            lbl_value1.Tag = first;
            lbl_value2.Tag = second;
            // The caller's selection is applied only when both values are present and non-empty,
            // and it can override the placeholder choice made above.
            if (first != null && second != null)
                if (!string.IsNullOrEmpty(first.ToString()))
                    if (!string.IsNullOrEmpty(second.ToString()))
                        SelectedValue = selected;
        }
        /// <summary>
        /// Within a list of item, indicate which switch box value has to be swap
        /// </summary>
        public object SelectedValue
        {
            get
            {
                // Position 0 means the first value and position 1 means the second.
                if (trk_select.Value == 0)
                    return (object)lbl_value1.Tag;
                else
                    return (object)lbl_value2.Tag;
            }
            set
            {
                // Only DateTime and string values are matched, always against the first value's
                // Tag: a match selects 0, anything else selects 1, and any other type falls back
                // to 0.
                if (value is DateTime)
                {
                    if ((DateTime)lbl_value1.Tag == (DateTime)value)
                        trk_select.Value = 0;
                    else
                        trk_select.Value = 1;
                }
                else if (value is string)
                {
                    if ((string)lbl_value1.Tag == (string)value)
                        trk_select.Value = 0;
                    else
                        trk_select.Value = 1;
                }
                else
                    trk_select.Value = 0;
            }
        }
        /// <summary>
        /// Resize me!
        /// </summary>
        private void PatientInfoMergeSwitch_SizeChanged(object sender, EventArgs e)
        {
            // Each label gets half of what remains beside the track bar, less 20 pixels of margin.
            // For example, a width of 290 with a 74-wide track bar gives (290-74-20)/2 = 98, and
            // the second label moves to 290-98-5 = 187. Results of 50 or less are ignored, so the
            // labels keep their last width.
            int secondWidth = (this.Width - trk_select.Width - 20) / 2;
            if (secondWidth > 50)
            {
                lbl_value1.Width = lbl_value2.Width = secondWidth;
                lbl_value2.Left = this.Width - secondWidth - 5;
            }
        }
    }
}
