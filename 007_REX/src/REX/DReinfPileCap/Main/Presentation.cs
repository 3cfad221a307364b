/*
 * Has no members of its own; construction only ties it to the given extension through the base.
 */
using Autodesk.Revit;
using REX.API;
using REX.API.Reinforcement.PileCap;
using REX.Common;
using REX.Common.Controls;
using REX.Common.Presentation;
namespace REX.DReinfPileCap.Main
{
	public class Presentation : REXExtensionObject
	{
		public Presentation(REXExtension Ext) : base(Ext)
		{
		}
	}
}
