/*
 * Imports a COM array whose size is set through SetSize and whose elements are written with Set
 * and read with Get by integer index, all handled by the COM server.
 */
namespace RobotOM
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("C8CC8D81-BC4B-11D3-B7AD-0050DA76755E"), ClassInterface(ClassInterfaceType.None), TypeLibType((short) 2)]
    public class RobotObjectsArrayClass : IRobotObjectsArray, RobotObjectsArray
    {
        [DispId(0x60020003)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Get([In] int idx);
        /// <summary>
        /// Elements cross as IDispatch in both directions, so Get returns untyped objects that
        /// callers cast back.
        /// </summary>
        [DispId(0x60020002)]
        public virtual extern void Set([In] int idx, [In, MarshalAs(UnmanagedType.IDispatch)] object Object);
        [DispId(0x60020001)]
        public virtual extern void SetSize([In] int Count);
    }
}
