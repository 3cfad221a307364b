/*
 * Wraps a COM collection that implements IRobotCollection, with a Count property and a Get that
 * takes an int index. Get returns the item as an IDispatch-marshalled object, which callers cast
 * to the interface they need; both members forward to the COM object.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("11A35AC0-C07B-11D4-B889-0050DA76755E")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotObjObjectCollectionClass : IRobotCollection, RobotObjObjectCollection
    {
        public virtual extern int Count { get; }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object Get([System.Runtime.InteropServices.InAttribute()] int idx);
    }
}
