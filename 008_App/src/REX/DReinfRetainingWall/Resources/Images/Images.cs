namespace REX.DReinfRetainingWall.Resources.Images;

using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
[DebuggerNonUserCode]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
public class Images
{
	private static ResourceManager images;

	private static CultureInfo resourceCulture;

	internal Images()
	{
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal static ResourceManager ResourceManager
	{
		get
		{
			if (object.ReferenceEquals(images, null))
			{
				ResourceManager val = new ResourceManager("REX.DReinfRetainingWall.Resources.Images.Images", typeof(global::REX.DReinfRetainingWall.Resources.Images.Images).Assembly);
				images = val;
			}
			return images;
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

	internal static Bitmap ListGeom()
	{
		object @object = ResourceManager.GetObject("List_Geom", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap ListMainBars()
	{
		object @object = ResourceManager.GetObject("List_MainBars", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap ListShelfKey()
	{
		object @object = ResourceManager.GetObject("List_ShelfKey", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap ListShelves()
	{
		object @object = ResourceManager.GetObject("List_Shelves", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap ListUserReinforcement()
	{
		object @object = ResourceManager.GetObject("List_UserReinforcement", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap ListVert()
	{
		object @object = ResourceManager.GetObject("List_Vert", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap ListWireFabrics()
	{
		object @object = ResourceManager.GetObject("List_WireFabrics", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwBallBlue()
	{
		object @object = ResourceManager.GetObject("rw_ball_blue", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwBallGreen()
	{
		object @object = ResourceManager.GetObject("rw_ball_green", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwBallRed()
	{
		object @object = ResourceManager.GetObject("rw_ball_red", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwFoot01()
	{
		object @object = ResourceManager.GetObject("rw_foot_01", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwFoot02()
	{
		object @object = ResourceManager.GetObject("rw_foot_02", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwFoot03()
	{
		object @object = ResourceManager.GetObject("rw_foot_03", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwFoot04()
	{
		object @object = ResourceManager.GetObject("rw_foot_04", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwFootKey()
	{
		object @object = ResourceManager.GetObject("rw_foot_key", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwFootRect()
	{
		object @object = ResourceManager.GetObject("rw_foot_rect", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwFootTrap()
	{
		object @object = ResourceManager.GetObject("rw_foot_trap", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwMode0000()
	{
		object @object = ResourceManager.GetObject("rw_mode_00_00", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwMode0001()
	{
		object @object = ResourceManager.GetObject("rw_mode_00_01", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwMode01()
	{
		object @object = ResourceManager.GetObject("rw_mode_01", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwMode0100()
	{
		object @object = ResourceManager.GetObject("rw_mode_01_00", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwMode0101()
	{
		object @object = ResourceManager.GetObject("rw_mode_01_01", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwMode02()
	{
		object @object = ResourceManager.GetObject("rw_mode_02", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwReinf01()
	{
		object @object = ResourceManager.GetObject("rw_reinf_01", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwReinf01Big()
	{
		object @object = ResourceManager.GetObject("rw_reinf_01_big", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwReinf01BigNoBar()
	{
		object @object = ResourceManager.GetObject("rw_reinf_01_big_no_bar", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwReinf02()
	{
		object @object = ResourceManager.GetObject("rw_reinf_02", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwReinf02Big()
	{
		object @object = ResourceManager.GetObject("rw_reinf_02_big", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwReinf03()
	{
		object @object = ResourceManager.GetObject("rw_reinf_03", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwReinf03Big()
	{
		object @object = ResourceManager.GetObject("rw_reinf_03_big", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwReinfFab1()
	{
		object @object = ResourceManager.GetObject("rw_reinf_fab_1", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwReinfFab1NoBar()
	{
		object @object = ResourceManager.GetObject("rw_reinf_fab_1_nobar", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwReinfFab2()
	{
		object @object = ResourceManager.GetObject("rw_reinf_fab_2", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwReinfFab2NoBar()
	{
		object @object = ResourceManager.GetObject("rw_reinf_fab_2_nobar", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwReinfFab3()
	{
		object @object = ResourceManager.GetObject("rw_reinf_fab_3", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwReinfFab3NoBar()
	{
		object @object = ResourceManager.GetObject("rw_reinf_fab_3_nobar", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwReinfFabric01()
	{
		object @object = ResourceManager.GetObject("rw_reinf_fabric_01", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwReinfFabric02()
	{
		object @object = ResourceManager.GetObject("rw_reinf_fabric_02", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwReinfFabric03()
	{
		object @object = ResourceManager.GetObject("rw_reinf_fabric_03", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwReinfHorColor()
	{
		object @object = ResourceManager.GetObject("rw_reinf_hor_color", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwReinfHorShelvesKey()
	{
		object @object = ResourceManager.GetObject("rw_reinf_hor_shelves_key", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwRnfKey01()
	{
		object @object = ResourceManager.GetObject("rw_rnf_key_01", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwRnfShelves01()
	{
		object @object = ResourceManager.GetObject("rw_rnf_shelves_01", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwRnfShelves02()
	{
		object @object = ResourceManager.GetObject("rw_rnf_shelves_02", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwShelves00()
	{
		object @object = ResourceManager.GetObject("rw_shelves_00", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwShelves01()
	{
		object @object = ResourceManager.GetObject("rw_shelves_01", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwShelves02()
	{
		object @object = ResourceManager.GetObject("rw_shelves_02", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwShelves03()
	{
		object @object = ResourceManager.GetObject("rw_shelves_03", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwType01()
	{
		object @object = ResourceManager.GetObject("rw_type_01", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwType01Big()
	{
		object @object = ResourceManager.GetObject("rw_type_01_big", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwType02()
	{
		object @object = ResourceManager.GetObject("rw_type_02", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwType02Big()
	{
		object @object = ResourceManager.GetObject("rw_type_02_big", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwType03()
	{
		object @object = ResourceManager.GetObject("rw_type_03", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwType03Big()
	{
		object @object = ResourceManager.GetObject("rw_type_03_big", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwType04()
	{
		object @object = ResourceManager.GetObject("rw_type_04", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap RwType04Big()
	{
		object @object = ResourceManager.GetObject("rw_type_04_big", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap ToolbarCalculate()
	{
		object @object = ResourceManager.GetObject("TOOLBAR_calculate", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap ToolbarClose()
	{
		object @object = ResourceManager.GetObject("TOOLBAR_close", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap ToolbarHelp()
	{
		object @object = ResourceManager.GetObject("TOOLBAR_help", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap ToolbarInfo()
	{
		object @object = ResourceManager.GetObject("TOOLBAR_info", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap ToolbarOpen()
	{
		object @object = ResourceManager.GetObject("TOOLBAR_open", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap ToolbarPrint()
	{
		object @object = ResourceManager.GetObject("TOOLBAR_print", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap ToolbarSave()
	{
		object @object = ResourceManager.GetObject("TOOLBAR_save", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap ToolbarSaveAs()
	{
		object @object = ResourceManager.GetObject("TOOLBAR_save_as", resourceCulture);
		return (Bitmap)@object;
	}
}
