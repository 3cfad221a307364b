// Stands in for the analysis program's reinforcement utility interop library (butl), which no
// folder holds: declared from its callers in the parts, with only the members they use.
namespace butl
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The bars of a reinforcement, indexed from 1 to Count.
    /// </summary>
    [ComImport, Guid("69EEDB78-E508-50D8-AA93-D7AB438D5B85"), TypeLibType((short)4160)]
    public interface IRCReinforcingBars
    {
        int Count { get; }

        RCReinforcingBar this[[In] int idx] { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        RCReinforcingBar Add([In] short shapeCode, [In] IRCBarType type, [In] IRCBarSubType subType, [In] double diameter, [In, Optional] object secondaryValue);

        /// <summary>
        /// Adds a bar by shape name; the callers pass either (diameter, grade, lap, bend diameter) or
        /// (bar type, sub type, diameter, secondary value) after the name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        RCReinforcingBar Add2([In, MarshalAs(UnmanagedType.BStr)] string shapeName, [In] object p1, [In] object p2, [In] object p3, [In, Optional] object p4);
    }
}
