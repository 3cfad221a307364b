using REX.Common;

namespace Extension
{
    /// <summary>
    /// Results of the parapet extension: the bars are the result and live in the document, so
    /// there is nothing more to keep.
    /// </summary>
    internal class ExtensionResults : REXResults
    {
        public ExtensionResults(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
