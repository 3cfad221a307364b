/*
 * Describes one support of a continuous footing span as a COM interface: a width, a name and a
 * material kind, each readable and writable. Callers obtain it from a span's LeftSupport or
 * RightSupport and edit it in place.
 */
namespace RobotOM {
    using System.Runtime.InteropServices;
    
    [System.Runtime.InteropServices.GuidAttribute("38FF49BA-B18D-4700-9EA8-AD4258716D04")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRConcrContinuousFootingSupport {
        
        /// <summary>
        /// Width is a plain double. The interface states no unit and enforces no range, so any
        /// value, negative or zero included, is handed straight to the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        double Width {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        string Name {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// The setter passes the enum's underlying int, so a cast value other than 1 or 2 still
        /// compiles and reaches the server unchecked.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        RobotOM.IRConcrContinuousFootingSupportMaterialType MaterialType {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
}
