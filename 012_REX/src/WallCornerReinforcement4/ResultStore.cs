using REX.Common;

namespace WallCornerReinforcement4
{
    /// <summary>
    /// Results of the extension: the bars are placed in the host (or drawn in the detailing
    /// program), so nothing more is kept.
    /// </summary>
    internal class ResultStore : REXResults
    {
        public ResultStore(REXExtension extension)
            : base(extension)
        {
        }
    }
}
