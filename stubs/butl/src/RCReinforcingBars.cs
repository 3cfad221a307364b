// Stands in for the analysis program's reinforcement utility interop library (butl), which no
// folder holds: declared from its callers in the parts, with only the members they use.
namespace butl
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the bar collection; its members are those of IRCReinforcingBars.
    /// </summary>
    [ComImport, Guid("4F1186C4-5E96-5C41-8249-19A4FAA49269"), TypeLibType((short)4160)]
    public interface RCReinforcingBars : IRCReinforcingBars
    {
    }
}
