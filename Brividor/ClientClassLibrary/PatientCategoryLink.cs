/*
 * Serializable link that assigns a PatientCategory to a patient, held by patient id, with its own
 * record id.
 */
namespace Brividor.ClientClassLibrary
{
	[System.Serializable]
	public class PatientCategoryLink
	{
		private int id;
		private PatientCategory category;
		private int patientID;

		public PatientCategoryLink()
		{
		}

		public int ID
		{
			get { return this.id; }
			set { this.id = value; }
		}

		public PatientCategory Category
		{
			get { return this.category; }
			set { this.category = value; }
		}

		public int PatientID
		{
			get { return this.patientID; }
			set { this.patientID = value; }
		}

		/// <summary>
		/// Shows the category's name; throws NullReferenceException if Category was never set.
		/// </summary>
		public override string ToString()
		{
			return this.Category.Name;
		}
	}
}
