/*
 * Has only a constructor, which passes the extension to its base class.
 */
using REX.Common;

namespace REX.DReinfFootingSpread.Main
{
	public class Structure : REXExtensionObject
	{
		public Structure(REXExtension Ext)
			: base(Ext)
		{
		}
	}
}
