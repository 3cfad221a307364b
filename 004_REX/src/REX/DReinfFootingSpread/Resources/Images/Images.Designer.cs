namespace REX.DReinfFootingSpread.Resources.Images {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Images {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Images() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceSource {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DReinfFootingSpread.Resources.Images.Images", typeof(Images).Assembly);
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
        
        internal static System.Drawing.Bitmap BotReinf11 {
            get {
                object obj = ResourceSource.GetObject("BMP_BotReinf11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BotReinf12 {
            get {
                object obj = ResourceSource.GetObject("BMP_BotReinf12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BotReinf21 {
            get {
                object obj = ResourceSource.GetObject("BMP_BotReinf21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BotReinf22 {
            get {
                object obj = ResourceSource.GetObject("BMP_BotReinf22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BotReinf31 {
            get {
                object obj = ResourceSource.GetObject("BMP_BotReinf31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BotReinf32 {
            get {
                object obj = ResourceSource.GetObject("BMP_BotReinf32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BotReinf41 {
            get {
                object obj = ResourceSource.GetObject("BMP_BotReinf41", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BotReinf42 {
            get {
                object obj = ResourceSource.GetObject("BMP_BotReinf42", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BotReinf51 {
            get {
                object obj = ResourceSource.GetObject("BMP_BotReinf51", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BotReinf52 {
            get {
                object obj = ResourceSource.GetObject("BMP_BotReinf52", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BotReinf61 {
            get {
                object obj = ResourceSource.GetObject("BMP_BotReinf61", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BotReinf62 {
            get {
                object obj = ResourceSource.GetObject("BMP_BotReinf62", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FootColumnRect {
            get {
                object obj = ResourceSource.GetObject("BMP_Foot_Column_Rect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FootColumnRound {
            get {
                object obj = ResourceSource.GetObject("BMP_Foot_Column_Round", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FootColumnSteel {
            get {
                object obj = ResourceSource.GetObject("BMP_Foot_Column_Steel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FootTrapezoid {
            get {
                object obj = ResourceSource.GetObject("BMP_Foot_Trapezoid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FootTSection {
            get {
                object obj = ResourceSource.GetObject("BMP_Foot_TSection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Geom1 {
            get {
                object obj = ResourceSource.GetObject("BMP_geom1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Geom2 {
            get {
                object obj = ResourceSource.GetObject("BMP_geom2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Geom3 {
            get {
                object obj = ResourceSource.GetObject("BMP_geom3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GeomCirc1 {
            get {
                object obj = ResourceSource.GetObject("BMP_geomcirc1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GeomCirc1Asd {
            get {
                object obj = ResourceSource.GetObject("BMP_geomcirc1_ASD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GeomCirc2 {
            get {
                object obj = ResourceSource.GetObject("BMP_geomcirc2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GeomCirc3 {
            get {
                object obj = ResourceSource.GetObject("BMP_geomcirc3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GeomCirc3Asd {
            get {
                object obj = ResourceSource.GetObject("BMP_geomcirc3_ASD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GeomRect1 {
            get {
                object obj = ResourceSource.GetObject("BMP_geomrect1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GeomRect1Asd {
            get {
                object obj = ResourceSource.GetObject("BMP_geomrect1_ASD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GeomRect2 {
            get {
                object obj = ResourceSource.GetObject("BMP_geomrect2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GeomRect3 {
            get {
                object obj = ResourceSource.GetObject("BMP_geomrect3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GeomRect3Asd {
            get {
                object obj = ResourceSource.GetObject("BMP_geomrect3_ASD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GeomSteel1 {
            get {
                object obj = ResourceSource.GetObject("BMP_geomsteel1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GeomSteel1Asd {
            get {
                object obj = ResourceSource.GetObject("BMP_geomsteel1_ASD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GeomSteel2 {
            get {
                object obj = ResourceSource.GetObject("BMP_geomsteel2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GeomSteel3 {
            get {
                object obj = ResourceSource.GetObject("BMP_geomsteel3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GeomSteel3Asd {
            get {
                object obj = ResourceSource.GetObject("BMP_geomsteel3_ASD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TopReinf1Not {
            get {
                object obj = ResourceSource.GetObject("BMP_TopReinf1_not", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TopReinf11 {
            get {
                object obj = ResourceSource.GetObject("BMP_TopReinf11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TopReinf12 {
            get {
                object obj = ResourceSource.GetObject("BMP_TopReinf12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TopReinf2Not {
            get {
                object obj = ResourceSource.GetObject("BMP_TopReinf2_not", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TopReinf21 {
            get {
                object obj = ResourceSource.GetObject("BMP_TopReinf21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TopReinf22 {
            get {
                object obj = ResourceSource.GetObject("BMP_TopReinf22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TopReinf3Not {
            get {
                object obj = ResourceSource.GetObject("BMP_TopReinf3_not", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TopReinf4Not {
            get {
                object obj = ResourceSource.GetObject("BMP_TopReinf4_not", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TopReinf41 {
            get {
                object obj = ResourceSource.GetObject("BMP_TopReinf41", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TopReinf42 {
            get {
                object obj = ResourceSource.GetObject("BMP_TopReinf42", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TopReinf5Not {
            get {
                object obj = ResourceSource.GetObject("BMP_TopReinf5_not", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TopReinf51 {
            get {
                object obj = ResourceSource.GetObject("BMP_TopReinf51", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TopReinf52 {
            get {
                object obj = ResourceSource.GetObject("BMP_TopReinf52", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TopReinf6Not {
            get {
                object obj = ResourceSource.GetObject("BMP_TopReinf6_not", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewBotCircle1 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewBotCIRCLE1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewBotCircle2 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewBotCIRCLE2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewBotCircle3 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewBotCIRCLE3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewBotRect1 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewBotRect1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewBotRect2 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewBotRect2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewBotRect3 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewBotRect3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewBotReinf1 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewBotReinf1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewBotReinf2 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewBotReinf2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewBotReinf3 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewBotReinf3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewBotSteel1 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewBotSteel1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewBotSteel2 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewBotSteel2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewBotSteel3 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewBotSteel3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelCircle1 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelCIRCLE1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelCircle2 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelCIRCLE2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelCircle3 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelCIRCLE3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelRect11 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelRect11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelRect12 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelRect12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelRect13 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelRect13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelRect21 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelRect21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelRect22 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelRect22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelRect23 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelRect23", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelRect31 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelRect31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelRect32 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelRect32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelRect33 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelRect33", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelReinf11 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelReinf11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelReinf12 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelReinf12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelReinf13 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelReinf13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelReinf2 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelReinf2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelReinf31 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelReinf31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelReinf32 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelReinf32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelReinf33 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelReinf33", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelSteel11 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelSteel11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelSteel12 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelSteel12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelSteel13 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelSteel13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelSteel2 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelSteel2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelSteel31 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelSteel31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelSteel32 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelSteel32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewDowelSteel33 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewDowelSteel33", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrCircle1 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrCIRCLE1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrCircle2 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrCIRCLE2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrCircle3 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrCIRCLE3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrRect11 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrRect11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrRect12 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrRect12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrRect13 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrRect13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrRect21 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrRect21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrRect22 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrRect22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrRect23 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrRect23", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrRect31 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrRect31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrRect32 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrRect32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrRect33 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrRect33", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrReinf11 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrReinf11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrReinf12 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrReinf12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrReinf13 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrReinf13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrReinf2 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrReinf2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrReinf31 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrReinf31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrReinf32 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrReinf32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrReinf33 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrReinf33", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrSteel11 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrSteel11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrSteel12 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrSteel12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrSteel13 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrSteel13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrSteel2 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrSteel2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrSteel31 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrSteel31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrSteel32 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrSteel32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewStirrSteel33 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewStirrSteel33", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewTopCircle1 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewTopCIRCLE1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewTopCircle2 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewTopCIRCLE2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewTopCircle3 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewTopCIRCLE3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewTopRect1 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewTopRect1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewTopRect2 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewTopRect2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewTopRect3 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewTopRect3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewTopReinf1 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewTopReinf1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewTopReinf2 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewTopReinf2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewTopReinf3 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewTopReinf3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewTopSteel1 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewTopSteel1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewTopSteel2 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewTopSteel2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ViewTopSteel3 {
            get {
                object obj = ResourceSource.GetObject("BMP_ViewTopSteel3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboDowel1 {
            get {
                object obj = ResourceSource.GetObject("Combo_Dowel1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboDowel2 {
            get {
                object obj = ResourceSource.GetObject("Combo_Dowel2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboDowel3 {
            get {
                object obj = ResourceSource.GetObject("Combo_Dowel3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboStirr1 {
            get {
                object obj = ResourceSource.GetObject("Combo_Stirr1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ComboStirr2 {
            get {
                object obj = ResourceSource.GetObject("Combo_Stirr2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ListBottom {
            get {
                object obj = ResourceSource.GetObject("List_Bottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ListDowel {
            get {
                object obj = ResourceSource.GetObject("List_Dowel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ListGeom {
            get {
                object obj = ResourceSource.GetObject("List_Geom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ListStirrup {
            get {
                object obj = ResourceSource.GetObject("List_Stirrup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ListTop {
            get {
                object obj = ResourceSource.GetObject("List_Top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ListUserReinforcement {
            get {
                object obj = ResourceSource.GetObject("List_UserReinforcement", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ToolbarCalculate {
            get {
                object obj = ResourceSource.GetObject("TOOLBAR_calculate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ToolbarClose {
            get {
                object obj = ResourceSource.GetObject("TOOLBAR_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ToolbarHelp {
            get {
                object obj = ResourceSource.GetObject("TOOLBAR_help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ToolbarInfo {
            get {
                object obj = ResourceSource.GetObject("TOOLBAR_info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ToolbarOpen {
            get {
                object obj = ResourceSource.GetObject("TOOLBAR_open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ToolbarPrint {
            get {
                object obj = ResourceSource.GetObject("TOOLBAR_print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ToolbarSave {
            get {
                object obj = ResourceSource.GetObject("TOOLBAR_save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ToolbarSaveAs {
            get {
                object obj = ResourceSource.GetObject("TOOLBAR_save_as", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
