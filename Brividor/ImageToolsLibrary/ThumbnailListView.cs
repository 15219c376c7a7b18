/*
 * Extends ListView to highlight items whose Tag matches a criteria object under a comparer the
 * caller supplies, and to control selection events, view switching and scrolling. Setting
 * HighlightComparer or HighlightCriteria runs RefreshHighlight, which gives each item state image
 * 0 on a match and -1 otherwise, and then repaints. OnDrawItem, which the ListView calls only when
 * OwnerDraw is set, repeats the same test and, in LargeIcon view, paints a filled and outlined
 * square behind a matching item. LargeIcon view detaches the state image list, so the drawn square
 * stands in for the state image there. SendSelectionEvents gates selection notifications, and the
 * View setter turns them off while it swaps the state list and tooltips.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;
using System.ComponentModel;

namespace Brividor.ImageToolsLibrary
{
    public class ThumbnailListView : ListView
    {
        /// <summary>
        /// Plain Win32 SendMessage: wParam and lParam are passed through unchanged, and the int
        /// result is the message's return value.
        /// </summary>
        [DllImport("user32.dll")]
        static extern int SendMessage(IntPtr hWnd, int uMsg, int wParam, IntPtr lParam);

        const int LVM_FIRST = 0x1000;		// First list view message id
        /// <summary>
        /// Both ids are offsets from LVM_FIRST: 0x1000 + 0x13 = 0x1013 and 0x1000 + 0x35 = 0x1035.
        /// </summary>
        const int LVM_ENSUREVISIBLE = 0x1013;		// Message id to LVM_ENSUREVISIBLE
        const int LVM_SETICONSPACING = 0x1035;		// Message id to LVM_SETICONSPACING


        Brush _highlightBrush = (Brush)Brushes.Gainsboro;
        /// <summary>
        /// Alpha 125 of 255 gives a translucent version of the highlight colour; the HighlightBrush
        /// setter rebuilds it from the new brush.
        /// </summary>
        Brush _actualselectBrush = (Brush)new SolidBrush(Color.FromArgb(125, Color.Gainsboro));

        Pen _highlightPen = (Pen)new Pen(Color.Red);
        IComparer _highlightComparer = null;
        /// <summary>
        /// An item counts as highlighted only when both the comparer and the criteria are non-null
        /// and Compare(item.Tag, criteria) returns 0.
        /// </summary>
        object _highlightCriteria = null;

        /// <summary>
        /// When false, the public SelectedIndexChanged and ItemSelectionChanged events are not
        /// raised.
        /// </summary>
        bool _sendSelectionEvents = true;
        public event EventHandler ViewChanged = null;


        /// <summary>
        /// Creates a new instance of ThumbnailListView
        /// </summary>
        public ThumbnailListView()
        {
            // Double buffering cuts flicker from the many Invalidate calls made on selection, edit
            // and highlight changes.
            DoubleBuffered = true;
        }


        /// <summary>
        /// Enables or disables raising of the selection change events
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SendSelectionEvents
        {
            get { return _sendSelectionEvents; }
            set { _sendSelectionEvents = value; }
        }


        /// <summary>
        /// Gets and sets the custom highlight comparer
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IComparer HighlightComparer
        {
            get { return _highlightComparer; }
            set
            {
                _highlightComparer = value;
                // State images are recomputed before the repaint, so the state image and the drawn
                // square both reflect the new comparer.
                RefreshHighlight();
                Invalidate();
            }
        }


        /// <summary>
        /// Gets and sets the custom highlight criteria
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object HighlightCriteria
        {
            get { return _highlightCriteria; }
            set
            {
                _highlightCriteria = value;
                RefreshHighlight();
                Invalidate();
            }
        }


        /// <summary>
        /// Gets and sets the highlight brush used in drawing
        /// </summary>
        public Brush HighlightBrush
        {
            get { return _highlightBrush; }
            set
            {
                _highlightBrush = value;
                try
                {
                    // Only a SolidBrush has a Color to copy; for any other brush the cast throws,
                    // the empty catch ignores it, and the translucent brush keeps its old colour.
                    _actualselectBrush = new SolidBrush(Color.FromArgb(125, ((SolidBrush)_highlightBrush).Color));
                }
                catch { }
                Invalidate();
            }
        }


        /// <summary>
        /// Gets and sets the highlight pen used in drawing
        /// </summary>
        public Pen HighlightPen
        {
            get { return _highlightPen; }
            // This setter does not call Invalidate, so a new pen shows only on the next repaint.
            set { _highlightPen = value; }
        }


        /// <summary>
        /// Sets the statelist (used to make highlight work
        /// </summary>
        public ImageList StateImageList
        {
            set
            {
                // The list is always stored so the View setter can reattach it when the view
                // leaves LargeIcon.
                _stateList = value;
                if (base.View != View.LargeIcon)
                    base.StateImageList = _stateList;
            }
        }


        /// <summary>
        /// Updates the state image of every item according to the highlight comparer and criteria
        /// </summary>
        public void RefreshHighlight()
        {
            // Example: with criteria 5 and a comparer that returns 0 for equal values, an item
            // whose Tag is 5 gets StateImageIndex 0, the first image in the state list, and every
            // other item gets -1, which shows no state image.
            foreach (ListViewItem lvi in this.Items)
            {
                if ((_highlightComparer != null && _highlightCriteria != null)
                    && _highlightComparer.Compare(lvi.Tag, _highlightCriteria) == 0)
                    lvi.StateImageIndex = 0;
                else
                    lvi.StateImageIndex = -1;
            }
        }


        /// <summary>
        /// Gets and sets the view used to display the items
        /// </summary>
        public new View View
        {
            get { return base.View; }
            set
            {
                // The caller's current setting is saved and restored afterwards instead of being
                // forced back to true, so selection changes caused by the view switch raise no
                // events.
                bool tmp = _sendSelectionEvents;
                _sendSelectionEvents = false; // Disable SelectionChanged events
                if (value == View.LargeIcon)
                {
                    base.StateImageList = null; // StateImageList is not used in LargeIcon mode
                    ShowItemToolTips = true;
                }
                else
                {
                    base.StateImageList = _stateList; // StateImageList is used in all other mode
                    ShowItemToolTips = false;
                }

                base.View = value;

                if (ViewChanged != null)
                    ViewChanged(this, null);

                _sendSelectionEvents = tmp;
            }
        }

        ImageList _stateList;


        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);            
        }


        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // With DrawDefault true, the ListView draws the item itself after this handler
            // returns, so anything painted here sits underneath the default item drawing.
            e.DrawDefault = true;
            if (_highlightComparer == null
                || _highlightCriteria == null
                || _highlightComparer.Compare(e.Item.Tag, _highlightCriteria) != 0)
            {

                base.OnDrawItem(e);
            }
            else
            {
                
                Rectangle bounds = e.Bounds;

                switch (View)
                {
                    // Views other than LargeIcon add no drawing and rely on the state image set by
                    // RefreshHighlight.
                    case View.Details: break;
                    case View.LargeIcon:
                        {
                            // The square uses the item width as its height, then widens by one
                            // pixel on each side: bounds (10, 20, 80, 100) become (9, 20, 82, 80).
                            bounds.Height = bounds.Width;
                            bounds.X--;
                            bounds.Width += 2;
                            e.Graphics.FillRectangle(_highlightBrush, bounds);
                            e.Graphics.DrawRectangle(_highlightPen, bounds);
                            break;
                        }
                    case View.List: break;
                    case View.SmallIcon: break;
                    case View.Tile: break;
                }
                base.OnDrawItem(e);
            }
        }


        #region Event overrides

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Only the public event is suppressed; the cached index and the repaint below still
            // update while events are off.
            if (_sendSelectionEvents)
                base.OnSelectedIndexChanged(e);

            if (SelectedIndices.Count > 0)
                m_currentSelectedIndex = SelectedIndices[0];
            else
                m_currentSelectedIndex = -1;

            Invalidate();
        }


        protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
        {
            if (_sendSelectionEvents)
                base.OnItemSelectionChanged(e);
        }


        protected override void OnAfterLabelEdit(LabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            Invalidate();
        }


        protected override void OnBeforeLabelEdit(LabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);
            Invalidate();
        }

        #endregion


        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }


        #region API Functions

        /// <summary>
        /// Holds the first selected index, or -1 when nothing is selected; only
        /// OnSelectedIndexChanged updates it.
        /// </summary>
        int m_currentSelectedIndex = -1;

        public void EnsureVisible(int index)
        {
            // Tile and Details views send LVM_ENSUREVISIBLE directly; other views use the base
            // ListView method.
            if (View == View.Tile || View == View.Details)
            {
                IntPtr wPar = new IntPtr(1); // True to partial scroll if needed

                // wParam carries the item index and lParam the partial flag; a nonzero flag means
                // no scrolling happens if the item is already partly visible.
                int i = SendMessage(this.Handle, LVM_ENSUREVISIBLE, index, wPar);

                Invalidate();
            }
            else
                base.EnsureVisible(index);
        }


        internal void SetIconSpacing(int lowWord, int hiWord)
        {
            // Both values are packed into lParam, lowWord in the low 16 bits (horizontal spacing)
            // and hiWord in the high 16 bits (vertical spacing), so each must fit in 16 bits; for
            // example, 100 and 120 give 100 | (120 << 16) = 0x00780064.
            IntPtr wpar = new IntPtr(lowWord | (hiWord << 16));
            int i = SendMessage(this.Handle, LVM_SETICONSPACING, 0, wpar);
        }
        #endregion

    }
}
