// Stands in for the analysis program's RC column interop library (bcl), which no folder holds:
// declared from its callers in the parts, with only the members they use.
namespace bcl
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// An RC column component (the Data of a column project component).
    /// </summary>
    [ComImport, Guid("3054BC7E-E730-513C-B507-5D458ED5C6A2"), TypeLibType((short)4160)]
    public interface IRCColumn
    {
        bool IsActive { get; }

        object Steel { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        object Concrete { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        object Reinforcement { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        IRCColumnGeometry Geometry { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>Runs the column's design; CreateReinforcement also generates the bars.</summary>
        bool Calculate([In] bool CreateReinforcement);
    }
}
