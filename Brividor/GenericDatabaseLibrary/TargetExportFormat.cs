/*
 * Export targets; each value is a distinct power of two from 1 to 8192, so several fit in one int
 * without overlap, and no member is zero.
 */
using System;

namespace Brividor.GenericDatabaseLibrary
{
	[Serializable()]
	public enum TargetExportFormat
	{
		PlainText = 1,
		EBridge = 2,
		Excel1 = 4,
		Excel2 = 8,
		DOSaveFile = 16,
		TeamSystem = 32,
		Report = 64,
		Fattura730 = 128,
		FatturaElettronica = 256,
		CompleteData = 512,
		GIS = 1024,
		Html = 2048,
		RichText = 4096,
		Pdf = 8192
	}
}
