/*
 * Declares a COM-imported part that adds modification handling to the same area, volume and
 * geometry queries as the other part classes. All calls go to the COM server.
 */
namespace RobotOM
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("8BCE316E-C81D-11D3-B7B9-0050DA76755E"), ClassInterface(ClassInterfaceType.None)]
    public class RobotObjPartMainClass : IRobotObjPartMain, RobotObjPartMain
    {
        /// <summary>
        /// The modification definition crosses as an interface pointer, while ClearModifications
        /// takes no arguments.
        /// </summary>
        [DispId(0x60030008)]
        public virtual extern void AddModification([In, MarshalAs(UnmanagedType.Interface)] IRobotObjModification _mod_def);
        [DispId(0x60030007)]
        public virtual extern void ClearModifications();
        [DispId(0x6003000c)]
        public virtual extern double CalcArea();
        [DispId(0x6003000d)]
        public virtual extern double CalcVol();
        [DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoObject GetGeometry();
    }
}
