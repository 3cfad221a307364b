using Microsoft.Win32;
using Autodesk.REX.Common;

namespace REX.Common
{
	/// <summary>
	/// This class represents an container for results in all subproducts.
	/// </summary>
	public class REXResults : REXExtensionData
    {
		/// <summary>
		/// Constructor of class REXResults
		/// </summary>
		/// <param name="Ext">Instance of REXExtension class</param>
		public REXResults(REXExtension Ext) :
			base(Ext)
		{
			// Marks this extension data as the results kind.
			DataTypeVal = REXExtensionData.DataType.Results;
		}
	}
}
