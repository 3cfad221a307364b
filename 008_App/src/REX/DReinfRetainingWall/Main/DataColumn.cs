using Autodesk.Revit;
using Autodesk.Revit.Exceptions;
using DB = Autodesk.Revit.DB; 
using Autodesk.Revit.DB; //DB.Parameter.StorageType conflict
using REX.Common;
using Autodesk.REX.Common;
using REX.DReinfRetainingWall.Properties;
using REX.Common.Strings;
using REX.Common.Geometry;
using REX.Common.FbsSf1;
using REXC = REX.Common;
using REX.DReinfRetainingWall.Structure;
using REX.Common.RevitAccess.Geometry;
using REX.Common.RevitAccess.Parameters;
using REX.Common.Compatibility.Front;
using Autodesk.Common.AResourcesControl;
using Autodesk.Common.Geometry;
using Autodesk.Common.Units;
using REX.Common.Data;
using REX.DReinfRetainingWall.GenerStructures;
using REX.DReinfRetainingWall.CadApp;
using REX.DReinfRetainingWall.Calc;
using REX.Common.Research;
using REX.Common.Frontier;

namespace REX.DReinfRetainingWall.Main
{
	/// <summary>
	/// Extended class for a reinforcing steel column.
	/// </summary>
	public class DataColumn : REXExtensionObject
	{
		//*****************************************************************
		public DataColumn(REXExtension Ext) : base(Ext){
		//*****************************************************************
		}
	}
}
