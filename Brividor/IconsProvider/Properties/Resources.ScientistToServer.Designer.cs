namespace Brividor.IconsProvider.Properties {
    public partial class Resources {
        
        public static System.Drawing.Bitmap scientist_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63161), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap scientist_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63186), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap screwdriver_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63211), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap screwdriver_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63240), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap screwdriver_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63269), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap scroll_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63298), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap scroll_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63317), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap scroll_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63336), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap scroll2_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63355), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap scroll2_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63376), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap scroll2_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63397), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap selection_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63418), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap selection_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63443), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap selection_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63468), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap senior_citizen1_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63493), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap senior_citizen1_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63530), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap senior_citizen1_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63567), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap senior_citizen2_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63604), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap senior_citizen2_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63641), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap senior_citizen2_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63678), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63715), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63734), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63753), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_add_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63772), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_add_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63799), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_add_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63826), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_certificate_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63853), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_certificate_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63896), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_certificate_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63939), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_client_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(63982), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_client_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64015), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_client_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64048), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_client_exchange_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64081), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_client_exchange_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64132), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_client_exchange_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64183), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_connection_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64234), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_connection_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64275), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_connection_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64316), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_delete_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64357), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_delete_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64390), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_delete_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64423), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_document_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64456), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_document_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64493), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_document_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64530), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_earth_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64567), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_earth_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64598), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_earth_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64629), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_edit_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64660), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_edit_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64689), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_edit_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64718), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_error_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64747), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_error_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64778), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_error_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64809), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_forbidden_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64840), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_forbidden_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64879), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_forbidden_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64918), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_from_client_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(64957), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_from_client_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65000), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_from_client_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65043), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_from_client_critical_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65086), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_from_client_critical_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65147), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_from_client_critical_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65208), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_information_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65269), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_information_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65312), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_information_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65355), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_into_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65398), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_into_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65427), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_into_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65456), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_lock_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65485), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_lock_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65514), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_lock_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65543), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_mail_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65572), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_mail_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65601), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_mail_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65630), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_mail_download_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65659), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_mail_download_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65706), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_mail_download_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65753), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_mail_upload_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65800), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_mail_upload_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65843), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_mail_upload_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65886), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_network_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65929), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_network_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65964), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_network_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(65999), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_new_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(66034), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_new_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(66061), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_new_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(66088), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_ok_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(66115), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_ok_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(66140), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_ok_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(66165), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_out_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(66190), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_out_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(66217), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_out_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(66244), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_preferences_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(66271), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_preferences_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(66314), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_preferences_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(66357), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_time_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(66400), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_time_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(66429), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap server_time_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(66458), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
