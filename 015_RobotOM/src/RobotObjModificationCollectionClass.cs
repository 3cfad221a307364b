/*
 * Wraps a COM collection that implements IRobotCollection. Count gives the item count, and Get
 * takes an int index and returns an IDispatch-marshalled object. The caller must cast that object
 * to the interface it expects, because nothing here types the result more narrowly.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8BCE3171-C81D-11D3-B7B9-0050DA76755E")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotObjModificationCollectionClass : IRobotCollection, RobotObjModificationCollection
    {
        public virtual extern int Count { get; }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object Get([System.Runtime.InteropServices.InAttribute()] int idx);
    }
}
