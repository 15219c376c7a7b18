/*
 * Gives TotalRow one fixed caption per operation as private string constants in a separate part of
 * the partial class. Being private, they are reachable only from TotalRow's own code, and being
 * const, no code can change them.
 */
namespace Brividor.Billing
{
	/// <summary>
	/// Italian names of the operations, shown by GetOperationStringForCulture.
	/// </summary>
	public partial class TotalRow
	{
		private const string Operation_None = "Nessuna";
		private const string Operation_Addiction = "Addizione";
		private const string Operation_Subtraction = "Sottrazione";
		private const string Operation_Division = "Divisione";
		private const string Operation_Multiplication = "Moltiplicazione";
		private const string Operation_Power = "Potenza";
		private const string Operation_Percent = "Percentuale";
		private const string Operation_ShowTotalVAT = "Totale IVA";
		private const string Operation_ShowTotalAmount = "Totale imponibile";
		private const string Operation_ShowTotalAmountPlusVat = "Totale più IVA";
		private const string Operation_Discount = "Sconto";
		private const string Operation_Stamp = "Bollo";
		private const string Operation_ShowTotalInRowNumber = "Totale della riga";
	}
}
