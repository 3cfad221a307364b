/*
 * Has no fields or methods; its only code is the constructor, which hands the extension to the
 * REXExtensionObject base so the object is bound to it.
 */
using System.Windows.Forms;
using Autodesk.Revit;
using Autodesk.Revit.Geometry;
using REX.API;
using REX.API.Reinforcement;
using REX.API.Reinforcement.PileCap;
using REX.Common;
using REX.Common.Structural;
using REX.Common.Structural.Controls;
using REX.Common.Structural.Robot;
using REX.DReinfPileCap.Properties;
namespace REX.DReinfPileCap.Main
{
	public class Structure : REXExtensionObject
	{
		public Structure(REXExtension Ext) : base(Ext)
		{
		}
	}
}
