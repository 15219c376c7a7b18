namespace Brividor.DorriVio
{
	/// <summary>
	/// Item of a ComboBoxWithImages: its text and the index of its image in the combo's ImageList.
	/// </summary>
	public class ComboBoxItemWithImage
	{
		private string _text;
		private int _imageIndex;

		public ComboBoxItemWithImage(string text, int imageIndex)
		{
			_text = text;
			_imageIndex = imageIndex;
		}

		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		public int ImageIndex
		{
			get { return _imageIndex; }
			set { _imageIndex = value; }
		}

		public override string ToString()
		{
			return _text;
		}
	}
}
