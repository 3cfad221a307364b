/*
 * Wraps a creatable COM coclass that pairs int keys with int values, with every member forwarded
 * to the COM object. Callers store pairs with Set, look them up by key with Find or FindGet,
 * remove them with Delete, and walk them by position with Get. Get returns both key and value
 * through out parameters. Write and Read pass a stream object as IUnknown and return a bool.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("270EB37D-46ED-4421-937B-5F95322AFB7F")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotNumbersDictionaryClass : IRobotNumbersDictionary, RobotNumbersDictionary, IRobotSerializable
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern void Set([System.Runtime.InteropServices.InAttribute()] int _key, [System.Runtime.InteropServices.InAttribute()] int _value);
        
        /// <summary>
        /// Find returns its result as a plain int, so the value alone is all the caller learns;
        /// FindGet is the variant that hands back _value separately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        public virtual extern int Find([System.Runtime.InteropServices.InAttribute()] int _key);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern void Delete([System.Runtime.InteropServices.InAttribute()] int _key);
        
        /// <summary>
        /// Access here is by position, not by key. The marshaller copies the two ints the COM
        /// object writes into _key and _value. If the call fails, the runtime throws a COMException
        /// instead of returning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern void Get([System.Runtime.InteropServices.InAttribute()] int _idx, out int _key, out int _value);
        
        /// <summary>
        /// The looked-up value comes back through _value, which leaves the int return free for a
        /// separate result whose meaning is set by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        public virtual extern int FindGet([System.Runtime.InteropServices.InAttribute()] int _key, out int _value);
        
        /// <summary>
        /// Write and Read take their stream as an IUnknown pointer with no DispId, and the bool
        /// they return is the only success signal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Write([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object _dest_stream);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Read([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object _source_stream);
    }
}
