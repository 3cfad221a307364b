using System.Windows.Forms;
using Autodesk.Revit;
using DB = Autodesk.Revit.DB;
using Autodesk.Revit.DB; 
using REX.Common;
using Autodesk.REX.Common;
using REX.DReinfRetainingWall.Properties;
using REX.Common.Strings;
using REXC = REX.Common;
using REX.DReinfRetainingWall.CadApp;

namespace REX.DReinfRetainingWall.Main
{
	/// <summary>
	/// Document presentation manager.
	/// </summary>
	public class Presentation : REXExtensionObject
	{
		//*****************************************************************
		public Presentation(REXExtension Ext) : base(Ext){
		//*****************************************************************
		}
	}
}
