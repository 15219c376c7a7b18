namespace Brividor.IconsProvider.Properties {
    public partial class Resources {
        
        public static global::System.Drawing.Bitmap ticket_blue_32 {
            get {
                object obj = ResourceManager.GetObject("ticket_blue_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap toolbox_16 {
            get {
                object obj = ResourceManager.GetObject("toolbox_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap toolbox_24 {
            get {
                object obj = ResourceManager.GetObject("toolbox_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap toolbox_32 {
            get {
                object obj = ResourceManager.GetObject("toolbox_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap trafficlight_green_16 {
            get {
                object obj = ResourceManager.GetObject("trafficlight_green_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap trafficlight_green_24 {
            get {
                object obj = ResourceManager.GetObject("trafficlight_green_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap trafficlight_green_32 {
            get {
                object obj = ResourceManager.GetObject("trafficlight_green_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap trafficlight_red_16 {
            get {
                object obj = ResourceManager.GetObject("trafficlight_red_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap trafficlight_red_24 {
            get {
                object obj = ResourceManager.GetObject("trafficlight_red_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap trafficlight_red_32 {
            get {
                object obj = ResourceManager.GetObject("trafficlight_red_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap trafficlight_yellow_16 {
            get {
                object obj = ResourceManager.GetObject("trafficlight_yellow_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap trafficlight_yellow_24 {
            get {
                object obj = ResourceManager.GetObject("trafficlight_yellow_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap trafficlight_yellow_32 {
            get {
                object obj = ResourceManager.GetObject("trafficlight_yellow_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap transform_16 {
            get {
                object obj = ResourceManager.GetObject("transform_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap transform_24 {
            get {
                object obj = ResourceManager.GetObject("transform_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap transform_32 {
            get {
                object obj = ResourceManager.GetObject("transform_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap transform2_16 {
            get {
                object obj = ResourceManager.GetObject("transform2_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap transform2_24 {
            get {
                object obj = ResourceManager.GetObject("transform2_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap transform2_32 {
            get {
                object obj = ResourceManager.GetObject("transform2_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap tree_16 {
            get {
                object obj = ResourceManager.GetObject("tree_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap tree_24 {
            get {
                object obj = ResourceManager.GetObject("tree_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap tree_32 {
            get {
                object obj = ResourceManager.GetObject("tree_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap truck_red_16 {
            get {
                object obj = ResourceManager.GetObject("truck_red_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap truck_red_24 {
            get {
                object obj = ResourceManager.GetObject("truck_red_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap truck_red_32 {
            get {
                object obj = ResourceManager.GetObject("truck_red_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap tube_16 {
            get {
                object obj = ResourceManager.GetObject("tube_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap tube_24 {
            get {
                object obj = ResourceManager.GetObject("tube_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap tube_32 {
            get {
                object obj = ResourceManager.GetObject("tube_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap tv_16 {
            get {
                object obj = ResourceManager.GetObject("tv_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap tv_24 {
            get {
                object obj = ResourceManager.GetObject("tv_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap tv_32 {
            get {
                object obj = ResourceManager.GetObject("tv_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap undo_16 {
            get {
                object obj = ResourceManager.GetObject("undo_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap undo_24 {
            get {
                object obj = ResourceManager.GetObject("undo_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap undo_32 {
            get {
                object obj = ResourceManager.GetObject("undo_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap unknown_16 {
            get {
                object obj = ResourceManager.GetObject("unknown_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap unknown_24 {
            get {
                object obj = ResourceManager.GetObject("unknown_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap unknown_32 {
            get {
                object obj = ResourceManager.GetObject("unknown_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap up_down_16 {
            get {
                object obj = ResourceManager.GetObject("up-down_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap up_down_24 {
            get {
                object obj = ResourceManager.GetObject("up-down_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap up_down_32 {
            get {
                object obj = ResourceManager.GetObject("up-down_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap up_down_question_16 {
            get {
                object obj = ResourceManager.GetObject("up-down-question_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap up_down_question_24 {
            get {
                object obj = ResourceManager.GetObject("up-down-question_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap up_down_question_32 {
            get {
                object obj = ResourceManager.GetObject("up-down-question_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap up_minus_16 {
            get {
                object obj = ResourceManager.GetObject("up-minus_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap up_minus_24 {
            get {
                object obj = ResourceManager.GetObject("up-minus_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap up_minus_32 {
            get {
                object obj = ResourceManager.GetObject("up-minus_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap up_plus_16 {
            get {
                object obj = ResourceManager.GetObject("up-plus_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap up_plus_24 {
            get {
                object obj = ResourceManager.GetObject("up-plus_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap up_plus_32 {
            get {
                object obj = ResourceManager.GetObject("up-plus_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap upload_16 {
            get {
                object obj = ResourceManager.GetObject("upload_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap upload_24 {
            get {
                object obj = ResourceManager.GetObject("upload_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap upload_32 {
            get {
                object obj = ResourceManager.GetObject("upload_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string UsefulIconNames {
            get {
                return ResourceManager.GetString("UsefulIconNames", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap user_headphones_16 {
            get {
                object obj = ResourceManager.GetObject("user-headphones_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user_headphones_24 {
            get {
                object obj = ResourceManager.GetObject("user-headphones_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user_headphones_32 {
            get {
                object obj = ResourceManager.GetObject("user-headphones_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user_headset_16 {
            get {
                object obj = ResourceManager.GetObject("user-headset_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user_headset_24 {
            get {
                object obj = ResourceManager.GetObject("user-headset_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user_headset_32 {
            get {
                object obj = ResourceManager.GetObject("user-headset_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_16 {
            get {
                object obj = ResourceManager.GetObject("user1_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_24 {
            get {
                object obj = ResourceManager.GetObject("user1_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_32 {
            get {
                object obj = ResourceManager.GetObject("user1_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_add_16 {
            get {
                object obj = ResourceManager.GetObject("user1-add_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_add_24 {
            get {
                object obj = ResourceManager.GetObject("user1-add_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_add_32 {
            get {
                object obj = ResourceManager.GetObject("user1-add_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_back_16 {
            get {
                object obj = ResourceManager.GetObject("user1-back_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_back_24 {
            get {
                object obj = ResourceManager.GetObject("user1-back_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_back_32 {
            get {
                object obj = ResourceManager.GetObject("user1-back_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_delete_16 {
            get {
                object obj = ResourceManager.GetObject("user1-delete_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_delete_24 {
            get {
                object obj = ResourceManager.GetObject("user1-delete_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_delete_32 {
            get {
                object obj = ResourceManager.GetObject("user1-delete_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_earth_16 {
            get {
                object obj = ResourceManager.GetObject("user1-earth_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_earth_24 {
            get {
                object obj = ResourceManager.GetObject("user1-earth_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_earth_32 {
            get {
                object obj = ResourceManager.GetObject("user1-earth_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_edit_16 {
            get {
                object obj = ResourceManager.GetObject("user1-edit_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_edit_24 {
            get {
                object obj = ResourceManager.GetObject("user1-edit_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_edit_32 {
            get {
                object obj = ResourceManager.GetObject("user1-edit_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_find_16 {
            get {
                object obj = ResourceManager.GetObject("user1-find_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_find_24 {
            get {
                object obj = ResourceManager.GetObject("user1-find_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_find_32 {
            get {
                object obj = ResourceManager.GetObject("user1-find_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_information_16 {
            get {
                object obj = ResourceManager.GetObject("user1-information_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_information_24 {
            get {
                object obj = ResourceManager.GetObject("user1-information_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_information_32 {
            get {
                object obj = ResourceManager.GetObject("user1-information_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_into_16 {
            get {
                object obj = ResourceManager.GetObject("user1-into_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_into_24 {
            get {
                object obj = ResourceManager.GetObject("user1-into_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_into_32 {
            get {
                object obj = ResourceManager.GetObject("user1-into_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_lock_16 {
            get {
                object obj = ResourceManager.GetObject("user1-lock_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_lock_24 {
            get {
                object obj = ResourceManager.GetObject("user1-lock_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_lock_32 {
            get {
                object obj = ResourceManager.GetObject("user1-lock_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_message_16 {
            get {
                object obj = ResourceManager.GetObject("user1-message_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_message_24 {
            get {
                object obj = ResourceManager.GetObject("user1-message_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_message_32 {
            get {
                object obj = ResourceManager.GetObject("user1-message_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_mobilephone_16 {
            get {
                object obj = ResourceManager.GetObject("user1-mobilephone_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_mobilephone_24 {
            get {
                object obj = ResourceManager.GetObject("user1-mobilephone_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_mobilephone_32 {
            get {
                object obj = ResourceManager.GetObject("user1-mobilephone_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_monitor_16 {
            get {
                object obj = ResourceManager.GetObject("user1-monitor_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_monitor_24 {
            get {
                object obj = ResourceManager.GetObject("user1-monitor_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap user1_monitor_32 {
            get {
                object obj = ResourceManager.GetObject("user1-monitor_32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
