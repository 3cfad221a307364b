/*
 * Exposes a reinforcement drawing as a COM collection of bar groups. Callers read GroupCount and
 * fetch each group by an int index, then go through IRConcrDrawingBarGroup to reach individual
 * bars.
 */
namespace RobotOM {
    using System.Runtime.InteropServices;
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("36B4D700-9CF3-4466-915A-497F39F5FA4A")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRConcrDrawing {
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        int GroupCount {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
        }
        
        /// <summary>
        /// C# callers write drawing[i], while other .NET languages see this indexer as Group.
        /// GroupCount bounds the loop, but the interface does not state whether indexes start at 0
        /// or 1.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("Group")]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        RobotOM.IRConcrDrawingBarGroup this[[System.Runtime.InteropServices.In()] int nIndex] {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}
