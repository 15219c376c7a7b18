using System.Windows.Forms;
namespace Brividor.DorriVio
{
	/// <summary>
	/// Callback type that receives several strings together as one array.
	/// </summary>
	public delegate void InsertMultipleStringsHandler(string[] strings);
}
