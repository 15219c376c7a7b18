/*
 * Holds one calculation row's data: its index, two operand row indexes (the second starting at
 * -1), a custom value, an operation and a name.
 */
using System;

namespace Brividor.Billing.BillingControlLibrary {
	[System.ComponentModel.Browsable(false), Serializable()]
	public class TotalCalculationRow {
		protected int index = 0;
		protected int firstOperandRowIndex = 0;
		protected int secondOperandRowIndex = -1;
		protected double customValue = 0;
		protected Operation operationToPerform;
		protected string name = "";
	}
}
