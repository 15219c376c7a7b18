/*
 * Supplies a fixed set of 22 icons and a separate list of 22 description strings. For sizes 16, 24
 * and 48, each icon is built from an embedded manifest stream whose name is read from
 * PackedResourceData. Any other size returns the Icon objects held by IconResources. Descriptions
 * always come from IconResources, and every list is built in a fixed order, so an index stays
 * stable between calls.
 */
namespace ScheduleCustomIcons1Library
{
	using ScheduleIcons;
	using System;
	using System.Collections.Generic;
	using System.Drawing;
    using System.Reflection;
    using System.IO;

	public static class IconsProvider
	{
		/// <summary>
		/// Used only as the initial capacity of each returned list; it matches the 22 entries every
		/// branch and GetCustomIconDescriptions add, so a changed icon set should update it to
		/// avoid list growth.
		/// </summary>
		private static int iconCount = 22;
		
		/// <summary>
		/// Asks for 32, which has no case of its own and so reaches the default branch of
		/// GetCustomIconsWithSize.
		/// </summary>
		public static List<Icon> GetCustomIcons() 
		{
			return GetCustomIconsWithSize(32);
		}
		
		/// <summary>
		/// Only 16, 24 and 48 load icons at a requested size; every other value, including 32, zero
		/// or a negative number, falls to the default branch and gets the IconResources icons as
		/// stored, without resizing.
		/// </summary>
		public static List<Icon> GetCustomIconsWithSize(int iconSize)
		{
			List<Icon> result = null;
			switch (iconSize)
			{
				case 16:
				result = GetIconsWithSize(16);
				break;
				
				case 24:
				result = GetIconsWithSize(24);
				break;
				
				case 48:
				result = GetIconsWithSize(48);
				break;
				
				default:
				// The add order sets each icon's index in the returned list, which is the only
				// link to the description at the same index in GetCustomIconDescriptions.
				result = new List<Icon>(iconCount);
				result.Add(IconResources.telephone);
				result.Add(IconResources.uncertain);
				result.Add(IconResources.message);
				result.Add(IconResources.warning);
				result.Add(IconResources.doubledoctor);
				result.Add(IconResources.nurse);
				result.Add(IconResources.surgery);
				result.Add(IconResources.first_aid);
				result.Add(IconResources.first_visit);
				result.Add(IconResources.tight_schedule);
				result.Add(IconResources.bill);
				result.Add(IconResources.mail);
				result.Add(IconResources.trafficlight_red);
				result.Add(IconResources.alarmclock_preferences);
				result.Add(IconResources.ghost);
				result.Add(IconResources.eraser);
				result.Add(IconResources.users_family);
				result.Add(IconResources.currency_free);
				result.Add(IconResources.contract);
				result.Add(IconResources.crutch);
				result.Add(IconResources.ambulance);
				result.Add(IconResources.businessman);
				break;
			}
			return result;
		}
		
		/// <summary>
		/// Builds 22 icons by opening each embedded resource, whose name comes from
		/// PackedResourceData.ReadPackedString at a fixed offset, and letting the Icon(Stream,
		/// Size) constructor choose the image for that size; for example iconSize 24 passes a 24 by
		/// 24 Size for every entry.
		/// </summary>
		private static List<Icon> GetIconsWithSize(int iconSize)
		{
			List<Icon> result = new List<Icon>(iconCount);
			Size size = new Size(iconSize, iconSize);
			Assembly a = Assembly.GetExecutingAssembly();
            Stream iconStream = null;

            // Every block repeats the same open, build and dispose steps, releasing the stream
            // right after its Icon is constructed; if a name matches no resource,
            // GetManifestResourceStream returns null and the Icon constructor has nothing to read.
            iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(881));
			result.Add(new Icon(iconStream, size));
            iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(984));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(1079));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(1178));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(1277));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(1386));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(1483));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(1584));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(1687));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(1794));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(1897));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(2008));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(2101));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(2218));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(2348));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(2443));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(2540));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(2649));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(2760));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(2861));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(2958));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			iconStream = a.GetManifestResourceStream(PackedResourceData.ReadPackedString(3061));
			result.Add(new Icon(iconStream, size));
			iconStream.Dispose();

			// The list holds 22 entries in the order of the offsets above.
			return result;
		}
		
		/// <summary>
		/// Returns 22 strings looked up through IconResources with its current Culture; the add
		/// order, String1 through String22, fixes each description's index.
		/// </summary>
		public static List<String> GetCustomIconDescriptions()
		{
			List<String> result = new List<String>(iconCount);
			result.Add(IconResources.String1);
			result.Add(IconResources.String2);
			result.Add(IconResources.String3);
			result.Add(IconResources.String4);
			result.Add(IconResources.String5);
			result.Add(IconResources.String6);
			result.Add(IconResources.String7);
			result.Add(IconResources.String8);
			result.Add(IconResources.String9);
			result.Add(IconResources.String10);
			result.Add(IconResources.String11);
			result.Add(IconResources.String12);
			result.Add(IconResources.String13);
			result.Add(IconResources.String14);
			result.Add(IconResources.String15);
			result.Add(IconResources.String16);
			result.Add(IconResources.String17);
			result.Add(IconResources.String18);
			result.Add(IconResources.String19);
			result.Add(IconResources.String20);
			result.Add(IconResources.String21);
			result.Add(IconResources.String22);
			return result;
		}
	}
}
