/*
 * Binds a COM class by its GUID, and the runtime forwards Count and Get to the COM object because
 * neither member has a managed body. Get returns an IDispatch pointer as a plain object, which the
 * caller must cast.
 */
namespace RobotOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("93ED3021-A634-11D2-9840-0080C86BE4DF"), ClassInterface(ClassInterfaceType.None)]
    public class RobotProjectComponentCollectionClass : IRobotCollection, RobotProjectComponentCollection
    {
        public virtual extern int Count { get; }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Get([In] int idx);
    }
}
