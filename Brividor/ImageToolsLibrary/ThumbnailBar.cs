/*
 * Keeps each thumbnail as a ListViewItem whose image sits at the same index in both a large and a
 * small ImageList, so one ImageIndex serves every view. Callers address thumbnails by their Tag
 * objects: each lookup walks the items through FindItem, and the returned index is the item's
 * current position. Highlighting is delegated to the ThumbnailListView, and sorting is delegated
 * through its ListViewItemSorter. Previous and next move the single selection one step. Dragging
 * an item starts a copy drag that carries the ListViewItem under a format registered by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.ImageToolsLibrary
{
    /// <summary>
    /// Bar of media thumbnails: a tool strip (add, delete, audio/video, previous, next,
    /// show/hide) over a ThumbnailListView. Each thumbnail is a list item whose Tag is the
    /// caller's object; items whose Tag the highlight comparer rates equal to the highlight
    /// criteria are marked.
    /// </summary>
    public class ThumbnailBar : UserControl
    {
        private ToolStrip toolStrip;
        private ToolStripDropDownButton addButton;
        private ToolStripButton deleteButton;
        private ToolStripButton addAudioVideoButton;
        private ToolStripButton previousButton;
        private ToolStripButton nextButton;
        private ToolStripButton hideButton;
        private ThumbnailListView listView;
        private ImageList largeImages;
        private ImageList smallImages;

        /// <summary>
        /// Kept here as well as in the list's StateImageList, so the getter returns what was last
        /// set.
        /// </summary>
        private ImageList highlightImageList;
        /// <summary>
        /// Mirrors the list's ListViewItemSorter; RefreshThumbnails re-sorts only when this is not
        /// null.
        /// </summary>
        private IComparer sortComparer;
        private Orientation orientation = Orientation.Horizontal;
        private bool autoShow;
        private bool readOnly;
        private int thumbnailHSpacing;
        private int thumbnailVSpacing;
        /// <summary>
        /// GetFormat returns the format registered under this name, registering it the first time.
        /// A drop target that checks for the same name (see ThumbnailDragDataFormat) therefore
        /// finds the dragged item.
        /// </summary>
        private readonly DataFormats.Format thumbnailDragDataFormat = DataFormats.GetFormat("ThumbnailBarItem");

        public ThumbnailBar()
        {
            // Both lists get every image in the same order (see AddImage), so their indexes stay
            // aligned. 32-bit colour depth keeps the thumbnails' alpha channel.
            largeImages = new ImageList();
            largeImages.ImageSize = new Size(96, 96);
            largeImages.ColorDepth = ColorDepth.Depth32Bit;
            smallImages = new ImageList();
            smallImages.ImageSize = new Size(16, 16);
            smallImages.ColorDepth = ColorDepth.Depth32Bit;

            listView = new ThumbnailListView();
            listView.Dock = DockStyle.Fill;
            listView.LargeImageList = largeImages;
            listView.SmallImageList = smallImages;
            // With single selection, GetSelectedThumbnail and MoveSelection only ever need the
            // item at index 0 of the selection.
            listView.MultiSelect = false;
            // Keeps the selected thumbnail marked after focus moves to another control.
            listView.HideSelection = false;
            listView.ShowItemToolTips = true;
            listView.ItemDrag += new ItemDragEventHandler(OnItemDrag);

            addButton = new ToolStripDropDownButton();
            addButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            deleteButton = new ToolStripButton();
            deleteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            addAudioVideoButton = new ToolStripButton();
            addAudioVideoButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            previousButton = new ToolStripButton();
            previousButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            previousButton.Image = new Bitmap(16, 16);
            // Only previous and next are handled inside the bar. The other buttons are exposed
            // through properties so the owner can wire them.
            previousButton.Click += new EventHandler(OnPreviousClick);
            nextButton = new ToolStripButton();
            nextButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            nextButton.Image = new Bitmap(16, 16);
            nextButton.Click += new EventHandler(OnNextClick);
            hideButton = new ToolStripButton();
            hideButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            hideButton.Image = new Bitmap(16, 16);

            toolStrip = new ToolStrip();
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Items.AddRange(new ToolStripItem[] { addButton, deleteButton, addAudioVideoButton, previousButton, nextButton, hideButton });

            // The Fill list is added before the docked strip. The strip then claims its edge
            // first, and the list fills what is left rather than lying under the strip.
            Controls.Add(listView);
            Controls.Add(toolStrip);
            // Docks the strip for the default horizontal orientation; the Orientation setter calls
            // this again on each change.
            ApplyOrientation();
        }

        public ToolStripDropDownButton AddButton
        {
            get { return addButton; }
        }

        public ToolStripButton DeleteButton
        {
            get { return deleteButton; }
        }

        public ToolStripButton AddAudioVideoButton
        {
            get { return addAudioVideoButton; }
        }

        public ToolStripButton PreviousButton
        {
            get { return previousButton; }
        }

        public ToolStripButton NextButton
        {
            get { return nextButton; }
        }

        public ToolStripButton HideButton
        {
            get { return hideButton; }
        }

        /// <summary>
        /// Clipboard/drag format under which a dragged thumbnail's ListViewItem travels.
        /// </summary>
        public DataFormats.Format ThumbnailDragDataFormat
        {
            get { return thumbnailDragDataFormat; }
        }

        public IComparer HighlightComparer
        {
            get { return listView.HighlightComparer; }
            // The comparer is called with an item's Tag and HighlightCriteria. The list marks the
            // items it rates equal, and RefreshThumbnails asks the list to do this again.
            set { listView.HighlightComparer = value; }
        }

        public object HighlightCriteria
        {
            get { return listView.HighlightCriteria; }
            set { listView.HighlightCriteria = value; }
        }

        public Brush HighlightBrush
        {
            get { return listView.HighlightBrush; }
            set { listView.HighlightBrush = value; }
        }

        public Pen HighlightPen
        {
            get { return listView.HighlightPen; }
            set { listView.HighlightPen = value; }
        }

        public ImageList HighlightImageList
        {
            get { return highlightImageList; }
            set
            {
                highlightImageList = value;
                // The same list becomes the list view's state images, which the highlight drawing
                // can use.
                listView.StateImageList = value;
            }
        }

        /// <summary>
        /// Orders the thumbnails by their items; null keeps the order of insertion.
        /// </summary>
        public IComparer SortComparer
        {
            get { return sortComparer; }
            set
            {
                sortComparer = value;
                // The comparer receives ListViewItem objects, not Tags, because the list view
                // itself calls it.
                listView.ListViewItemSorter = value;
            }
        }

        public View View
        {
            get { return listView.View; }
            set { listView.View = value; }
        }

        public Orientation Orientation
        {
            get { return orientation; }
            set
            {
                orientation = value;
                ApplyOrientation();
            }
        }

        public bool AutoShow
        {
            get { return autoShow; }
            set { autoShow = value; }
        }

        /// <summary>
        /// A read-only bar allows no adding or deleting of media.
        /// </summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                // Only add, delete and audio/video are disabled. Previous, next and hide stay
                // usable, so a read-only bar can still be browsed and hidden.
                addButton.Enabled = deleteButton.Enabled = addAudioVideoButton.Enabled = !value;
            }
        }

        public int ThumbnailHSpacing
        {
            get { return thumbnailHSpacing; }
            set { thumbnailHSpacing = value; }
        }

        public int ThumbnailVSpacing
        {
            get { return thumbnailVSpacing; }
            set { thumbnailVSpacing = value; }
        }

        /// <summary>
        /// Adds a thumbnail and returns its index in the bar.
        /// </summary>
        public int AddThumbnail(Image thumbnail, string title, string toolTip, object tag)
        {
            ListViewItem item = new ListViewItem(title);
            item.ToolTipText = toolTip;
            item.Tag = tag;
            // The image is stored first, so the item already has its ImageIndex when it is added
            // and drawn.
            item.ImageIndex = AddImage(thumbnail);
            listView.Items.Add(item);
            // Read after the add, this is the item's position in the list at that moment.
            return item.Index;
        }

        public bool ModifyThumbnail(object tag, string title, string toolTip)
        {
            // Title is always replaced; a null toolTip leaves the old tooltip in place.
            ListViewItem item = FindItem(tag);
            if (item == null)
                return false;
            item.Text = title;
            if (toolTip != null)
                item.ToolTipText = toolTip;
            return true;
        }

        /// <summary>
        /// Puts a new object and image in place of the thumbnail of oldTag.
        /// </summary>
        public bool ModifyThumbnail(object oldTag, object newTag, Image thumbnail, string title, string toolTip)
        {
            ListViewItem item = FindItem(oldTag);
            if (item == null)
                return false;
            // Unlike the other overload, the tooltip is set even when it is null. A null thumbnail
            // keeps the item's current image; a new one is appended to both lists and the item
            // points at it.
            item.Tag = newTag;
            item.Text = title;
            item.ToolTipText = toolTip;
            if (thumbnail != null)
                item.ImageIndex = AddImage(thumbnail);
            return true;
        }

        public void RemoveThumbnail(object tag)
        {
            // A tag that is not in the bar is ignored without an error.
            ListViewItem item = FindItem(tag);
            if (item != null)
                listView.Items.Remove(item);
        }

        /// <summary>
        /// Returns the index of the thumbnail of the given object, -1 when it is not in the bar.
        /// </summary>
        public int FindThumbnail(object tag)
        {
            ListViewItem item = FindItem(tag);
            return item == null ? -1 : item.Index;
        }

        /// <summary>
        /// Returns the first thumbnail object the comparer rates equal to the criteria, or null.
        /// </summary>
        public object FindThumbnailByComparer(IComparer comparer, object criteria)
        {
            foreach (ListViewItem item in listView.Items)
            {
                // The comparer is called as Compare(tag, criteria), and the first match in list
                // order wins. A null comparer throws NullReferenceException here.
                if (comparer.Compare(item.Tag, criteria) == 0)
                    return item.Tag;
            }
            return null;
        }

        public object GetSelectedThumbnail()
        {
            if (listView.SelectedItems.Count == 0)
                return null;
            return listView.SelectedItems[0].Tag;
        }

        /// <summary>
        /// Selects the thumbnail of the given object (null clears the selection); sendEvents
        /// false keeps the list from raising its selection events.
        /// </summary>
        public bool SetSelectThumbnail(object tag, bool sendEvents)
        {
            // The old setting is restored in finally, so each early return below leaves
            // SendSelectionEvents as it was. The selection is cleared before the lookup, so an
            // unknown tag returns false with nothing selected.
            bool previous = listView.SendSelectionEvents;
            listView.SendSelectionEvents = sendEvents;
            try
            {
                listView.SelectedItems.Clear();
                if (tag == null)
                    return true;
                ListViewItem item = FindItem(tag);
                if (item == null)
                    return false;
                item.Selected = true;
                // Scrolls the list until the newly selected thumbnail is in view.
                listView.EnsureVisible(item.Index);
                return true;
            }
            finally
            {
                listView.SendSelectionEvents = previous;
            }
        }

        public List<ListViewItem> GetThumbnails()
        {
            // A new list is returned, but it holds the live items. Changing an item changes the
            // bar; adding to or removing from the list does not.
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (ListViewItem item in listView.Items)
                items.Add(item);
            return items;
        }

        public ImageList GetLargeImageList()
        {
            return largeImages;
        }

        /// <summary>
        /// Removes every thumbnail; disposeImages also frees their images.
        /// </summary>
        public void ClearThumbnails(bool disposeImages)
        {
            // Both image lists are emptied in either case, so indexes start again at 0 for the
            // next AddThumbnail.
            listView.Items.Clear();
            if (disposeImages)
            {
                foreach (Image image in largeImages.Images)
                    image.Dispose();
            }
            largeImages.Images.Clear();
            smallImages.Images.Clear();
        }

        public void RefreshThumbnails()
        {
            // RefreshHighlight runs even without a sorter, so a change of HighlightCriteria or of
            // the tagged objects shows up.
            if (sortComparer != null)
                listView.Sort();
            listView.RefreshHighlight();
        }

        /// <summary>
        /// Shows the hide button as "show" (true) or "hide" (false).
        /// </summary>
        public void SetShowHideIcon(bool show)
        {
            // Checked means hidden: show true unchecks the button and show false checks it.
            hideButton.Checked = !show;
        }

        private int AddImage(Image thumbnail)
        {
            // A null thumbnail still takes a slot as a 1x1 bitmap, so every item owns an index and
            // the two lists keep the same count. With 3 images stored, a null one becomes index 3.
            if (thumbnail == null)
                thumbnail = new Bitmap(1, 1);
            largeImages.Images.Add(thumbnail);
            smallImages.Images.Add(thumbnail);
            // The last index of the large list is also the new image's index in the small list,
            // since both lists grow together.
            return largeImages.Images.Count - 1;
        }

        private ListViewItem FindItem(object tag)
        {
            foreach (ListViewItem item in listView.Items)
            {
                // == matches the same reference and a null tag against null. Equals matches tags
                // that are equal but separate objects: two boxed ints of 5 fail == yet pass
                // Equals. With duplicate tags the first item in list order is found.
                if (item.Tag == tag || (item.Tag != null && item.Tag.Equals(tag)))
                    return item;
            }
            return null;
        }

        private void ApplyOrientation()
        {
            toolStrip.Dock = orientation == Orientation.Horizontal ? DockStyle.Top : DockStyle.Left;
            // A vertical bar docks its strip on the left edge and stacks its buttons top to
            // bottom.
            toolStrip.LayoutStyle = orientation == Orientation.Horizontal ? ToolStripLayoutStyle.HorizontalStackWithOverflow : ToolStripLayoutStyle.VerticalStackWithOverflow;
        }

        private void OnItemDrag(object sender, ItemDragEventArgs e)
        {
            // The whole ListViewItem travels under the registered format name, and only a copy is
            // offered, so the bar keeps its item.
            DataObject data = new DataObject(thumbnailDragDataFormat.Name, e.Item);
            listView.DoDragDrop(data, DragDropEffects.Copy);
        }

        private void OnPreviousClick(object sender, EventArgs e)
        {
            MoveSelection(-1);
        }

        private void OnNextClick(object sender, EventArgs e)
        {
            MoveSelection(1);
        }

        private void MoveSelection(int step)
        {
            if (listView.Items.Count == 0)
                return;
            // With no selection, either button selects the first item. Otherwise the step moves
            // from the selected index without wrapping: with 5 items, next on index 4 gives 5 and
            // nothing changes, and previous on index 0 gives -1 and nothing changes.
            int index = listView.SelectedIndices.Count == 0 ? 0 : listView.SelectedIndices[0] + step;
            if (index < 0 || index >= listView.Items.Count)
                return;
            // SendSelectionEvents is left as it is here, so the list raises its selection events
            // for this move, unlike SetSelectThumbnail called with false.
            listView.SelectedItems.Clear();
            listView.Items[index].Selected = true;
            listView.EnsureVisible(index);
        }
    }
}
