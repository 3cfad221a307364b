/*
 * Wraps one footing reinforcement definition, built once from this extension, and returns it
 * through the explicit Definition property.
 */
using REX.API;
using REX.Common;

namespace REX.DReinfFootingSpread
{
	public class ExtensionAPIReinforcement : REXExtensionObject, IReinforcement
	{
		private ExtensionAPIReinforcementFootingSpread definition;

		object IReinforcement.Definition
		{
			get
			{
				return definition;
			}
		}

		public ExtensionAPIReinforcement(REXExtension Ext) : base(Ext)
		{
			definition = new ExtensionAPIReinforcementFootingSpread(ThisExtension);
		}
	}
}
