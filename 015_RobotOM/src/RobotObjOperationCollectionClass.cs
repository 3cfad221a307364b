/*
 * Imports a COM collection whose Count and Get calls go straight to the server, with Get returning
 * elements as untyped IDispatch objects that callers must cast.
 */
namespace RobotOM
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("8BCE3170-C81D-11D3-B7B9-0050DA76755E"), ClassInterface(ClassInterfaceType.None)]
    public class RobotObjOperationCollectionClass : IRobotCollection, RobotObjOperationCollection
    {
        public virtual extern int Count { get; }

        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Get([In] int idx);
    }
}
