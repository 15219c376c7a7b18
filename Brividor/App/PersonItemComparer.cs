/*
 * Orders list view items by the PrestationQueuePerson held in each item's Tag, picking the field
 * from SortColumn. Setting SortColumn to the column already in use flips the direction, so
 * repeated clicks on one column alternate ascending and descending.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Brividor.Prestations;

namespace App
{
	/// <summary>
	/// Sorts list view items that hold prestation queue persons.
	/// </summary>
	internal class PersonItemComparer : IComparer
	{
		private int sortColumn;
		private bool descending;

		/// <summary>
		/// Gets or sets the column to sort on. Setting the same column again reverses the order.
		/// </summary>
		public int SortColumn
		{
			get
			{
				return this.sortColumn;
			}
			set
			{
				if (this.sortColumn == value)
				{
					this.descending = !this.descending;
				}
				else
				{
					this.descending = false;
				}
				this.sortColumn = value;
			}
		}

		public int Compare(object x, object y)
		{
			ListViewItem itemX = (ListViewItem)x;
			ListViewItem itemY = (ListViewItem)y;
			PrestationQueuePerson personX = itemX.Tag as PrestationQueuePerson;
			PrestationQueuePerson personY = itemY.Tag as PrestationQueuePerson;
			int result = 0;

			// Columns with no case here, such as 2, leave result at 0, so every pair compares
			// equal.
			switch (this.sortColumn)
			{
				case 0:
				case 1:
					// In ascending order a person with no start time sorts before one with a start
					// time, and two without one compare equal.
					if (personX.StartTime.HasValue && personY.StartTime.HasValue)
					{
						result = personX.StartTime.Value.CompareTo(personY.StartTime.Value);
					}
					else if (personX.StartTime.HasValue)
					{
						result = 1;
					}
					else if (personY.StartTime.HasValue)
					{
						result = -1;
					}
					else
					{
						result = 0;
					}
					break;
				case 3:
					result = string.Compare(personX.FullName, personY.FullName);
					break;
				case 4:
					result = string.Compare(personX.Notes, personY.Notes);
					break;
			}

			// The negation covers every column, so in descending order persons without a start
			// time come last.
			if (this.descending)
			{
				result *= -1;
			}
			return result;
		}
	}
}
