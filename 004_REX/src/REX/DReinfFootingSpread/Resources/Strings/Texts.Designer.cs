namespace REX.DReinfFootingSpread.Resources.Strings {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Texts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Texts() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DReinfFootingSpread.Resources.Strings.Texts", typeof(Texts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        
        internal static string GetComboNull() {
            return ResourceManager.GetString("ComboNull", resourceCulture);
        }
        
        internal static string GetDemoVersionInfo() {
            return ResourceManager.GetString("DemoVersionInfo", resourceCulture);
        }
        
        internal static string GetEmptyMaterial() {
            return ResourceManager.GetString("EmptyMaterial", resourceCulture);
        }
        
        internal static string GetErrorBarsGener() {
            return ResourceManager.GetString("ErrorBarsGener", resourceCulture);
        }
        
        internal static string GetErrorCheckGeom() {
            return ResourceManager.GetString("ErrorCheckGeom", resourceCulture);
        }
        
        internal static string GetErrorCheckReinf() {
            return ResourceManager.GetString("ErrorCheckReinf", resourceCulture);
        }
        
        internal static string GetErrorDowelGener() {
            return ResourceManager.GetString("ErrorDowelGener", resourceCulture);
        }
        
        internal static string GetErrorElement() {
            return ResourceManager.GetString("ErrorElement", resourceCulture);
        }
        
        internal static string GetErrorElementGeom() {
            return ResourceManager.GetString("ErrorElementGeom", resourceCulture);
        }
        
        internal static string GetErrorElementSpan() {
            return ResourceManager.GetString("ErrorElementSpan", resourceCulture);
        }
        
        internal static string GetErrorGeomInRobot() {
            return ResourceManager.GetString("ErrorGeomInRobot", resourceCulture);
        }
        
        internal static string GetErrorLoadFilesData() {
            return ResourceManager.GetString("ErrorLoadFilesData", resourceCulture);
        }
        
        internal static string GetErrorReinforcementFoot() {
            return ResourceManager.GetString("ErrorReinforcementFoot", resourceCulture);
        }
        
        internal static string GetErrorReinforcementFooting() {
            return ResourceManager.GetString("ErrorReinforcementFooting", resourceCulture);
        }
        
        internal static string GetErrorReinforcementInfo() {
            return ResourceManager.GetString("ErrorReinforcementInfo", resourceCulture);
        }
        
        internal static string GetErrorSectionInComplete() {
            return ResourceManager.GetString("ErrorSectionInComplete", resourceCulture);
        }
        
        internal static string GetErrorSelect() {
            return ResourceManager.GetString("ErrorSelect", resourceCulture);
        }
        
        internal static string GetErrorSelectType() {
            return ResourceManager.GetString("ErrorSelectType", resourceCulture);
        }
        
        internal static string GetErrorStirrGener() {
            return ResourceManager.GetString("ErrorStirrGener", resourceCulture);
        }
        
        internal static string GetErrorTypeReinfHook() {
            return ResourceManager.GetString("ErrorTypeReinfHook", resourceCulture);
        }
        
        internal static string GetErrorTypeReinfShape() {
            return ResourceManager.GetString("ErrorTypeReinfShape", resourceCulture);
        }
        
        internal static string GetFormTypeMaterialNull() {
            return ResourceManager.GetString("FormTypeMaterialNull", resourceCulture);
        }
        
        internal static string GetListType1() {
            return ResourceManager.GetString("ListType1", resourceCulture);
        }
        
        internal static string GetListType2() {
            return ResourceManager.GetString("ListType2", resourceCulture);
        }
        
        internal static string GetListType3() {
            return ResourceManager.GetString("ListType3", resourceCulture);
        }
        
        internal static string GetListType4() {
            return ResourceManager.GetString("ListType4", resourceCulture);
        }
        
        internal static string GetListType5() {
            return ResourceManager.GetString("ListType5", resourceCulture);
        }
        
        internal static string GetListType6() {
            return ResourceManager.GetString("ListType6", resourceCulture);
        }
        
        internal static string GetMsgGometryChanged() {
            return ResourceManager.GetString("MSG_GometryChanged", resourceCulture);
        }
        
        internal static string GetMsgRegionalSettingsChanged() {
            return ResourceManager.GetString("MSG_RegionalSettingsChanged", resourceCulture);
        }
        
        internal static string GetNameFoot() {
            return ResourceManager.GetString("NameFoot", resourceCulture);
        }
        
        internal static string GetNameHook() {
            return ResourceManager.GetString("NameHook", resourceCulture);
        }
        
        internal static string GetProgressGrouping() {
            return ResourceManager.GetString("ProgerssGruping", resourceCulture);
        }
        
        internal static string GetProgressDelete() {
            return ResourceManager.GetString("ProgressDelete", resourceCulture);
        }
        
        internal static string GetProgressExportToRobot() {
            return ResourceManager.GetString("ProgressExportToRobot", resourceCulture);
        }
        
        internal static string GetProgressGenerated() {
            return ResourceManager.GetString("ProgressGenerated", resourceCulture);
        }
        
        internal static string GetProgressHeader() {
            return ResourceManager.GetString("ProgressHeader", resourceCulture);
        }
        
        internal static string GetProgressImportFromRobot() {
            return ResourceManager.GetString("ProgressImportFromRobot", resourceCulture);
        }
        
        internal static string GetRexModuleDescription() {
            return ResourceManager.GetString("REX_ModuleDescription", resourceCulture);
        }
    }
}
