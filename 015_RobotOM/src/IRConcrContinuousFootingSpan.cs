/*
 * Gives .NET code typed access to one span of a continuous footing held by a COM server: a segment
 * number, length and name that can be read and set, segments fetched by a 16-bit number, the
 * support at each end, and a calculation length that can only be read. No accessor has a managed
 * body. Each one forwards to the wrapped COM object, which the runtime reaches by dispatch ID for
 * late-bound calls and by declaration order for early-bound calls.
 */
namespace RobotOM {
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// No InterfaceTypeAttribute is given, so the runtime treats this ComImport interface as dual.
    /// The order in which members are declared therefore fixes their vtable slots, and inserting,
    /// removing or reordering members sends early-bound calls to the wrong server function.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("0617F69F-EB54-4B1A-AEA7-C3D717AA8CD3")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRConcrContinuousFootingSpan {
        
        /// <summary>
        /// A property's getter and setter carry the same dispatch ID. Every ID must equal the one
        /// the server publishes, or late-bound callers reach another member or get an error.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        short SegmentNumber {
            // InternalCall on a ComImport member means the runtime routes the call to the COM
            // object; a failing HRESULT from the server surfaces as an exception.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// C# callers write span[n], while other .NET languages see this indexer under the name
        /// segment. The index is a short, so only values from -32768 to 32767 can be passed.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("segment")]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        RobotOM.IRConcrContinuousFootingSegment this[[System.Runtime.InteropServices.In()] short nSegmentNumber] {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        double Length {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Only a getter exists, so the support at this end cannot be swapped here. Its width, name
        /// and material are changed through the returned object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        RobotOM.IRConcrContinuousFootingSupport LeftSupport {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        RobotOM.IRConcrContinuousFootingSupport RightSupport {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        string Name {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Unlike Length, this value has no setter, so callers can read it but never assign it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        double CalculationLength {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
            get;
        }
    }
}
