/*
 * Defines a serializable exception type with no state of its own, whose constructors only pass
 * their arguments to the matching Exception constructors.
 */
using System;
using System.Runtime.Serialization;

namespace Brividor.DoctorsOffice
{
	[Serializable()]
	public class InvalidLicenseException : Exception
	{
		public InvalidLicenseException() : base()
		{
		}

		public InvalidLicenseException(System.String message) : base(message)
		{
		}

		public InvalidLicenseException(System.String message, System.Exception inner) : base(message,inner)
		{
		}

		/// <summary>
		/// Rebuilds the exception during deserialization; the base constructor restores all of its
		/// state.
		/// </summary>
		protected InvalidLicenseException(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext context) : base(si,context)
		{
		}
	}
}
