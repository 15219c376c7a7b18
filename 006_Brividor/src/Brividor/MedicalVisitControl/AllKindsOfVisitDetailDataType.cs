using System;

using Brividor.AppointmentClassLibrary;

namespace Brividor.MedicalVisitControl
{
	/// <summary>
	/// Kinds of data of the visit details, numbered as VisitDetailsType: the variable fields (the
	/// visit values) run from VariableText to VariableNumeric, Values1 to Values20. Their height is
	/// not edited in the details list of the options panel.
	/// </summary>
	[Serializable]
	public enum AllKindsOfVisitDetailDataType
	{
		VariableText = (int)VisitDetailsType.Values1,
		VariableNumeric = (int)VisitDetailsType.Values20,
	}
}
