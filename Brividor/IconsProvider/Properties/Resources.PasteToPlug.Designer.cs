namespace Brividor.IconsProvider.Properties {
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto Visual Studio.
    public partial class Resources {
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap paste_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58190), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pawn_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58207), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pawn_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58222), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pawn_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58237), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PCI_card_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58252), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PCI_card_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58275), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap PCI_card_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58298), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pda_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58321), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pda_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58334), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pda_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58347), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pen_blue_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58360), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pen_blue_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58383), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pen_blue_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58406), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pen_red_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58429), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pen_red_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58450), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pen_red_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58471), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pencil_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58492), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pencil_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58511), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pencil_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58530), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pencil2_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58549), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pencil2_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58570), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pencil2_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58591), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap percent_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58612), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap percent_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58633), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap percent_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58654), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_call_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58675), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_call_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58702), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_call_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58729), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_conference_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58756), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_conference_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58795), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_conference_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58834), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_hang_up_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58873), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_hang_up_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58906), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_hang_up_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58939), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_hold_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58972), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_hold_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(58999), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_hold_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59026), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_pick_up_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59053), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_pick_up_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59086), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_pick_up_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59119), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_recall_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59152), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_recall_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59183), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_recall_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59214), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_redirect_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59245), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_redirect_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59280), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_redirect_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59315), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_reject_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59350), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_reject_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59381), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap phone_reject_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59412), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap photo_portrait_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59443), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap photo_portrait_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59478), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap photo_portrait_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59513), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap photo_scenery_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59548), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap photo_scenery_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59581), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap photo_scenery_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59614), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pie_chart_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59647), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pie_chart_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59672), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pie_chart_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59697), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pig_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59722), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pig_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59735), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pig_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59748), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pill_blue_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59761), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pill_blue_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59786), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pill_blue_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59811), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pill_green_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59836), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pill_green_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59863), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pill_green_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59890), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pill_red_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59917), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pill_red_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59940), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pill_red_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59963), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pill_yellow_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(59986), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pill_yellow_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60015), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pill_yellow_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60044), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pin_blue_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60073), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pin_blue_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60096), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pin_blue_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60119), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pin_green_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60142), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pin_green_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60167), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pin_green_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60192), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pin_grey_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60217), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pin_grey_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60240), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pin_grey_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60263), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pin_orange_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60286), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pin_orange_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60313), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pin_orange_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60340), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pin_red_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60367), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pin_red_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60388), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pin_red_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60409), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pin_yellow_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60430), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pin_yellow_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60457), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pin_yellow_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60484), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pipette_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60511), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pipette_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60532), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pipette_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60553), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap plasma_tv_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60574), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap plasma_tv_24 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60599), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap plasma_tv_32 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60624), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Ottiene un elemento localizzato di tipo System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap plug_16 {
            get {
                object obj = ResourceManager.GetObject(global::Metadata.StringPool.ReadString(60649), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
