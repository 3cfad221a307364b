/*
 * Wraps a creatable COM coclass with two declared members, Clear and Add, both forwarded to the
 * COM object. Add passes an IRobotObjOperation as an interface pointer, and Clear takes nothing.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8BCE3165-C81D-11D3-B7B9-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotObjModifExtrusionClass : IRobotObjModifExtrusion, RobotObjModifExtrusion
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        public virtual extern void Clear();

        /// <summary>
        /// The DispIds of Clear and Add match those on the lathe and pyramid classes, so late-bound
        /// callers can treat the three classes alike for these two calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        public virtual extern void Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.IRobotObjOperation operation);
    }
}
