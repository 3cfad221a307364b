/*
 * Wraps a COM collection of finite elements with a count and indexed access. Get hands back each
 * item as a late-bound IDispatch object, so callers cast it to the element interface they need.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("027494B0-C511-11D4-B88E-0050DA76755E")]
    public class RobotFiniteElementCollectionClass : IRobotCollection, RobotFiniteElementCollection
    {
        public virtual extern int Count { get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Get([In] int idx);
    }
}
