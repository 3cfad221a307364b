/*
 * Declares a COM interface through which .NET code reads and writes the settings of one linear
 * beam load object held by an unmanaged COM object. It carries a nature and a type taken from
 * enums in the neighbouring files, a 16-bit case number, a collection of span numbers, a bool
 * flag, four doubles X1 to X4 and three doubles Value1 to Value3. Every accessor has no managed
 * body, so the runtime forwards each call to the COM object and marshals the value as the
 * attributes describe. Spans is the only member without a setter. It hands back an
 * IRConcrBeamSpanNumbers collection that the caller edits in place.
 */
namespace RobotOM
{
    /// <summary>
    /// ComImport with this Guid turns a cast of a runtime callable wrapper to IRConcrBeamLinearLoad
    /// into a QueryInterface for that IID, and the cast throws InvalidCastException if the COM
    /// object does not implement it. FDual with FDispatchable makes the interface reachable both
    /// through its vtable and through IDispatch by DispId. Vtable slots follow declaration order,
    /// with each getter before its setter. Reordering, inserting or removing a member here
    /// therefore shifts every later slot and routes early-bound calls to the wrong method.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("4C56313B-32C8-476B-BE01-24E0F03348FA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRConcrBeamLinearLoad
    {
        
        /// <summary>
        /// Nature holds an IRConcrBeamLoadNatureType. Its getter and setter share one DispId
        /// because IDispatch tells a read from a write by the invoke flag, not by the id. The id
        /// must equal the one in the COM type library for late-bound calls to reach this property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        RobotOM.IRConcrBeamLoadNatureType Nature
        {
            // InternalCall leaves the accessor without a managed body, so the call goes to the COM
            // object. The I4 return hands the enum back as its 32-bit number, and a number that no
            // member names still arrives as that number cast to the enum.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
            // The setter passes the value in only ([In]) as a 32-bit I4. C# accepts any int cast
            // to the enum, such as (IRConcrBeamLoadNatureType)0 or 6, and nothing in this
            // declaration stops such a value from being sent.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
            set;
        }
        
        /// <summary>
        /// Type takes an IRConcrBeamLinearLoadType, whose named values run from 1 to 6, and crosses
        /// in the same I4 form as Nature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        RobotOM.IRConcrBeamLinearLoadType Type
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
        /// Case is marshalled as a 16-bit I2, so only -32768 to 32767 fit. An int such as 40000
        /// must be cast to short first, and an unchecked cast wraps it to -25536 (40000 - 65536).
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
        /// Spans has no setter, so to change its contents, read it and call RemoveAll and Add on
        /// the returned collection. Across this interface the DispId advances by two after each
        /// read-write property and by one after this read-only one, giving 1610743814 here and
        /// 1610743815 next.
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
        /// VariantBool maps true to the COM VARIANT_BOOL value -1 and false to 0 in both
        /// directions, rather than using a one-byte or four-byte bool.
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
        /// X1 to X4 are four separate 64-bit doubles (R8). This declaration sets no order, range or
        /// unit on them, so for example X1 = 5 together with X2 = 2 is accepted on the .NET side.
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
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        double X2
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
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        double X3
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        double X4
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
            set;
        }
        
        /// <summary>
        /// Value1 to Value3 cross as R8 doubles with DispIds 1610743825, 1610743827 and 1610743829,
        /// and each id is shared by its own getter and setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
        double Value1
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        double Value2
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743829)]
        double Value3
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743829)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743829)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
            set;
        }
    }
}
