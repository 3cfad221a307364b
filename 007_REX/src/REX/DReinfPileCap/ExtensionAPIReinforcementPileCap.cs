/*
 * Serves each pile cap settings group through explicit IReinforcementPileCap members, so callers
 * reach them only through an interface reference. Each getter casts ThisExtension to
 * PileCapExtension and calls its getter again on every read, and this class keeps no state. The
 * names do not match one-to-one: CircumferendialBars comes from GetFirstBarSettings, DiagonalBars
 * from GetSecondBarSettings, MainBottomBars from GetMainBarSettings and MainTopBars from
 * GetCoverBarSettings.
 */
using Autodesk.Revit;
using Autodesk.Revit.Geometry;
using REX.API;
using REX.API.Interfaces;
using REX.API.Reinforcement.PileCap;
using REX.Common;
namespace REX.DReinfPileCap
{
	public class ExtensionAPIReinforcementPileCap : REXExtensionObject, IReinforcementPileCap
	{
		REX.API.Reinforcement.PileCap.Geometry IReinforcementPileCap.Geometry
		{
			get
			{
				return ((PileCapExtension)base.ThisExtension).GetGeometrySettings();
			}
		}
		CircumferendialBars IReinforcementPileCap.CircumferendialBars
		{
			get
			{
				return ((PileCapExtension)base.ThisExtension).GetFirstBarSettings();
			}
		}
		DiagonalBars IReinforcementPileCap.DiagonalBars
		{
			get
			{
				return ((PileCapExtension)base.ThisExtension).GetSecondBarSettings();
			}
		}
		MainBottomBars IReinforcementPileCap.MainBottomBars
		{
			get
			{
				return ((PileCapExtension)base.ThisExtension).GetMainBarSettings();
			}
		}
		MainTopBars IReinforcementPileCap.MainTopBars
		{
			get
			{
				return ((PileCapExtension)base.ThisExtension).GetCoverBarSettings();
			}
		}
		public ExtensionAPIReinforcementPileCap(REXExtension Ext) : base(Ext)
		{
		}
	}
}
