#pragma warning disable 1591

namespace Brividor.IconsProvider.Properties {
    
    
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap spider_32 {
            get {
                object obj = ResourceManager.GetObject(@"spider_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap spider2_16 {
            get {
                object obj = ResourceManager.GetObject(@"spider2_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap spider2_24 {
            get {
                object obj = ResourceManager.GetObject(@"spider2_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap spider2_32 {
            get {
                object obj = ResourceManager.GetObject(@"spider2_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap sportscar_16 {
            get {
                object obj = ResourceManager.GetObject(@"sportscar_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap sportscar_24 {
            get {
                object obj = ResourceManager.GetObject(@"sportscar_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap sportscar_32 {
            get {
                object obj = ResourceManager.GetObject(@"sportscar_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap stapler_16 {
            get {
                object obj = ResourceManager.GetObject(@"stapler_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap stapler_24 {
            get {
                object obj = ResourceManager.GetObject(@"stapler_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap stapler_32 {
            get {
                object obj = ResourceManager.GetObject(@"stapler_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_blue_16 {
            get {
                object obj = ResourceManager.GetObject(@"star_blue_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_blue_24 {
            get {
                object obj = ResourceManager.GetObject(@"star_blue_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_blue_32 {
            get {
                object obj = ResourceManager.GetObject(@"star_blue_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_green_16 {
            get {
                object obj = ResourceManager.GetObject(@"star_green_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_green_24 {
            get {
                object obj = ResourceManager.GetObject(@"star_green_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_green_32 {
            get {
                object obj = ResourceManager.GetObject(@"star_green_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_grey_16 {
            get {
                object obj = ResourceManager.GetObject(@"star_grey_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_grey_24 {
            get {
                object obj = ResourceManager.GetObject(@"star_grey_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_grey_32 {
            get {
                object obj = ResourceManager.GetObject(@"star_grey_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_red_16 {
            get {
                object obj = ResourceManager.GetObject(@"star_red_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_red_24 {
            get {
                object obj = ResourceManager.GetObject(@"star_red_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_red_32 {
            get {
                object obj = ResourceManager.GetObject(@"star_red_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_16 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_24 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_32 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_add_16 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_add_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_add_24 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_add_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_add_32 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_add_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_delete_16 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_delete_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_delete_24 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_delete_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_delete_32 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_delete_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_edit_16 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_edit_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_edit_24 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_edit_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_edit_32 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_edit_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_new_16 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_new_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_new_24 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_new_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_new_32 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_new_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_preferences_16 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_preferences_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_preferences_24 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_preferences_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_preferences_32 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_preferences_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_view_16 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_view_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_view_24 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_view_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star_yellow_view_32 {
            get {
                object obj = ResourceManager.GetObject(@"star_yellow_view_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap step_16 {
            get {
                object obj = ResourceManager.GetObject(@"step_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap step_24 {
            get {
                object obj = ResourceManager.GetObject(@"step_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap step_32 {
            get {
                object obj = ResourceManager.GetObject(@"step_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap stethoscope_16 {
            get {
                object obj = ResourceManager.GetObject(@"stethoscope_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap stethoscope_24 {
            get {
                object obj = ResourceManager.GetObject(@"stethoscope_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap stethoscope_32 {
            get {
                object obj = ResourceManager.GetObject(@"stethoscope_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap stop_16 {
            get {
                object obj = ResourceManager.GetObject(@"stop_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap stop_24 {
            get {
                object obj = ResourceManager.GetObject(@"stop_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap stop_32 {
            get {
                object obj = ResourceManager.GetObject(@"stop_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap stopwatch_16 {
            get {
                object obj = ResourceManager.GetObject(@"stopwatch_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap stopwatch_24 {
            get {
                object obj = ResourceManager.GetObject(@"stopwatch_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap stopwatch_32 {
            get {
                object obj = ResourceManager.GetObject(@"stopwatch_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap sun_16 {
            get {
                object obj = ResourceManager.GetObject(@"sun_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap sun_24 {
            get {
                object obj = ResourceManager.GetObject(@"sun_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap sun_32 {
            get {
                object obj = ResourceManager.GetObject(@"sun_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap sun_and_cloud_16 {
            get {
                object obj = ResourceManager.GetObject(@"sun_and_cloud_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap sun_and_cloud_24 {
            get {
                object obj = ResourceManager.GetObject(@"sun_and_cloud_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap sun_and_cloud_32 {
            get {
                object obj = ResourceManager.GetObject(@"sun_and_cloud_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap sunglasses_16 {
            get {
                object obj = ResourceManager.GetObject(@"sunglasses_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap sunglasses_24 {
            get {
                object obj = ResourceManager.GetObject(@"sunglasses_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap sunglasses_32 {
            get {
                object obj = ResourceManager.GetObject(@"sunglasses_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap surgeon1_16 {
            get {
                object obj = ResourceManager.GetObject(@"surgeon1_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap surgeon1_24 {
            get {
                object obj = ResourceManager.GetObject(@"surgeon1_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap surgeon1_32 {
            get {
                object obj = ResourceManager.GetObject(@"surgeon1_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap surgeon2_16 {
            get {
                object obj = ResourceManager.GetObject(@"surgeon2_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap surgeon2_24 {
            get {
                object obj = ResourceManager.GetObject(@"surgeon2_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap surgeon2_32 {
            get {
                object obj = ResourceManager.GetObject(@"surgeon2_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_16 {
            get {
                object obj = ResourceManager.GetObject(@"table_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_24 {
            get {
                object obj = ResourceManager.GetObject(@"table_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_32 {
            get {
                object obj = ResourceManager.GetObject(@"table_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_selection_all_16 {
            get {
                object obj = ResourceManager.GetObject(@"table_selection_all_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_selection_all_24 {
            get {
                object obj = ResourceManager.GetObject(@"table_selection_all_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_selection_all_32 {
            get {
                object obj = ResourceManager.GetObject(@"table_selection_all_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_selection_block_16 {
            get {
                object obj = ResourceManager.GetObject(@"table_selection_block_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_selection_block_24 {
            get {
                object obj = ResourceManager.GetObject(@"table_selection_block_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_selection_block_32 {
            get {
                object obj = ResourceManager.GetObject(@"table_selection_block_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_selection_cell_16 {
            get {
                object obj = ResourceManager.GetObject(@"table_selection_cell_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_selection_cell_24 {
            get {
                object obj = ResourceManager.GetObject(@"table_selection_cell_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_selection_cell_32 {
            get {
                object obj = ResourceManager.GetObject(@"table_selection_cell_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_selection_column_16 {
            get {
                object obj = ResourceManager.GetObject(@"table_selection_column_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_selection_column_24 {
            get {
                object obj = ResourceManager.GetObject(@"table_selection_column_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_selection_column_32 {
            get {
                object obj = ResourceManager.GetObject(@"table_selection_column_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_selection_row_16 {
            get {
                object obj = ResourceManager.GetObject(@"table_selection_row_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_selection_row_24 {
            get {
                object obj = ResourceManager.GetObject(@"table_selection_row_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_selection_row_32 {
            get {
                object obj = ResourceManager.GetObject(@"table_selection_row_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_sql_16 {
            get {
                object obj = ResourceManager.GetObject(@"table_sql_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_sql_24 {
            get {
                object obj = ResourceManager.GetObject(@"table_sql_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_sql_32 {
            get {
                object obj = ResourceManager.GetObject(@"table_sql_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_sql_add_16 {
            get {
                object obj = ResourceManager.GetObject(@"table_sql_add_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_sql_add_24 {
            get {
                object obj = ResourceManager.GetObject(@"table_sql_add_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_sql_add_32 {
            get {
                object obj = ResourceManager.GetObject(@"table_sql_add_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_sql_check_16 {
            get {
                object obj = ResourceManager.GetObject(@"table_sql_check_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_sql_check_24 {
            get {
                object obj = ResourceManager.GetObject(@"table_sql_check_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_sql_check_32 {
            get {
                object obj = ResourceManager.GetObject(@"table_sql_check_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table_sql_create_16 {
            get {
                object obj = ResourceManager.GetObject(@"table_sql_create_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

#pragma warning restore 1591
