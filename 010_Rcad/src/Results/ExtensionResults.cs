using REX.Common;

namespace Results
{
    /// <summary>
    /// Results of the extension: the bars are placed in the host or drawn, so nothing more is kept.
    /// </summary>
    internal class ExtensionResults : REXResults
    {
        public ExtensionResults(REXExtension extension)
            : base(extension)
        {
        }
    }
}
