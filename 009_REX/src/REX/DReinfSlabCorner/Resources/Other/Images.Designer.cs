using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace REX.DReinfSlabCorner.Resources.Other
{
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    public class Images
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Images()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals((object)resourceMan, (object)null))
                {
                    ResourceManager temp = new ResourceManager("REX.DReinfSlabCorner.Resources.Other.Images", typeof(Images).Assembly);
                    resourceMan = temp;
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

        internal static Bitmap BmpDownBar1()
        {
            object obj = ResourceManager.GetObject("BMP_DownBar1", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap BmpDownBar2()
        {
            object obj = ResourceManager.GetObject("BMP_DownBar2", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap BmpDownBar3()
        {
            object obj = ResourceManager.GetObject("BMP_DownBar3", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap BmpDownReinf1()
        {
            object obj = ResourceManager.GetObject("BMP_DownReinf1", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap BmpDownReinf2()
        {
            object obj = ResourceManager.GetObject("BMP_DownReinf2", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap BmpDownReinf3()
        {
            object obj = ResourceManager.GetObject("BMP_DownReinf3", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap BmpDownReinf4()
        {
            object obj = ResourceManager.GetObject("BMP_DownReinf4", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap BmpSlabGeom()
        {
            object obj = ResourceManager.GetObject("BMP_Slab_Geom", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap BmpUpBar1()
        {
            object obj = ResourceManager.GetObject("BMP_UpBar1", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap BmpUpBar2()
        {
            object obj = ResourceManager.GetObject("BMP_UpBar2", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap BmpUpBar3()
        {
            object obj = ResourceManager.GetObject("BMP_UpBar3", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap BmpUpReinf1()
        {
            object obj = ResourceManager.GetObject("BMP_UpReinf1", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap BmpUpReinf2()
        {
            object obj = ResourceManager.GetObject("BMP_UpReinf2", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap BmpUpReinf3()
        {
            object obj = ResourceManager.GetObject("BMP_UpReinf3", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap BmpUpReinf4()
        {
            object obj = ResourceManager.GetObject("BMP_UpReinf4", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ComboDownArr1()
        {
            object obj = ResourceManager.GetObject("COMBO_DownArr1", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ComboDownArr2()
        {
            object obj = ResourceManager.GetObject("COMBO_DownArr2", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ComboDownArr3()
        {
            object obj = ResourceManager.GetObject("COMBO_DownArr3", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ComboDownArr4()
        {
            object obj = ResourceManager.GetObject("COMBO_DownArr4", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ComboDownBar1()
        {
            object obj = ResourceManager.GetObject("COMBO_DownBar1", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ComboDownBar2()
        {
            object obj = ResourceManager.GetObject("COMBO_DownBar2", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ComboDownBar3()
        {
            object obj = ResourceManager.GetObject("COMBO_DownBar3", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ComboUpArr1()
        {
            object obj = ResourceManager.GetObject("COMBO_UpArr1", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ComboUpArr2()
        {
            object obj = ResourceManager.GetObject("COMBO_UpArr2", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ComboUpArr3()
        {
            object obj = ResourceManager.GetObject("COMBO_UpArr3", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ComboUpArr4()
        {
            object obj = ResourceManager.GetObject("COMBO_UpArr4", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ComboUpBar1()
        {
            object obj = ResourceManager.GetObject("COMBO_UpBar1", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ComboUpBar2()
        {
            object obj = ResourceManager.GetObject("COMBO_UpBar2", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ComboUpBar3()
        {
            object obj = ResourceManager.GetObject("COMBO_UpBar3", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ListIconGeom1()
        {
            object obj = ResourceManager.GetObject("LIST_1Geom", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ListIconUp()
        {
            object obj = ResourceManager.GetObject("LIST_2Up", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ListIconDown()
        {
            object obj = ResourceManager.GetObject("LIST_3Down", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap UserReinforcementList()
        {
            object obj = ResourceManager.GetObject("List_UserReinforcement", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ListGeom()
        {
            object obj = ResourceManager.GetObject("List1Geom", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ListReinfUp()
        {
            object obj = ResourceManager.GetObject("List2RnfUp", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ListReinfBottom()
        {
            object obj = ResourceManager.GetObject("List3RnfBt", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ToolbarCalculate()
        {
            object obj = ResourceManager.GetObject("TOOLBAR_calculate", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ToolbarClose()
        {
            object obj = ResourceManager.GetObject("TOOLBAR_close", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ToolbarHelp()
        {
            object obj = ResourceManager.GetObject("TOOLBAR_help", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ToolbarInfo()
        {
            object obj = ResourceManager.GetObject("TOOLBAR_info", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ToolbarOpen()
        {
            object obj = ResourceManager.GetObject("TOOLBAR_open", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ToolbarPrint()
        {
            object obj = ResourceManager.GetObject("TOOLBAR_print", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ToolbarSave()
        {
            object obj = ResourceManager.GetObject("TOOLBAR_save", resourceCulture);
            return (Bitmap)obj;
        }

        internal static Bitmap ToolbarSaveAs()
        {
            object obj = ResourceManager.GetObject("TOOLBAR_save_as", resourceCulture);
            return (Bitmap)obj;
        }
    }
}
