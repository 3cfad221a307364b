/*
 * Declares the COM interface for one point beam load object, reached from .NET through a runtime
 * callable wrapper. It shares Nature, Case, Spans and RelativeCoordinates with
 * IRConcrBeamLinearLoad, with the same DispIds and marshalling. It has only one X1 double and one
 * Value double, and takes its Type from IRConcrBeamPointLoadType. Every accessor is an
 * InternalCall, so each read or write is a call into the COM object. Spans is read-only and
 * returns a span number collection that is changed in place.
 */
namespace RobotOM
{
    /// <summary>
    /// This Guid is the interface's own IID, distinct from the linear load's, so a wrapper casts to
    /// this interface only if the COM object answers for this IID. Member order fixes the vtable
    /// slots, so it must match the type library exactly.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("75EF6EC6-077E-4BF7-A0CE-F9F3E7E59A36")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRConcrBeamPointLoad
    {
        
        /// <summary>
        /// Nature is marshalled as a 32-bit I4 holding an IRConcrBeamLoadNatureType number. The
        /// getter and setter share DispId 1610743808 and are told apart by the IDispatch invoke
        /// flag.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        RobotOM.IRConcrBeamLoadNatureType Nature
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
            set;
        }
        
        /// <summary>
        /// Type uses IRConcrBeamPointLoadType, whose named values run from 1 to 5. Any other int
        /// cast to that enum still crosses unchanged as an I4.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        RobotOM.IRConcrBeamPointLoadType Type
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
            set;
        }
        
        /// <summary>
        /// Case is an Int16 marshalled as I2, so values beyond 32767 must be narrowed before they
        /// are set. For example, (short)40000 unchecked becomes -25536.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        System.Int16 Case
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I2)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I2)]
            set;
        }
        
        /// <summary>
        /// Spans is read-only and returns the IRConcrBeamSpanNumbers collection as an interface
        /// pointer. Edits go through its RemoveAll and Add methods, and its DispId takes one number
        /// where read-write properties take two.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        RobotOM.IRConcrBeamSpanNumbers Spans
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            get;
        }
        
        /// <summary>
        /// RelativeCoordinates is marshalled as a VARIANT_BOOL, -1 for true and 0 for false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        bool RelativeCoordinates
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
            set;
        }
        
        /// <summary>
        /// X1 is the only X property here, an R8 double with DispId 1610743817 as in the linear
        /// load. No range is stated in this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        double X1
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
            set;
        }
        
        /// <summary>
        /// Value is a single R8 double at DispId 1610743819, where the linear load has Value1 to
        /// Value3 starting at 1610743825.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        double Value
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
            set;
        }
    }
}
