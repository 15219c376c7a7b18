namespace Brividor.StickyNotesPanel.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources2
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources2()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Brividor.StickyNotesPanel.Properties.Resources", typeof(Resources2).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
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

        internal static System.Drawing.Bitmap book_open2
        {
            get
            {
                object obj = ResourceManager.GetObject("book_open2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap date_time
        {
            get
            {
                object obj = ResourceManager.GetObject("date_time", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string DeleteChoiceString
        {
            get
            {
                return ResourceManager.GetString("DeleteChoiceString", resourceCulture);
            }
        }

        internal static string DeleteConfirmString
        {
            get
            {
                return ResourceManager.GetString("DeleteConfirmString", resourceCulture);
            }
        }

        internal static string LeftTooltipString
        {
            get
            {
                return ResourceManager.GetString("LeftTooltipString", resourceCulture);
            }
        }

        internal static string LeftTooltipTitleString
        {
            get
            {
                return ResourceManager.GetString("LeftTooltipTitleString", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap nav_left_blue
        {
            get
            {
                object obj = ResourceManager.GetObject("nav_left_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap nav_right_blue
        {
            get
            {
                object obj = ResourceManager.GetObject("nav_right_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap new_document
        {
            get
            {
                object obj = ResourceManager.GetObject("new_document", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NoteIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("note", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap note_edit
        {
            get
            {
                object obj = ResourceManager.GetObject("note_edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap note_information
        {
            get
            {
                object obj = ResourceManager.GetObject("note_information", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap note_new
        {
            get
            {
                object obj = ResourceManager.GetObject("note_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap note_pinned
        {
            get
            {
                object obj = ResourceManager.GetObject("note_pinned", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap recycle
        {
            get
            {
                object obj = ResourceManager.GetObject("recycle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap recycle1
        {
            get
            {
                object obj = ResourceManager.GetObject("recycle1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string RightTooltipString
        {
            get
            {
                return ResourceManager.GetString("RightTooltipString", resourceCulture);
            }
        }

        internal static string RightTooltipTitleString
        {
            get
            {
                return ResourceManager.GetString("RightTooltipTitleString", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap sort_descending
        {
            get
            {
                object obj = ResourceManager.GetObject("sort_descending", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
