/*
 * Wraps a COM class with two extern members, an Add that sends an integer and a 3D point pointer
 * and a Clear with no arguments, both handled by the COM server.
 */
namespace RobotOM
{
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 2), Guid("8BCE316B-C81D-11D3-B7B9-0050DA76755E"), ClassInterface(ClassInterfaceType.None)]
    public class RobotObjOperMeshingClass : IRobotObjOperMeshing, RobotObjOperMeshing
    {
        [DispId(0x60030003)]
        public virtual extern void Add([In] int Point, [In, MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D vect);
        [DispId(0x60030002)]
        public virtual extern void Clear();
    }
}
