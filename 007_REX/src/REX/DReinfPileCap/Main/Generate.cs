/*
 * Has no members; the constructor just passes the extension to the base class.
 */
using Autodesk.Revit;
using Autodesk.Revit.Geometry;
using REX.API;
using REX.API.Reinforcement.PileCap;
using REX.Common;
namespace REX.DReinfPileCap.Main
{
	public class Generate : REXExtensionObject
	{
		public Generate(REXExtension Ext) : base(Ext)
		{
		}
	}
}
