using System.Resources;

using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;

using A;



namespace Brividor.DorriVio.Resources {
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    internal class ResourcesLibrary {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal ResourcesLibrary() {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if ((ReferenceEquals(resourceMan, null))) {
                    ResourceManager temp = new ResourceManager(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6112), typeof(ResourcesLibrary).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static Bitmap add {
            get {
                object obj = ResourceManager.GetObject(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6183), resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap add2 {
            get {
                object obj = ResourceManager.GetObject(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6190), resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap AddAndInsert {
            get {
                object obj = ResourceManager.GetObject(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6199), resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static string CodeAlreadyPresentString {
            get {
                return ResourceManager.GetString(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6224), resourceCulture);
            }
        }

        internal static Bitmap delete {
            get {
                object obj = ResourceManager.GetObject(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6273), resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap delete2 {
            get {
                object obj = ResourceManager.GetObject(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6286), resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static string DeleteAllString {
            get {
                return ResourceManager.GetString(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6301), resourceCulture);
            }
        }

        internal static Bitmap document_add {
            get {
                object obj = ResourceManager.GetObject(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6332), resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap document_into {
            get {
                object obj = ResourceManager.GetObject(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6357), resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap document_into1 {
            get {
                object obj = ResourceManager.GetObject(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6384), resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap document_new {
            get {
                object obj = ResourceManager.GetObject(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6413), resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap edit {
            get {
                object obj = ResourceManager.GetObject(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6438), resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap export1 {
            get {
                object obj = ResourceManager.GetObject(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6447), resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap export2 {
            get {
                object obj = ResourceManager.GetObject(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6462), resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static string FieldsCantBeEmptyString {
            get {
                return ResourceManager.GetString(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6477), resourceCulture);
            }
        }

        internal static Bitmap import1 {
            get {
                object obj = ResourceManager.GetObject(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6524), resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap import2 {
            get {
                object obj = ResourceManager.GetObject(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6539), resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static string LastMonthString {
            get {
                return ResourceManager.GetString(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6554), resourceCulture);
            }
        }

        internal static string LastWeekString {
            get {
                return ResourceManager.GetString(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6585), resourceCulture);
            }
        }

        internal static string LastYearString {
            get {
                return ResourceManager.GetString(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6614), resourceCulture);
            }
        }

        internal static Bitmap nav_left_blue {
            get {
                object obj = ResourceManager.GetObject(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6643), resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap navigate_check {
            get {
                object obj = ResourceManager.GetObject(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6670), resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap navigate_close {
            get {
                object obj = ResourceManager.GetObject(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6699), resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static Bitmap navigate_cross {
            get {
                object obj = ResourceManager.GetObject(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6728), resourceCulture);
                return ((Bitmap)(obj));
            }
        }

        internal static string QuickInsertString {
            get {
                return ResourceManager.GetString(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6757), resourceCulture);
            }
        }

        internal static string String1 {
            get {
                return ResourceManager.GetString(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6792), resourceCulture);
            }
        }

        internal static string String2 {
            get {
                return ResourceManager.GetString(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6807), resourceCulture);
            }
        }

        internal static string String3 {
            get {
                return ResourceManager.GetString(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6822), resourceCulture);
            }
        }

        internal static string String4 {
            get {
                return ResourceManager.GetString(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6837), resourceCulture);
            }
        }

        internal static string String5 {
            get {
                return ResourceManager.GetString(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6852), resourceCulture);
            }
        }

        internal static string String6 {
            get {
                return ResourceManager.GetString(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6867), resourceCulture);
            }
        }

        internal static string String7 {
            get {
                return ResourceManager.GetString(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6882), resourceCulture);
            }
        }

        internal static string String8 {
            get {
                return ResourceManager.GetString(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6897), resourceCulture);
            }
        }

        internal static string ThisMonthString {
            get {
                return ResourceManager.GetString(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6912), resourceCulture);
            }
        }

        internal static string ThisWeekString {
            get {
                return ResourceManager.GetString(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6943), resourceCulture);
            }
        }

        internal static string ThisYearString {
            get {
                return ResourceManager.GetString(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(6972), resourceCulture);
            }
        }

        internal static string TodayString {
            get {
                return ResourceManager.GetString(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(7001), resourceCulture);
            }
        }

        internal static string YesterdayString {
            get {
                return ResourceManager.GetString(cc079945ca350b46c7e6da194a0b50e39.c46a0ac037d845e9f1c6842f1c56435e2(7024), resourceCulture);
            }
        }
    }
}
