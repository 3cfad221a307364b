using System.Windows.Forms;
using Autodesk.Revit;
using REX.Common;
using Autodesk.REX.Common;
using REX.DReinfRetainingWall.Properties;
using REXC=REX.Common.XmlSf1;
using REX.Common.Strings;
using REX.Common.Geometry;
using REX.Common.FbsSf1;
using REX.Common.Frontier;
using REX.DReinfRetainingWall.Input;
using REX.DReinfRetainingWall.CadApp;
using REX.DReinfRetainingWall.Structure;
using REX.DReinfRetainingWall.GenerStructures;
using REX.Common.Research;

namespace REX.DReinfRetainingWall.Main
{
	/// <summary>
	/// Singular structural entity according to the original literal conceptual entity  
	/// </summary>
	public class Structure : REXExtensionObject
	{
		//*****************************************************************
		public Structure(REXExtension Ext) : base(Ext){
		//*****************************************************************
		}
	}
}
