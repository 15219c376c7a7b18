namespace Brividor.IconsProvider.Properties {
    
    
    public partial class Resources {
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user1_new_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(81527), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user1_new_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(81552), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user1_new_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(81577), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user1_preferences_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(81602), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user1_preferences_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(81643), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user1_preferences_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(81684), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user1_refresh_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(81725), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user1_refresh_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(81758), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user1_refresh_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(81791), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user1_telephone_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(81824), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user1_telephone_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(81861), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user1_telephone_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(81898), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user1_time_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(81935), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user1_time_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(81962), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user1_time_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(81989), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user1_view_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82016), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user1_view_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82043), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user1_view_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82070), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user2_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82097), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user2_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82114), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user2_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82131), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user3_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82148), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user3_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82165), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap user3_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82182), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users_back_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82199), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users_back_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82226), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users_back_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82253), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users_family_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82280), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users_family_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82311), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users_family_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82342), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users_into_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82373), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users_into_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82400), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users_into_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82427), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users1_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82454), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users1_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82473), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users1_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82492), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users2_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82511), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users2_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82530), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users2_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82549), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users3_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82568), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users3_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82587), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users3_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82606), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users3_add_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82625), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users3_add_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82652), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users3_add_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82679), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users3_delete_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82706), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users3_delete_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82739), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users3_delete_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82772), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users3_edit_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82805), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users3_edit_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82834), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users3_edit_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82863), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users3_preferences_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82892), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users3_preferences_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82935), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users3_preferences_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(82978), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users4_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83021), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users4_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83040), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users4_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83059), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users4_add_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83078), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users4_add_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83105), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users4_add_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83132), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users4_delete_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83159), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users4_delete_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83192), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users4_delete_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83225), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users4_edit_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83258), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users4_edit_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83287), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap users4_edit_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83316), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap videocamera_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83345), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap videocamera_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83374), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap videocamera_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83403), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap view_1_1_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83432), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap view_1_1_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83455), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap view_1_1_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83478), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap view_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83501), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap view_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83516), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap view_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83531), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap view_add_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83546), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap view_add_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83569), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap view_add_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83592), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap view_delete_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83615), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap view_delete_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83644), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap view_delete_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83673), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap view_next_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83702), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap view_next_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83727), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap view_next_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83752), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap view_previous_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83777), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap view_previous_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83810), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap view_previous_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83843), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap warning_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83876), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap warning_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83897), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap warning_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83918), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap web_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83939), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap web_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83952), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap web_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83965), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap weight_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83978), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap weight_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(83997), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap weight_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(84016), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap weight2_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(84035), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap weight2_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(84056), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ottiene un System.Drawing.Bitmap simile a (Icona).
        /// </summary>
        public static System.Drawing.Bitmap weight2_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(84077), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
