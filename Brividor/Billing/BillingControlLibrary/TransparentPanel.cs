using System;
using System.Windows.Forms;

namespace Brividor.Billing.BillingControlLibrary
{
    /// <summary>
    /// A panel that paints no background, so the controls beneath it stay visible while it
    /// catches the mouse clicks meant for them.
    /// </summary>
    internal class TransparentPanel : Panel
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x20; // WS_EX_TRANSPARENT
                return cp;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
    }
}
