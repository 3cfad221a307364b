using REX.API;

namespace REX.DReinfWallCorner.Main
{
    /// <summary>
    /// Holds only the extension reference; it has no members of its own.
    /// </summary>
    public class Structure : REX.Common.REXExtensionObject
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="Ext">Reference to the extension.</param>
        public Structure(REX.Common.REXExtension Ext) : base(Ext) { }
    }
}
