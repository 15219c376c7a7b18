namespace Brividor.IconsProvider.Properties {
    public partial class Resources {
        
        public static System.Drawing.Bitmap link_new_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("link_new_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap link_new_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("link_new_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap link_view_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("link_view_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap link_view_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("link_view_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap link_view_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("link_view_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_add_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_add_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_add_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_add_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_add_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_add_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_delete_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_delete_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_delete_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_delete_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_delete_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_delete_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_edit_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_edit_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_edit_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_edit_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_edit_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_edit_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_error_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_error_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_error_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_error_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_error_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_error_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_information_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_information_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_information_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_information_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_information_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_information_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_new_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_new_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_new_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_new_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_new_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_new_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_ok_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_ok_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_ok_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_ok_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_ok_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_ok_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_open_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_open_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_open_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_open_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_open_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_open_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_preferences_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_preferences_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_preferences_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_preferences_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_preferences_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_preferences_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_time_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_time_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_time_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_time_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_time_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_time_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_view_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_view_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_view_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_view_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_view_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_view_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_warning_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_warning_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_warning_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_warning_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock_warning_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock_warning_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock2_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock2_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock2_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock2_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap lock2_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock2_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap logic_and_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("logic_and_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap logic_and_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("logic_and_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap logic_and_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("logic_and_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap logic_not_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("logic_not_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap logic_not_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("logic_not_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap logic_not_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("logic_not_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap logic_or_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("logic_or_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap logic_or_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("logic_or_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap logic_or_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("logic_or_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap loudspeaker_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("loudspeaker_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap loudspeaker_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("loudspeaker_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap loudspeaker_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("loudspeaker_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap loudspeaker2_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("loudspeaker2_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap loudspeaker2_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("loudspeaker2_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap loudspeaker2_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("loudspeaker2_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap magic_wand_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("magic_wand_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap magic_wand_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("magic_wand_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap magic_wand_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("magic_wand_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap magnet_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("magnet_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap magnet_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("magnet_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap magnet_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("magnet_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_add_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_add_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_add_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_add_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_add_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_add_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_attachment_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_attachment_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_attachment_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_attachment_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_attachment_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_attachment_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_delete_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_delete_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_delete_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_delete_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_delete_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_delete_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_earth_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_earth_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_earth_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_earth_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_earth_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_earth_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_error_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_error_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_error_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_error_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_error_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_error_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_exchange_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_exchange_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_exchange_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_exchange_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_exchange_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_exchange_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_find_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_find_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_find_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_find_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_find_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_find_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_forward_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_forward_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_forward_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_forward_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_forward_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_forward_32", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_information_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_information_16", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_information_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_information_24", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap mail_information_32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mail_information_32", resourceCulture)));
            }
        }
    }
}
