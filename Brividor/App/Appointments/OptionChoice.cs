/*
 * Names three ordered options, First, Second and Third, with no further behaviour.
 */
namespace App.Appointments
{
	internal enum OptionChoice
	{
		First,
		Second,
		Third
	}
}
