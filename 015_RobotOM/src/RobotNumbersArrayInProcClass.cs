/*
 * Declares the managed face of a creatable COM coclass that stores integers. Constructing the
 * class makes the runtime create the COM object from the Guid, and every extern member forwards to
 * that object, so no logic runs in managed code. SetSize, Get and Set carry DispIds for late-bound
 * callers. Write and Read take their single argument as a raw IUnknown and report the outcome only
 * as a bool.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("15C585B8-5E54-4795-B3E2-7EAD20E71645")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotNumbersArrayInProcClass : IRobotNumbersArray, RobotNumbersArrayInProc, IRobotSerializable
    {

        /// <summary>
        /// Count is passed by value, and any check on it, including zero or negative sizes, happens
        /// in the COM object rather than here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern void SetSize([System.Runtime.InteropServices.InAttribute()] int Count);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        public virtual extern int Get([System.Runtime.InteropServices.InAttribute()] int idx);
        
        /// <summary>
        /// Get and Set both take an int index, and Set also takes the int to store. A failing
        /// HRESULT from the COM object reaches C# callers as a thrown COMException, not as a return
        /// value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern void Set([System.Runtime.InteropServices.InAttribute()] int idx, [System.Runtime.InteropServices.InAttribute()] int val);
        
        /// <summary>
        /// The argument is marshalled as a bare IUnknown, so the marshaller passes the object's
        /// IUnknown pointer without checking for any particular interface. The bool is the only
        /// outcome reported back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Write([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object _dest_stream);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Read([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object _source_stream);
    }
}
