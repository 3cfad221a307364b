#pragma warning disable 1591

namespace REX.DReinfPileCap.Resources.Strings {

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DReinfPileCap.Resources.Strings.Texts", typeof(Texts).Assembly);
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
        
        internal static string ComboNullText() {
            return ResourceManager.GetString("ComboNull", resourceCulture);
        }
        
        internal static string DemoVersionInfoText() {
            return ResourceManager.GetString("DemoVersionInfo", resourceCulture);
        }
        
        internal static string EmptyMaterialText() {
            return ResourceManager.GetString("EmptyMaterial", resourceCulture);
        }
        
        internal static string ErrorBarsGenerText() {
            return ResourceManager.GetString("ErrorBarsGener", resourceCulture);
        }
        
        internal static string ErrorCheckGeomText() {
            return ResourceManager.GetString("ErrorCheckGeom", resourceCulture);
        }
        
        internal static string ErrorCheckReinfText() {
            return ResourceManager.GetString("ErrorCheckReinf", resourceCulture);
        }
        
        internal static string ErrorCheckReinfParamText() {
            return ResourceManager.GetString("ErrorCheckReinfParam", resourceCulture);
        }
        
        internal static string ErrorCompareParmeterText() {
            return ResourceManager.GetString("ErrorCompareParmeter", resourceCulture);
        }
        
        internal static string ErrorCrossGenerText() {
            return ResourceManager.GetString("ErrorCrossGener", resourceCulture);
        }
        
        internal static string ErrorElementText() {
            return ResourceManager.GetString("ErrorElement", resourceCulture);
        }
        
        internal static string ErrorElementGeomText() {
            return ResourceManager.GetString("ErrorElementGeom", resourceCulture);
        }
        
        internal static string ErrorLoadFilesDataText() {
            return ResourceManager.GetString("ErrorLoadFilesData", resourceCulture);
        }
        
        internal static string ErrorPilesText() {
            return ResourceManager.GetString("ErrorPiles", resourceCulture);
        }
        
        internal static string ErrorReinforcementInfoText() {
            return ResourceManager.GetString("ErrorReinforcementInfo", resourceCulture);
        }
        
        internal static string ErrorReinforcementPileText() {
            return ResourceManager.GetString("ErrorReinforcementPile", resourceCulture);
        }
        
        internal static string ErrorSectionInCompleteText() {
            return ResourceManager.GetString("ErrorSectionInComplete", resourceCulture);
        }
        
        internal static string ErrorSelectText() {
            return ResourceManager.GetString("ErrorSelect", resourceCulture);
        }
        
        internal static string ErrorSelectTypeText() {
            return ResourceManager.GetString("ErrorSelectType", resourceCulture);
        }
        
        internal static string ErrorStirrGenerText() {
            return ResourceManager.GetString("ErrorStirrGener", resourceCulture);
        }
        
        internal static string ErrorTypeReinfHookText() {
            return ResourceManager.GetString("ErrorTypeReinfHook", resourceCulture);
        }
        
        internal static string ErrorTypeReinfShapeText() {
            return ResourceManager.GetString("ErrorTypeReinfShape", resourceCulture);
        }
        
        internal static string FormTypeMaterialNullText() {
            return ResourceManager.GetString("FormTypeMaterialNull", resourceCulture);
        }
        
        internal static string ListDataText() {
            return ResourceManager.GetString("LIST_Data", resourceCulture);
        }
        
        internal static string ListResultsText() {
            return ResourceManager.GetString("LIST_Results", resourceCulture);
        }
        
        internal static string ListType1Text() {
            return ResourceManager.GetString("ListType1", resourceCulture);
        }
        
        internal static string ListType2Text() {
            return ResourceManager.GetString("ListType2", resourceCulture);
        }
        
        internal static string ListType3Text() {
            return ResourceManager.GetString("ListType3", resourceCulture);
        }
        
        internal static string ListType4Text() {
            return ResourceManager.GetString("ListType4", resourceCulture);
        }
        
        internal static string ListType5Text() {
            return ResourceManager.GetString("ListType5", resourceCulture);
        }
        
        internal static string ListType6Text() {
            return ResourceManager.GetString("ListType6", resourceCulture);
        }
        
        internal static string MessageBoxCaptionQuestionText() {
            return ResourceManager.GetString("MessageBox_CaptionQuestion", resourceCulture);
        }
        
        internal static string MessageBoxErrorQuestionText() {
            return ResourceManager.GetString("MessageBox_ErrorQuestion", resourceCulture);
        }
        
        internal static string RegionalSettingsChangedText() {
            return ResourceManager.GetString("MSG_RegionalSettingsChanged", resourceCulture);
        }
        
        internal static string NameHookText() {
            return ResourceManager.GetString("NameHook", resourceCulture);
        }
        
        internal static string ProgressGrupingText() {
            return ResourceManager.GetString("ProgerssGruping", resourceCulture);
        }
        
        internal static string ProgressDeleteText() {
            return ResourceManager.GetString("ProgressDelete", resourceCulture);
        }
        
        internal static string ProgressGeneratedText() {
            return ResourceManager.GetString("ProgressGenerated", resourceCulture);
        }
        
        internal static string ProgressHeaderText() {
            return ResourceManager.GetString("ProgressHeader", resourceCulture);
        }
        
        internal static string ModuleDescriptionText() {
            return ResourceManager.GetString("REX_ModuleDescription", resourceCulture);
        }
        
        internal static string VersionInfoText() {
            return ResourceManager.GetString("REX_VersionInfo", resourceCulture);
        }
    }
}

#pragma warning restore 1591
