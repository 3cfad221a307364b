using Autodesk.REX.Common;
namespace REX.Common
{
	/// <summary>
	/// Class REXData
	/// </summary>
	public class REXData : REXExtensionData
	{
		/// <summary>
		/// REXData
		/// </summary>
		/// <param name="Ext">REXExtension (inp)</param>
		public REXData(REXExtension Ext) : base(Ext)
		{
			// This marks the record as plain data for the base extension-data handling.
			DataTypeVal						= DataType.Data;
		}
	}
}
