/*
 * Serializable category with an ID and a name; ToString returns the name, so list controls show
 * it.
 */
namespace Brividor.ClientClassLibrary
{
	[System.Serializable]
	public class PatientCategory
	{
		private int id;
		private string name;

		public PatientCategory()
		{
		}

		public int ID
		{
			get { return this.id; }
			set { this.id = value; }
		}
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
