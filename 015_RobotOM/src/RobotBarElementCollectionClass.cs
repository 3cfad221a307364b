/*
 * Exposes a COM collection of bar elements. Count gives its size, and Get fetches one item by
 * index as a late-bound IDispatch object, which callers must cast to the element interface they
 * expect.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("270A9DCE-4ABD-40D8-B1B0-F198B532259E")]
    public class RobotBarElementCollectionClass : IRobotCollection, RobotBarElementCollection
    {
        public virtual extern int Count { get; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public extern virtual object Get([System.Runtime.InteropServices.In] int idx);
    }
}
