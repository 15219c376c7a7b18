using System;
using System.Collections;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;

namespace App.Appointments
{
	/// <summary>
	/// classe implementa IComparer per ordinare l'elenco delle visite
	/// </summary>
	class VisitListSorter : IComparer
	{
		CaseInsensitiveComparer ObjectCompare;
		SortOrder order;
		int _nColumnToSort;
		///<summary>
		/// indice della colonna da utilizzare per ordinare la List
		///</summary>
		public int SortColumn
		{
			get { return _nColumnToSort; }
			set { _nColumnToSort = value; }
		}

		///<summary>
		/// indica se la List di oggetti va ordinata con ordine ascendente o discendente
		///</summary>
		public SortOrder SortDirection
		{
			get { return order; }
			set { order = value; }
		}

		///<summary>
		/// costruttore dell'oggetto VisitListSorter. Inizializza i campi dell'oggetto
		///</summary>
		public VisitListSorter()
		{
			order = SortOrder.Ascending;
			_nColumnToSort = 0;
			ObjectCompare = new CaseInsensitiveComparer();
		}

		///<summary>
		///implementazione della funzione Compare della classe IComparer
		///</summary>
		///<param name="x">primo oggetto da comparare</param>
		///<param name="y">secondo oggetto da comparare</param>
		///<returns> -1 se l'oggetto x corrisponde a una visita con una data antecedente
		/// all'oggetto y
		/// 0 se l'oggetto x corrisponde a una visita con una data uguale all'oggetto y
		/// 1 se l'oggetto x corrisponde a una visita con una data successiva all'oggetto y</returns>
		public int Compare(object x, object y)
		{
			int CompareResult;
			// Both items must be ListViewItem, or the cast throws.
			ListViewItem visit1 = (ListViewItem)x;
			ListViewItem visit2 = (ListViewItem)y;

			// ordina su stringhe
			if (_nColumnToSort != 0)
			{
				// Other columns compare the cell text without regard to case, so dates or numbers
				// shown in them sort as text.
				CompareResult = ObjectCompare.Compare(visit1.SubItems[_nColumnToSort].Text, visit2.SubItems[_nColumnToSort].Text);
			}

			// ordina sulle date
			else
			{
				try
				{
					MedicalVisit mv = visit1.Tag as MedicalVisit;
					MedicalVisit mv2 = visit2.Tag as MedicalVisit;

					// Column 0 sorts on the MedicalVisit kept in Tag, comparing date and time
					// together rather than the cell's text.
					if (mv.DateTime < mv2.DateTime)
						CompareResult = -1;
					else if (mv.DateTime > mv2.DateTime)
						CompareResult = 1;
					else
						CompareResult = 0;
				}
				catch (System.Exception)
				{
					// A failure here, such as a Tag that is not a MedicalVisit, makes the pair
					// count as equal instead of breaking the sort.
					CompareResult = 0;
				}
			}

			// Descending flips the sign, so equal items stay at 0; None forces every pair to
			// compare equal, which leaves the order to the sort.
			if (order == SortOrder.Descending)
			{
				CompareResult *= -1;
			}
			else if (order == SortOrder.None)
			{
				CompareResult = 0;
			}

			return CompareResult;
		}
	}
}
