/*
 * Has the same collection shape as the edge collection: Count plus an index-based Get that returns
 * an IDispatch object for the caller to cast. The type library flags this coclass FHidden, which
 * hides it from type library browsers but does not change how it is called.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A9BC12F0-3C70-11D4-B81E-0050DA76755E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotObjLabelColClass : IRobotCollection, RobotObjLabelCol
    {
        public virtual extern int Count { get; }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object Get([System.Runtime.InteropServices.InAttribute()] int idx);
    }
}
