using REX.Common;

namespace SPwFKTdLY1WoW3dLZbn
{
    /// <summary>
    /// Results of the pile extension; the rebars it creates live in the host document.
    /// </summary>
    internal class ExtensionResultsStore : REXResults
    {
        public ExtensionResultsStore(REXExtension extension)
            : base(extension)
        {
        }
    }
}
