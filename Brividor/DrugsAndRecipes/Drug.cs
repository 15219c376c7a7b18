/*
 * Holds one medicine record, mostly as strings, that is filled positionally from a database row
 * through SafeCast and rendered as plain text, a key/value map or an HTML fragment. Static helpers
 * parse the AIFA note number from free text, and GetNotaAIFA3Chars builds on GetNotaAIFA, reading
 * its 0 result as "no note found".
 */
using System;
using System.Collections.Generic;
using App.Resources;

namespace Brividor.DrugsAndRecipes {
	/// <summary>
	/// Serializable, and every field is a plain string, int or float.
	/// </summary>
	[Serializable]
	public class Drug {
		int id; //Solo per il salvataggio su database
		int codiceMinisteriale;
		string descrizione;
		string atc;
		string atcDescrizione;
		string principioAttivo;
		string classe1;
		string classe2;
		string dittaProduttrice;
		string formaFarmaceutica;
		string notaAIFA;
		string notaAIFA2;
		string prezzoEuro;
		string stupefacente;
		string tipoRicetta1;
		string scadenza;
		string rimborso;
		float iva;

		public Drug() {
		}

		public string Scadenza {
			get { return scadenza; }
			set { scadenza = value; }
		}

		public string Rimborso {
			get { return rimborso; }
			set { rimborso = value; }
		}

		public float IVA {
			get { return iva; }
			set { iva = value; }
		}

		public string TipoRicetta1 {
			get { return tipoRicetta1; }
			set { tipoRicetta1 = value; }
		}

		public string DittaProduttrice {
			get { return dittaProduttrice; }
			set { dittaProduttrice = value; }
		}

		public string Stupefacente {
			get { return stupefacente; }
			set { stupefacente = value; }
		}

		public string PrincipioAttivo {
			get { return principioAttivo; }
			set { principioAttivo = value; }
		}

		public string PrezzoEuro {
			get { return prezzoEuro; }
			set { prezzoEuro = value; }
		}

		public string NotaAIFA2 {
			get { return notaAIFA2; }
			set { notaAIFA2 = value; }
		}

		public string NotaAIFA {
			get { return notaAIFA; }
			set { notaAIFA = value; }
		}

		public string FormaFarmaceutica {
			get { return formaFarmaceutica; }
			set { formaFarmaceutica = value; }
		}

		public string Classe2 {
			get { return classe2; }
			set { classe2 = value; }
		}

		public string Classe1 {
			get { return classe1; }
			set { classe1 = value; }
		}


		public string ATC {
			get { return atc; }
			set { atc = value; }
		}


		public string ATCDescrizione {
			get { return atcDescrizione; }
			set { atcDescrizione = value; }
		}

		public string Descrizione {
			get { return descrizione; }
			set { descrizione = value; }
		}

		public int CodiceMinisteriale {
			get { return codiceMinisteriale; }
			set { codiceMinisteriale = value; }
		}

		public int ID {
			get { return id; }
			set { id = value; }
		}

		/// <summary>
		/// Cuts the description before its first '*', e.g. "NAME*20 TAB" gives "NAME"; with no '*',
		/// IndexOf gives -1, Remove throws and the whole description comes back; a null description
		/// returns null.
		/// </summary>
		public string TryGetNameOnly() {
			try {
				return descrizione.Remove(descrizione.IndexOf('*'));
			} catch {
				return descrizione;
			}
		}

		#region conversioni

		/// <summary>
		/// Leaves out ID, ATC, DittaProduttrice and Rimborso, and prints IVA in the current
		/// culture's default float format.
		/// </summary>
		public override string ToString() {
			return string.Format("Descrizione: {0}\r\nCodiceMinisteriale: {1}, Forma Farmaceutica: {2}, Principio Attivo: {3}, Tipo Ricetta 1: {4}, Scadenza: {5}, ATC Descrizione: {6}, Classe 1: {7}, Classe 2: {8}, Prezzo EURO: {9}, IVA: {10}, Stupefacente: {11}, Nota AIFA: {12}, Nota 2 AIFA: {13}",
				descrizione, codiceMinisteriale, formaFarmaceutica, principioAttivo, tipoRicetta1, scadenza, atcDescrizione, classe1, classe2, prezzoEuro, iva, stupefacente, notaAIFA, notaAIFA2);
		}

		/// <summary>
		/// Key "Forma Farmaceutica" contains a space, unlike the other keys; ID and ATCDescrizione
		/// are absent; IVA has two decimals in the current culture, e.g. 10 becomes "10.00" or
		/// "10,00".
		/// </summary>
		public Dictionary<string, string> ToStringDictionary() {
			return new Dictionary<string, string>() {
				{ "CodiceMinisteriale", codiceMinisteriale.ToString() },
				{ "Descrizione", this.descrizione },
				{ "ATC", this.atc },
				{ "PrincipioAttivo", this.principioAttivo },
				{ "Classe1", this.classe1 },
				{ "Classe2", this.classe2 },
				{ "DittaProduttrice", this.dittaProduttrice },
				{ "Forma Farmaceutica", this.formaFarmaceutica },
				{ "NotaAIFA", this.notaAIFA },
				{ "NotaAIFA2", this.notaAIFA2 },
				{ "PrezzoEuro", this.prezzoEuro },
				{ "Stupefacente", this.stupefacente },
				{ "TipoRicetta1", this.tipoRicetta1 },
				{ "Scadenza", this.scadenza },
				{ "Rimborso", this.rimborso },
				{ "IVA", this.iva.ToString("f2") },
			};
		}

		/// <summary>
		/// The row's column order must match the order read in GetDrugFromArray.
		/// </summary>
		public static Drug GetDrugFromDataRow(System.Data.DataRow dataRow) {
			return GetDrugFromArray(dataRow.ItemArray);
		}

		/// <summary>
		/// Reads exactly positions 0 to 17 in field declaration order; a shorter array throws
		/// IndexOutOfRangeException, while DBNull or wrongly typed values become "" or 0 through
		/// SafeCast.
		/// </summary>
		public static Drug GetDrugFromArray(Object[] fields) {
			Drug drug = new Drug();
			int ni = 0;
			drug.id = SafeCast.AsInt(fields[ni++]);
			drug.codiceMinisteriale = SafeCast.AsInt(fields[ni++]);
			drug.descrizione = SafeCast.AsString(fields[ni++]);
			drug.atc = SafeCast.AsString(fields[ni++]);
			drug.atcDescrizione = SafeCast.AsString(fields[ni++]);
			drug.principioAttivo = SafeCast.AsString(fields[ni++]);
			drug.classe1 = SafeCast.AsString(fields[ni++]);
			drug.classe2 = SafeCast.AsString(fields[ni++]);
			drug.dittaProduttrice = SafeCast.AsString(fields[ni++]);
			drug.formaFarmaceutica = SafeCast.AsString(fields[ni++]);
			drug.notaAIFA = SafeCast.AsString(fields[ni++]);
			drug.notaAIFA2 = SafeCast.AsString(fields[ni++]);
			drug.prezzoEuro = SafeCast.AsString(fields[ni++]);
			drug.stupefacente = SafeCast.AsString(fields[ni++]);
			drug.tipoRicetta1 = SafeCast.AsString(fields[ni++]);
			drug.scadenza = SafeCast.AsString(fields[ni++]);
			drug.rimborso = SafeCast.AsString(fields[ni++]);
			// Unboxing needs an exact float, so a double here yields 0.
			drug.iva = SafeCast.AsFloat(fields[ni++]);
			return drug;
		}
		#endregion

		/// <summary>
		/// Wraps each ® in an HTML superscript and appends a line break; a null description makes
		/// Replace throw, and null is returned.
		/// </summary>
		internal string GetCleanDescription() {
			try {
				return Descrizione.Replace("®", "<sup>&reg;</sup>") + "<br />";
			} catch {
				return Descrizione;
			}
		}

		/// <summary>
		/// Takes the first two characters after "NOTA AIFA" and its spaces: "NOTA AIFA 13 X" gives
		/// "13" and so 13; "NOTA AIFA 4 X" gives "4 ", the non-digit is dropped, and the result is
		/// 4. Any exception, such as fewer than two characters remaining or a non-numeric value,
		/// returns 0.
		/// </summary>
		public static int GetNotaAIFA(string notaAIFAText) {
			int notaAIFA = 0;
			try {
				string notaASD = notaAIFAText.Substring(notaAIFAText.IndexOf("NOTA AIFA") + "NOTA AIFA".Length).TrimStart().Substring(0, 2);
				if (!char.IsNumber(notaASD[1]))
					notaASD = notaASD.Substring(0, 1);
				notaAIFA = int.Parse(notaASD);
			} catch {
				return 0;
			}
			return notaAIFA;
		}

		/// <summary>
		/// Vedi http://www.agenziafarmaco.gov.it/it/content/nota-aifa-n-1-04-servizio-sanitario-nazionale-medicinali-per-i-quali-e-richiesta#
		/// </summary>
		public static string GetNotaAIFA3Chars(string notaAIFAText) {
			// 0 means no note could be parsed, so no code is built.
			int fix = GetNotaAIFA(notaAIFAText);
			if (fix == 0)
				return null;
			string notaASD = fix.ToString();
			try {
				// Compares, ignoring case, the three characters after the first occurrence of the
				// number, e.g. "NOTA AIFA 13FRR" gives "13FRR"; if fewer than three follow,
				// Substring throws and the catch falls through.
				if (string.Compare(notaAIFAText.Substring(notaAIFAText.IndexOf(fix.ToString()) + fix.ToString().Length, 3),
						"FRR", true) == 0)
					return notaASD + "FRR";
			} catch {
			}
			// e.g. "NOTA AIFA 4 ABC" gives "Not.4".
			return "Not." + notaASD;
		}
	}
}
