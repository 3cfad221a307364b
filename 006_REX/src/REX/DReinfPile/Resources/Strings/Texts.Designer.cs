namespace REX.DReinfPile.Resources.Strings {
    /// <summary>
    ///  Klasa z zasobami ciągów znaków z obsługą wielojęzyczną.
    /// </summary>
    // Klasa ta została automatycznie wygenerowana za pomocą narzędzia StronglyTypedResourceBuilder
    // klase za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, należy edytować plik zasobów i ponownie uruchomić narzędzie ResGen
    // z opcją /str lub ponownie wygenerować projekt programu Visual Studio.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Texts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Texts() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie elementu ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DReinfPile.Resources.Strings.Texts", typeof(Texts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania bieżącą właściwość CurrentUICulture wszystkich przypadków przeszukania zasobów,
        ///   używając tej silnie typizowanej klasy zasobów.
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
        
        internal static string ComboNull() {
            return ResourceManager.GetString("ComboNull", resourceCulture);
        }
        
        internal static string EmptyMaterial() {
            return ResourceManager.GetString("EmptyMaterial", resourceCulture);
        }
        
        internal static string ErrorCheckGeom() {
            return ResourceManager.GetString("ErrorCheckGeom", resourceCulture);
        }
        
        internal static string ErrorCheckReinf() {
            return ResourceManager.GetString("ErrorCheckReinf", resourceCulture);
        }
        
        internal static string ErrorCheckReinfParam() {
            return ResourceManager.GetString("ErrorCheckReinfParam", resourceCulture);
        }
        
        internal static string ErrorCompareParameter() {
            return ResourceManager.GetString("ErrorCompareParmeter", resourceCulture);
        }
        
        internal static string ErrorElement() {
            return ResourceManager.GetString("ErrorElement", resourceCulture);
        }
        
        internal static string ErrorElementGeom() {
            return ResourceManager.GetString("ErrorElementGeom", resourceCulture);
        }
        
        internal static string ErrorElementSpan() {
            return ResourceManager.GetString("ErrorElementSpan", resourceCulture);
        }
        
        internal static string ErrorLoadFilesData() {
            return ResourceManager.GetString("ErrorLoadFilesData", resourceCulture);
        }
        
        internal static string ErrorReinforcementInfo() {
            return ResourceManager.GetString("ErrorReinforcementInfo", resourceCulture);
        }
        
        internal static string ErrorReinforcementPile() {
            return ResourceManager.GetString("ErrorReinforcementPile", resourceCulture);
        }
        
        internal static string ErrorSectionInComplete() {
            return ResourceManager.GetString("ErrorSectionInComplete", resourceCulture);
        }
        
        internal static string ErrorSelect() {
            return ResourceManager.GetString("ErrorSelect", resourceCulture);
        }
        
        internal static string ErrorSelectType() {
            return ResourceManager.GetString("ErrorSelectType", resourceCulture);
        }
        
        internal static string ErrorTypeReinfHook() {
            return ResourceManager.GetString("ErrorTypeReinfHook", resourceCulture);
        }
        
        internal static string ErrorTypeReinfShape() {
            return ResourceManager.GetString("ErrorTypeReinfShape", resourceCulture);
        }
        
        internal static string FormTypeMaterialNull() {
            return ResourceManager.GetString("FormTypeMaterialNull", resourceCulture);
        }
        
        internal static string ListData() {
            return ResourceManager.GetString("LIST_Data", resourceCulture);
        }
        
        internal static string ListResults() {
            return ResourceManager.GetString("LIST_Results", resourceCulture);
        }
        
        internal static string ListType1() {
            return ResourceManager.GetString("ListType1", resourceCulture);
        }
        
        internal static string ListType2() {
            return ResourceManager.GetString("ListType2", resourceCulture);
        }
        
        internal static string ListType3() {
            return ResourceManager.GetString("ListType3", resourceCulture);
        }
        
        internal static string ListType4() {
            return ResourceManager.GetString("ListType4", resourceCulture);
        }
        
        internal static string ListType5() {
            return ResourceManager.GetString("ListType5", resourceCulture);
        }
        
        internal static string MessageBoxCaptionQuestion() {
            return ResourceManager.GetString("MessageBox_CaptionQuestion", resourceCulture);
        }
        
        internal static string MessageBoxErrorQuestion() {
            return ResourceManager.GetString("MessageBox_ErrorQuestion", resourceCulture);
        }
        
        internal static string MSG_RegionalSettingsChanged() {
            return ResourceManager.GetString("MSG_RegionalSettingsChanged", resourceCulture);
        }
        
        internal static string ProgressGrouping() {
            return ResourceManager.GetString("ProgerssGruping", resourceCulture);
        }
        
        internal static string ProgressDelete() {
            return ResourceManager.GetString("ProgressDelete", resourceCulture);
        }
        
        internal static string ProgressGenerated() {
            return ResourceManager.GetString("ProgressGenerated", resourceCulture);
        }
        
        internal static string ProgressHeader() {
            return ResourceManager.GetString("ProgressHeader", resourceCulture);
        }
        
        internal static string RexModuleDescription() {
            return ResourceManager.GetString("REX_ModuleDescription", resourceCulture);
        }
        
        internal static string RexVersionInfo() {
            return ResourceManager.GetString("REX_VersionInfo", resourceCulture);
        }
    }
}
