/*
 * Orders ListView rows by a chosen column and direction. Column 1 compares the Doctor in each
 * row's Tag by DoctorIndex, column 3 by BirthDate, and other columns compare subitem text ignoring
 * case. The sign is then flipped for descending order, or cleared for none.
 */
namespace OutlookSync {
  using System;
  using System.Windows.Forms;
  using System.Collections;

  class ListViewItemComparer : System.Collections.IComparer {
    private System.Collections.CaseInsensitiveComparer textComparer;
    private SortOrder sortOrder;
    private int sortColumn;

    /// <summary>
    /// Starts ascending on column 0.
    /// </summary>
    public ListViewItemComparer() {
      this.sortOrder = SortOrder.Ascending;
      this.sortColumn = 0;
      this.textComparer = new CaseInsensitiveComparer();
    }

    public int SortColumn { get { return this.sortColumn; } set { this.sortColumn = value; } }

    public SortOrder Order { get { return this.sortOrder; } set { this.sortOrder = value; } }

    public int Compare(object x, object y) {
      var firstItem = (ListViewItem)x;
      var secondItem = (ListViewItem)y;
      int result;
      switch (sortColumn) {
      case 1:
        try {
          Brividor.GenericDatabaseLibrary.Doctor firstDoctor = firstItem.Tag as Brividor.GenericDatabaseLibrary.Doctor;
          Brividor.GenericDatabaseLibrary.Doctor secondDoctor = secondItem.Tag as Brividor.GenericDatabaseLibrary.Doctor;
          // The index difference gives the sign directly: 3 - 7 = -4 places the first row earlier.
          result = firstDoctor.DoctorIndex - secondDoctor.DoctorIndex;
        }
        catch (Exception) {
          // A Tag that is not a Doctor becomes null through as, and the member access throws; a
          // message is shown and the pair counts as equal.
          DialogResult dialogResult = MessageBox.Show(ResourceStrings2.GetString(12064));
          result = 0;
        }

        break;
      case 3:
        try {
          Brividor.GenericDatabaseLibrary.Doctor firstDoctor = firstItem.Tag as Brividor.GenericDatabaseLibrary.Doctor;
          Brividor.GenericDatabaseLibrary.Doctor secondDoctor = secondItem.Tag as Brividor.GenericDatabaseLibrary.Doctor;
          result = DateTime.Compare(firstDoctor.BirthDate, secondDoctor.BirthDate);
        }
        catch (Exception) {
          DialogResult dialogResult = MessageBox.Show(ResourceStrings2.GetString(12064));
          result = 0;
        }

        break;
      default:
        result = textComparer.Compare(firstItem.SubItems[sortColumn].Text, secondItem.SubItems[sortColumn].Text);
        break;
      }

      // Negation reverses the order, e.g. -4 becomes 4.
      if (sortOrder == SortOrder.Descending) {
        result *= (-1);
      } else if (sortOrder == SortOrder.None) {
        result = 0;
      }

      return result;
    }
  }
}
