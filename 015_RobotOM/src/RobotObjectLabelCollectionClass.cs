/*
 * Imports a COM collection with a Count and an indexed Get whose elements come back as untyped
 * IDispatch objects, so callers must cast them.
 */
namespace RobotOM
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("6C207FD0-9C31-11D3-995A-0080C86BE4DF"), ClassInterface(ClassInterfaceType.None)]
    public class RobotObjectLabelCollectionClass : IRobotCollection, RobotObjectLabelCollection
    {
        public virtual extern int Count { get; }

        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Get([In] int idx);
    }
}
