using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Brividor.RichEditorControls.Properties
{
	[DebuggerNonUserCode]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	internal class Presentation
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal Presentation()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					ResourceManager temp = new ResourceManager("A.c247ff4f67062da1644af0168f1945834", typeof(Presentation).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static Bitmap delete2medium
		{
			get
			{
				object obj = ResourceManager.GetObject("delete2medium", resourceCulture);
				return (Bitmap)obj;
			}
		}

		internal static Bitmap InsertPictureHS
		{
			get
			{
				object obj = ResourceManager.GetObject("InsertPictureHS", resourceCulture);
				return (Bitmap)obj;
			}
		}
	}
}
