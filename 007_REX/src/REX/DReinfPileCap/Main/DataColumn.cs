/*
 * Only binds to the extension through the base constructor and has no members.
 */
using REX.API;
using REX.Common;
namespace REX.DReinfPileCap.Main
{
	public class DataColumn : REXExtensionObject
	{
		public DataColumn(REXExtension Ext) : base(Ext)
		{
		}
	}
}
