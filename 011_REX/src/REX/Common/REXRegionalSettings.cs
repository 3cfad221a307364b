using Microsoft.Win32;
using Autodesk.REX.Common;

namespace REX.Common
{
	/// <summary>
	/// This class represents an container for regional settings.
	/// </summary>
	public class REXRegionalSettings : REXExtensionObject
    {
		IREXRegionalSettings ARegionalSettingsBase = null;
		/// <summary>
		/// Constructor of class REXRegionalSettings
		/// </summary>
		/// <param name="Ext">Instance of REXExtension class</param>
		public REXRegionalSettings(REXExtension Ext) :
			base(Ext)
		{
		}

		/// <summary>
		/// Catalogues, Regional and Form all read through RegionalSettingsBase and throw until it
		/// has been assigned.
		/// </summary>
		public Autodesk.REX.Common.REXCatalogues Catalogues
		{
			get { return RegionalSettingsBase.Catalogues; }
		}

		public Autodesk.REX.Common.REXRegional Regional
		{
			// Exposes the regional settings currently selected in the base object.
			get { return RegionalSettingsBase.Selected; }
		}
		
		public IREXRegionalSettingsForm Form
		{
			get { return RegionalSettingsBase.Form; }
		}
		
		public IREXRegionalSettings RegionalSettingsBase
		{
			get { return ARegionalSettingsBase; }
			set
			{
				ARegionalSettingsBase = value;
			}
		}
	}
}
