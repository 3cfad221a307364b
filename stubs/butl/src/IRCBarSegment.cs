// Stands in for the analysis program's reinforcement utility interop library (butl), which no
// folder holds: declared from its callers in the parts, with only the members they use.
namespace butl
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// One segment of a bar shape.
    /// </summary>
    [ComImport, Guid("39C458F1-85EE-55A7-9F66-0F72D5141792"), TypeLibType((short)4160)]
    public interface IRCBarSegment
    {
        double Length { get; set; }

        double Angle { get; set; }

        double Diameter { get; set; }
    }
}
