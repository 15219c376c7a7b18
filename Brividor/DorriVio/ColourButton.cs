/*
 * A button that lets the user pick a colour, which it shows as its BackColor, and keeps its text
 * readable against that colour. With HasAlpha false a click opens the standard ColorDialog,
 * otherwise an AlphaColourDialog that also sets transparency. Either way the custom colours are
 * passed in and read back on OK, so they carry over to the next click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brividor.ExtendedElleliaControls;

namespace Brividor.DorriVio
{
    public class ColourButton: Button
    {
        private int[] _CustomColours = null;
        private bool _bHasAlpha = false;

        public ColourButton()
            : base()
        {
        }



        public int[] ColourDialogCustomColours
        {
            get
            {
                return this._CustomColours;
            }
            set
            {
                this._CustomColours = value;
            }
        }

        public bool HasAlpha
        {
            get
            {
                return this._bHasAlpha;
            }
            set
            {
                this._bHasAlpha = value;
            }
        }



        protected override void OnClick(EventArgs e)
        {
            if (!this._bHasAlpha)
            {
                ColorDialog colDialog;
                colDialog = new ColorDialog();
                colDialog.CustomColors = this._CustomColours;
                colDialog.Color = this.BackColor;

                // Cancelling leaves both the colour and the custom colours unchanged.
                if (colDialog.ShowDialog() == DialogResult.OK)
                {
                    this.BackColor = colDialog.Color;
                    this._CustomColours = colDialog.CustomColors;
                }
                colDialog.Dispose();
            }
            else
            {
                AlphaColourDialog alphaDialog;
                alphaDialog = new AlphaColourDialog(this.BackColor, this._CustomColours);
                if (alphaDialog.ShowDialog() == DialogResult.OK)
                {
                    this.BackColor = alphaDialog.AlphaColour;
                    this._CustomColours = alphaDialog.CustomColours;
                }
                alphaDialog.Dispose();
            }

            // Click handlers run after the dialog has closed, so they see the new colour;
            // AlphaColourDialog relies on this to refresh its preview.
            base.OnClick(e);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // For example, black (brightness 0) gets white text and white (brightness 1) gets
            // black text.
            if (this.BackColor.GetBrightness() < 0.5)
                this.ForeColor = Color.White;
            else
                this.ForeColor = Color.Black;
        }

    }
}
