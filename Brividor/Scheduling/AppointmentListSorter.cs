using Brividor.AppointmentClassLibrary;
using System;
using System.Collections;
using System.Windows.Forms;

namespace Scheduling
{
	// Específica implementación This sorts the values of a column based on the column header that is clicked.
	internal class AppointmentListSorter : IComparer
	{
		/// <summary>
		/// Falls back to case-insensitive text of the clicked column when a field has no typed
		/// comparison, or a client is missing.
		/// </summary>
		private CaseInsensitiveComparer comparer;
		private AppointmentField sortField;
		private int columnSort;
		private SortOrder sortOrder;
		// This sorts the values of a column based on the column header that is clicked.
		// Initializes various elements
		public AppointmentListSorter()
		{
			// Starts ascending by date, so the first clicked column always begins ascending as
			// well.
			SortOrder = SortOrder.Ascending;
			SortField = AppointmentField.Date;
			comparer = new CaseInsensitiveComparer();
		}
		public AppointmentField SortField
		{
			// Get the stored grouped column on which to sort.
			get { return sortField; }
			// Set the stored grouped column on which to sort.
			set { sortField = value; }
		}
		/// <summary>
		/// Index into SubItems used only by the default text comparison; must stay in range for
		/// every item.
		/// </summary>
		public int ColumnSort
		{
			// Get the stored sort column.
			get { return columnSort; }
			// Set the stored column number on which to sort.
			set { columnSort = value; }
		}
		public SortOrder SortOrder
		{
			// Get the stored sort order.
			get { return sortOrder; }
			// Set the stored sort order. 
			set { sortOrder = value; }
		}
		// This method is inherited from the IComparer interface.  It compares the two objects passed.
		public int Compare(object x, object y)
		{
			ListViewItem xlvi = (ListViewItem)x;
			ListViewItem ylvi = (ListViewItem)y;
			// Every item's Tag must hold an Appointment; a missing one makes the field comparisons
			// below throw.
			Appointment xAp = xlvi.Tag as Appointment;
			Appointment yAp = ylvi.Tag as Appointment;

			int compareResult;
			switch (SortField)
			{
				case AppointmentField.ID:
					// Subtraction keeps the sign the sorter needs; e.g. IDs 7 and 3 give 4, so 7
					// sorts after 3.
					compareResult = xAp.ID - yAp.ID;
					break;
				case AppointmentField.Date:
					compareResult = DateTime.Compare(xAp.DateTime, yAp.DateTime);
					break;
				case AppointmentField.Time:
					// Ignores the day, so 10:00 on Monday sorts before 11:00 on Sunday.
					compareResult = TimeSpan.Compare(xAp.DateTime.TimeOfDay, yAp.DateTime.TimeOfDay);
					break;
				case AppointmentField.Duration:
					compareResult = TimeSpan.Compare(xAp.Duration, yAp.Duration);
					break;
				case AppointmentField.Location:
					compareResult = xAp.LocationID - yAp.LocationID;
					break;
				case AppointmentField.PatientSurname:
					// With either client null, both rows fall back to comparing the column text
					// instead.
					if (xAp.Client != null && yAp.Client != null)
					{
						compareResult = string.Compare(xAp.ClientSurname, yAp.ClientSurname, true);
						// Equal surnames are ordered by first name, so "Ruiz, Ana" precedes "Ruiz,
						// Luis".
						if (compareResult == 0) 
							compareResult = string.Compare(xAp.ClientFirstName, yAp.ClientFirstName, true);
					}
					else goto default;
					break;
				case AppointmentField.PatientName:
					if (xAp.Client != null && yAp.Client != null)
						compareResult = string.Compare(xAp.ClientFirstName, yAp.ClientFirstName, true);
					else goto default;
					break;
				case AppointmentField.CreationDate:
					compareResult = DateTime.Compare(xAp.CreationDateTime, yAp.CreationDateTime);
					break;
				case AppointmentField.Billed:
					compareResult = xAp.BillID - yAp.BillID;
					break;
				case AppointmentField.Doctor:
					compareResult = xAp.DoctorIndex - yAp.DoctorIndex;
                    break;

                default:
					compareResult = comparer.Compare(xlvi.SubItems[ColumnSort].Text, ylvi.SubItems[ColumnSort].Text);
					break;
			}

			// Flipping the sign after the switch lets every field share one descending rule.
			if (SortOrder == SortOrder.Descending) 
			{
				compareResult *= -1;
			} 
			else if (SortOrder == SortOrder.None) 
			{
				// With None every pair compares equal, so the list keeps no particular order.
				compareResult = 0;
			}

			return compareResult;
		}

        // Teniendo en cuenta cuál es la cabecera, establece el orden necesario y guarda los datos.
        internal void HandleColumnClick(ColumnHeader column)
        {
            // Each column header's Tag must hold an AppointmentField, or this cast throws.
            AppointmentField sortField = (AppointmentField)column.Tag;
            System.Int32 sortColumn = column.Index;

            // Determinar si la columna seleccionada es igual a la del ordenamiento actual
            if (ColumnSort == sortColumn)
            {
                // Invertir el orden del ordenamiento.
                if (SortOrder == SortOrder.Ascending)
                {
                    this.SortOrder = SortOrder.Descending;
                }
                else if (SortOrder == SortOrder.Descending)
                {
                    this.SortOrder = SortOrder.Ascending;
                }
                else if (SortOrder == SortOrder.None)
                {
                    this.SortOrder = SortOrder.Ascending;
                }
            }
            else
            {
                // Establecer la columna y orden del ordenamiento.
                this.SortOrder = SortOrder.Ascending;
                this.SortField = sortField;
                this.ColumnSort = sortColumn;
            }
        }

    }
}
