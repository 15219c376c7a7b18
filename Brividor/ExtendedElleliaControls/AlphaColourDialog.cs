/*
 * Exposes the dialog's result: the tint button's colour combined with an opacity read inversely
 * from the track bar, plus the custom colours to carry over. Clicking the tint button or scrolling
 * the bar refreshes the preview.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.ExtendedElleliaControls
{
    public partial class AlphaColourDialog : Form
    {
        public Color AlphaColour
        {
            get
            {
                // The bar measures transparency: a value of 55 gives alpha 200, and 0 gives full
                // opacity.
                int iAlpha = 255 - this._tbAlpha.Value;
                return Color.FromArgb(iAlpha, this._cbTint.BackColor);
            }
        }

        public int[] CustomColours
        {
            get
            {
                return this._cbTint.ColourDialogCustomColours;
            }
        }

        private void _cbTint_Click(object sender, EventArgs e)
        {
            this.updatePreviewColour();
        }

        private void _tbAlpha_Scroll(object sender, EventArgs e)
        {
            this.updatePreviewColour();
        }
    }
}
