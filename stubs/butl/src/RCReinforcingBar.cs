// Stands in for the analysis program's reinforcement utility interop library (butl), which no
// folder holds: declared from its callers in the parts, with only the members they use.
namespace butl
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// One reinforcing bar: shape, diameter, steel type, position and directions.
    /// </summary>
    [ComImport, Guid("5742C036-94A3-525F-A1BA-53DF6CEA0678"), TypeLibType((short)4160)]
    public interface RCReinforcingBar
    {
        short ShapeCode { get; }

        IRCBarType Type { get; }

        IRCBarSubType SubType { get; }

        double Diameter { get; }

        IRCSteelType SteelType { get; set; }

        short Span { get; set; }

        double Weight { get; }

        IRCBarShape Shape { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IRCVector Position { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IRCVector DirectionX { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IRCVector DirectionY { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IRCVector DirectionZ { [return: MarshalAs(UnmanagedType.Interface)] get; }

        void SetDirections([In] double xx, [In] double xy, [In] double xz, [In] double yx, [In] double yy, [In] double yz);

        double GetAttribute([In, MarshalAs(UnmanagedType.BStr)] string name);

        void SetAttribute([In, MarshalAs(UnmanagedType.BStr)] string name, [In] double value);

        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetROBarEditor([In] bool readOnly);

        void SetROBarEditor([In, MarshalAs(UnmanagedType.IDispatch)] object editor);
    }
}
