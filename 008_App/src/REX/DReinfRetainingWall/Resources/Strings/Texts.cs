namespace REX.DReinfRetainingWall.Resources.Strings;

using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
[DebuggerNonUserCode]
public class Texts
{
	private static ResourceManager texts;

	private static CultureInfo resourceCulture;

	internal Texts()
	{
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal static ResourceManager ResourceManager
	{
		get
		{
			if (object.ReferenceEquals(texts, null))
			{
				ResourceManager val = new ResourceManager("REX.DReinfRetainingWall.Resources.Strings.Texts", typeof(global::REX.DReinfRetainingWall.Resources.Strings.Texts).Assembly);
				texts = val;
			}
			return texts;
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

	internal static string ComboNullText()
	{
		return ResourceManager.GetString("ComboNull", resourceCulture);
	}

	internal static string DemoVersionInfo()
	{
		return ResourceManager.GetString("DemoVersionInfo", resourceCulture);
	}

	internal static string EmptyMaterial()
	{
		return ResourceManager.GetString("EmptyMaterial", resourceCulture);
	}

	internal static string ErrorCheckGeom()
	{
		return ResourceManager.GetString("ErrorCheckGeom", resourceCulture);
	}

	internal static string ErrorCheckReinf()
	{
		return ResourceManager.GetString("ErrorCheckReinf", resourceCulture);
	}

	internal static string ErrorCheckReinfParam()
	{
		return ResourceManager.GetString("ErrorCheckReinfParam", resourceCulture);
	}

	internal static string ErrorCompareParmeter()
	{
		return ResourceManager.GetString("ErrorCompareParmeter", resourceCulture);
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

	internal static string ErrorReinfDist()
	{
		return ResourceManager.GetString("ErrorReinfDist", resourceCulture);
	}

	internal static string ErrorReinfKey()
	{
		return ResourceManager.GetString("ErrorReinfKey", resourceCulture);
	}

	internal static string ErrorReinforcementInfo()
	{
		return ResourceManager.GetString("ErrorReinforcementInfo", resourceCulture);
	}

	internal static string ErrorReinfShelf()
	{
		return ResourceManager.GetString("ErrorReinfShelf", resourceCulture);
	}

	internal static string ErrorReinfVerBar()
	{
		return ResourceManager.GetString("ErrorReinfVerBar", resourceCulture);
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

	internal static string ErrorWrongSectionGeom()
	{
		return ResourceManager.GetString("ErrorWrongSectionGeom", resourceCulture);
	}

	internal static string ErrorWrongSectionGeom01()
	{
		return ResourceManager.GetString("ErrorWrongSectionGeom01", resourceCulture);
	}

	internal static string ErrorWrongSectionGeom02()
	{
		return ResourceManager.GetString("ErrorWrongSectionGeom02", resourceCulture);
	}

	internal static string ErrorWrongSectionGeom03()
	{
		return ResourceManager.GetString("ErrorWrongSectionGeom03", resourceCulture);
	}

	internal static string ErrorWrongSectionGeom04()
	{
		return ResourceManager.GetString("ErrorWrongSectionGeom04", resourceCulture);
	}

	internal static string ErrorWrongSectionGeom05()
	{
		return ResourceManager.GetString("ErrorWrongSectionGeom05", resourceCulture);
	}

	internal static string ErrorWrongSectionGeom06()
	{
		return ResourceManager.GetString("ErrorWrongSectionGeom06", resourceCulture);
	}

	internal static string ErrorWrongSectionGeom07()
	{
		return ResourceManager.GetString("ErrorWrongSectionGeom07", resourceCulture);
	}

	internal static string ErrorWrongSectionGeom08()
	{
		return ResourceManager.GetString("ErrorWrongSectionGeom08", resourceCulture);
	}

	internal static string ErrorWrongSectionGeom09()
	{
		return ResourceManager.GetString("ErrorWrongSectionGeom09", resourceCulture);
	}

	internal static string FamilyNameRetainingWall()
	{
		return ResourceManager.GetString("FamilyNameRetainingWall", resourceCulture);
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

	internal static string ListType5()
	{
		return ResourceManager.GetString("ListType5", resourceCulture);
	}

	internal static string ListType6()
	{
		return ResourceManager.GetString("ListType6", resourceCulture);
	}

	internal static string ListType7()
	{
		return ResourceManager.GetString("ListType7", resourceCulture);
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

	internal static string ProgressDelete()
	{
		return ResourceManager.GetString("ProgressDelete", resourceCulture);
	}

	internal static string ProgressGenerated()
	{
		return ResourceManager.GetString("ProgressGenerated", resourceCulture);
	}

	internal static string ProgressGrouping()
	{
		return ResourceManager.GetString("ProgressGruping", resourceCulture);
	}

	internal static string ProgressHeader()
	{
		return ResourceManager.GetString("ProgressHeader", resourceCulture);
	}

	internal static string ModuleDescription()
	{
		return ResourceManager.GetString("REX_ModuleDescription", resourceCulture);
	}

	internal static string VersionInfo()
	{
		return ResourceManager.GetString("REX_VersionInfo", resourceCulture);
	}
}
