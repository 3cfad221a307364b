/*
 * Declares a COM-imported part exposing area, volume and geometry queries with the same signatures
 * as the other part classes, each forwarded through COM.
 */
namespace RobotOM
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("FDA31DC7-8F88-11D4-B864-0050DA76755E"), ClassInterface(ClassInterfaceType.None)]
    public class RobotObjPartReferenceClass : IRobotObjPartReference, RobotObjPartReference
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
