using System.Windows.Forms;
using Autodesk.Revit;
using DB = Autodesk.Revit.DB; 
using Autodesk.Revit.DB; 
using REX.Common;
using Autodesk.REX.Common;
using REX.DReinfRetainingWall.Properties;
using REX.Common.Strings;
using REXC = REX.Common;
using REX.Common.Research;
using REX.DReinfRetainingWall.CadApp;

namespace REX.DReinfRetainingWall.Main
{
	/// <summary>
	/// Generate content manager.
	/// </summary>
	public class Generate : REXExtensionObject
	{
		//*****************************************************************
		public Generate(REXExtension Ext) : base(Ext){
		//*****************************************************************
		}
	}
}
