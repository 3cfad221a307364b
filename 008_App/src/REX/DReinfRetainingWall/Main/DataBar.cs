using Autodesk.Revit;
using DB = Autodesk.Revit.DB; 
using Autodesk.Revit.DB; 
using REX.Common;
using Autodesk.REX.Common;
using REX.DReinfRetainingWall.Properties;
using REX.Common.Strings;
using REX.DReinfRetainingWall.Structure;

namespace REX.DReinfRetainingWall.Main
{
	/// <summary>
	/// Extended class for a reinforcing steel bar.
	/// </summary>
	public class DataBar : REXExtensionObject
	{
		//*****************************************************************
		public DataBar(REXExtension Ext) : base(Ext){
		//*****************************************************************
		}
	}
}
