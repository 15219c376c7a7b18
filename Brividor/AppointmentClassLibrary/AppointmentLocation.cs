/*
 * Describes one appointment location: its one-based index, icon index, name, group ID and
 * internet-booking flag. ToString returns the name.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System;
using Brividor.AppointmentClassLibrary;

namespace Brividor.AppointmentClassLibrary
{
	[Serializable]
	public class AppointmentLocation
	{
		public AppointmentLocation() { }
		public AppointmentLocation(int indexBaseOne, string name, int iconIndex)
		{
			this.name = name;
			this.indexBaseOne = indexBaseOne;
			this.iconIndex = iconIndex;
		}

		public const byte MultiLocationValue = 255;

		int indexBaseOne = 0;
		int iconIndex = 0;
		string name;
		bool internetBooking;

		public int IndexBaseOne { get { return this.indexBaseOne; } set { this.indexBaseOne = value; } }

		/// <summary>
		/// Subtracts one and truncates to a byte, so index 1 gives 0. Index 0 wraps to 255 in the
		/// default unchecked context, the value of MultiLocationValue.
		/// </summary>
		public byte IndexBaseZero { get { return (byte)(this.indexBaseOne - 1); } }

		public int IconIndex { get { return this.iconIndex; } set { this.iconIndex = value; } }

		public string Name { get { return name; } set { name = value; } }

		public bool InternetBooking { get { return this.internetBooking; } set { this.internetBooking = value; } }

		public override string ToString()
		{
			return name;
		}

		public int LocationGroupID
		{
			get;
			set;
		}
	}
}
