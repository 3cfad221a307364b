/*
 * Extension-bound holder of an IREXPreferences, also exposed cast to IREXPreferences2.
 */
namespace REX.Common
{
	public class REXPreferences : REXExtensionObject
	{
		private Autodesk.REX.Common.IREXPreferences preferencesBase;
		
		public REXPreferences(REXExtension Ext) : base(Ext)
		{}
        
        public Autodesk.REX.Common.IREXPreferences PreferencesBase { get => preferencesBase; set => preferencesBase = value; }
        /// <summary>
        /// Explicit cast: null stays null, and an object lacking IREXPreferences2 throws
        /// InvalidCastException.
        /// </summary>
        public Autodesk.REX.Common.IREXPreferences2 PreferencesBase2 { get => ( Autodesk.REX.Common.IREXPreferences2 )preferencesBase; }
	}
}
