/*
 * Declares a COM interface exposing one boolean display preference, read and written through
 * DispId 1 on the server object. With no MarshalAs, the bool crosses as the COM default
 * VARIANT_BOOL. Each get or set is a separate call forwarded by the runtime.
 */
namespace DrasaRex {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("F1EA1873-51D0-4B3B-9A86-18C1F17B69E1")]
    public interface ISelrozoAcadPreferencesDisplay {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        bool LayoutCreateViewport {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
}
