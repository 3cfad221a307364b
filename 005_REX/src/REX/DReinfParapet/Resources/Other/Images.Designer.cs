namespace REX.DReinfParapet.Resources.Other
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    public class Images
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Images()
        {
        }

        [SpecialName]
        internal static Bitmap Bmp1Geom()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_1Geom", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Bmp1ReinfB()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_1ReinfB", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Bmp1ReinfT1()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_1ReinfT1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Bmp1ReinfT2()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_1ReinfT2", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Bmp1ReinfT3()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_1ReinfT3", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Bmp2ReinfB()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_2ReinfB", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Bmp2ReinfT1()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_2ReinfT1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Bmp2ReinfT2()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_2ReinfT2", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Bmp2ReinfT3()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_2ReinfT3", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Bmp3ReinfB()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_3ReinfB", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Bmp3ReinfT2()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_3ReinfT2", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ComboAsdType21()
        {
            return (Bitmap) ResourceManager.GetObject("COMBO_ASDType21", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ListBarAdd()
        {
            return (Bitmap) ResourceManager.GetObject("List_BarAdd", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ListBarAdd1()
        {
            return (Bitmap) ResourceManager.GetObject("List_BarAdd1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ListGeom()
        {
            return (Bitmap) ResourceManager.GetObject("List_Geom", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ListGeom1()
        {
            return (Bitmap) ResourceManager.GetObject("List_Geom1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ListUserReinforcement()
        {
            return (Bitmap) ResourceManager.GetObject("List_UserReinforcement", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ListZone()
        {
            return (Bitmap) ResourceManager.GetObject("List_Zone", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ListZone1()
        {
            return (Bitmap) ResourceManager.GetObject("List_Zone1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ToolbarCalculate()
        {
            return (Bitmap) ResourceManager.GetObject("TOOLBAR_calculate", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ToolbarCalculate1()
        {
            return (Bitmap) ResourceManager.GetObject("TOOLBAR_calculate1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ToolbarClose()
        {
            return (Bitmap) ResourceManager.GetObject("TOOLBAR_close", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ToolbarClose1()
        {
            return (Bitmap) ResourceManager.GetObject("TOOLBAR_close1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ToolbarHelp()
        {
            return (Bitmap) ResourceManager.GetObject("TOOLBAR_help", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ToolbarHelp1()
        {
            return (Bitmap) ResourceManager.GetObject("TOOLBAR_help1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ToolbarInfo()
        {
            return (Bitmap) ResourceManager.GetObject("TOOLBAR_info", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ToolbarInfo1()
        {
            return (Bitmap) ResourceManager.GetObject("TOOLBAR_info1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ToolbarOpen()
        {
            return (Bitmap) ResourceManager.GetObject("TOOLBAR_open", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ToolbarOpen1()
        {
            return (Bitmap) ResourceManager.GetObject("TOOLBAR_open1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ToolbarPrint()
        {
            return (Bitmap) ResourceManager.GetObject("TOOLBAR_print", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ToolbarPrint1()
        {
            return (Bitmap) ResourceManager.GetObject("TOOLBAR_print1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ToolbarSaveAs()
        {
            return (Bitmap) ResourceManager.GetObject("TOOLBAR_save_as", resourceCulture);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("REX.DReinfParapet.Resources.Other.Images", typeof(Images).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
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

        [SpecialName]
        internal static Bitmap Bmp2Geom()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_2Geom", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Bmp3Geom()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_3Geom", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Bmp3ReinfT1()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_3ReinfT1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Bmp4Geom()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_4Geom", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Bmp4ReinfB()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_4ReinfB", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Bmp4ReinfT1()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_4ReinfT1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Bmp4ReinfT2()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_4ReinfT2", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Bmp4ReinfT3()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_4ReinfT3", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Bmp4ReinfT4()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_4ReinfT4", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap BmpGeom1()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_Geom1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap BmpReinf1()
        {
            return (Bitmap) ResourceManager.GetObject("BMP_Reinf1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Combo1Reinf1()
        {
            return (Bitmap) ResourceManager.GetObject("COMBO_1Reinf1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Combo1Reinf2()
        {
            return (Bitmap) ResourceManager.GetObject("COMBO_1Reinf2", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Combo1Reinf3()
        {
            return (Bitmap) ResourceManager.GetObject("COMBO_1Reinf3", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Combo2Reinf1()
        {
            return (Bitmap) ResourceManager.GetObject("COMBO_2Reinf1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Combo2Reinf2()
        {
            return (Bitmap) ResourceManager.GetObject("COMBO_2Reinf2", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Combo2Reinf3()
        {
            return (Bitmap) ResourceManager.GetObject("COMBO_2Reinf3", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Combo3Reinf1()
        {
            return (Bitmap) ResourceManager.GetObject("COMBO_3Reinf1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Combo3Reinf2()
        {
            return (Bitmap) ResourceManager.GetObject("COMBO_3Reinf2", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Combo4Reinf1()
        {
            return (Bitmap) ResourceManager.GetObject("COMBO_4Reinf1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Combo4Reinf2()
        {
            return (Bitmap) ResourceManager.GetObject("COMBO_4Reinf2", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Combo4Reinf3()
        {
            return (Bitmap) ResourceManager.GetObject("COMBO_4Reinf3", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap Combo4Reinf4()
        {
            return (Bitmap) ResourceManager.GetObject("COMBO_4Reinf4", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ComboAsdType1()
        {
            return (Bitmap) ResourceManager.GetObject("COMBO_ASDType1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ComboAsdType11()
        {
            return (Bitmap) ResourceManager.GetObject("COMBO_ASDType11", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ComboAsdType2()
        {
            return (Bitmap) ResourceManager.GetObject("COMBO_ASDType2", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ComboAsdType3()
        {
            return (Bitmap) ResourceManager.GetObject("COMBO_ASDType3", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ComboAsdType31()
        {
            return (Bitmap) ResourceManager.GetObject("COMBO_ASDType31", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ComboAsdType4()
        {
            return (Bitmap) ResourceManager.GetObject("COMBO_ASDType4", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ComboAsdType41()
        {
            return (Bitmap) ResourceManager.GetObject("COMBO_ASDType41", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ToolbarSave()
        {
            return (Bitmap) ResourceManager.GetObject("TOOLBAR_save", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ToolbarSaveAs1()
        {
            return (Bitmap) ResourceManager.GetObject("TOOLBAR_save_as1", resourceCulture);
        }

        [SpecialName]
        internal static Bitmap ToolbarSave1()
        {
            return (Bitmap) ResourceManager.GetObject("TOOLBAR_save1", resourceCulture);
        }
    }
}
