/*
 * Builds the default column layout for visit search results, with one entry per VisitField value,
 * each carrying a width and a visibility flag. SearchResultsField holds one column's settings and
 * takes its display title from VisitsFoundDialog.GetFieldTitle. The list constructor walks the
 * enum in declaration order, so columns follow that order. VisitDetail expands in place into 24
 * detail-type columns, and the full memo and letter columns are added only on request.
 */
using System;
using System.Collections.Generic;

namespace Brividor.MedicalVisitControl
{
	/// <summary>
	/// Campo della visita che può comparire nei risultati della ricerca
	/// </summary>
	[Serializable]
	public class SearchResultsField
	{
		public VisitField visitField;
		public int columnWidth;
		public bool visible;
		/// <summary>
		/// Set only on the entries produced for VisitDetail; every other entry keeps the enum's
		/// default value.
		/// </summary>
		public Brividor.AppointmentClassLibrary.VisitDetailsType detailType;

		public SearchResultsField()
		{
		}

		public override string ToString() { return VisitsFoundDialog.GetFieldTitle(this); }
	}

	/// <summary>
	/// Elenca i campi della visita che possono comparire nei risultati della ricerca
	/// </summary>
	[Serializable]
	public class SearchResultsFieldList : List<SearchResultsField>
	{
		public SearchResultsFieldList(bool includeFullMemoAndLetter)
		{
			foreach (VisitField vf in Enum.GetValues(typeof(VisitField)))
			{
				SearchResultsField srf = new SearchResultsField();
				srf.visitField = vf;
				// A width of 100 is the default unless a case below overrides it.
				srf.columnWidth = 100;
				switch (vf)
				{
					case VisitField.VisitDate:
						srf.visible = true;
						break;
					case VisitField.VisitTime:
						srf.columnWidth = 80;
						srf.visible = true;
						break;
					case VisitField.VisitDuration:
						srf.columnWidth = 80;
						srf.visible = true;
						break;
					case VisitField.VisitLocation:
						srf.visible = true;
						break;
					case VisitField.VisitDescription:
						srf.columnWidth = 80;
						srf.visible = false;
						break;
					case VisitField.PatientFullName:
						srf.visible = true;
						break;
					case VisitField.PatientGender:
						srf.columnWidth = 80;
						srf.visible = false;
						break;
					case VisitField.PatientBirthDate:
						srf.columnWidth = 80;
						srf.visible = false;
						break;
					case VisitField.PatientBirthPlace:
						srf.visible = false;
						break;
					case VisitField.PatientProfession:
						srf.visible = false;
						break;
					case VisitField.PatientPhone:
						srf.visible = false;
						break;
					case VisitField.PatientMobilePhone:
						srf.visible = false;
						break;
					case VisitField.PatientOfficePhone:
						srf.visible = false;
						break;
					case VisitField.PatientAddress:
						srf.visible = false;
						break;
					case VisitField.PatientTaxID:
						srf.visible = false;
						break;
					case VisitField.PatientTaxID2:
						srf.visible = false;
						break;
                    case VisitField.PatientSSNumber:
                        srf.visible = false;
                        break;
					case VisitField.PatientEmail:
						srf.visible = false;
						break;
					case VisitField.VisitDetail:
						srf.columnWidth = 200;
						// Casts the indices 0 to 23 to VisitDetailsType and adds one visible
						// column, 130 wide, for each of them.
						for(int i = 0; i < 24; i++)
						{
							Brividor.AppointmentClassLibrary.VisitDetailsType vdt = (Brividor.AppointmentClassLibrary.VisitDetailsType)i;
							SearchResultsField srf2 = new SearchResultsField();
							srf2.visitField = vf;
							srf2.columnWidth = 130;
							srf2.visible = true;
							srf2.detailType = vdt;
							this.Add(srf2);
						}
						// Skipping the Add below keeps the generic VisitDetail entry out of the
						// list, so only the per-type entries appear.
						continue;
					case VisitField.MemoFirstLine:
						srf.columnWidth = 200;
						srf.visible = false;
						break;
					case VisitField.MemoComplete:
						// When the flag is false, no entry at all is created for this field, not
						// even a hidden one.
						if (!includeFullMemoAndLetter)
							continue;
						srf.visible = false;
						break;
					case VisitField.LetterFirstLine:
						srf.columnWidth = 200;
						srf.visible = false;
						break;
					case VisitField.LetterComplete:
						if (!includeFullMemoAndLetter)
							continue;
						srf.visible = false;
						break;
				}
				// An enum value with no case still arrives here, with width 100 and visible left
				// false.
				Add(srf);
			}
		}
	}
}
