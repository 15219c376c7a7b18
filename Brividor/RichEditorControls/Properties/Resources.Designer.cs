namespace Brividor.RichEditorControls.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.: texts and
    ///   toolbar images of the editor controls.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Brividor.RichEditorControls.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AskSaveString {
            get {
                return ResourceManager.GetString("AskSaveString", resourceCulture);
            }
        }

        internal static string ContentModifiedString {
            get {
                return ResourceManager.GetString("ContentModifiedString", resourceCulture);
            }
        }

        internal static string CloseNoteQuestionString {
            get {
                return ResourceManager.GetString("CloseNoteQuestionString", resourceCulture);
            }
        }

        internal static string ConfirmString {
            get {
                return ResourceManager.GetString("ConfirmString", resourceCulture);
            }
        }

        internal static string DateString {
            get {
                return ResourceManager.GetString("DateString", resourceCulture);
            }
        }

        internal static string DefaultRTFFontString {
            get {
                return ResourceManager.GetString("DefaultRTFFontString", resourceCulture);
            }
        }

        internal static string ErrorLoadingImageString {
            get {
                return ResourceManager.GetString("ErrorLoadingImageString", resourceCulture);
            }
        }

        internal static string FooterString {
            get {
                return ResourceManager.GetString("FooterString", resourceCulture);
            }
        }

        internal static string HeadingButtonPrefix {
            get {
                return ResourceManager.GetString("HeadingButtonPrefix", resourceCulture);
            }
        }

        internal static string HeadingButtonSuffix {
            get {
                return ResourceManager.GetString("HeadingButtonSuffix", resourceCulture);
            }
        }

        internal static string LetterDate {
            get {
                return ResourceManager.GetString("LetterDate", resourceCulture);
            }
        }

        internal static string LetterDate1 {
            get {
                return ResourceManager.GetString("LetterDate1", resourceCulture);
            }
        }

        internal static string LetterHeadingString {
            get {
                return ResourceManager.GetString("LetterHeadingString", resourceCulture);
            }
        }

        internal static string LetterLocation {
            get {
                return ResourceManager.GetString("LetterLocation", resourceCulture);
            }
        }

        internal static string LetterPageNumber {
            get {
                return ResourceManager.GetString("LetterPageNumber", resourceCulture);
            }
        }

        internal static string ManageTemplatesString {
            get {
                return ResourceManager.GetString("ManageTemplatesString", resourceCulture);
            }
        }

        internal static string MrString {
            get {
                return ResourceManager.GetString("MrString", resourceCulture);
            }
        }

        internal static string NotesString {
            get {
                return ResourceManager.GetString("NotesString", resourceCulture);
            }
        }

        internal static string PageString {
            get {
                return ResourceManager.GetString("PageString", resourceCulture);
            }
        }

        internal static string PlaceString {
            get {
                return ResourceManager.GetString("PlaceString", resourceCulture);
            }
        }

        internal static string PleaseResizeImageString {
            get {
                return ResourceManager.GetString("PleaseResizeImageString", resourceCulture);
            }
        }

        internal static string PleaseSelectTextTemplateString {
            get {
                return ResourceManager.GetString("PleaseSelectTextTemplateString", resourceCulture);
            }
        }

        internal static string PrinterErrorString {
            get {
                return ResourceManager.GetString("PrinterErrorString", resourceCulture);
            }
        }

        internal static string QuickParametersString {
            get {
                return ResourceManager.GetString("QuickParametersString", resourceCulture);
            }
        }

        internal static string SaveSelectString {
            get {
                return ResourceManager.GetString("SaveSelectString", resourceCulture);
            }
        }

        internal static string TextNotFoundString {
            get {
                return ResourceManager.GetString("TextNotFoundString", resourceCulture);
            }
        }

        internal static string TimeString {
            get {
                return ResourceManager.GetString("TimeString", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap bell {
            get {
                object obj = ResourceManager.GetObject("bell", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap colors {
            get {
                object obj = ResourceManager.GetObject("colors", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap colors1 {
            get {
                object obj = ResourceManager.GetObject("colors1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap colors2 {
            get {
                object obj = ResourceManager.GetObject("colors2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap disk_blue_edit {
            get {
                object obj = ResourceManager.GetObject("disk_blue_edit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap edit_copy2 {
            get {
                object obj = ResourceManager.GetObject("edit_copy2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap edit_cut2 {
            get {
                object obj = ResourceManager.GetObject("edit_cut2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap edit_paste2 {
            get {
                object obj = ResourceManager.GetObject("edit_paste2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap form_blue {
            get {
                object obj = ResourceManager.GetObject("form_blue", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap form_blue_add {
            get {
                object obj = ResourceManager.GetObject("form_blue_add", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap form_blue_delete {
            get {
                object obj = ResourceManager.GetObject("form_blue_delete", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap form_blue_edit {
            get {
                object obj = ResourceManager.GetObject("form_blue_edit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap pen_red {
            get {
                object obj = ResourceManager.GetObject("pen_red", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap printer2 {
            get {
                object obj = ResourceManager.GetObject("printer2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap redo2 {
            get {
                object obj = ResourceManager.GetObject("redo2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap table {
            get {
                object obj = ResourceManager.GetObject("table", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap text_align_center {
            get {
                object obj = ResourceManager.GetObject("text_align_center", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap text_align_justified {
            get {
                object obj = ResourceManager.GetObject("text_align_justified", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap text_align_left {
            get {
                object obj = ResourceManager.GetObject("text_align_left", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap text_align_right {
            get {
                object obj = ResourceManager.GetObject("text_align_right", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap text_bold {
            get {
                object obj = ResourceManager.GetObject("text_bold", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap text_italics {
            get {
                object obj = ResourceManager.GetObject("text_italics", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap text_list_bullets {
            get {
                object obj = ResourceManager.GetObject("text_list_bullets", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap text_underlined {
            get {
                object obj = ResourceManager.GetObject("text_underlined", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap window_split_ver {
            get {
                object obj = ResourceManager.GetObject("window_split_ver", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
