// Stands in for the analysis program's reinforcement utility interop library (butl), which no
// folder holds: declared from its callers in the parts, with only the members they use.
namespace butl
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// A point or direction of a bar (RCReinforcingBar.Position, DirectionX...).
    /// </summary>
    [ComImport, Guid("01F44F47-9BCA-5C69-9310-1F16923B28F8"), TypeLibType((short)4160)]
    public interface IRCVector
    {
        double X { get; set; }

        double Y { get; set; }

        double Z { get; set; }
    }
}
