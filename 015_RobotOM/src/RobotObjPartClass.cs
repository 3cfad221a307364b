/*
 * Declares a COM-imported part whose area, volume and geometry queries all run in the COM server,
 * with geometry returned as a RobotGeoObject interface pointer.
 */
namespace RobotOM
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("FDA31DC3-8F88-11D4-B864-0050DA76755E"), ClassInterface(ClassInterfaceType.None)]
    public class RobotObjPartClass : IRobotObjPart2, RobotObjPart
    {
        [DispId(0x60030002)]
        public virtual extern double CalcArea();
        [DispId(0x60030003)]
        public virtual extern double CalcVol();
        [DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoObject GetGeometry();
    }
}
