namespace REX.DReinfColumn.Resources.Images {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Images {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Images() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DReinfColumn.Resources.Images.Images", typeof(Images).Assembly);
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
        
        internal static System.Drawing.Bitmap ColumnCircBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_column_circ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ColumnLShapeBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_column_Lshape", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ColumnRectBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_column_rect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ColumnTShapeBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_column_Tshape", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GeomCircBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_geomcirc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GeomLBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_geomL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GeomRectBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_geomrect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GeomTBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_geomT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeBar1Bitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_shapebar1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeBar1LBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_shapebar1_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeBar1TBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_shapebar1_T", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeBar1WalecBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_shapebar1_walec", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeBar2Bitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_shapebar2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeBar2LBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_shapebar2_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeBar2TBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_shapebar2_T", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeBar2WalecBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_shapebar2_walec", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeBar3Bitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_shapebar3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeBar3LBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_shapebar3_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeBar3TBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_shapebar3_T", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeBar3WalecBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_shapebar3_walec", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeBar4Bitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_shapebar4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeBar4LBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_shapebar4_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeBar4TBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_shapebar4_T", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeBar4WalecBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_shapebar4_walec", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShapeBar41Bitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_shapebar41", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone11Bitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone11LBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone11_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone11TBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone11_T", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone11WalecBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone11_walec", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone12Bitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone12LBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone12_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone12TBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone12_T", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone12WalecBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone12_walec", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone13Bitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone13LBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone13_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone13TBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone13_T", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone13WalecBitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone13_walec", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone21Bitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone22Bitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone23Bitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone23", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone31Bitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone32Bitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone33Bitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone33", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone41Bitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone41", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone42Bitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone42", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StirrZone43Bitmap {
            get {
                object obj = ResourceManager.GetObject("BMP_stirrzone43", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboBar1Bitmap {
            get {
                object obj = ResourceManager.GetObject("Combo_Bar1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboBar2Bitmap {
            get {
                object obj = ResourceManager.GetObject("Combo_Bar2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboBar3Bitmap {
            get {
                object obj = ResourceManager.GetObject("Combo_Bar3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboBar4Bitmap {
            get {
                object obj = ResourceManager.GetObject("Combo_Bar4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboSectionLBitmap {
            get {
                object obj = ResourceManager.GetObject("Combo_Section_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboSectionRectangularBitmap {
            get {
                object obj = ResourceManager.GetObject("Combo_Section_Rectangular", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboSectionRoundBitmap {
            get {
                object obj = ResourceManager.GetObject("Combo_Section_Round", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboSectionTBitmap {
            get {
                object obj = ResourceManager.GetObject("Combo_Section_T", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboStirrL1Bitmap {
            get {
                object obj = ResourceManager.GetObject("Combo_Stirr_L1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboStirrT1Bitmap {
            get {
                object obj = ResourceManager.GetObject("Combo_Stirr_T1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboStirr1Bitmap {
            get {
                object obj = ResourceManager.GetObject("Combo_Stirr1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboStirr2Bitmap {
            get {
                object obj = ResourceManager.GetObject("Combo_Stirr2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboStirr3Bitmap {
            get {
                object obj = ResourceManager.GetObject("Combo_Stirr3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboStirr4Bitmap {
            get {
                object obj = ResourceManager.GetObject("Combo_Stirr4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboStirr5Bitmap {
            get {
                object obj = ResourceManager.GetObject("Combo_Stirr5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboZone1Bitmap {
            get {
                object obj = ResourceManager.GetObject("Combo_Zone1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboZone2Bitmap {
            get {
                object obj = ResourceManager.GetObject("Combo_Zone2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboZone3Bitmap {
            get {
                object obj = ResourceManager.GetObject("Combo_Zone3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ListBarsBitmap {
            get {
                object obj = ResourceManager.GetObject("List_Bars", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ListGeomBitmap {
            get {
                object obj = ResourceManager.GetObject("List_Geom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ListStirrBitmap {
            get {
                object obj = ResourceManager.GetObject("List_Stirr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ListUserReinforcementBitmap {
            get {
                object obj = ResourceManager.GetObject("List_User_reinforcement", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ToolbarCalculateBitmap {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_calculate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ToolbarCloseBitmap {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ToolbarHelpBitmap {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ToolbarInfoBitmap {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ToolbarOpenBitmap {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ToolbarPrintBitmap {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ToolbarSaveBitmap {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ToolbarSaveAsBitmap {
            get {
                object obj = ResourceManager.GetObject("TOOLBAR_save_as", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
