/*
 * Describes how the totals section of a bill is built. The core is an ordered list of TotalRow
 * entries, each naming an operation and the indexes of the rows it combines. Alongside it sit
 * footer and notes heading blocks, a first-total label and optional column sets for screen and
 * print. Static factories build the standard presets, numbering rows from 1 and pointing operands
 * at earlier indexes, with index 0, which no listed row carries, as a first operand. Most
 * factories then call InitializeHeadingInfos to install the shared footer text, and
 * GetDefaultPresetName maps DefaultPreset values to the names those factories assign.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using Brividor.RichEditorControls;
using System.Drawing;
using BillPrinting;

namespace Brividor.Billing.BillingControlLibrary {
	[Serializable()]
	public class TotalRowsPreset : ICloneable {
		/// <summary>
		/// Display name, returned by ToString; the parameterless constructor leaves it null.
		/// </summary>
		public string name;
		private string notes;
		private HeadingInfo footerHeadingInfo;
		private HeadingInfo notesHeadingInfo;

		/// <summary>
		/// Stays null unless a factory or caller sets it; the matching public property is
		/// XmlIgnore, so the value is not saved with the preset.
		/// </summary>
		[XmlIgnore()]
		private BillColumnFlags? billColumnsToPrint;

		[XmlIgnore()]
		private BillColumnFlags? billColumnsToShow;

		/// <summary>
		/// Ordered total rows; operands refer to other rows by their index value, and every factory
		/// adds rows in ascending index order.
		/// </summary>
		public List<TotalRow> totalRows = new List<TotalRow>();

		/// <summary>
		/// Defaults for a new preset: the stock first-total label, and FirstTotalByAmount starting
		/// as true.
		/// </summary>
		private string firstTotalString = BillingStrings.FirstTotalDefaultString;
		private bool? firstTotalByAmount = new bool?(true);

		/// <summary>
		/// Loaded once for the type from the resource table; InitializeHeadingInfos copies it into
		/// each footer heading it prepares.
		/// </summary>
		private static string ritenutaFooterRTFString = ResourceStrings.GetString(61155);

		public TotalRowsPreset() { }

		public string Notes {
			get { return this.notes; }
			set { this.notes = value; }
		}

		public HeadingInfo FooterHeadingInfo {
			get { return this.footerHeadingInfo; }
			set { this.footerHeadingInfo = value; }
		}

		public HeadingInfo NotesHeadingInfo {
			get { return this.notesHeadingInfo; }
			set { this.notesHeadingInfo = value; }
		}

		// Colonne della bolletta da mostrare
		[XmlIgnore()]
		public BillColumnFlags? BillColumnsToShow {
			get { return this.billColumnsToShow; }
			set { this.billColumnsToShow = value; }
		}

		// Colonne della bolletta da stampare
		[XmlIgnore()]
		public BillColumnFlags? BillColumnsToPrint {
			get { return this.billColumnsToPrint; }
			set { this.billColumnsToPrint = value; }
		}

		public bool? FirstTotalByAmount {
			get { return this.firstTotalByAmount; }
			set { this.firstTotalByAmount = value; }
		}

		public string FirstTotalString {
			get { return this.firstTotalString; }
			set { this.firstTotalString = value; }
		}

		/// <summary>
		/// Returns name as it stands, so a preset whose name was never set yields null.
		/// </summary>
		public override string ToString() {
			return this.name;
		}

		/// <summary>
		/// Starts from a shallow MemberwiseClone, then replaces each heading info that is not null
		/// with its own clone, so editing the copy's headings leaves this preset's headings
		/// unchanged.
		/// </summary>
		public object Clone() {
			TotalRowsPreset t = (TotalRowsPreset)this.MemberwiseClone();
			if (this.notesHeadingInfo != null) {
				t.notesHeadingInfo = (HeadingInfo)this.notesHeadingInfo.Clone();
			}
			if (this.footerHeadingInfo != null) {
				t.footerHeadingInfo = (HeadingInfo)this.footerHeadingInfo.Clone();
			}
			return t;
		}

		/// <summary>
		/// Scans the rows in order and stops at the first Discount row; an empty list gives false.
		/// </summary>
		public bool ContainsDiscount {
			get {
				foreach (TotalRow tr in this.totalRows) {
					if (tr.OperationToPerform == Operation.Discount) {
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Same test for Stamp rows, using List.Find, which returns null when no row matches.
		/// </summary>
		public bool ContainsStamp {
			get {
				return this.totalRows.Find(tr => tr.OperationToPerform == Operation.Stamp) != null;
			}
		}

		/// <summary>
		/// Works on the result of Clone, setting CustomValue to 0 on each Discount row reached
		/// through the clone's totalRows.
		/// </summary>
		internal TotalRowsPreset CloneResettingDiscounts() {
			TotalRowsPreset preset = (TotalRowsPreset)this.Clone();
			foreach (TotalRow tr in preset.totalRows) {
				if (tr.OperationToPerform == Operation.Discount) {
					tr.CustomValue = 0;
				}
			}
			return preset;
		}
		#region Creazione preset di righe di totale predefinite
		/// <summary>
		/// Built-in preset kinds; GetDefaultPresetName returns a non-empty name only for the first
		/// seven.
		/// </summary>
		public enum DefaultPreset {
			Simple, SimpleStamp, SimpleRitenuta, SimpleStampAndRitenuta, VatByTask, VatByTaskStamp, NoExemption,
			MergeDebetCreditPatientColumns, MergeDebetPatientCreditPatientColumns, MergeDebetCreditColumns, MergeDebetPatientCreditColumns, Nothing, StampPresetAbsoluteNotListed
		}

		/// <summary>
		/// No total rows, heading infos or column sets; only the name is set.
		/// </summary>
		public static TotalRowsPreset CreateSimplePreset() {
			return new TotalRowsPreset() { name = BillingStrings.SimpleString };
		}

		/// <summary>
		/// Row 1 is a stamp row built with the value 2; row 2 applies Addiction to operand rows 0
		/// and 1, so the final row combines the index-0 value with the stamp row.
		/// </summary>
		public static TotalRowsPreset CreateSimpleBolloPreset() {
			TotalRowsPreset preset = new TotalRowsPreset();
			preset.totalRows.Add(new TotalRow(1, BillingStrings.StampString, Operation.Stamp, 2));
			TotalRow tr = new TotalRow(2, BillingStrings.TotalToPayString, Operation.Addiction);
			tr.FirstOperandRowIndex = 0;
			tr.SecondOperandRowIndex = 1;
			preset.totalRows.Add(tr);
			preset.name = BillingStrings.StampPresetString;
			InitializeHeadingInfos(preset);
			return preset;
		}

		/// <summary>
		/// Creates the footer heading only when it is missing, then always overwrites its RTF text
		/// and sets a 492 by 57 text size and a margin of 20, so any earlier footer text is
		/// replaced.
		/// </summary>
		private static void InitializeHeadingInfos(TotalRowsPreset preset) {
			if (preset.FooterHeadingInfo == null) {
				preset.FooterHeadingInfo = new HeadingInfo();
			}
			preset.FooterHeadingInfo.rtfText = ritenutaFooterRTFString;
			preset.FooterHeadingInfo.rtfTextSize = new Size(492, 57);
			preset.FooterHeadingInfo.componentsMargin = 20;
		}

		/// <summary>
		/// Four chained rows: row 1 applies Percent with 20 to row 0, row 2 applies Subtraction to
		/// rows 0 and 1, row 3 is a stamp row with 2, and row 4 adds rows 2 and 3. The last row
		/// therefore builds on the subtraction result rather than on row 0.
		/// </summary>
		public static TotalRowsPreset CreateSimpleStampRitenutaPreset() {
			TotalRowsPreset preset = new TotalRowsPreset();
			TotalRow tr = new TotalRow(1, BillingStrings.RitenutaString, Operation.Percent, 20);
			tr.FirstOperandRowIndex = 0;
			preset.totalRows.Add(tr);

			tr = new TotalRow(2, BillingStrings.TotaleMenoRitenutaString, Operation.Subtraction);
			tr.FirstOperandRowIndex = 0;
			tr.SecondOperandRowIndex = 1;
			preset.totalRows.Add(tr);

			tr = new TotalRow(3, BillingStrings.StampString, Operation.Stamp, 2);
			preset.totalRows.Add(tr);

			tr = new TotalRow(4, BillingStrings.TotalToPayString, Operation.Addiction);
			tr.FirstOperandRowIndex = 2;
			tr.SecondOperandRowIndex = 3;
			preset.totalRows.Add(tr);

			preset.name = BillingStrings.StampAndRitenutaString;

			InitializeHeadingInfos(preset);

			return preset;
		}

		/// <summary>
		/// Same first two rows as the stamp-and-ritenuta preset, with row 2 as the final total;
		/// InitializeHeadingInfos is not called, so FooterHeadingInfo stays null.
		/// </summary>
		public static TotalRowsPreset CreateSimpleRitenutaPreset() {
			TotalRowsPreset preset = new TotalRowsPreset();

			TotalRow tr = new TotalRow(1, BillingStrings.RitenutaString, Operation.Percent, 20);
			tr.FirstOperandRowIndex = 0;
			preset.totalRows.Add(tr);

			tr = new TotalRow(2, BillingStrings.TotalToPayString, Operation.Subtraction);
			tr.FirstOperandRowIndex = 0;
			tr.SecondOperandRowIndex = 1;
			preset.totalRows.Add(tr);
			preset.name = BillingStrings.RitenutaPresetString;
			return preset;
		}

		/// <summary>
		/// Row 1 is a ShowTotalVAT row with no operands set here, and row 2 applies Addiction to
		/// rows 0 and 1; the first-total label becomes TotalString.
		/// </summary>
		internal static TotalRowsPreset CreateVatByTaskPreset() {
			TotalRowsPreset newTotalRowsPreset = new TotalRowsPreset();
			// The chained assignment gives show and print the same Code, Vat and AmountPlusVat
			// columns; neither setting is saved to XML.
			newTotalRowsPreset.BillColumnsToPrint = newTotalRowsPreset.BillColumnsToShow = BillColumnFlags.Code | BillColumnFlags.Vat | BillColumnFlags.AmountPlusVat;
			newTotalRowsPreset.FirstTotalByAmount = true;
			newTotalRowsPreset.FirstTotalString = BillingStrings.TotalString;

			TotalRow totalRow = new TotalRow(1, BillingStrings.VatString, Operation.ShowTotalVAT);
			newTotalRowsPreset.totalRows.Add(totalRow);
			totalRow = new TotalRow(2, BillingStrings.TotalToPayString, Operation.Addiction);
			totalRow.FirstOperandRowIndex = 0;
			totalRow.SecondOperandRowIndex = 1;
			newTotalRowsPreset.totalRows.Add(totalRow);
			newTotalRowsPreset.name = BillingStrings.VatByTaskString;
			InitializeHeadingInfos(newTotalRowsPreset);
			return newTotalRowsPreset;
		}

		/// <summary>
		/// Extends the VAT preset: row 2 becomes an intermediate total, row 3 is a stamp whose
		/// CustomValue is set to 2 after construction, and row 4 adds rows 2 and 3.
		/// </summary>
		internal static TotalRowsPreset CreateVatByTaskStampPreset() {
			TotalRowsPreset newTotalRowsPreset = new TotalRowsPreset();
			newTotalRowsPreset.BillColumnsToPrint = newTotalRowsPreset.BillColumnsToShow = BillColumnFlags.Code | BillColumnFlags.Vat | BillColumnFlags.AmountPlusVat;
			newTotalRowsPreset.FirstTotalByAmount = true;
			newTotalRowsPreset.FirstTotalString = BillingStrings.TotalString;

			TotalRow totalRow = new TotalRow(1, BillingStrings.VatString, Operation.ShowTotalVAT);
			newTotalRowsPreset.totalRows.Add(totalRow);
			totalRow = new TotalRow(2, BillingStrings.TotalPlusVATString, Operation.Addiction);
			totalRow.FirstOperandRowIndex = 0;
			totalRow.SecondOperandRowIndex = 1;
			newTotalRowsPreset.totalRows.Add(totalRow);
			totalRow = new TotalRow(3, BillingStrings.StampString, Operation.Stamp);
			totalRow.CustomValue = 2;
			newTotalRowsPreset.totalRows.Add(totalRow);
			totalRow = new TotalRow(4, BillingStrings.TotalToPayString, Operation.Addiction);
			totalRow.FirstOperandRowIndex = 2;
			totalRow.SecondOperandRowIndex = 3;
			newTotalRowsPreset.totalRows.Add(totalRow);
			newTotalRowsPreset.name = BillingStrings.VatByTaskStampString;
			InitializeHeadingInfos(newTotalRowsPreset);
			return (newTotalRowsPreset);
		}

		/// <summary>
		/// Same rows and columns as the VAT-by-task preset under another name; the footer is a
		/// fresh empty HeadingInfo rather than the shared footer text.
		/// </summary>
		internal static TotalRowsPreset CreateNoExemptionPreset() {
			TotalRowsPreset newTotalRowsPreset = new TotalRowsPreset();

			newTotalRowsPreset.BillColumnsToPrint = newTotalRowsPreset.BillColumnsToShow = BillColumnFlags.Code | BillColumnFlags.Vat | BillColumnFlags.AmountPlusVat;
			newTotalRowsPreset.FirstTotalByAmount = true;
			newTotalRowsPreset.FirstTotalString = BillingStrings.TotalString;

			TotalRow toRet = new TotalRow(1, BillingStrings.VatString, Operation.ShowTotalVAT);
			newTotalRowsPreset.totalRows.Add(toRet);

			toRet = new TotalRow(2, BillingStrings.TotalToPayString, Operation.Addiction);
			toRet.FirstOperandRowIndex = 0;
			toRet.SecondOperandRowIndex = 1;
			newTotalRowsPreset.totalRows.Add(toRet);
			newTotalRowsPreset.name = BillingStrings.NoExemptionPresetString;
			newTotalRowsPreset.FooterHeadingInfo = new HeadingInfo();
			return newTotalRowsPreset;
		}

		/// <summary>
		/// Returns the same string the matching factory assigns to name; the merge values, Nothing
		/// and StampPresetAbsoluteNotListed fall to the default and get an empty string.
		/// </summary>
		public static string GetDefaultPresetName(DefaultPreset preset) {
			switch(preset) {
				case DefaultPreset.Simple:
					return BillingStrings.SimpleString;
				case DefaultPreset.SimpleStamp:
					return BillingStrings.StampPresetString;
				case DefaultPreset.SimpleRitenuta:
					return BillingStrings.RitenutaPresetString;
				case DefaultPreset.SimpleStampAndRitenuta:
					return BillingStrings.StampAndRitenutaString;
				case DefaultPreset.VatByTask:
					return BillingStrings.VatByTaskString;
				case DefaultPreset.VatByTaskStamp:
					return BillingStrings.VatByTaskStampString;
				case DefaultPreset.NoExemption:
					return BillingStrings.NoExemptionPresetString;
				default:
					return "";
			}
		}
		#endregion
	}
}
