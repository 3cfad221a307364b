using REX.API;

namespace REX.DReinfWallCorner.Main
{
    /// <summary>
    /// Holds only the extension reference; it has no members of its own.
    /// </summary>
    public class DataColumn : REX.Common.REXExtensionObject
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="Ext">Reference to the extension.</param>
        public DataColumn(REX.Common.REXExtension Ext) : base(Ext) { }
    }
}
