using REX.Common;

namespace FootingReinforcement
{
    /// <summary>
    /// Results of the extension: the bars are placed in the host, so nothing more is kept.
    /// </summary>
    internal class ExtensionResults : REXResults
    {
        public ExtensionResults(REXExtension extension)
            : base(extension)
        {
        }
    }
}
