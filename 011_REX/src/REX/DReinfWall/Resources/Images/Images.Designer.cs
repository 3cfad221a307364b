namespace REX.DReinfWall.Resources.Images {
    /// <summary>
    ///   Строго типизированный класс ресурса для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически С STRONGLYTYPEDRESOURCEBUILDER
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл ResX, а затем перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Images {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Images() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DReinfWall.Resources.Images.Images", typeof(Images).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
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
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsDowelLeft1Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsDowelLeft1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsDowelLeft2Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsDowelLeft2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsDowelOpenLeft1Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsDowelOpenLeft1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsDowelOpenLeft2Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsDowelOpenLeft2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsDowelOpenRight1Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsDowelOpenRight1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsDowelOpenRight2Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsDowelOpenRight2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsDowelOpenTop1Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsDowelOpenTop1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsDowelOpenTop2Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsDowelOpenTop2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsDowelRight1Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsDowelRight1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsDowelRight2Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsDowelRight2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsDowelTop1Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsDowelTop1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsDowelTop2Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsDowelTop2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsH11Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsH11", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsH12Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsH12", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsH21Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsH21", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsH22Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsH22", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsMainBitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsMain", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsMainOpenBitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsMainOpen", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsMainOpenStud1Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsMainOpenStud1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsMainOpenStud2Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsMainOpenStud2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsMainOpenStud3Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsMainOpenStud3", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsMainStud1Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsMainStud1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsMainStud2Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsMainStud2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap BarsMainStud3Bitmap() {
            object obj = ResourceManager.GetObject("BMP_BarsMainStud3", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap Geom1Bitmap() {
            object obj = ResourceManager.GetObject("BMP_Geom1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap Geom2Bitmap() {
            object obj = ResourceManager.GetObject("BMP_Geom2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap OptionAreaReinfBitmap() {
            object obj = ResourceManager.GetObject("BMP_OptionAreaReinf", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap OptionBarReinfBitmap() {
            object obj = ResourceManager.GetObject("BMP_OptionBarReinf", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap Spec1Bitmap() {
            object obj = ResourceManager.GetObject("BMP_Spec1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap Spec2Bitmap() {
            object obj = ResourceManager.GetObject("BMP_Spec2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap Stud1Bitmap() {
            object obj = ResourceManager.GetObject("BMP_Stud1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboDowelHType11Bitmap() {
            object obj = ResourceManager.GetObject("Combo_DowelHType11", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboDowelHType12Bitmap() {
            object obj = ResourceManager.GetObject("Combo_DowelHType12", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboDowelHType21Bitmap() {
            object obj = ResourceManager.GetObject("Combo_DowelHType21", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboDowelHType22Bitmap() {
            object obj = ResourceManager.GetObject("Combo_DowelHType22", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboDowelHType31Bitmap() {
            object obj = ResourceManager.GetObject("Combo_DowelHType31", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboDowelHType32Bitmap() {
            object obj = ResourceManager.GetObject("Combo_DowelHType32", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboDowelVType1Bitmap() {
            object obj = ResourceManager.GetObject("Combo_DowelVType1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboDowelVType2Bitmap() {
            object obj = ResourceManager.GetObject("Combo_DowelVType2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboDowelVType3Bitmap() {
            object obj = ResourceManager.GetObject("Combo_DowelVType3", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboEndHType1Bitmap() {
            object obj = ResourceManager.GetObject("Combo_EndHType1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboEndHType2Bitmap() {
            object obj = ResourceManager.GetObject("Combo_EndHType2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboEndVType1Bitmap() {
            object obj = ResourceManager.GetObject("Combo_EndVType1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboEndVType2Bitmap() {
            object obj = ResourceManager.GetObject("Combo_EndVType2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboReinfType1Bitmap() {
            object obj = ResourceManager.GetObject("Combo_ReinfType1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboReinfType2Bitmap() {
            object obj = ResourceManager.GetObject("Combo_ReinfType2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboSpec1Bitmap() {
            object obj = ResourceManager.GetObject("Combo_Spec1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboSpec2Bitmap() {
            object obj = ResourceManager.GetObject("Combo_Spec2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboStud1Bitmap() {
            object obj = ResourceManager.GetObject("Combo_Stud1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboTypeDistStud1Bitmap() {
            object obj = ResourceManager.GetObject("Combo_TypeDistStud1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboTypeDistStud2Bitmap() {
            object obj = ResourceManager.GetObject("Combo_TypeDistStud2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ComboTypeDistStud3Bitmap() {
            object obj = ResourceManager.GetObject("Combo_TypeDistStud3", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ListBarHBitmap() {
            object obj = ResourceManager.GetObject("List_BarH", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ListBarSpecBitmap() {
            object obj = ResourceManager.GetObject("List_BarSpec", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ListBarStudBitmap() {
            object obj = ResourceManager.GetObject("List_BarStud", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ListBarVBitmap() {
            object obj = ResourceManager.GetObject("List_BarV", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ListGeomBitmap() {
            object obj = ResourceManager.GetObject("List_Geom", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ListUserReinforcementBitmap() {
            object obj = ResourceManager.GetObject("List_UserReinforcement", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ToolbarCalculateBitmap() {
            object obj = ResourceManager.GetObject("TOOLBAR_calculate", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ToolbarCloseBitmap() {
            object obj = ResourceManager.GetObject("TOOLBAR_close", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ToolbarHelpBitmap() {
            object obj = ResourceManager.GetObject("TOOLBAR_help", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ToolbarInfoBitmap() {
            object obj = ResourceManager.GetObject("TOOLBAR_info", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ToolbarOpenBitmap() {
            object obj = ResourceManager.GetObject("TOOLBAR_open", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ToolbarPrintBitmap() {
            object obj = ResourceManager.GetObject("TOOLBAR_print", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ToolbarSaveBitmap() {
            object obj = ResourceManager.GetObject("TOOLBAR_save", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap ToolbarSaveAsBitmap() {
            object obj = ResourceManager.GetObject("TOOLBAR_save_as", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
}
