/*
 * Exposes one group of reinforcing bars in a drawing as a COM collection. BarCount gives the size,
 * and an int indexer returns each bar as an IRConcrReinforcingBar.
 */
namespace RobotOM {
    using System.Runtime.InteropServices;
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("33BC3B5D-9A66-4275-89A1-F0B1F2F86188")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRConcrDrawingBarGroup {
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        int BarCount {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
        }
        
        /// <summary>
        /// C# callers write group[i], while other .NET languages see this indexer as Bar. Each bar
        /// is returned as a runtime-wrapped COM interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("Bar")]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        RobotOM.IRConcrReinforcingBar this[[System.Runtime.InteropServices.In()] int nBarIndex] {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}
