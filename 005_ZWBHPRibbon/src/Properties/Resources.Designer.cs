namespace ZWBHP_Ribbon.Properties {
    
    /// <summary>
    ///   Klasa zasobu wymagająca mocnych typów do odwoływania się do zlokalizowanych ciągów znaków itd.
    /// </summary>
    // Ta klasa została wygenerowana automatycznie za pomocą klasy StronglyTypedResourceBuilder, w ramach narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, edytuj plik ZASOBÓW i uruchom narzędzie ResGen ponownie (z opcją /str) lub wygeneruj ponownie projekt za pomocą programu Visual Studio.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie elementu ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZWBHP_Ribbon.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukiwania zasobów przy użyciu tej wysoko określonej klasy zasobów.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap Arrows_16 {
            get {
                object obj = ResourceManager.GetObject("Arrows_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Arrows_32 {
            get {
                object obj = ResourceManager.GetObject("Arrows_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Crossing_16 {
            get {
                object obj = ResourceManager.GetObject("Crossing_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Crossing_32 {
            get {
                object obj = ResourceManager.GetObject("Crossing_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DisabledArea_16 {
            get {
                object obj = ResourceManager.GetObject("DisabledArea_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DisabledArea_32 {
            get {
                object obj = ResourceManager.GetObject("DisabledArea_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EvacuationRoute_16 {
            get {
                object obj = ResourceManager.GetObject("EvacuationRoute_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EvacuationRoute_32 {
            get {
                object obj = ResourceManager.GetObject("EvacuationRoute_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GroupDisplay0_16 {
            get {
                object obj = ResourceManager.GetObject("GroupDisplay0_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GroupDisplay0_32 {
            get {
                object obj = ResourceManager.GetObject("GroupDisplay0_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GroupDisplay1_16 {
            get {
                object obj = ResourceManager.GetObject("GroupDisplay1_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GroupDisplay1_32 {
            get {
                object obj = ResourceManager.GetObject("GroupDisplay1_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GroupDisplay2_16 {
            get {
                object obj = ResourceManager.GetObject("GroupDisplay2_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GroupDisplay2_32 {
            get {
                object obj = ResourceManager.GetObject("GroupDisplay2_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Library_16 {
            get {
                object obj = ResourceManager.GetObject("Library_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Library_32 {
            get {
                object obj = ResourceManager.GetObject("Library_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LineBumper_16 {
            get {
                object obj = ResourceManager.GetObject("LineBumper_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LineBumper_32 {
            get {
                object obj = ResourceManager.GetObject("LineBumper_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ONB_16 {
            get {
                object obj = ResourceManager.GetObject("ONB_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ONB_32 {
            get {
                object obj = ResourceManager.GetObject("ONB_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OPPZ_16 {
            get {
                object obj = ResourceManager.GetObject("OPPZ_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OPPZ_32 {
            get {
                object obj = ResourceManager.GetObject("OPPZ_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PDPK_16 {
            get {
                object obj = ResourceManager.GetObject("PDPK_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PDPK_32 {
            get {
                object obj = ResourceManager.GetObject("PDPK_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PoleBumper_16 {
            get {
                object obj = ResourceManager.GetObject("PoleBumper_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PoleBumper_32 {
            get {
                object obj = ResourceManager.GetObject("PoleBumper_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PPDK_16 {
            get {
                object obj = ResourceManager.GetObject("PPDK_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PPDK_32 {
            get {
                object obj = ResourceManager.GetObject("PPDK_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PPGP_16 {
            get {
                object obj = ResourceManager.GetObject("PPGP_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PPGP_32 {
            get {
                object obj = ResourceManager.GetObject("PPGP_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PPO_16 {
            get {
                object obj = ResourceManager.GetObject("PPO_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PPO_32 {
            get {
                object obj = ResourceManager.GetObject("PPO_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PPPZ_16 {
            get {
                object obj = ResourceManager.GetObject("PPPZ_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PPPZ_32 {
            get {
                object obj = ResourceManager.GetObject("PPPZ_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ramp_16 {
            get {
                object obj = ResourceManager.GetObject("Ramp_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ramp_32 {
            get {
                object obj = ResourceManager.GetObject("Ramp_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Report_16 {
            get {
                object obj = ResourceManager.GetObject("Report_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Report_32 {
            get {
                object obj = ResourceManager.GetObject("Report_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Route_16 {
            get {
                object obj = ResourceManager.GetObject("Route_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Route_32 {
            get {
                object obj = ResourceManager.GetObject("Route_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Settings_16 {
            get {
                object obj = ResourceManager.GetObject("Settings_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Settings_32 {
            get {
                object obj = ResourceManager.GetObject("Settings_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Stairs_16 {
            get {
                object obj = ResourceManager.GetObject("Stairs_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Stairs_32 {
            get {
                object obj = ResourceManager.GetObject("Stairs_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWPG_16 {
            get {
                object obj = ResourceManager.GetObject("TWPG_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWPG_32 {
            get {
                object obj = ResourceManager.GetObject("TWPG_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWPK_16 {
            get {
                object obj = ResourceManager.GetObject("TWPK_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWPK_32 {
            get {
                object obj = ResourceManager.GetObject("TWPK_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWPKO_16 {
            get {
                object obj = ResourceManager.GetObject("TWPKO_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWPKO_32 {
            get {
                object obj = ResourceManager.GetObject("TWPKO_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWPN_16 {
            get {
                object obj = ResourceManager.GetObject("TWPN_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWPN_32 {
            get {
                object obj = ResourceManager.GetObject("TWPN_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWPO_16 {
            get {
                object obj = ResourceManager.GetObject("TWPO_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWPO_32 {
            get {
                object obj = ResourceManager.GetObject("TWPO_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWPPZ_16 {
            get {
                object obj = ResourceManager.GetObject("TWPPZ_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWPPZ_32 {
            get {
                object obj = ResourceManager.GetObject("TWPPZ_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWPR_16 {
            get {
                object obj = ResourceManager.GetObject("TWPR_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWPR_32 {
            get {
                object obj = ResourceManager.GetObject("TWPR_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWPR_D_16 {
            get {
                object obj = ResourceManager.GetObject("TWPR_D_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWPR_D_32 {
            get {
                object obj = ResourceManager.GetObject("TWPR_D_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWPS2_16 {
            get {
                object obj = ResourceManager.GetObject("TWPS2_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWPS2_32 {
            get {
                object obj = ResourceManager.GetObject("TWPS2_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWPS_16 {
            get {
                object obj = ResourceManager.GetObject("TWPS_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWPS_32 {
            get {
                object obj = ResourceManager.GetObject("TWPS_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWRTA_16 {
            get {
                object obj = ResourceManager.GetObject("TWRTA_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TWRTA_32 {
            get {
                object obj = ResourceManager.GetObject("TWRTA_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap YouAreHere_16 {
            get {
                object obj = ResourceManager.GetObject("YouAreHere_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap YouAreHere_32 {
            get {
                object obj = ResourceManager.GetObject("YouAreHere_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ZWBHP_16 {
            get {
                object obj = ResourceManager.GetObject("ZWBHP_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ZWBHP_32 {
            get {
                object obj = ResourceManager.GetObject("ZWBHP_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
