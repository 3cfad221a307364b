/*
 * Implements the footing reinforcement interface explicitly, so its members are reached only
 * through that interface. Each property casts the extension to FootingSpreadExtension on every
 * access and returns the matching method's result: geometry, bottom and top bars, dowels, and pier
 * stirrups.
 */
using FootingSpreadReinforcement;
using REX.API.Interfaces;
using REX.API.Reinforcement.FootingSpread;
using REX.Common;

namespace REX.DReinfFootingSpread
{
	public class ExtensionAPIReinforcementFootingSpread : REXExtensionObject, IReinforcementFootingSpread
	{
		REX.API.Reinforcement.FootingSpread.Geometry IReinforcementFootingSpread.Geometry
		{
			get
			{
				return ((FootingSpreadExtension)ThisExtension).Geometry();
			}
		}

		BottomBars IReinforcementFootingSpread.BottomBars
		{
			get
			{
				return ((FootingSpreadExtension)ThisExtension).BottomBars();
			}
		}

		Dowels IReinforcementFootingSpread.Dowels
		{
			get
			{
				return ((FootingSpreadExtension)ThisExtension).Dowels();
			}
		}

		StirrupsInThePier IReinforcementFootingSpread.StirrupsInThePier
		{
			get
			{
				// StirrupsInThePier maps to the extension method StirrupsInPier, despite the
				// different name.
				return ((FootingSpreadExtension)ThisExtension).StirrupsInPier();
			}
		}

		TopBars IReinforcementFootingSpread.TopBars
		{
			get
			{
				return ((FootingSpreadExtension)ThisExtension).TopBars();
			}
		}

		public ExtensionAPIReinforcementFootingSpread(REXExtension Ext) : base(Ext)
		{
		}
	}
}
