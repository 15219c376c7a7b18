/*
 * Shows a list of LabFile objects in a details ListView, one row per file, with the LabFile kept
 * in each item's Tag so every handler can read it back. Each column header's Tag holds the LabFile
 * field it shows; the constructor copies these from the designer's columnFields array. The nested
 * comparer and the flag-editing click handler both read those tags. Clicking a header updates the
 * comparer's field and direction and then re-sorts. When EditFlags is on, clicking an Urgent,
 * Printed, Handed or SendByEmail cell toggles that flag, repaints the row and raises
 * LabFileModified. Multi-select uses checkboxes, and SelectedList reads or writes the checked
 * state, matching rows by ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using Brividor.VelriTra;
using Brividor.LabClassLibrary;

namespace Brividor.LabInterfaceLibrary
{
    /// <summary>
    /// Displays a sortable list of lab files.
    /// </summary>
    [ SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible") ]
	[ SuppressMessage( "Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses" ) ]
    public partial class LabFileListControl : UserControl
    {
        /// <summary>
        /// Orders two ListView rows by comparing their tagged LabFile objects on SortField, then
        /// applies SortOrder. Column_Click keeps the field, the clicked column index and the
        /// direction in its fields between clicks, so one instance must live as long as the list.
        /// </summary>
        private sealed class ListViewItemComparer : IComparer
        {
            private CaseInsensitiveComparer comparer;
            private LabFile.LabFileField column;
            /// <summary>
            /// Index of the column last used for sorting. It starts at 0, the Date column, which
            /// matches the default SortField. So the first click on Date flips the order to
            /// Descending instead of re-selecting Ascending.
            /// </summary>
            private int columnNumber;
            private SortOrder sortOrder;

            public ListViewItemComparer()
            {
                this.SortOrder = SortOrder.Ascending;
                this.SortField = LabFile.LabFileField.Date;
                this.comparer = new CaseInsensitiveComparer( );
            }

            public LabFile.LabFileField SortField
            {
                get { return this.column; }
                set { this.column = value; }
            }

            public int ColumnSort
            {
                get { return this.columnNumber; }
                set { this.columnNumber = value; }
            }

            public SortOrder SortOrder
            {
                get { return this.sortOrder; }
                set { this.sortOrder = value; }
            }
            /// <summary>
            /// Both arguments must be ListViewItems whose Tag is a LabFile. Integer fields are
            /// subtracted, so Number 12 against 7 gives 5 and the first row sorts after the second.
            /// Company orders by CompanyID, not by the CompanyName shown in the cell. For the
            /// boolean flags, CompareTo puts false before true. Fields not listed here give 0,
            /// which treats the two rows as equal.
            /// </summary>
            public int Compare( object x, object y )
            {
                ListViewItem itemX = ( ListViewItem )x;
                ListViewItem itemY = ( ListViewItem )y;
                LabFile labFileX = itemX.Tag as LabFile;
                LabFile labFileY = itemY.Tag as LabFile;
                int result;
                switch( this.SortField )
                {
                    case LabFile.LabFileField.ID:
                        result = labFileX.ID - labFileY.ID;
                        break;
                    case LabFile.LabFileField.Number:
                        result = labFileX.Number - labFileY.Number;
                        break;
                    case LabFile.LabFileField.Date:
                        result = DateTime.Compare( labFileX.Date, labFileY.Date );
                        break;
                    case LabFile.LabFileField.Location:
                        result = string.Compare( labFileX.Location.Name, labFileY.Location.Name );
                        break;
                    case LabFile.LabFileField.PatientFullName:
                        result = string.Compare( labFileX.PatientFullName, labFileY.PatientFullName );
                        break;
                    case LabFile.LabFileField.Company:
                        result = labFileX.CompanyID - labFileY.CompanyID;
                        break;
                    case LabFile.LabFileField.PrescribingDoctor:
                        result = string.Compare( labFileX.PrescribingDoctorName, labFileY.PrescribingDoctorName );
                        break;
                    case LabFile.LabFileField.ReadyForPickup:
                        result = DateTime.Compare( labFileX.ReadyForPickup, labFileY.ReadyForPickup );
                        break;
                    case LabFile.LabFileField.Notes:
                        result = string.Compare( labFileX.Notes, labFileY.Notes );
                        break;
                    case LabFile.LabFileField.Urgent:
                        result = labFileX.Urgent.CompareTo( labFileY.Urgent );
                        break;
                    case LabFile.LabFileField.Printed:
                        result = labFileX.Printed.CompareTo( labFileY.Printed );
                        break;
                    case LabFile.LabFileField.Handed:
                        result = labFileX.Handed.CompareTo( labFileY.Handed );
                        break;
                    case LabFile.LabFileField.SendByEmail:
                        result = labFileX.SendByEmail.CompareTo( labFileY.SendByEmail );
                        break;
                    case LabFile.LabFileField.PatientWorkplace:
                        result = labFileX.PatientWorkplace.CompareTo( labFileY.PatientWorkplace );
                        break;
                    default:
                        result = 0;
                        break;
                }

                // Descending negates the result, turning the 5 from the example into -5. None
                // makes every pair compare equal.
                if( this.SortOrder == SortOrder.Descending )
                    result *= -1;
                else if( this.SortOrder == SortOrder.None )
                    result = 0;

                return result;
            }

            /// <summary>
            /// Reads the field from the header's Tag, which the constructor sets, and the position
            /// from Index. Clicking Number (index 1) while Date is active gives Ascending by Number
            /// with ColumnSort 1. A second click on Number gives Descending, and a third gives
            /// Ascending again. A column that was at None goes to Ascending.
            /// </summary>
            internal void Column_Click( ColumnHeader columnHeader )
            {

                LabFile.LabFileField fieldBill = ( LabFile.LabFileField )columnHeader.Tag;
                int columnIndex = columnHeader.Index;


                if( this.ColumnSort == columnIndex )        // Only swap order when user clicks twice on the same column
                {
                    if( this.SortOrder == SortOrder.Ascending )
                        this.SortOrder = SortOrder.Descending;
                    else if( this.SortOrder == SortOrder.Descending )
                        this.SortOrder = SortOrder.Ascending;
                    else if( this.SortOrder == SortOrder.None )
                        this.SortOrder = SortOrder.Ascending;
                }
                else                                        // When clicking on another column
                {
                    this.SortOrder = SortOrder.Ascending;
                    this.SortField = fieldBill;
                    this.ColumnSort = columnIndex;
                }
            }
        }

        /// <summary>
        /// Single sorter instance, also assigned as the ListView's ListViewItemSorter, so each Sort
        /// call uses its current field and direction.
        /// </summary>
        private ListViewItemComparer lvwColumnSorter;
        /// <summary>
        /// Reference to the list last passed to SetLabFileList, not a copy. SelectedList returns it
        /// unchanged when checkboxes are off, and it is null until SetLabFileList is called.
        /// </summary>
        private List<LabFile> labFiles;

        /// <summary>
        /// Occurs when the selection has been made in the list.
        /// </summary>
        public event EventHandler SelectionOK;
        /// <summary>
        /// Occurs when the selection has changed in the list.
        /// </summary>
        public event EventHandler SelectionChanged;
        /// <summary>
        /// Occurs when the user clicks an item in the list.
        /// </summary>
        public event MouseEventHandler ItemClicked;

        /// <summary>
        /// Occurs when a column has been modified (like flags)
        /// </summary>
        public event LabFileHandler LabFileModified;

        /// <summary>
        /// Initializes a new instance of the <see cref="LabFileListControl"/> class.
        /// </summary>
        public LabFileListControl()
        {
            // Must run first because the loop below tags the column headers that
            // InitializeComponent creates.
            InitializeComponent();
            this.InvalidateListViewOnce = true;
            this.EditFlags = false;
            // The designer adds headers in the same order as columnFields, so header i is tagged
            // with columnFields[i]. Reordering only one of the two lists would make sorting and
            // flag clicks act on the wrong field.
            for( int index = 0; index < this.columnFields.Length; index++ )
            {
                this.lvwLabFileList.Columns[ index ].Tag = this.columnFields[ index ];
            }

            this.lvwColumnSorter = new ListViewItemComparer( );
            this.lvwLabFileList.ListViewItemSorter = this.lvwColumnSorter;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to use flag editing.
        /// </summary>
        /// <value><c>true</c> if flags editing is enabled; otherwise, <c>false</c>.</value>
        public bool EditFlags { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether use an invalidate of the list the first time
        /// a list is set; otherwise, use a simple AddRange.
        /// </summary>
        /// <value>
        /// 	<c>true</c> to invalidate the list; otherwise, <c>false</c>.
        /// </value>
        public bool InvalidateListViewOnce { get; set; }

        /// <summary>
        /// Gets the selected lab file.
        /// </summary>
        /// <value>The selected lab file.</value>
        [ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
        public LabFile SelectedLabFile
        {
            get
            {
                // Only the first selected row counts; returns null when nothing is selected.
                return this.lvwLabFileList.SelectedItems.Count > 0 ? ( LabFile )this.lvwLabFileList.SelectedItems[ 0 ].Tag : null;
            }
        }

        /// <summary>
        /// Sets the list of lab files to display.
        /// </summary>
        /// <param name="labFiles">The lab files.</param>
        public void SetLabFileList( List<LabFile> labFiles )
        {
            // Rows are built into a separate list first, then the old rows are cleared and the new
            // ones are added in a single AddRange call.
            this.labFiles = labFiles;

            List<ListViewItem> items = new List<ListViewItem>();
            foreach( LabFile labFile in labFiles )
            {
                ListViewItem lvwItem = CreateListViewItem( labFile );

                items.Add( lvwItem );
            }

            this.lvwLabFileList.Items.Clear( );
            this.lvwLabFileList.Items.AddRange( items.ToArray() );
        }

        private ListViewItem CreateListViewItem( LabFile labFile )
        {
            // The item text is column 0. Each SubItems.Add below must follow the header order,
            // because sorting, the click handler and RefreshListViewItem all address cells by
            // column index.
            ListViewItem lvwItem = new ListViewItem( labFile.Date.ToString( "DateFormat" ) );

            // Without this, the row's own colors override the per-cell colors set on the flag
            // cells below.
            lvwItem.UseItemStyleForSubItems = false;
            lvwItem.SubItems.Add( labFile.Number.ToString() );
            ListViewItem.ListViewSubItem lvsi2 = lvwItem.SubItems.Add( labFile.Location.Name );
            ListViewItem.ListViewSubItem lvsi3 = lvwItem.SubItems.Add( labFile.PatientFullName );
            lvwItem.SubItems.Add( labFile.CompanyName );
            // DateTime.MinValue marks a file with no pickup date, and the cell shows
            // "NotAvailable" text instead of a date.
            if( labFile.ReadyForPickup != DateTime.MinValue )
                lvwItem.SubItems.Add( labFile.ReadyForPickup.ToString( "DateFormat" ) );
            else
                lvwItem.SubItems.Add( "NotAvailable" );
            // A set flag shows white text on blue; an unset flag shows gray text on white.
            // RefreshListViewItem repeats these same colors.
            ListViewItem.ListViewSubItem lvsi9 = lvwItem.SubItems.Add( labFile.UrgentString );
            lvsi9.BackColor = labFile.Urgent ? Color.Blue : Color.White;
            lvsi9.ForeColor = labFile.Urgent ? Color.White : Color.Gray;
            ListViewItem.ListViewSubItem lvsi10 = lvwItem.SubItems.Add( labFile.PrintedString );
            lvsi10.BackColor = labFile.Printed ? Color.Blue : Color.White;
            lvsi10.ForeColor = labFile.Printed ? Color.White : Color.Gray;
            ListViewItem.ListViewSubItem lvsi11 = lvwItem.SubItems.Add( labFile.HandedString );
            lvsi11.BackColor = labFile.Handed ? Color.Blue : Color.White;
            lvsi11.ForeColor = labFile.Handed ? Color.White : Color.Gray;
            ListViewItem.ListViewSubItem lvsi12 = lvwItem.SubItems.Add( labFile.SendByEmailString );
            lvsi12.BackColor = labFile.SendByEmail ? Color.Blue : Color.White;
            lvsi12.ForeColor = labFile.SendByEmail ? Color.White : Color.Gray;
            lvwItem.SubItems.Add( labFile.PrescribingDoctorName );
            lvwItem.SubItems.Add( labFile.PatientWorkplace );

            // Every other method gets the LabFile back from this Tag, including the comparer, the
            // selection properties and the click handler.
            lvwItem.Tag = labFile;
            return lvwItem;
        }

        /// <summary>
        /// Repaints the first selected row from its LabFile after the object has changed, which
        /// also raises LabFileModified. Does nothing when no row is selected.
        /// </summary>
        internal void RefreshSelectedLabFile()
        {
            if( this.SelectedLabFile == null )
                return;
            LabFile labFile = this.SelectedLabFile;
            ListViewItem lvwItem = lvwLabFileList.SelectedItems[ 0 ];
            RefreshListViewItem( labFile, lvwItem );
        }

        /// <summary>
        /// Overwrites the existing cells in place by index, in the same order CreateListViewItem
        /// added them. It therefore needs an item that already has every cell. The counter c
        /// advances once per cell.
        /// </summary>
        private void RefreshListViewItem( LabFile labFile, ListViewItem lvwItem )
        {
            lvwItem.UseItemStyleForSubItems = false;
            int c = 0;
            lvwItem.SubItems[ c++ ].Text = labFile.Date.ToString( "DateFormat" );
            lvwItem.SubItems[ c++ ].Text = labFile.Number.ToString();
            lvwItem.SubItems[ c++ ].Text = labFile.Location.Name;
            lvwItem.SubItems[ c++ ].Text = labFile.PatientFullName;
            lvwItem.SubItems[ c++ ].Text = labFile.CompanyName;
            if( labFile.ReadyForPickup != DateTime.MinValue )
                lvwItem.SubItems[ c++ ].Text = labFile.ReadyForPickup.ToString( "DateFormat" );
            else
                lvwItem.SubItems[ c++ ].Text = "NotAvailable";
            // NOTE: ORDER IS CRUCIAL HERE: This must match the fields columns list in the constructor
            lvwItem.SubItems[ c ].BackColor = labFile.Urgent ? Color.Blue : Color.White;
            // In the flag cells, c is only incremented on the Text assignment, so the back color,
            // fore color and text all go to the same cell before moving on.
            lvwItem.SubItems[ c ].ForeColor = labFile.Urgent ? Color.White : Color.Gray;
            lvwItem.SubItems[ c++ ].Text = labFile.UrgentString;
            lvwItem.SubItems[ c ].BackColor = labFile.Printed ? Color.Blue : Color.White;
            lvwItem.SubItems[ c ].ForeColor = labFile.Printed ? Color.White : Color.Gray;
            lvwItem.SubItems[ c++ ].Text = labFile.PrintedString;
            lvwItem.SubItems[ c ].BackColor = labFile.Handed ? Color.Blue : Color.White;
            lvwItem.SubItems[ c ].ForeColor = labFile.Handed ? Color.White : Color.Gray;
            lvwItem.SubItems[ c++ ].Text = labFile.HandedString;
            lvwItem.SubItems[ c ].BackColor = labFile.SendByEmail ? Color.Blue : Color.White;
            lvwItem.SubItems[ c ].ForeColor = labFile.SendByEmail ? Color.White : Color.Gray;
            lvwItem.SubItems[ c++ ].Text = labFile.SendByEmailString;
            lvwItem.SubItems[ c++ ].Text = labFile.PrescribingDoctorName;
            lvwItem.SubItems[ c++ ].Text = labFile.PatientWorkplace;

            // Copying the delegate to a local means that a handler removed between the null check
            // and the call does not leave a null reference. Subscribers get the LabFile after its
            // row has been repainted.
            LabFileHandler labFileHandler = this.LabFileModified;
            if( labFileHandler != null )
            {
                labFileHandler( labFile );
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether multi select is enabled.
        /// </summary>
        /// <value><c>true</c> if multi-select is enabled; otherwise, <c>false</c>.</value>
        public bool MultiSelect
        {
            // Backed by the ListView's CheckBoxes setting, so in multi-select mode a row counts as
            // chosen when it is checked, not when it is highlighted.
            get { return this.lvwLabFileList.CheckBoxes; }
            set { this.lvwLabFileList.CheckBoxes = value; }
        }

        /// <summary>
        /// Gets or sets the selected list (multi-select).
        /// </summary>
        /// <value>The selected list.</value>
        [ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
        public List<LabFile> SelectedList
        {
            // With checkboxes off, returns the whole list given to SetLabFileList. Otherwise
            // returns a new list holding the LabFile of each checked row.
            get
            {
                if( !this.MultiSelect )
                    return this.labFiles;

                List<LabFile> checkedLabFiles = new List<LabFile>();
                foreach( ListViewItem lvwItem in this.lvwLabFileList.CheckedItems )
                    checkedLabFiles.Add( lvwItem.Tag as LabFile );

                return checkedLabFiles;
            }
            // Turns checkboxes on, then checks every row whose LabFile ID appears anywhere in
            // value and unchecks all other rows. Each row is found by a linear search, and
            // duplicates in value make no difference.
            set
            {
                MultiSelect = true;
                foreach( ListViewItem lvwItem in this.lvwLabFileList.Items )
                {
                    LabFile labFile = lvwItem.Tag as LabFile;
                    LabFile foundLabFile = value.Find( delegate( LabFile match ) { return match.ID == labFile.ID; } );
                    lvwItem.Checked = foundLabFile != null;
                }
            }
        }

        /// <summary>
        /// The sorter state is updated before Sort so the re-sort uses the new field and direction.
        /// </summary>
        private void LvwLabFileList_ColumnClick( object sender, ColumnClickEventArgs e )
        {
            lvwColumnSorter.Column_Click( lvwLabFileList.Columns[ e.Column ] );
            lvwLabFileList.Sort();
        }

        /// <summary>
        /// Raises SelectionOK only when a row is selected, so double-clicking empty space does
        /// nothing. Event args are null.
        /// </summary>
        private void LvwLabFileList_MouseDoubleClick( object sender, MouseEventArgs e )
        {
            if( lvwLabFileList.SelectedItems.Count > 0 )
            {
                if( this.SelectionOK != null )
                    this.SelectionOK( this, null );
            }
        }

        /// <summary>
        /// ListView raises this for both the deselected and the newly selected item, so one click
        /// can raise SelectionChanged twice.
        /// </summary>
        private void LvwLabFileList_ItemSelectionChanged( object sender, ListViewItemSelectionChangedEventArgs e )
        {
            // Raise event if required
            if( this.SelectionChanged != null )
                this.SelectionChanged( this, null );
        }

        /// <summary>
        /// Passes the ListView's mouse arguments through unchanged to ItemClicked subscribers.
        /// </summary>
        private void LvwLabFileList_MouseClick( object sender, MouseEventArgs e )
        {
            if( this.ItemClicked != null )
                this.ItemClicked( this, e );
        }

        /// <summary>
        /// Click carries no coordinates, so the current cursor position is converted to list
        /// coordinates and hit-tested to find the row and cell. The cell's index in SubItems equals
        /// its column index, because cells are added in header order. Only the four flag columns
        /// react; any other column falls through the switch unchanged.
        /// </summary>
        private void LvwLabFileList_Click( object sender, EventArgs e )
        {
            if( !this.EditFlags )
                return;

            Point pos = lvwLabFileList.PointToClient( Control.MousePosition );
            ListViewHitTestInfo info = lvwLabFileList.HitTest( pos );
            if( info.Item != null)
            {
                ListViewItem lvwItem = info.Item;
                // If the click lands on the item but outside any sub-item, IndexOf returns -1 and
                // the click changes nothing.
                int colIndex = lvwItem.SubItems.IndexOf( info.SubItem );
                if( colIndex < 0 )
                    return;
                LabFile labFile = lvwItem.Tag as LabFile;
                switch( ( LabFile.LabFileField )lvwLabFileList.Columns[ colIndex ].Tag )
                {
                    case LabFile.LabFileField.Urgent:
                        // Confirmation is asked only when clearing a set flag; setting an unset
                        // flag needs none. Answering No leaves the file and row untouched. After a
                        // toggle, RefreshListViewItem repaints the row and raises LabFileModified,
                        // and then the selection is cleared.
                        if( labFile.Urgent )
                            if( MessageBox.Show( "ResetLabFlagConfirmation", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.No )
                                return;
                        labFile.Urgent = !labFile.Urgent;
                        RefreshListViewItem( labFile, lvwItem );
                        this.lvwLabFileList.SelectedItems.Clear( );
                        break;
                    case LabFile.LabFileField.Printed:
                        if( labFile.Printed )
                            if( MessageBox.Show( "ResetLabFlagConfirmation", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.No )
                                return;
                        labFile.Printed = !labFile.Printed;
                        RefreshListViewItem( labFile, lvwItem );
                        this.lvwLabFileList.SelectedItems.Clear();
                        break;
                    case LabFile.LabFileField.Handed:
                        if( labFile.Handed )
                            if( MessageBox.Show( "ResetLabFlagConfirmation", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.No )
                                return;
                        labFile.Handed = !labFile.Handed;
                        RefreshListViewItem( labFile, lvwItem );
                        this.lvwLabFileList.SelectedItems.Clear( );
                        break;
                    case LabFile.LabFileField.SendByEmail:
                        if( labFile.SendByEmail )
                            if( MessageBox.Show( "ResetLabFlagConfirmation", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.No )
                                return;
                        labFile.SendByEmail = !labFile.SendByEmail;
                        RefreshListViewItem( labFile, lvwItem );
                        this.lvwLabFileList.SelectedItems.Clear( );
                        break;
                }
            }
        }

        /// <summary>
        /// Toggles checkboxes for all rows, based on the highlight selection rather than the
        /// checked state. With 5 rows all selected, every box is unchecked; with only 1 of 5
        /// selected, every box is checked. For an empty list, 0 equals 0, so setSelection is false
        /// and the loop has no rows to change.
        /// </summary>
        internal void SelectAll()
        {
            bool setSelection = true;
            if( this.lvwLabFileList.SelectedItems.Count == this.lvwLabFileList.Items.Count )
                setSelection = false;

            foreach (ListViewItem lvwItem in this.lvwLabFileList.Items)
                lvwItem.Checked = setSelection;
        }
    }
}
