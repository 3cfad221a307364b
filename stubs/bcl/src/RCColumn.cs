// Stands in for the analysis program's RC column interop library (bcl), which no folder holds:
// declared from its callers in the parts, with only the members they use.
namespace bcl
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the RC column component; its members are those of IRCColumn.
    /// </summary>
    [ComImport, Guid("F94D3686-1B1B-5A6D-93A2-8A7458054B62"), TypeLibType((short)4160)]
    public interface RCColumn : IRCColumn
    {
    }
}
