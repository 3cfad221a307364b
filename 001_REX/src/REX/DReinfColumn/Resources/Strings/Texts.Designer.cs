namespace REX.DReinfColumn.Resources.Strings {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Texts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Texts() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DReinfColumn.Resources.Strings.Texts", typeof(Texts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ComboNull {
            get {
                return ResourceManager.GetString("ComboNull", resourceCulture);
            }
        }
        
        internal static string DemoVersionInfo {
            get {
                return ResourceManager.GetString("DemoVersionInfo", resourceCulture);
            }
        }
        
        internal static string EmptyMaterial {
            get {
                return ResourceManager.GetString("EmptyMaterial", resourceCulture);
            }
        }
        
        internal static string ErrorBarsGener {
            get {
                return ResourceManager.GetString("ErrorBarsGener", resourceCulture);
            }
        }
        
        internal static string ErrorCheckGeom {
            get {
                return ResourceManager.GetString("ErrorCheckGeom", resourceCulture);
            }
        }
        
        internal static string ErrorCheckReinf {
            get {
                return ResourceManager.GetString("ErrorCheckReinf", resourceCulture);
            }
        }
        
        internal static string ErrorDowelGener {
            get {
                return ResourceManager.GetString("ErrorDowelGener", resourceCulture);
            }
        }
        
        internal static string ErrorElement {
            get {
                return ResourceManager.GetString("ErrorElement", resourceCulture);
            }
        }
        
        internal static string ErrorElementGeom {
            get {
                return ResourceManager.GetString("ErrorElementGeom", resourceCulture);
            }
        }
        
        internal static string ErrorElementSpan {
            get {
                return ResourceManager.GetString("ErrorElementSpan", resourceCulture);
            }
        }
        
        internal static string ErrorGeomInRobot {
            get {
                return ResourceManager.GetString("ErrorGeomInRobot", resourceCulture);
            }
        }
        
        internal static string ErrorLoadFilesData {
            get {
                return ResourceManager.GetString("ErrorLoadFilesData", resourceCulture);
            }
        }
        
        internal static string ErrorReinforcementBeam {
            get {
                return ResourceManager.GetString("ErrorReinforcementBeam", resourceCulture);
            }
        }
        
        internal static string ErrorReinforcementColumn {
            get {
                return ResourceManager.GetString("ErrorReinforcementColumn", resourceCulture);
            }
        }
        
        internal static string ErrorReinforcementInfo {
            get {
                return ResourceManager.GetString("ErrorReinforcementInfo", resourceCulture);
            }
        }
        
        internal static string ErrorSectionIncomplete {
            get {
                return ResourceManager.GetString("ErrorSectionInComplete", resourceCulture);
            }
        }
        
        internal static string ErrorSelect {
            get {
                return ResourceManager.GetString("ErrorSelect", resourceCulture);
            }
        }
        
        internal static string ErrorSelectType {
            get {
                return ResourceManager.GetString("ErrorSelectType", resourceCulture);
            }
        }
        
        internal static string ErrorSlantedColumn {
            get {
                return ResourceManager.GetString("ErrorSlantedColumn", resourceCulture);
            }
        }
        
        internal static string ErrorStirrupGener {
            get {
                return ResourceManager.GetString("ErrorStirrupGener", resourceCulture);
            }
        }
        
        internal static string ErrorTypeReinfHook {
            get {
                return ResourceManager.GetString("ErrorTypeReinfHook", resourceCulture);
            }
        }
        
        internal static string ErrorTypeReinfShape {
            get {
                return ResourceManager.GetString("ErrorTypeReinfShape", resourceCulture);
            }
        }
        
        internal static string FormTypeMaterialNull {
            get {
                return ResourceManager.GetString("FormTypeMaterialNull", resourceCulture);
            }
        }
        
        internal static string ListType1 {
            get {
                return ResourceManager.GetString("ListType1", resourceCulture);
            }
        }
        
        internal static string ListType2 {
            get {
                return ResourceManager.GetString("ListType2", resourceCulture);
            }
        }
        
        internal static string ListType3 {
            get {
                return ResourceManager.GetString("ListType3", resourceCulture);
            }
        }
        
        internal static string ListType4 {
            get {
                return ResourceManager.GetString("ListType4", resourceCulture);
            }
        }
        
        internal static string GeometryChangedMessage {
            get {
                return ResourceManager.GetString("MSG_GometryChanged", resourceCulture);
            }
        }
        
        internal static string RegionalSettingsChangedMessage {
            get {
                return ResourceManager.GetString("MSG_RegionalSettingsChanged", resourceCulture);
            }
        }
        
        internal static string NameColumn {
            get {
                return ResourceManager.GetString("NameColumn", resourceCulture);
            }
        }
        
        internal static string NameHook {
            get {
                return ResourceManager.GetString("NameHook", resourceCulture);
            }
        }
        
        internal static string ProgressGrouping {
            get {
                return ResourceManager.GetString("ProgerssGruping", resourceCulture);
            }
        }
        
        internal static string ProgressDelete {
            get {
                return ResourceManager.GetString("ProgressDelete", resourceCulture);
            }
        }
        
        internal static string ProgressExport {
            get {
                return ResourceManager.GetString("ProgressExport", resourceCulture);
            }
        }
        
        internal static string ProgressExportToRobot {
            get {
                return ResourceManager.GetString("ProgressExportToRobot", resourceCulture);
            }
        }
        
        internal static string ProgressGenerated {
            get {
                return ResourceManager.GetString("ProgressGenerated", resourceCulture);
            }
        }
        
        internal static string ProgressHeader {
            get {
                return ResourceManager.GetString("ProgressHeader", resourceCulture);
            }
        }
        
        internal static string ProgressImportFromRobot {
            get {
                return ResourceManager.GetString("ProgressImportFromRobot", resourceCulture);
            }
        }
        
        internal static string ModuleDescription {
            get {
                return ResourceManager.GetString("REX_ModuleDescription", resourceCulture);
            }
        }
        
        internal static string VersionInfo {
            get {
                return ResourceManager.GetString("REX_VersionInfo", resourceCulture);
            }
        }
    }
}
