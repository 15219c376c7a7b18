/*
 * A TabControl that owner-draws its tab headers and lets some tabs be closed by a click near their
 * right edge. Tabs created by AddClosabelTab are recorded in PagesWithCloseButton. Drawing appends
 * extra text to those titles, and a mouse press inside a tab's hit box asks for confirmation
 * before removing that tab.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using A;


namespace Brividor.ExtendedElleliaControls
{
    public class TabControlEx : TabControl
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<TabPage> pagesWithCloseButton;

        public TabControlEx()
        {
            PagesWithCloseButton = new List<TabPage>();
            // OwnerDrawFixed makes OnDrawItem run for every tab header, so titles are drawn only
            // by the code below.
            this.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.SizeMode = TabSizeMode.Normal;
        }

        public List<TabPage> PagesWithCloseButton
        {
            get
            {
                return pagesWithCloseButton;
            }
            private set
            {
                pagesWithCloseButton = value;
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            TabPage tab = TabPages[e.Index];
            string text = tab.Text;

            if (PagesWithCloseButton.Contains(tab))
            {                
                text += cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(7152);
            }
            // The title is drawn in black inside e.Bounds, and the focus rectangle is added
            // afterwards.
            e.Graphics.DrawString(text, e.Font, Brushes.Black, e.Bounds);
            e.DrawFocusRectangle();

        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int i = 0; i < this.TabPages.Count; ++i)
            {
                TabPage tab = TabPages[i];
                if (PagesWithCloseButton.Contains(tab) == false)
                    continue;

                Rectangle tabRect = GetTabRect(i);
                // The hit box is 9 by 7 pixels; for a tab with Right 120 and Top 2, it accepts x
                // from 105 to 113 and y from 6 to 12.
                Rectangle rect = new Rectangle((tabRect.Right) - 15, tabRect.Top + 4, 9, 7);
                if (rect.Contains(e.Location))
                {
                    if (MessageBox.Show(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(7159), cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(7226), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        TabPages.RemoveAt(i);
                        // Removing shifts the later indices, so the loop stops after one removal;
                        // a No answer lets it go on to the other tabs.
                        break;
                    }
                }
            }
        }

        public TabPage AddClosabelTab(string name)
        {
            TabPage tab = new TabPage(name);
            // The tab is registered before it joins TabPages, so any draw caused by adding it
            // already treats it as closable.
            PagesWithCloseButton.Add(tab);
            TabPages.Add(tab);
            return tab;
        }
    }
}
