namespace REX.DReinfDesign.Resources.Strings {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    public class Texts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Texts() {
        }

        static Texts() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DReinfDesign.Resources.Strings.Texts", typeof(Texts).Assembly);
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
        
        internal static string ErrorCheckGeom {
            get {
                return ResourceManager.GetString("ErrorCheckGeom", resourceCulture);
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
        
        internal static string ErrorSectionIncomplete {
            get {
                return ResourceManager.GetString("ErrorSectionInComplete", resourceCulture);
            }
        }
        
        internal static string ErrorSelectType {
            get {
                return ResourceManager.GetString("ErrorSelectType", resourceCulture);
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
        
        internal static string FileFilterTemplate {
            get {
                return ResourceManager.GetString("FileFilterTemplateDWT", resourceCulture);
            }
        }
        
        internal static string MessageBoxCaptionQuestion {
            get {
                return ResourceManager.GetString("MessageBox_CaptionQuestion", resourceCulture);
            }
        }
        
        internal static string MessageBoxErrorQuestion {
            get {
                return ResourceManager.GetString("MessageBox_ErrorQuestion", resourceCulture);
            }
        }
        
        internal static string MsgBeamErrorSelectType {
            get {
                return ResourceManager.GetString("MSG_BeamErrorSelectType", resourceCulture);
            }
        }
        
        internal static string MsgColumnErrorSelectType {
            get {
                return ResourceManager.GetString("MSG_ColumnErrorSelectType", resourceCulture);
            }
        }
        
        internal static string MsgErrorConnRobot {
            get {
                return ResourceManager.GetString("MSG_ErrorConnRobot", resourceCulture);
            }
        }
        
        internal static string MsgErrorConnRobot1 {
            get {
                return ResourceManager.GetString("MSG_ErrorConnRobot1", resourceCulture);
            }
        }
        
        internal static string MsgErrorConnRobot2 {
            get {
                return ResourceManager.GetString("MSG_ErrorConnRobot2", resourceCulture);
            }
        }
        
        internal static string MsgErrorConnRobot3 {
            get {
                return ResourceManager.GetString("MSG_ErrorConnRobot3", resourceCulture);
            }
        }
        
        internal static string MsgErrorExeExt {
            get {
                return ResourceManager.GetString("MSG_ErrorExeExt", resourceCulture);
            }
        }
        
        internal static string MsgExtNotInstalled {
            get {
                return ResourceManager.GetString("MSG_ExtNotInstalled", resourceCulture);
            }
        }
        
        internal static string MsgFootingSpreadErrorSelectType {
            get {
                return ResourceManager.GetString("MSG_FootingSpreadErrorSelectType", resourceCulture);
            }
        }
        
        internal static string MsgModuleBadVersion {
            get {
                return ResourceManager.GetString("MSG_ModuleBadVersion", resourceCulture);
            }
        }
        
        internal static string MsgNoLicenceForRobot {
            get {
                return ResourceManager.GetString("MSG_NoLicenceForRobot", resourceCulture);
            }
        }
        
        internal static string MsgNoSel {
            get {
                return ResourceManager.GetString("MSG_NoSel", resourceCulture);
            }
        }
        
        internal static string MsgNothingSelected {
            get {
                return ResourceManager.GetString("MSG_NothingSelected", resourceCulture);
            }
        }
        
        internal static string MsgNotRobotSupported {
            get {
                return ResourceManager.GetString("MSG_NotRobotSupported", resourceCulture);
            }
        }
        
        internal static string MsgNotSupported {
            get {
                return ResourceManager.GetString("MSG_NotSupported", resourceCulture);
            }
        }
        
        internal static string MsgRegionalSettingsChanged {
            get {
                return ResourceManager.GetString("MSG_RegionalSettingsChanged", resourceCulture);
            }
        }
        
        internal static string MsgRobotProjectOverwritten {
            get {
                return ResourceManager.GetString("MSG_RobotProjectOverwritten", resourceCulture);
            }
        }
        
        internal static string MsgTemplateNotExists {
            get {
                return ResourceManager.GetString("MSG_TemplateNotExists", resourceCulture);
            }
        }
        
        internal static string MsgWrongRobotVersion {
            get {
                return ResourceManager.GetString("MSG_WrongRobotVersion", resourceCulture);
            }
        }
        
        internal static string NewProject {
            get {
                return ResourceManager.GetString("NewProject", resourceCulture);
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
        
        internal static string RunStepConnRobot {
            get {
                return ResourceManager.GetString("RunStepConnRobot", resourceCulture);
            }
        }
        
        internal static string RunStepExeExt {
            get {
                return ResourceManager.GetString("RunStepExeExt", resourceCulture);
            }
        }
        
        internal static string RunStepExtInst {
            get {
                return ResourceManager.GetString("RunStepExtInst", resourceCulture);
            }
        }
        
        internal static string RunStepVerify {
            get {
                return ResourceManager.GetString("RunStepVerify", resourceCulture);
            }
        }
    }
}
