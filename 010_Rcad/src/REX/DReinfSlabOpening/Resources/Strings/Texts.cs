namespace REX.DReinfSlabOpening.Resources.Strings {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public class Texts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Texts() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DReinfSlabOpening.Resources.Strings.Texts", typeof(Texts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string GeometryTitle() {
            return ResourceManager.GetString("GeometryTitle", resourceCulture);
        }
        
        internal static string MainBarsTitle() {
            return ResourceManager.GetString("MainBarsTitle", resourceCulture);
        }
        
        internal static string ConstructionBarsTitle() {
            return ResourceManager.GetString("ConstructionBarsTitle", resourceCulture);
        }
        
        internal static string CornerBarsTitle() {
            return ResourceManager.GetString("CornerBarsTitle", resourceCulture);
        }
        
        internal static string ArbitraryTitle() {
            return ResourceManager.GetString("ArbitraryTitle", resourceCulture);
        }
        
        internal static string RunQuestionTitle() {
            return ResourceManager.GetString("RunQuestionTitle", resourceCulture);
        }
        
        internal static string RunQuestionText() {
            return ResourceManager.GetString("RunQuestionText", resourceCulture);
        }
        
        internal static string ModuleDescription() {
            return ResourceManager.GetString("REX_ModuleDescription", resourceCulture);
        }
        
        internal static string VersionInfo() {
            return ResourceManager.GetString("REX_VersionInfo", resourceCulture);
        }
        
        internal static string ProgressHeader() {
            return ResourceManager.GetString("ProgressHeader", resourceCulture);
        }
        
        internal static string ProgressDeleting() {
            return ResourceManager.GetString("ProgressDeleting", resourceCulture);
        }
        
        internal static string ProgressComputing() {
            return ResourceManager.GetString("ProgressComputing", resourceCulture);
        }
        
        internal static string ProgressMainBars() {
            return ResourceManager.GetString("ProgressMainBars", resourceCulture);
        }
        
        internal static string ProgressStirrups() {
            return ResourceManager.GetString("ProgressStirrups", resourceCulture);
        }
        
        internal static string ProgressDiagonalBars() {
            return ResourceManager.GetString("ProgressDiagonalBars", resourceCulture);
        }
        
        internal static string ProgressSaving() {
            return ResourceManager.GetString("ProgressSaving", resourceCulture);
        }
        
        internal static string DataDoNotFit() {
            return ResourceManager.GetString("DataDoNotFit", resourceCulture);
        }
        
        internal static string cutFacesGeometry() {
            return ResourceManager.GetString("CutFacesGeometry", resourceCulture);
        }
        
        internal static string overallGemetry() {
            return ResourceManager.GetString("OverallGeometry", resourceCulture);
        }
        
        internal static string ErrorDifferentOpenings() {
            return ResourceManager.GetString("ErrorDifferentOpenings", resourceCulture);
        }
        
        internal static string ErrorNoSelection() {
            return ResourceManager.GetString("ErrorNoSelection", resourceCulture);
        }
        
        internal static string ErrorNoOpenings() {
            return ResourceManager.GetString("ErrorNoOpenings", resourceCulture);
        }
        
        internal static string ErrorUnsupportedShape() {
            return ResourceManager.GetString("ErrorUnsupportedShape", resourceCulture);
        }
        
        internal static string ErrorOutsideFloor() {
            return ResourceManager.GetString("ErrorOutsideFloor", resourceCulture);
        }
        
        internal static string ErrorNoHost() {
            return ResourceManager.GetString("ErrorNoHost", resourceCulture);
        }
        
        internal static string ErrorNoAnalyticalModel() {
            return ResourceManager.GetString("ErrorNoAnalyticalModel", resourceCulture);
        }
        
        internal static string ErrorNoBearingLayer() {
            return ResourceManager.GetString("ErrorNoBearingLayer", resourceCulture);
        }
        
        internal static string ErrorSlopedSlab() {
            return ResourceManager.GetString("ErrorSlopedSlab", resourceCulture);
        }
        
        internal static string ErrorFloorOutline() {
            return ResourceManager.GetString("ErrorFloorOutline", resourceCulture);
        }
        
        internal static string NoSteelName() {
            return ResourceManager.GetString("NoSteelName", resourceCulture);
        }
        
        internal static string DefaultSteelName() {
            return ResourceManager.GetString("DefaultSteelName", resourceCulture);
        }
        
        internal static string NoHook() {
            return ResourceManager.GetString("NoHook", resourceCulture);
        }
        
        internal static string LevelCaption() {
            return ResourceManager.GetString("LevelCaption", resourceCulture);
        }
        
        internal static string RoundOpeningNotAvailable() {
            return ResourceManager.GetString("RoundOpeningNotAvailable", resourceCulture);
        }
        
        internal static string StirrupsNotCreated() {
            return ResourceManager.GetString("StirrupsNotCreated", resourceCulture);
        }
        
        internal static string StirrupsNotDrawn() {
            return ResourceManager.GetString("StirrupsNotDrawn", resourceCulture);
        }
        
        internal static string ExistingBarsColumnName() {
            return ResourceManager.GetString("ExistingBarsColumnName", resourceCulture);
        }
        
        internal static string ExistingBarsColumnShape() {
            return ResourceManager.GetString("ExistingBarsColumnShape", resourceCulture);
        }
        
        internal static string ExistingBarsColumnType() {
            return ResourceManager.GetString("ExistingBarsColumnType", resourceCulture);
        }
        
        internal static string ExistingBarsColumnSteel() {
            return ResourceManager.GetString("ExistingBarsColumnSteel", resourceCulture);
        }
        
        internal static string ExistingBarsColumnDiameter() {
            return ResourceManager.GetString("ExistingBarsColumnDiameter", resourceCulture);
        }
    }
}
