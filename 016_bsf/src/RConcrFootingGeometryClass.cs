/*
 * COM coclass wrapper for footing geometry. GetDim reads and SetDim writes one numeric dimension
 * chosen by the enum argument, and both calls are forwarded through COM interop to the native
 * object registered under this Guid.
 */
namespace bsf {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("9064FBE1-2749-4293-9030-394A4093AE41")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RConcrFootingGeometryClass : IRConcrFootingGeometry, RConcrFootingGeometry {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020004)]
        public virtual extern double GetDim([In] IRConcrFootingDimType _dimType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020005)]
        public virtual extern void SetDim([In] IRConcrFootingDimType _dimType, [In] double _val);
    }
}
