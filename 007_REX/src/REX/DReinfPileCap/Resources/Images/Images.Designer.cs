#pragma warning disable 1591

namespace REX.DReinfPileCap.Resources.Images {

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DReinfPileCap.Resources.Images.Images", typeof(Images).Assembly);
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
        
        internal static global::System.Drawing.Bitmap GeomIcon11() {
            object obj = ResourceManager.GetObject("BMP_Geom11", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GeomIcon12() {
            object obj = ResourceManager.GetObject("BMP_Geom12", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GeomIcon13() {
            object obj = ResourceManager.GetObject("BMP_Geom13", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GeomIcon14() {
            object obj = ResourceManager.GetObject("BMP_Geom14", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GeomIcon21() {
            object obj = ResourceManager.GetObject("BMP_Geom21", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GeomIcon22() {
            object obj = ResourceManager.GetObject("BMP_Geom22", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GeomIcon24() {
            object obj = ResourceManager.GetObject("BMP_Geom24", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GeomRectIcon11() {
            object obj = ResourceManager.GetObject("BMP_GeomRect11", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GeomRectIcon12() {
            object obj = ResourceManager.GetObject("BMP_GeomRect12", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GeomRectIcon13() {
            object obj = ResourceManager.GetObject("BMP_GeomRect13", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GeomRectIcon21() {
            object obj = ResourceManager.GetObject("BMP_GeomRect21", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap GeomRectIcon22() {
            object obj = ResourceManager.GetObject("BMP_GeomRect22", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap RectAddIcon1() {
            object obj = ResourceManager.GetObject("BMP_RectAdd1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap RectAddIcon2() {
            object obj = ResourceManager.GetObject("BMP_RectAdd2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap RectBotIcon11() {
            object obj = ResourceManager.GetObject("BMP_RectBot11", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap RectBotIcon12() {
            object obj = ResourceManager.GetObject("BMP_RectBot12", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap RectBotIcon21() {
            object obj = ResourceManager.GetObject("BMP_RectBot21", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap RectBotIcon22() {
            object obj = ResourceManager.GetObject("BMP_RectBot22", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap RectBotIcon31() {
            object obj = ResourceManager.GetObject("BMP_RectBot31", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap RectBotIcon32() {
            object obj = ResourceManager.GetObject("BMP_RectBot32", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap RectCrossIcon1() {
            object obj = ResourceManager.GetObject("BMP_RectCross1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap RectCrossIcon2() {
            object obj = ResourceManager.GetObject("BMP_RectCross2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap RectTopIcon1() {
            object obj = ResourceManager.GetObject("BMP_RectTop1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap RectTopIcon2() {
            object obj = ResourceManager.GetObject("BMP_RectTop2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap TriangleAddIcon1() {
            object obj = ResourceManager.GetObject("BMP_TrngAdd1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap TriangleAddIcon2() {
            object obj = ResourceManager.GetObject("BMP_TrngAdd2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap TriangleBotIcon11() {
            object obj = ResourceManager.GetObject("BMP_TrngBot11", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap TriangleBotIcon12() {
            object obj = ResourceManager.GetObject("BMP_TrngBot12", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap TriangleBotIcon21() {
            object obj = ResourceManager.GetObject("BMP_TrngBot21", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap TriangleBotIcon22() {
            object obj = ResourceManager.GetObject("BMP_TrngBot22", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap TriangleBotIcon31() {
            object obj = ResourceManager.GetObject("BMP_TrngBot31", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap TriangleBotIcon32() {
            object obj = ResourceManager.GetObject("BMP_TrngBot32", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap TriangleCrossIcon1() {
            object obj = ResourceManager.GetObject("BMP_TrngCross1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap TriangleCrossIcon2() {
            object obj = ResourceManager.GetObject("BMP_TrngCross2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap TriangleTopIcon1() {
            object obj = ResourceManager.GetObject("BMP_TrngTop1", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap TriangleTopIcon2() {
            object obj = ResourceManager.GetObject("BMP_TrngTop2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ComboBarKindIcon11() {
            object obj = ResourceManager.GetObject("Combo_BarKind11", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ComboBarKindIcon12() {
            object obj = ResourceManager.GetObject("Combo_BarKind12", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ComboBarKindIcon21() {
            object obj = ResourceManager.GetObject("Combo_BarKind21", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ComboBarKindIcon22() {
            object obj = ResourceManager.GetObject("Combo_BarKind22", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ComboBarKindIcon31() {
            object obj = ResourceManager.GetObject("Combo_BarKind31", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ComboBarKindIcon32() {
            object obj = ResourceManager.GetObject("Combo_BarKind32", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ComboBarTypeIcon11() {
            object obj = ResourceManager.GetObject("Combo_BarType11", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ComboBarTypeIcon12() {
            object obj = ResourceManager.GetObject("Combo_BarType12", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ComboBarTypeIcon13() {
            object obj = ResourceManager.GetObject("Combo_BarType13", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ComboBarTypeIcon2() {
            object obj = ResourceManager.GetObject("Combo_BarType2", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ComboBarTypeIcon21() {
            object obj = ResourceManager.GetObject("Combo_BarType21", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ComboBarTypeIcon22() {
            object obj = ResourceManager.GetObject("Combo_BarType22", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ComboBarTypeIcon31() {
            object obj = ResourceManager.GetObject("Combo_BarType31", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ComboBarTypeIcon32() {
            object obj = ResourceManager.GetObject("Combo_BarType32", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ListAddIcon() {
            object obj = ResourceManager.GetObject("List_Add", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ListBottomIcon() {
            object obj = ResourceManager.GetObject("List_Bottom", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ListCrossIcon() {
            object obj = ResourceManager.GetObject("List_Cross", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ListGeomIcon() {
            object obj = ResourceManager.GetObject("List_Geom", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ListTopIcon() {
            object obj = ResourceManager.GetObject("List_Top", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ListUserReinforcementIcon() {
            object obj = ResourceManager.GetObject("List_UserReinforcement", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ToolbarCalculateIcon() {
            object obj = ResourceManager.GetObject("TOOLBAR_calculate", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ToolbarCloseIcon() {
            object obj = ResourceManager.GetObject("TOOLBAR_close", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ToolbarHelpIcon() {
            object obj = ResourceManager.GetObject("TOOLBAR_help", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ToolbarInfoIcon() {
            object obj = ResourceManager.GetObject("TOOLBAR_info", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ToolbarOpenIcon() {
            object obj = ResourceManager.GetObject("TOOLBAR_open", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ToolbarPrintIcon() {
            object obj = ResourceManager.GetObject("TOOLBAR_print", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ToolbarSaveIcon() {
            object obj = ResourceManager.GetObject("TOOLBAR_save", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ToolbarSaveAsIcon() {
            object obj = ResourceManager.GetObject("TOOLBAR_save_as", resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
    }
}

#pragma warning restore 1591
