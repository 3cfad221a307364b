/*
 * COM coclass wrapper for a concrete footing. Creating it instantiates the native class registered
 * under this Guid, and Calculate is forwarded to that native object.
 */
namespace bsf {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("EC05F35D-B5CD-411B-AF87-33C07C053B6D")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RConcrFootingClass : IRConcrFooting, RConcrFooting {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020004)]
        public virtual extern void Calculate();
    }
}
