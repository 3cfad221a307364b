/*
 * Wraps a COM collection that implements IRobotCollection. Count gives the number of items, and
 * Get returns one item by index as an IDispatch-marshalled object, which the caller must cast to
 * the interface it expects. Both members forward straight to the COM object.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8BCE3172-C81D-11D3-B7B9-0050DA76755E")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotObjEdgeCollectionClass : IRobotCollection, RobotObjEdgeCollection
    {
        public virtual extern int Count { get; }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object Get([System.Runtime.InteropServices.InAttribute()] int idx);
    }
}
