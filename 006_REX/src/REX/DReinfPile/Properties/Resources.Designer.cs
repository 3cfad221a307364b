using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.ComponentModel;
namespace REX.DReinfPile.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), DebuggerNonUserCode]
	internal class Resources
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager Manager
		{
			get
			{
				if (object.ReferenceEquals(Resources.resourceMan, null))
				{
					ResourceManager resourceManager = new ResourceManager("REX.DReinfPile.Properties.Resources", typeof(Resources).Assembly);
					Resources.resourceMan = resourceManager;
				}
				return Resources.resourceMan;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return Resources.resourceCulture;
			}
			set
			{
				Resources.resourceCulture = value;
			}
		}
		[SpecialName]
		internal static Bitmap BarsAddBitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("BMP_BarsAdd", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap CircZone1Bitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("BMP_Circ_Zone1", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap CircZone2Bitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("BMP_Circ_Zone2", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap CircZone3Bitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("BMP_Circ_Zone3", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap CircDown1Bitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("BMP_CircDown1", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap CircDown2Bitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("BMP_CircDown2", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap CircDown3Bitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("BMP_CircDown3", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap CircDown4Bitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("BMP_CircDown4", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap CircUp1Bitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("BMP_CircUp1", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap CircUp2Bitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("BMP_CircUp2", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap CircUp3Bitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("BMP_CircUp3", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap CircUp4Bitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("BMP_CircUp4", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap GeomPileBitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("BMP_GeomPile", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap GeomPileCapBitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("BMP_GeomPileCap", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap GeomRCadPileCapBitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("BMP_GeomRCadPileCap", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ComboBarCirc1Bitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("Combo_BarCirc1", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ComboBarCirc2Bitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("Combo_BarCirc2", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ComboBarCirc3Bitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("Combo_BarCirc3", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ComboStirr1Bitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("Combo_Stirr1", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ComboStirr2Bitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("Combo_Stirr2", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ComboZone1Bitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("Combo_Zone1", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ComboZone2Bitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("Combo_Zone2", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ComboZone3Bitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("Combo_Zone3", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ListAddBitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("List_Add", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ListBarsBitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("List_Bars", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ListGeomBitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("List_Geom", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ListStirrsBitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("List_Stirrs", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ListUserReinforcementBitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("List_UserReinforcement", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ListZoneBitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("List_Zone", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ToolbarCalculateBitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("TOOLBAR_calculate", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ToolbarCloseBitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("TOOLBAR_close", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ToolbarHelpBitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("TOOLBAR_help", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ToolbarInfoBitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("TOOLBAR_info", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ToolbarOpenBitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("TOOLBAR_open", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ToolbarPrintBitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("TOOLBAR_print", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ToolbarSaveBitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("TOOLBAR_save", Resources.resourceCulture);
		}
		[SpecialName]
		internal static Bitmap ToolbarSaveAsBitmap()
		{
			return (Bitmap)Resources.Manager.GetObject("TOOLBAR_save_as", Resources.resourceCulture);
		}
		internal Resources()
		{
		}
	}
}
