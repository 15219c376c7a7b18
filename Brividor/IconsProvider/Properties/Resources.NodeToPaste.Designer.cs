namespace Brividor.IconsProvider.Properties
{
    /// <summary>
    ///   <summary xml:lang="zh-CN">
    /// &#25104;&#21592;&#31867;&#65292;&#26159;&#19968;&#20010;&#24378;&#31867;&#22411;&#30340;&#36164;&#28304;&#31867;&#65292;&#29992;&#20110;&#26597;&#25214;&#26412;&#22320;&#21270;&#30340;&#36164;&#28304;
    /// &#31561;
    /// </summary>
    public partial class Resources
    {
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap node_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap node_32 {
            get {
                object obj = ResourceManager.GetObject("node_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap nonprofit_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap nonprofit_16 {
            get {
                object obj = ResourceManager.GetObject("nonprofit_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap nonprofit_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap nonprofit_24 {
            get {
                object obj = ResourceManager.GetObject("nonprofit_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap nonprofit_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap nonprofit_32 {
            get {
                object obj = ResourceManager.GetObject("nonprofit_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_16 {
            get {
                object obj = ResourceManager.GetObject("note_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_24 {
            get {
                object obj = ResourceManager.GetObject("note_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_32 {
            get {
                object obj = ResourceManager.GetObject("note_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_add_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_add_16 {
            get {
                object obj = ResourceManager.GetObject("note_add_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_add_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_add_24 {
            get {
                object obj = ResourceManager.GetObject("note_add_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_add_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_add_32 {
            get {
                object obj = ResourceManager.GetObject("note_add_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_delete_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_delete_16 {
            get {
                object obj = ResourceManager.GetObject("note_delete_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_delete_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_delete_24 {
            get {
                object obj = ResourceManager.GetObject("note_delete_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_delete_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_delete_32 {
            get {
                object obj = ResourceManager.GetObject("note_delete_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_edit_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_edit_16 {
            get {
                object obj = ResourceManager.GetObject("note_edit_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_edit_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_edit_24 {
            get {
                object obj = ResourceManager.GetObject("note_edit_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_edit_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_edit_32 {
            get {
                object obj = ResourceManager.GetObject("note_edit_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_error_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_error_16 {
            get {
                object obj = ResourceManager.GetObject("note_error_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_error_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_error_24 {
            get {
                object obj = ResourceManager.GetObject("note_error_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_error_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_error_32 {
            get {
                object obj = ResourceManager.GetObject("note_error_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_find_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_find_16 {
            get {
                object obj = ResourceManager.GetObject("note_find_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_find_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_find_24 {
            get {
                object obj = ResourceManager.GetObject("note_find_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_find_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_find_32 {
            get {
                object obj = ResourceManager.GetObject("note_find_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_information_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_information_16 {
            get {
                object obj = ResourceManager.GetObject("note_information_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_information_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_information_24 {
            get {
                object obj = ResourceManager.GetObject("note_information_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_information_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_information_32 {
            get {
                object obj = ResourceManager.GetObject("note_information_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_new_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_new_16 {
            get {
                object obj = ResourceManager.GetObject("note_new_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_new_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_new_24 {
            get {
                object obj = ResourceManager.GetObject("note_new_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_new_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_new_32 {
            get {
                object obj = ResourceManager.GetObject("note_new_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_ok_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_ok_16 {
            get {
                object obj = ResourceManager.GetObject("note_ok_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_ok_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_ok_24 {
            get {
                object obj = ResourceManager.GetObject("note_ok_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_ok_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_ok_32 {
            get {
                object obj = ResourceManager.GetObject("note_ok_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_pinned_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_pinned_16 {
            get {
                object obj = ResourceManager.GetObject("note_pinned_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_pinned_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_pinned_24 {
            get {
                object obj = ResourceManager.GetObject("note_pinned_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_pinned_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_pinned_32 {
            get {
                object obj = ResourceManager.GetObject("note_pinned_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_plain_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_plain_16 {
            get {
                object obj = ResourceManager.GetObject("note_plain_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_plain_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_plain_24 {
            get {
                object obj = ResourceManager.GetObject("note_plain_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_plain_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_plain_32 {
            get {
                object obj = ResourceManager.GetObject("note_plain_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_view_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_view_16 {
            get {
                object obj = ResourceManager.GetObject("note_view_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_view_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_view_24 {
            get {
                object obj = ResourceManager.GetObject("note_view_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_view_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_view_32 {
            get {
                object obj = ResourceManager.GetObject("note_view_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_warning_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_warning_16 {
            get {
                object obj = ResourceManager.GetObject("note_warning_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_warning_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_warning_24 {
            get {
                object obj = ResourceManager.GetObject("note_warning_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap note_warning_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap note_warning_32 {
            get {
                object obj = ResourceManager.GetObject("note_warning_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap notebook_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap notebook_16 {
            get {
                object obj = ResourceManager.GetObject("notebook_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap notebook_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap notebook_24 {
            get {
                object obj = ResourceManager.GetObject("notebook_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap notebook_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap notebook_32 {
            get {
                object obj = ResourceManager.GetObject("notebook_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap notebook_add_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap notebook_add_16 {
            get {
                object obj = ResourceManager.GetObject("notebook_add_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap notebook_add_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap notebook_add_24 {
            get {
                object obj = ResourceManager.GetObject("notebook_add_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap notebook_add_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap notebook_add_32 {
            get {
                object obj = ResourceManager.GetObject("notebook_add_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap notebook_delete_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap notebook_delete_16 {
            get {
                object obj = ResourceManager.GetObject("notebook_delete_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap notebook_delete_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap notebook_delete_24 {
            get {
                object obj = ResourceManager.GetObject("notebook_delete_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap notebook_delete_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap notebook_delete_32 {
            get {
                object obj = ResourceManager.GetObject("notebook_delete_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap notebook_edit_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap notebook_edit_16 {
            get {
                object obj = ResourceManager.GetObject("notebook_edit_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap notebook_edit_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap notebook_edit_24 {
            get {
                object obj = ResourceManager.GetObject("notebook_edit_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap notebook_edit_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap notebook_edit_32 {
            get {
                object obj = ResourceManager.GetObject("notebook_edit_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap notebook_preferences_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap notebook_preferences_16 {
            get {
                object obj = ResourceManager.GetObject("notebook_preferences_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap notebook_preferences_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap notebook_preferences_24 {
            get {
                object obj = ResourceManager.GetObject("notebook_preferences_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap notebook_preferences_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap notebook_preferences_32 {
            get {
                object obj = ResourceManager.GetObject("notebook_preferences_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap nurse1_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap nurse1_16 {
            get {
                object obj = ResourceManager.GetObject("nurse1_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap nurse1_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap nurse1_24 {
            get {
                object obj = ResourceManager.GetObject("nurse1_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap nurse1_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap nurse1_32 {
            get {
                object obj = ResourceManager.GetObject("nurse1_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap nurse2_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap nurse2_16 {
            get {
                object obj = ResourceManager.GetObject("nurse2_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap nurse2_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap nurse2_24 {
            get {
                object obj = ResourceManager.GetObject("nurse2_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap nurse2_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap nurse2_32 {
            get {
                object obj = ResourceManager.GetObject("nurse2_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap office_building_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap office_building_16 {
            get {
                object obj = ResourceManager.GetObject("office_building_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap office_building_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap office_building_24 {
            get {
                object obj = ResourceManager.GetObject("office_building_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap office_building_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap office_building_32 {
            get {
                object obj = ResourceManager.GetObject("office_building_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap office_chair_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap office_chair_16 {
            get {
                object obj = ResourceManager.GetObject("office_chair_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap office_chair_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap office_chair_24 {
            get {
                object obj = ResourceManager.GetObject("office_chair_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap office_chair_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap office_chair_32 {
            get {
                object obj = ResourceManager.GetObject("office_chair_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap oszillograph_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap oszillograph_16 {
            get {
                object obj = ResourceManager.GetObject("oszillograph_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap oszillograph_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap oszillograph_24 {
            get {
                object obj = ResourceManager.GetObject("oszillograph_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap oszillograph_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap oszillograph_32 {
            get {
                object obj = ResourceManager.GetObject("oszillograph_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap outbox_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap outbox_16 {
            get {
                object obj = ResourceManager.GetObject("outbox_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap outbox_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap outbox_24 {
            get {
                object obj = ResourceManager.GetObject("outbox_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap outbox_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap outbox_32 {
            get {
                object obj = ResourceManager.GetObject("outbox_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap outbox_out_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap outbox_out_16 {
            get {
                object obj = ResourceManager.GetObject("outbox_out_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap outbox_out_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap outbox_out_24 {
            get {
                object obj = ResourceManager.GetObject("outbox_out_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap outbox_out_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap outbox_out_32 {
            get {
                object obj = ResourceManager.GetObject("outbox_out_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap package_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap package_16 {
            get {
                object obj = ResourceManager.GetObject("package_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap package_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap package_24 {
            get {
                object obj = ResourceManager.GetObject("package_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap package_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap package_32 {
            get {
                object obj = ResourceManager.GetObject("package_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap palette_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap palette_16 {
            get {
                object obj = ResourceManager.GetObject("palette_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap palette_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap palette_24 {
            get {
                object obj = ResourceManager.GetObject("palette_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap palette_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap palette_32 {
            get {
                object obj = ResourceManager.GetObject("palette_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap palm_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap palm_16 {
            get {
                object obj = ResourceManager.GetObject("palm_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap palm_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap palm_24 {
            get {
                object obj = ResourceManager.GetObject("palm_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap palm_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap palm_32 {
            get {
                object obj = ResourceManager.GetObject("palm_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap paperclip_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap paperclip_16 {
            get {
                object obj = ResourceManager.GetObject("paperclip_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap paperclip_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap paperclip_24 {
            get {
                object obj = ResourceManager.GetObject("paperclip_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap paperclip_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap paperclip_32 {
            get {
                object obj = ResourceManager.GetObject("paperclip_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap paragraph_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap paragraph_16 {
            get {
                object obj = ResourceManager.GetObject("paragraph_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap paragraph_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap paragraph_24 {
            get {
                object obj = ResourceManager.GetObject("paragraph_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap paragraph_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap paragraph_32 {
            get {
                object obj = ResourceManager.GetObject("paragraph_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap passport_black_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap passport_black_16 {
            get {
                object obj = ResourceManager.GetObject("passport_black_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap passport_black_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap passport_black_24 {
            get {
                object obj = ResourceManager.GetObject("passport_black_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap passport_black_32 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap passport_black_32 {
            get {
                object obj = ResourceManager.GetObject("passport_black_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap paste_16 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap paste_16 {
            get {
                object obj = ResourceManager.GetObject("paste_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   <summary xml:lang="zh-CN">
        /// System.Drawing.Bitmap paste_24 &#31867;&#22411;&#30340;&#26412;&#22320;&#21270;&#36164;&#28304;&#12290;
        /// </summary>
        public static global::System.Drawing.Bitmap paste_24 {
            get {
                object obj = ResourceManager.GetObject("paste_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
