/*
 * Exposes a set of bitmap images as static read-only properties of the partial Resources class.
 * Each getter gets its resource key from Metadata.StringPool.ReadString, using a fixed integer
 * argument written into that getter. It passes that key and resourceCulture to
 * ResourceManager.GetObject and casts the result to System.Drawing.Bitmap. The getters store
 * nothing of their own; the only state they share is the class's ResourceManager and
 * resourceCulture members. No call order is required, and any property can be read first or alone.
 */
namespace Brividor.IconsProvider.Properties
{
	public partial class Resources
	{
		/// <summary>
		/// The key handed to GetObject is whatever string ReadString returns for 52208. The
		/// property name takes no part in the lookup, so renaming the property keeps the same
		/// image, while changing the number selects a different key.
		/// </summary>
		public static System.Drawing.Bitmap nav_undo_yellow_24
		{
			// The property has only a getter, so callers can read it but never assign it. The
			// getter reads the class's ResourceManager and resourceCulture and changes neither, so
			// reading it leaves the class's state as it was.
			get
			{
				// The explicit cast decides what callers see on a bad lookup. If GetObject finds
				// no resource for the key, it returns null and the property returns null. If the
				// stored object is not a Bitmap, the cast throws InvalidCastException right here
				// rather than in the calling code.
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52208), resourceCulture);
			}
		}
		
		/// <summary>
		/// The ReadString arguments rise strictly from each property to the next down the class:
		/// 52208 for nav_undo_yellow_24, then 52245 here, then 52282 for nav_up_blue_16. Every
		/// argument in the class differs from every other, so no two properties look up the same
		/// key.
		/// </summary>
		public static System.Drawing.Bitmap nav_undo_yellow_32
		{
			get
			{
				// resourceCulture is passed on unchanged. When it is null,
				// ResourceManager.GetObject uses the current thread's UI culture. When a culture
				// has no entry for the key, the lookup falls back through parent cultures to the
				// neutral resources before giving up.
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52245), resourceCulture);
			}
		}
		
		/// <summary>
		/// Properties come in groups of three whose names differ only in a trailing 16, 24 or 32,
		/// each with its own ReadString argument (52282, 52311, 52340 for nav_up_blue). Nothing in
		/// the code ties the three together; each is an independent lookup.
		/// </summary>
		public static System.Drawing.Bitmap nav_up_blue_16
		{
			get
			{
				// ReadString runs before GetObject on every read. An exception thrown while
				// fetching the key comes out of this property getter, and the resource lookup is
				// then never attempted.
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52282), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_blue_24
		{
			get
			{
				// Bitmap implements IDisposable, but this getter neither disposes the result nor
				// keeps a reference to it. Whatever reads the property decides how long the
				// returned image lives.
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52311), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_blue_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52340), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_green_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52369), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_green_24
		{
			get
			{
				// Colour variants such as nav_up_green_24 and nav_up_blue_24 are looked up with
				// separate keys, 52400 and 52311. No colour is derived from another at run time;
				// each must exist as its own resource entry to return a non-null result.
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52400), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_green_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52431), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_left_blue_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52462), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_left_blue_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52501), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_left_blue_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52540), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_left_green_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52579), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_left_green_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52620), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_left_green_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52661), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_left_red_16
		{
			get
			{
				// A wrong ReadString argument is not caught at compile time. It shows up only at
				// run time: as null if the key matches no resource, or as an InvalidCastException
				// if it matches a resource that is not a Bitmap.
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52702), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_left_red_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52739), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_left_red_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52776), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_left_yellow_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52813), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_left_yellow_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52856), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_left_yellow_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52899), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_red_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52942), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_red_24
		{
			get
			{
				// resourceCulture is read on every call, not captured once. If it changes while
				// the program runs, the next read of this or any other property here uses the new
				// culture; earlier returned bitmaps are unaffected.
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52969), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_red_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(52996), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_right_blue_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53023), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_right_blue_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53064), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_right_blue_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53105), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_right_green_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53146), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_right_green_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53189), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_right_green_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53232), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_right_red_16
		{
			get
			{
				// The same three steps are repeated in every getter: read the key, call GetObject
				// with the key and culture, then cast. Changing how keys are obtained or which
				// culture is used means changing each getter, since no shared helper routes them.
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53275), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_right_red_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53314), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_right_red_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53353), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_right_yellow_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53392), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_right_yellow_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53437), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_right_yellow_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53482), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_yellow_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53527), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_yellow_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53560), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap nav_up_yellow_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53593), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_beginning_16
		{
			get
			{
				// The navigate_ group uses the same pattern as the nav_ group above it. Its
				// arguments keep rising from 53626 without any gap in order after nav_up_yellow_32
				// at 53593.
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53626), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_beginning_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53669), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_beginning_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53712), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_check_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53755), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_check_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53790), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_check_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53825), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_close_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53860), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_close_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53895), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_close_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53930), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_cross_16
		{
			get
			{
				// If ReadString ever returned null, ResourceManager.GetObject would throw
				// ArgumentNullException for the name. That exception would leave this getter in
				// place of a null bitmap.
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(53965), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_cross_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54000), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_cross_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54035), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_down_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54070), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_down_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54103), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_down_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54136), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_down2_16
		{
			get
			{
				// navigate_down2_16 and navigate_down_16 are separate keys, 54169 and 54070. The
				// code does not derive either image from the other; it treats them as unrelated
				// entries.
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54169), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_down2_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54204), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_down2_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54239), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_end_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54274), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_end_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54305), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_end_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54336), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_equals_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54367), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_equals_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54404), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_equals_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54441), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_left_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54478), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_left_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54511), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_left_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54544), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_left2_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54577), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_left2_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54612), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_left2_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54647), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_minus_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54682), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_minus_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54717), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_minus_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54752), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_open_16
		{
			get
			{
				// Two reads of this property come from two separate GetObject calls. Equal
				// references between them are not guaranteed by this getter, so code that compares
				// images by reference should keep one result instead of reading the property
				// twice.
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54787), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_open_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54820), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_open_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54853), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_pause_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54886), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_pause_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54921), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_pause_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54956), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_plus_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(54991), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_plus_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(55024), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_plus_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(55057), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_right_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(55090), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_right_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(55125), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_right_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(55160), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_right2_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(55195), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_right2_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(55232), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_right2_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(55269), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_up_16
		{
			get
			{
				// As everywhere in this class, the result passes through without a null check.
				// Code that draws with navigate_up_16 directly, without testing for null, relies
				// on the resource entry for key 55306 being present.
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(55306), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_up_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(55335), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_up_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(55364), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_up2_16
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(55393), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_up2_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(55424), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap navigate_up2_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(55455), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap news_16
		{
			get
			{
				// The news_ properties follow the same three-size pattern with arguments 55486,
				// 55501 and 55516. Only the argument value separates them from the neighbouring
				// properties; the lookup path is identical.
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(55486), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap news_24
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(55501), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap news_32
		{
			get
			{
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(55516), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap node_16
		{
			get
			{
				// node_16 and node_24 form a group of two: no node_32 property is declared, so a
				// request for that size has no property to call here.
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(55531), resourceCulture);
			}
		}
		
		public static System.Drawing.Bitmap node_24
		{
			get
			{
				// node_24 passes 55546, the largest argument in the class. A property added after
				// it has to give ReadString an argument whose string is the intended resource key,
				// and only a run-time read will show whether it resolves.
				return (System.Drawing.Bitmap)ResourceManager.GetObject(Metadata.StringPool.ReadString(55546), resourceCulture);
			}
		}
	}
}
