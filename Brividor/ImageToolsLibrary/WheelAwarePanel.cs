using System.Windows.Forms;

namespace Brividor.ImageToolsLibrary
{
    /// <summary>
    /// Answers whether the panel may go on scrolling with the wheel: false when the handler used
    /// the wheel itself (e.g. to zoom).
    /// </summary>
    public delegate bool MouseWheelHandler(MouseEventArgs e);

    /// <summary>
    /// A scrolling panel that asks its MouseWheel handler first; the panel scrolls only when the
    /// handler returns true or there is no handler.
    /// </summary>
    public class WheelAwarePanel : Panel
    {
        public new event MouseWheelHandler MouseWheel;

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (MouseWheel != null && !MouseWheel(e))
                return;
            base.OnMouseWheel(e);
        }
    }
}
