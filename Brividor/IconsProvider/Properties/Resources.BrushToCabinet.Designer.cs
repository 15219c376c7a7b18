namespace Brividor.IconsProvider.Properties {
    public partial class Resources {

        public static System.Drawing.Bitmap brush3_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6323), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap brush4_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6342), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap brush4_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6361), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap brush4_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6380), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bug_red_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6399), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bug_red_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6420), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bug_red_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6441), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bull_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6462), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bull_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6477), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bull_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6492), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_blue_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6507), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bullet_ball_blue_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6546), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_blue_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6585), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bullet_ball_glass_blue_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6624), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_glass_blue_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6675), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bullet_ball_glass_blue_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6726), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_glass_green_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6777), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bullet_ball_glass_green_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6830), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_glass_green_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6883), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_glass_grey_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6936), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_glass_grey_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(6987), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_glass_grey_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7038), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_glass_red_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7089), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_glass_red_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7138), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_glass_red_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7187), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_glass_yellow_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7236), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bullet_ball_glass_yellow_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7291), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_glass_yellow_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7346), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bullet_ball_green_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7401), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_green_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7442), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_green_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7483), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bullet_ball_grey_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7524), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_grey_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7563), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_grey_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7602), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_red_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7641), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_red_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7678), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_red_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7715), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_yellow_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7752), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_ball_yellow_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7795), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bullet_ball_yellow_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7838), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_square_blue_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7881), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bullet_square_blue_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7924), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bullet_square_blue_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(7967), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_square_green_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8010), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_square_green_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8055), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bullet_square_green_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8100), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_square_grey_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8145), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_square_grey_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8188), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bullet_square_grey_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8231), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_square_red_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8274), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_square_red_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8315), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_square_red_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8356), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_square_yellow_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8397), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_square_yellow_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8444), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_square_yellow_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8491), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_triangle_blue_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8538), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bullet_triangle_blue_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8585), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_triangle_blue_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8632), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bullet_triangle_green_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8679), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_triangle_green_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8728), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_triangle_green_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8777), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bullet_triangle_grey_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8826), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_triangle_grey_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8873), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_triangle_grey_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8920), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap bullet_triangle_red_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(8967), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_triangle_red_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9012), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_triangle_red_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9057), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_triangle_yellow_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9102), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_triangle_yellow_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9153), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bullet_triangle_yellow_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9204), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap businessman_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9255), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap businessman_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9284), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap businessman_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9313), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap businessman2_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9342), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap businessman2_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9373), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap businessman2_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9404), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap businessmen_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9435), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap businessmen_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9464), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap businessmen_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9493), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cabinet_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9522), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cabinet_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9543), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cabinet_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9564), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cabinet_all_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9585), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cabinet_all_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9614), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cabinet_all_selected_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9643), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cabinet_all_selected_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9690), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cabinet_flash_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9737), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cabinet_flash_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9770), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cabinet_flash_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9803), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cabinet_warning_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9836), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cabinet_warning_24 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9873), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cabinet_warning_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9910), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cabinet1_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9947), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cabinet1_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9970), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap cabinet10_16 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(9993), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cabinet10_32 {
            get {
                object obj = ResourceManager.GetObject(Metadata.StringPool.ReadString(10018), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
