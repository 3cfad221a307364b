/*
 * Wraps one pile cap settings object, created in the constructor from the same extension, and
 * returns it as IReinforcement.Definition, typed only as object.
 */
using REX.API;
using REX.Common;
namespace REX.DReinfPileCap
{
	public class ExtensionAPIReinforcement : REXExtensionObject, IReinforcement
	{
		private ExtensionAPIReinforcementPileCap pileCap;
		object IReinforcement.Definition
		{
			get
			{
				return this.pileCap;
			}
		}
		public ExtensionAPIReinforcement(REXExtension Ext) : base(Ext)
		{
			this.pileCap = new ExtensionAPIReinforcementPileCap(base.ThisExtension);
		}
	}
}
