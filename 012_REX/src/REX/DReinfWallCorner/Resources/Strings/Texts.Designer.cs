namespace REX.DReinfWallCorner.Resources.Strings
{
    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    public class Texts
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Texts()
        {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("REX.DReinfWallCorner.Resources.Strings.Texts", typeof(Texts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string ComboNull()
        {
            return ResourceManager.GetString("ComboNull", resourceCulture);
        }

        internal static string EmptyMaterial()
        {
            return ResourceManager.GetString("EmptyMaterial", resourceCulture);
        }

        internal static string ErrorCheckReinf()
        {
            return ResourceManager.GetString("ErrorCheckReinf", resourceCulture);
        }

        internal static string ErrorElement()
        {
            return ResourceManager.GetString("ErrorElement", resourceCulture);
        }

        internal static string ErrorElementGeom()
        {
            return ResourceManager.GetString("ErrorElementGeom", resourceCulture);
        }

        internal static string ErrorLoadFilesData()
        {
            return ResourceManager.GetString("ErrorLoadFilesData", resourceCulture);
        }

        internal static string ErrorReinfLong()
        {
            return ResourceManager.GetString("ErrorReinfLong", resourceCulture);
        }

        internal static string ErrorReinfMain()
        {
            return ResourceManager.GetString("ErrorReinfMain", resourceCulture);
        }

        internal static string ErrorReinforcementInfo()
        {
            return ResourceManager.GetString("ErrorReinforcementInfo", resourceCulture);
        }

        internal static string ErrorSectionInComplete()
        {
            return ResourceManager.GetString("ErrorSectionInComplete", resourceCulture);
        }

        internal static string ErrorSelect()
        {
            return ResourceManager.GetString("ErrorSelect", resourceCulture);
        }

        internal static string ErrorSelectType()
        {
            return ResourceManager.GetString("ErrorSelectType", resourceCulture);
        }

        internal static string ErrorTypeReinfHook()
        {
            return ResourceManager.GetString("ErrorTypeReinfHook", resourceCulture);
        }

        internal static string ErrorTypeReinfShape()
        {
            return ResourceManager.GetString("ErrorTypeReinfShape", resourceCulture);
        }

        internal static string FamilyName()
        {
            return ResourceManager.GetString("FamilyName", resourceCulture);
        }

        internal static string FormTypeMaterialNull()
        {
            return ResourceManager.GetString("FormTypeMaterialNull", resourceCulture);
        }

        internal static string ListData()
        {
            return ResourceManager.GetString("LIST_Data", resourceCulture);
        }

        internal static string ListResults()
        {
            return ResourceManager.GetString("LIST_Results", resourceCulture);
        }

        internal static string ListType1()
        {
            return ResourceManager.GetString("ListType1", resourceCulture);
        }

        internal static string ListType2()
        {
            return ResourceManager.GetString("ListType2", resourceCulture);
        }

        internal static string ListType3()
        {
            return ResourceManager.GetString("ListType3", resourceCulture);
        }

        internal static string ListType4()
        {
            return ResourceManager.GetString("ListType4", resourceCulture);
        }

        internal static string MessageBoxCaptionQuestion()
        {
            return ResourceManager.GetString("MessageBox_CaptionQuestion", resourceCulture);
        }

        internal static string MessageBoxErrorQuestion()
        {
            return ResourceManager.GetString("MessageBox_ErrorQuestion", resourceCulture);
        }

        internal static string MsgRegionalSettingsChanged()
        {
            return ResourceManager.GetString("MSG_RegionalSettingsChanged", resourceCulture);
        }

        internal static string NameHook()
        {
            return ResourceManager.GetString("NameHook", resourceCulture);
        }

        internal static string OtherNameElement()
        {
            return ResourceManager.GetString("OtherNameElement", resourceCulture);
        }

        internal static string ProgressDelete()
        {
            return ResourceManager.GetString("ProgressDelete", resourceCulture);
        }

        internal static string ProgressGenerated()
        {
            return ResourceManager.GetString("ProgressGenerated", resourceCulture);
        }

        internal static string ProgressHeader()
        {
            return ResourceManager.GetString("ProgressHeader", resourceCulture);
        }

        internal static string RexModuleDescription()
        {
            return ResourceManager.GetString("REX_ModuleDescription", resourceCulture);
        }

        internal static string RexVersionInfo()
        {
            return ResourceManager.GetString("REX_VersionInfo", resourceCulture);
        }
    }
}
