namespace SELROVIO.Properties {
    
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SELROVIO.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string IDS_AddSigns {
            get {
                return ResourceManager.GetString("IDS_AddSigns", resourceCulture);
            }
        }
        
        internal static string IDS_All {
            get {
                return ResourceManager.GetString("IDS_All", resourceCulture);
            }
        }
        
        internal static string IDS_Amount {
            get {
                return ResourceManager.GetString("IDS_Amount", resourceCulture);
            }
        }
        
        internal static string IDS_Apply {
            get {
                return ResourceManager.GetString("IDS_Apply", resourceCulture);
            }
        }
        
        internal static string IDS_Arrows {
            get {
                return ResourceManager.GetString("IDS_Arrows", resourceCulture);
            }
        }
        
        internal static string IDS_Arrows_Desc {
            get {
                return ResourceManager.GetString("IDS_Arrows_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_Arrows_Title {
            get {
                return ResourceManager.GetString("IDS_Arrows_Title", resourceCulture);
            }
        }
        
        internal static string IDS_BHPLibrary_Desc {
            get {
                return ResourceManager.GetString("IDS_BHPLibrary_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_BHPLibrary_Title {
            get {
                return ResourceManager.GetString("IDS_BHPLibrary_Title", resourceCulture);
            }
        }
        
        internal static string IDS_Bumpers_FirstPointOr {
            get {
                return ResourceManager.GetString("IDS_Bumpers_FirstPointOr", resourceCulture);
            }
        }
        
        internal static string IDS_Bumpers_PickPosition {
            get {
                return ResourceManager.GetString("IDS_Bumpers_PickPosition", resourceCulture);
            }
        }
        
        internal static string IDS_Cancel {
            get {
                return ResourceManager.GetString("IDS_Cancel", resourceCulture);
            }
        }
        
        internal static string IDS_Choose {
            get {
                return ResourceManager.GetString("IDS_Choose", resourceCulture);
            }
        }
        
        internal static string IDS_Close {
            get {
                return ResourceManager.GetString("IDS_Close", resourceCulture);
            }
        }
        
        internal static string IDS_Crossing_DelBoundary {
            get {
                return ResourceManager.GetString("IDS_Crossing_DelBoundary", resourceCulture);
            }
        }
        
        internal static string IDS_Crossing_Desc {
            get {
                return ResourceManager.GetString("IDS_Crossing_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_Crossing_Length {
            get {
                return ResourceManager.GetString("IDS_Crossing_Length", resourceCulture);
            }
        }
        
        internal static string IDS_Crossing_StartPoint {
            get {
                return ResourceManager.GetString("IDS_Crossing_StartPoint", resourceCulture);
            }
        }
        
        internal static string IDS_Crossing_Title {
            get {
                return ResourceManager.GetString("IDS_Crossing_Title", resourceCulture);
            }
        }
        
        internal static string IDS_Crossing_Width {
            get {
                return ResourceManager.GetString("IDS_Crossing_Width", resourceCulture);
            }
        }
        
        internal static string IDS_Draw {
            get {
                return ResourceManager.GetString("IDS_Draw", resourceCulture);
            }
        }
        
        internal static string IDS_Drawing_ClosedPolylineArea {
            get {
                return ResourceManager.GetString("IDS_Drawing_ClosedPolylineArea", resourceCulture);
            }
        }
        
        internal static string IDS_Drawing_DeleteBaseline {
            get {
                return ResourceManager.GetString("IDS_Drawing_DeleteBaseline", resourceCulture);
            }
        }
        
        internal static string IDS_Drawing_DeleteBoundary {
            get {
                return ResourceManager.GetString("IDS_Drawing_DeleteBoundary", resourceCulture);
            }
        }
        
        internal static string IDS_Drawing_NoPolylineSelected {
            get {
                return ResourceManager.GetString("IDS_Drawing_NoPolylineSelected", resourceCulture);
            }
        }
        
        internal static string IDS_Drawing_NotAPolyline {
            get {
                return ResourceManager.GetString("IDS_Drawing_NotAPolyline", resourceCulture);
            }
        }
        
        internal static string IDS_Drawing_PolylineNotClosed {
            get {
                return ResourceManager.GetString("IDS_Drawing_PolylineNotClosed", resourceCulture);
            }
        }
        
        internal static string IDS_Drawing_RectangleFirstPoint {
            get {
                return ResourceManager.GetString("IDS_Drawing_RectangleFirstPoint", resourceCulture);
            }
        }
        
        internal static string IDS_Drawing_RectangleOppositePoint {
            get {
                return ResourceManager.GetString("IDS_Drawing_RectangleOppositePoint", resourceCulture);
            }
        }
        
        internal static string IDS_Drawing_SelectFirstPoint {
            get {
                return ResourceManager.GetString("IDS_Drawing_SelectFirstPoint", resourceCulture);
            }
        }
        
        internal static string IDS_Drawing_SelectNextPoint {
            get {
                return ResourceManager.GetString("IDS_Drawing_SelectNextPoint", resourceCulture);
            }
        }
        
        internal static string IDS_Drawing_SelectPolyToConvert {
            get {
                return ResourceManager.GetString("IDS_Drawing_SelectPolyToConvert", resourceCulture);
            }
        }
        
        internal static string IDS_ER_ArrowSize {
            get {
                return ResourceManager.GetString("IDS_ER_ArrowSize", resourceCulture);
            }
        }
        
        internal static string IDS_ER_LineColor {
            get {
                return ResourceManager.GetString("IDS_ER_LineColor", resourceCulture);
            }
        }
        
        internal static string IDS_ER_LineSize {
            get {
                return ResourceManager.GetString("IDS_ER_LineSize", resourceCulture);
            }
        }
        
        internal static string IDS_EvacuationRoute_Desc {
            get {
                return ResourceManager.GetString("IDS_EvacuationRoute_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_EvacuationRoute_Title {
            get {
                return ResourceManager.GetString("IDS_EvacuationRoute_Title", resourceCulture);
            }
        }
        
        internal static string IDS_GROUPDISPLAYMODE_0_Desc {
            get {
                return ResourceManager.GetString("IDS_GROUPDISPLAYMODE_0_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_GROUPDISPLAYMODE_0_Title {
            get {
                return ResourceManager.GetString("IDS_GROUPDISPLAYMODE_0_Title", resourceCulture);
            }
        }
        
        internal static string IDS_GROUPDISPLAYMODE_1_Desc {
            get {
                return ResourceManager.GetString("IDS_GROUPDISPLAYMODE_1_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_GROUPDISPLAYMODE_1_Title {
            get {
                return ResourceManager.GetString("IDS_GROUPDISPLAYMODE_1_Title", resourceCulture);
            }
        }
        
        internal static string IDS_GROUPDISPLAYMODE_2_Desc {
            get {
                return ResourceManager.GetString("IDS_GROUPDISPLAYMODE_2_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_GROUPDISPLAYMODE_2_Title {
            get {
                return ResourceManager.GetString("IDS_GROUPDISPLAYMODE_2_Title", resourceCulture);
            }
        }
        
        internal static string IDS_Insert {
            get {
                return ResourceManager.GetString("IDS_Insert", resourceCulture);
            }
        }
        
        internal static string IDS_Komponenty {
            get {
                return ResourceManager.GetString("IDS_Komponenty", resourceCulture);
            }
        }
        
        internal static string IDS_Komunikacja {
            get {
                return ResourceManager.GetString("IDS_Komunikacja", resourceCulture);
            }
        }
        
        internal static string IDS_Kontrola {
            get {
                return ResourceManager.GetString("IDS_Kontrola", resourceCulture);
            }
        }
        
        internal static string IDS_Layers_Bumpers {
            get {
                return ResourceManager.GetString("IDS_Layers_Bumpers", resourceCulture);
            }
        }
        
        internal static string IDS_Layers_EvacuationRoute {
            get {
                return ResourceManager.GetString("IDS_Layers_EvacuationRoute", resourceCulture);
            }
        }
        
        internal static string IDS_Layers_Horizontal {
            get {
                return ResourceManager.GetString("IDS_Layers_Horizontal", resourceCulture);
            }
        }
        
        internal static string IDS_Layers_Ramps {
            get {
                return ResourceManager.GetString("IDS_Layers_Ramps", resourceCulture);
            }
        }
        
        internal static string IDS_Layers_Reports {
            get {
                return ResourceManager.GetString("IDS_Layers_Reports", resourceCulture);
            }
        }
        
        internal static string IDS_Layers_Signs {
            get {
                return ResourceManager.GetString("IDS_Layers_Signs", resourceCulture);
            }
        }
        
        internal static string IDS_Layers_Signs_Desc {
            get {
                return ResourceManager.GetString("IDS_Layers_Signs_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_Layers_Signs_Descriptions {
            get {
                return ResourceManager.GetString("IDS_Layers_Signs_Descriptions", resourceCulture);
            }
        }
        
        internal static string IDS_Layers_Stairs {
            get {
                return ResourceManager.GetString("IDS_Layers_Stairs", resourceCulture);
            }
        }
        
        internal static string IDS_Layers_YouAreHere {
            get {
                return ResourceManager.GetString("IDS_Layers_YouAreHere", resourceCulture);
            }
        }
        
        internal static string IDS_Library_AddCatalog {
            get {
                return ResourceManager.GetString("IDS_Library_AddCatalog", resourceCulture);
            }
        }
        
        internal static string IDS_Library_AddCatalog_BadPath {
            get {
                return ResourceManager.GetString("IDS_Library_AddCatalog_BadPath", resourceCulture);
            }
        }
        
        internal static string IDS_Library_AddCatalog_Path {
            get {
                return ResourceManager.GetString("IDS_Library_AddCatalog_Path", resourceCulture);
            }
        }
        
        internal static string IDS_Library_AddCatalog_Title {
            get {
                return ResourceManager.GetString("IDS_Library_AddCatalog_Title", resourceCulture);
            }
        }
        
        internal static string IDS_Library_AddCatalog_UsePng {
            get {
                return ResourceManager.GetString("IDS_Library_AddCatalog_UsePng", resourceCulture);
            }
        }
        
        internal static string IDS_Library_AddFavorite {
            get {
                return ResourceManager.GetString("IDS_Library_AddFavorite", resourceCulture);
            }
        }
        
        internal static string IDS_Library_CatalogExists {
            get {
                return ResourceManager.GetString("IDS_Library_CatalogExists", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Category_E {
            get {
                return ResourceManager.GetString("IDS_Library_Category_E", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Category_F {
            get {
                return ResourceManager.GetString("IDS_Library_Category_F", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Category_M {
            get {
                return ResourceManager.GetString("IDS_Library_Category_M", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Category_P {
            get {
                return ResourceManager.GetString("IDS_Library_Category_P", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Category_W {
            get {
                return ResourceManager.GetString("IDS_Library_Category_W", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Hanging {
            get {
                return ResourceManager.GetString("IDS_Library_Hanging", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Illuminated {
            get {
                return ResourceManager.GetString("IDS_Library_Illuminated", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Labels_Attributes {
            get {
                return ResourceManager.GetString("IDS_Library_Labels_Attributes", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Labels_CAttributes {
            get {
                return ResourceManager.GetString("IDS_Library_Labels_CAttributes", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Labels_Description {
            get {
                return ResourceManager.GetString("IDS_Library_Labels_Description", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Labels_Illumination {
            get {
                return ResourceManager.GetString("IDS_Library_Labels_Illumination", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Labels_LDescription {
            get {
                return ResourceManager.GetString("IDS_Library_Labels_LDescription", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Labels_NewName {
            get {
                return ResourceManager.GetString("IDS_Library_Labels_NewName", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Labels_Parameters {
            get {
                return ResourceManager.GetString("IDS_Library_Labels_Parameters", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Labels_ReferenceLine {
            get {
                return ResourceManager.GetString("IDS_Library_Labels_ReferenceLine", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Labels_Scale {
            get {
                return ResourceManager.GetString("IDS_Library_Labels_Scale", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Labels_Search {
            get {
                return ResourceManager.GetString("IDS_Library_Labels_Search", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Labels_SignName {
            get {
                return ResourceManager.GetString("IDS_Library_Labels_SignName", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Labels_Type {
            get {
                return ResourceManager.GetString("IDS_Library_Labels_Type", resourceCulture);
            }
        }
        
        internal static string IDS_Library_NameTaken {
            get {
                return ResourceManager.GetString("IDS_Library_NameTaken", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Nodes_ActiveDrawing {
            get {
                return ResourceManager.GetString("IDS_Library_Nodes_ActiveDrawing", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Nodes_Favorites {
            get {
                return ResourceManager.GetString("IDS_Library_Nodes_Favorites", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Nodes_Recent {
            get {
                return ResourceManager.GetString("IDS_Library_Nodes_Recent", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Nodes_UserLibraries {
            get {
                return ResourceManager.GetString("IDS_Library_Nodes_UserLibraries", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Normal {
            get {
                return ResourceManager.GetString("IDS_Library_Normal", resourceCulture);
            }
        }
        
        internal static string IDS_Library_PostMounted {
            get {
                return ResourceManager.GetString("IDS_Library_PostMounted", resourceCulture);
            }
        }
        
        internal static string IDS_Library_RemoveCatalog {
            get {
                return ResourceManager.GetString("IDS_Library_RemoveCatalog", resourceCulture);
            }
        }
        
        internal static string IDS_Library_RemoveCatalog_Confirm {
            get {
                return ResourceManager.GetString("IDS_Library_RemoveCatalog_Confirm", resourceCulture);
            }
        }
        
        internal static string IDS_Library_RemoveFavorite {
            get {
                return ResourceManager.GetString("IDS_Library_RemoveFavorite", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Suspended {
            get {
                return ResourceManager.GetString("IDS_Library_Suspended", resourceCulture);
            }
        }
        
        internal static string IDS_Library_Title {
            get {
                return ResourceManager.GetString("IDS_Library_Title", resourceCulture);
            }
        }
        
        internal static string IDS_LicExpired {
            get {
                return ResourceManager.GetString("IDS_LicExpired", resourceCulture);
            }
        }
        
        internal static string IDS_LineBumper_Desc {
            get {
                return ResourceManager.GetString("IDS_LineBumper_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_LineBumper_Title {
            get {
                return ResourceManager.GetString("IDS_LineBumper_Title", resourceCulture);
            }
        }
        
        internal static string IDS_LowWidth {
            get {
                return ResourceManager.GetString("IDS_LowWidth", resourceCulture);
            }
        }
        
        internal static string IDS_Name {
            get {
                return ResourceManager.GetString("IDS_Name", resourceCulture);
            }
        }
        
        internal static string IDS_NewRoute_Desc {
            get {
                return ResourceManager.GetString("IDS_NewRoute_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_NewRoute_Title {
            get {
                return ResourceManager.GetString("IDS_NewRoute_Title", resourceCulture);
            }
        }
        
        internal static string IDS_No {
            get {
                return ResourceManager.GetString("IDS_No", resourceCulture);
            }
        }
        
        internal static string IDS_NoChoice {
            get {
                return ResourceManager.GetString("IDS_NoChoice", resourceCulture);
            }
        }
        
        internal static string IDS_NoConfigFile {
            get {
                return ResourceManager.GetString("IDS_NoConfigFile", resourceCulture);
            }
        }
        
        internal static string IDS_NoObjectsSelected {
            get {
                return ResourceManager.GetString("IDS_NoObjectsSelected", resourceCulture);
            }
        }
        
        internal static string IDS_ObszaryNiebezpieczne {
            get {
                return ResourceManager.GetString("IDS_ObszaryNiebezpieczne", resourceCulture);
            }
        }
        
        internal static string IDS_Odbojnice {
            get {
                return ResourceManager.GetString("IDS_Odbojnice", resourceCulture);
            }
        }
        
        internal static string IDS_OK {
            get {
                return ResourceManager.GetString("IDS_OK", resourceCulture);
            }
        }
        
        internal static string IDS_ONB_Desc {
            get {
                return ResourceManager.GetString("IDS_ONB_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_ONB_Title {
            get {
                return ResourceManager.GetString("IDS_ONB_Title", resourceCulture);
            }
        }
        
        internal static string IDS_OPPZ_Desc {
            get {
                return ResourceManager.GetString("IDS_OPPZ_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_OPPZ_Title {
            get {
                return ResourceManager.GetString("IDS_OPPZ_Title", resourceCulture);
            }
        }
        
        internal static string IDS_PDPK_Desc {
            get {
                return ResourceManager.GetString("IDS_PDPK_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_PDPK_Title {
            get {
                return ResourceManager.GetString("IDS_PDPK_Title", resourceCulture);
            }
        }
        
        internal static string IDS_PickNextPoint {
            get {
                return ResourceManager.GetString("IDS_PickNextPoint", resourceCulture);
            }
        }
        
        internal static string IDS_PickStartPoint {
            get {
                return ResourceManager.GetString("IDS_PickStartPoint", resourceCulture);
            }
        }
        
        internal static string IDS_PointColor {
            get {
                return ResourceManager.GetString("IDS_PointColor", resourceCulture);
            }
        }
        
        internal static string IDS_PointSize {
            get {
                return ResourceManager.GetString("IDS_PointSize", resourceCulture);
            }
        }
        
        internal static string IDS_PoleBumper_Desc {
            get {
                return ResourceManager.GetString("IDS_PoleBumper_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_PoleBumper_Title {
            get {
                return ResourceManager.GetString("IDS_PoleBumper_Title", resourceCulture);
            }
        }
        
        internal static string IDS_PPDK_Desc {
            get {
                return ResourceManager.GetString("IDS_PPDK_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_PPDK_Title {
            get {
                return ResourceManager.GetString("IDS_PPDK_Title", resourceCulture);
            }
        }
        
        internal static string IDS_PPGP_Desc {
            get {
                return ResourceManager.GetString("IDS_PPGP_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_PPGP_Title {
            get {
                return ResourceManager.GetString("IDS_PPGP_Title", resourceCulture);
            }
        }
        
        internal static string IDS_PPO_Desc {
            get {
                return ResourceManager.GetString("IDS_PPO_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_PPO_Title {
            get {
                return ResourceManager.GetString("IDS_PPO_Title", resourceCulture);
            }
        }
        
        internal static string IDS_Ppoz {
            get {
                return ResourceManager.GetString("IDS_Ppoz", resourceCulture);
            }
        }
        
        internal static string IDS_PPPZ_Desc {
            get {
                return ResourceManager.GetString("IDS_PPPZ_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_PPPZ_Title {
            get {
                return ResourceManager.GetString("IDS_PPPZ_Title", resourceCulture);
            }
        }
        
        internal static string IDS_PWZR_Desc {
            get {
                return ResourceManager.GetString("IDS_PWZR_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_PWZR_Title {
            get {
                return ResourceManager.GetString("IDS_PWZR_Title", resourceCulture);
            }
        }
        
        internal static string IDS_Ramp_Desc {
            get {
                return ResourceManager.GetString("IDS_Ramp_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_Ramp_Title {
            get {
                return ResourceManager.GetString("IDS_Ramp_Title", resourceCulture);
            }
        }
        
        internal static string IDS_Rampa_Panel {
            get {
                return ResourceManager.GetString("IDS_Rampa_Panel", resourceCulture);
            }
        }
        
        internal static string IDS_Ramps_Position {
            get {
                return ResourceManager.GetString("IDS_Ramps_Position", resourceCulture);
            }
        }
        
        internal static string IDS_Ramps_Rotation {
            get {
                return ResourceManager.GetString("IDS_Ramps_Rotation", resourceCulture);
            }
        }
        
        internal static string IDS_RefLine_FirstPoint {
            get {
                return ResourceManager.GetString("IDS_RefLine_FirstPoint", resourceCulture);
            }
        }
        
        internal static string IDS_RefLine_NextPoint {
            get {
                return ResourceManager.GetString("IDS_RefLine_NextPoint", resourceCulture);
            }
        }
        
        internal static string IDS_Report_Choose {
            get {
                return ResourceManager.GetString("IDS_Report_Choose", resourceCulture);
            }
        }
        
        internal static string IDS_Report_InsertTableLocation {
            get {
                return ResourceManager.GetString("IDS_Report_InsertTableLocation", resourceCulture);
            }
        }
        
        internal static string IDS_Report_Preview {
            get {
                return ResourceManager.GetString("IDS_Report_Preview", resourceCulture);
            }
        }
        
        internal static string IDS_Report_Selection {
            get {
                return ResourceManager.GetString("IDS_Report_Selection", resourceCulture);
            }
        }
        
        internal static string IDS_Report_Title {
            get {
                return ResourceManager.GetString("IDS_Report_Title", resourceCulture);
            }
        }
        
        internal static string IDS_Reset {
            get {
                return ResourceManager.GetString("IDS_Reset", resourceCulture);
            }
        }
        
        internal static string IDS_Route_Direction {
            get {
                return ResourceManager.GetString("IDS_Route_Direction", resourceCulture);
            }
        }
        
        internal static string IDS_Route_Lower {
            get {
                return ResourceManager.GetString("IDS_Route_Lower", resourceCulture);
            }
        }
        
        internal static string IDS_Route_Middle {
            get {
                return ResourceManager.GetString("IDS_Route_Middle", resourceCulture);
            }
        }
        
        internal static string IDS_Route_MinWidth {
            get {
                return ResourceManager.GetString("IDS_Route_MinWidth", resourceCulture);
            }
        }
        
        internal static string IDS_Route_Motorized {
            get {
                return ResourceManager.GetString("IDS_Route_Motorized", resourceCulture);
            }
        }
        
        internal static string IDS_Route_Nonmotorized {
            get {
                return ResourceManager.GetString("IDS_Route_Nonmotorized", resourceCulture);
            }
        }
        
        internal static string IDS_Route_Oneway {
            get {
                return ResourceManager.GetString("IDS_Route_Oneway", resourceCulture);
            }
        }
        
        internal static string IDS_Route_Pedestrians {
            get {
                return ResourceManager.GetString("IDS_Route_Pedestrians", resourceCulture);
            }
        }
        
        internal static string IDS_Route_Purpose {
            get {
                return ResourceManager.GetString("IDS_Route_Purpose", resourceCulture);
            }
        }
        
        internal static string IDS_Route_RefLine {
            get {
                return ResourceManager.GetString("IDS_Route_RefLine", resourceCulture);
            }
        }
        
        internal static string IDS_Route_RouteWidth {
            get {
                return ResourceManager.GetString("IDS_Route_RouteWidth", resourceCulture);
            }
        }
        
        internal static string IDS_Route_Title {
            get {
                return ResourceManager.GetString("IDS_Route_Title", resourceCulture);
            }
        }
        
        internal static string IDS_Route_Twoway {
            get {
                return ResourceManager.GetString("IDS_Route_Twoway", resourceCulture);
            }
        }
        
        internal static string IDS_Route_Upper {
            get {
                return ResourceManager.GetString("IDS_Route_Upper", resourceCulture);
            }
        }
        
        internal static string IDS_Route_Vehicles {
            get {
                return ResourceManager.GetString("IDS_Route_Vehicles", resourceCulture);
            }
        }
        
        internal static string IDS_Route_VehicleType {
            get {
                return ResourceManager.GetString("IDS_Route_VehicleType", resourceCulture);
            }
        }
        
        internal static string IDS_Route_VehicleWidth {
            get {
                return ResourceManager.GetString("IDS_Route_VehicleWidth", resourceCulture);
            }
        }
        
        internal static string IDS_SaveAs {
            get {
                return ResourceManager.GetString("IDS_SaveAs", resourceCulture);
            }
        }
        
        internal static string IDS_SaveAs_CSV {
            get {
                return ResourceManager.GetString("IDS_SaveAs_CSV", resourceCulture);
            }
        }
        
        internal static string IDS_Select {
            get {
                return ResourceManager.GetString("IDS_Select", resourceCulture);
            }
        }
        
        internal static string IDS_Settings {
            get {
                return ResourceManager.GetString("IDS_Settings", resourceCulture);
            }
        }
        
        internal static string IDS_Settings_LineWidth {
            get {
                return ResourceManager.GetString("IDS_Settings_LineWidth", resourceCulture);
            }
        }
        
        internal static string IDS_Settings_Scale {
            get {
                return ResourceManager.GetString("IDS_Settings_Scale", resourceCulture);
            }
        }
        
        internal static string IDS_Settings_Title {
            get {
                return ResourceManager.GetString("IDS_Settings_Title", resourceCulture);
            }
        }
        
        internal static string IDS_Signs_Position {
            get {
                return ResourceManager.GetString("IDS_Signs_Position", resourceCulture);
            }
        }
        
        internal static string IDS_Signs_Rotation {
            get {
                return ResourceManager.GetString("IDS_Signs_Rotation", resourceCulture);
            }
        }
        
        internal static string IDS_Sortowanie {
            get {
                return ResourceManager.GetString("IDS_Sortowanie", resourceCulture);
            }
        }
        
        internal static string IDS_Sprzet {
            get {
                return ResourceManager.GetString("IDS_Sprzet", resourceCulture);
            }
        }
        
        internal static string IDS_Stairs_Desc {
            get {
                return ResourceManager.GetString("IDS_Stairs_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_Stairs_Length {
            get {
                return ResourceManager.GetString("IDS_Stairs_Length", resourceCulture);
            }
        }
        
        internal static string IDS_Stairs_StartPoint {
            get {
                return ResourceManager.GetString("IDS_Stairs_StartPoint", resourceCulture);
            }
        }
        
        internal static string IDS_Stairs_Title {
            get {
                return ResourceManager.GetString("IDS_Stairs_Title", resourceCulture);
            }
        }
        
        internal static string IDS_Stairs_Width {
            get {
                return ResourceManager.GetString("IDS_Stairs_Width", resourceCulture);
            }
        }
        
        internal static string IDS_Symbol {
            get {
                return ResourceManager.GetString("IDS_Symbol", resourceCulture);
            }
        }
        
        internal static string IDS_Symbole {
            get {
                return ResourceManager.GetString("IDS_Symbole", resourceCulture);
            }
        }
        
        internal static string IDS_Trasy {
            get {
                return ResourceManager.GetString("IDS_Trasy", resourceCulture);
            }
        }
        
        internal static string IDS_TWPG_Desc {
            get {
                return ResourceManager.GetString("IDS_TWPG_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_TWPG_Title {
            get {
                return ResourceManager.GetString("IDS_TWPG_Title", resourceCulture);
            }
        }
        
        internal static string IDS_TWPK_Desc {
            get {
                return ResourceManager.GetString("IDS_TWPK_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_TWPK_Title {
            get {
                return ResourceManager.GetString("IDS_TWPK_Title", resourceCulture);
            }
        }
        
        internal static string IDS_TWPKO_Desc {
            get {
                return ResourceManager.GetString("IDS_TWPKO_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_TWPKO_Title {
            get {
                return ResourceManager.GetString("IDS_TWPKO_Title", resourceCulture);
            }
        }
        
        internal static string IDS_TWPN_Desc {
            get {
                return ResourceManager.GetString("IDS_TWPN_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_TWPN_Title {
            get {
                return ResourceManager.GetString("IDS_TWPN_Title", resourceCulture);
            }
        }
        
        internal static string IDS_TWPO_Desc {
            get {
                return ResourceManager.GetString("IDS_TWPO_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_TWPO_Title {
            get {
                return ResourceManager.GetString("IDS_TWPO_Title", resourceCulture);
            }
        }
        
        internal static string IDS_TWPPZ_Desc {
            get {
                return ResourceManager.GetString("IDS_TWPPZ_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_TWPPZ_Title {
            get {
                return ResourceManager.GetString("IDS_TWPPZ_Title", resourceCulture);
            }
        }
        
        internal static string IDS_TWPR_D_Desc {
            get {
                return ResourceManager.GetString("IDS_TWPR_D_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_TWPR_D_Title {
            get {
                return ResourceManager.GetString("IDS_TWPR_D_Title", resourceCulture);
            }
        }
        
        internal static string IDS_TWPR_Desc {
            get {
                return ResourceManager.GetString("IDS_TWPR_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_TWPR_Title {
            get {
                return ResourceManager.GetString("IDS_TWPR_Title", resourceCulture);
            }
        }
        
        internal static string IDS_TWPS_Desc {
            get {
                return ResourceManager.GetString("IDS_TWPS_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_TWPS_Title {
            get {
                return ResourceManager.GetString("IDS_TWPS_Title", resourceCulture);
            }
        }
        
        internal static string IDS_TWPS2_Desc {
            get {
                return ResourceManager.GetString("IDS_TWPS2_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_TWPS2_Title {
            get {
                return ResourceManager.GetString("IDS_TWPS2_Title", resourceCulture);
            }
        }
        
        internal static string IDS_TWRTA_Desc {
            get {
                return ResourceManager.GetString("IDS_TWRTA_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_TWRTA_Title {
            get {
                return ResourceManager.GetString("IDS_TWRTA_Title", resourceCulture);
            }
        }
        
        internal static string IDS_Ustawienia {
            get {
                return ResourceManager.GetString("IDS_Ustawienia", resourceCulture);
            }
        }
        
        internal static string IDS_Warning {
            get {
                return ResourceManager.GetString("IDS_Warning", resourceCulture);
            }
        }
        
        internal static string IDS_Wczytaj_Desc {
            get {
                return ResourceManager.GetString("IDS_Wczytaj_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_Wczytaj_Panel {
            get {
                return ResourceManager.GetString("IDS_Wczytaj_Panel", resourceCulture);
            }
        }
        
        internal static string IDS_Wczytaj_Title {
            get {
                return ResourceManager.GetString("IDS_Wczytaj_Title", resourceCulture);
            }
        }
        
        internal static string IDS_Yes {
            get {
                return ResourceManager.GetString("IDS_Yes", resourceCulture);
            }
        }
        
        internal static string IDS_YouAreHere_Desc {
            get {
                return ResourceManager.GetString("IDS_YouAreHere_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_YouAreHere_LeaderColor {
            get {
                return ResourceManager.GetString("IDS_YouAreHere_LeaderColor", resourceCulture);
            }
        }
        
        internal static string IDS_YouAreHere_LeaderPoint {
            get {
                return ResourceManager.GetString("IDS_YouAreHere_LeaderPoint", resourceCulture);
            }
        }
        
        internal static string IDS_YouAreHere_Text {
            get {
                return ResourceManager.GetString("IDS_YouAreHere_Text", resourceCulture);
            }
        }
        
        internal static string IDS_YouAreHere_Title {
            get {
                return ResourceManager.GetString("IDS_YouAreHere_Title", resourceCulture);
            }
        }
        
        internal static string IDS_Zestawienie {
            get {
                return ResourceManager.GetString("IDS_Zestawienie", resourceCulture);
            }
        }
        
        internal static string IDS_ZWBHP_Report_Desc {
            get {
                return ResourceManager.GetString("IDS_ZWBHP_Report_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_ZWBHP_Report_Title {
            get {
                return ResourceManager.GetString("IDS_ZWBHP_Report_Title", resourceCulture);
            }
        }
        
        internal static string IDS_ZWBHP_Settings_Desc {
            get {
                return ResourceManager.GetString("IDS_ZWBHP_Settings_Desc", resourceCulture);
            }
        }
        
        internal static string IDS_ZWBHP_Settings_Title {
            get {
                return ResourceManager.GetString("IDS_ZWBHP_Settings_Title", resourceCulture);
            }
        }
    }
}
