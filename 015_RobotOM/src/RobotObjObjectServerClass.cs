/*
 * Declares a COM-imported class whose members create, measure, name, label, type and delete
 * objects addressed by integer number. Every member is an extern call routed through COM to the
 * coclass with the given GUID, so no logic runs on the managed side. Strings cross as BSTRs, and
 * points arrays, selections and result objects cross as COM interface pointers. Some members take
 * a selection as a RobotSelection object, while others take it as selection text.
 */
namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so late-bound and COM callers reach
    /// these members only through the implemented interfaces, each dispatched by its DispId.
    /// </summary>
    [ComImport, Guid("EE241051-CA62-11D3-B7BC-0050DA76755E"), ClassInterface(ClassInterfaceType.None)]
    public class RobotObjObjectServerClass : IRobotObjObjectServer, RobotObjObjectServer
    {
        [DispId(0x6003000f)]
        public virtual extern void BeginMultiOperation();
        [DispId(0x60030011)]
        public virtual extern double CalcArea([In] int _obj_num, [Optional, DefaultParameterValue(0), In] int _part_idx);
        [DispId(0x60030012)]
        public virtual extern double CalcVol([In] int _obj_num, [Optional, DefaultParameterValue(0), In] int _part_idx);
        [DispId(0x6003000b)]
        public virtual extern void CreateArc([In] int _number, [In, MarshalAs(UnmanagedType.Interface)] RobotPointsArray _points, [In, Optional, DefaultParameterValue(IRobotGeoArcDefinitionMethod.I_GADM_CENTER_BEGIN_END)] IRobotGeoArcDefinitionMethod _creation_type);
        [DispId(0x6003000c)]
        public virtual extern void CreateCircle([In] int _number, [In, MarshalAs(UnmanagedType.Interface)] RobotPointsArray _points);
        [DispId(0x6003000a)]
        public virtual extern void CreateContour([In] int _number, [In, MarshalAs(UnmanagedType.Interface)] RobotPointsArray _points);
        [DispId(0x60030000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotObjObject Create([In] int num);
        /// <summary>
        /// The numeric arguments are required, while _is_volume and _has_top default to true;
        /// CalcVol and IsVolume can later query the created object by the same number.
        /// </summary>
        [DispId(0x60030007)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotObjObject CreateCone([In] int _number, [In, MarshalAs(UnmanagedType.Interface)] RobotPointsArray _points, [In] bool _has_base, [In] int _divisions, [In] int _sides, [Optional, DefaultParameterValue(true), In] bool _is_volume, [Optional, DefaultParameterValue(true), In] bool _has_top);
        /// <summary>
        /// Only _is_volume is optional here and defaults to true; the base and top flags must
        /// always be given, and CreateCylinder follows the same pattern with an extra side count.
        /// </summary>
        [DispId(0x60030005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotObjObject CreateCube([In] int _number, [In, MarshalAs(UnmanagedType.Interface)] RobotPointsArray _points, [In] bool _has_base, [In] bool _has_top, [In] int _divisions, [Optional, DefaultParameterValue(true), In] bool _is_volume);
        [DispId(0x60030006)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotObjObject CreateCylinder([In] int _number, [In, MarshalAs(UnmanagedType.Interface)] RobotPointsArray _points, [In] bool _has_base, [In] bool _has_top, [In] int _divisions, [In] int _sides, [Optional, DefaultParameterValue(true), In] bool _is_volume);
        [DispId(0x60030008)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotNumbersCollection CreateOnFiniteElems([In, MarshalAs(UnmanagedType.BStr)] string _finite_elems, [In] int _first_number);
        [DispId(0x60030009)]
        public virtual extern void CreatePolyline([In] int _number, [In, MarshalAs(UnmanagedType.Interface)] RobotPointsArray _points);
        [DispId(0x60030018)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotObjObject CreateSolid([In] int _number, [In, MarshalAs(UnmanagedType.BStr)] string _objlist);
        [DispId(0x60020004)]
        public virtual extern void Delete([In] int obj_num);
        [DispId(0x60020005)]
        public virtual extern void DeleteMany([In, MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel);
        [DispId(0x60030010)]
        public virtual extern void EndMultiOperation();
        /// <summary>
        /// The result is an int rather than a bool, so callers test it against zero instead of
        /// using it as a condition directly.
        /// </summary>
        [DispId(0x60020000)]
        public virtual extern int Exist([In] int obj_num);
        [DispId(0x60030002)]
        public virtual extern int FindWithId([In] int unique_id);
        [DispId(0x60020001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotDataObject Get([In] int obj_num);
        [DispId(0x60020003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotCollection GetAll();
        [DispId(0x60030014)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName([In] int _obj_num);
        [DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotCollection GetMany([In, MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel);
        /// <summary>
        /// The method returns nothing, so its results reach the caller only through the data-set
        /// object the caller passes in.
        /// </summary>
        [DispId(0x60030019)]
        public virtual extern void GetFiniteElemsData([In, MarshalAs(UnmanagedType.BStr)] string _obj_sel_txt, [In, MarshalAs(UnmanagedType.Interface)] RobotFiniteElementDataSet _ret_data);
        [DispId(0x60030015)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetNameTemplate([In] int _obj_num);
        [DispId(0x6003001a)]
        public virtual extern IRobotObjectStructuralType GetStructuralType([In] int _obj_num);
        [DispId(0x60030017)]
        public virtual extern int GetUniqueId([In] int _obj_num);
        [DispId(0x60030013)]
        public virtual extern bool IsVolume([In] int _obj_num);
        [DispId(0x60020007)]
        public virtual extern void RemoveLabel([In, MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel, [In] IRobotLabelType lab_type);
        /// <summary>
        /// RemoveLabel takes the same selection and label type but no name.
        /// </summary>
        [DispId(0x60020006)]
        public virtual extern void SetLabel([In, MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel, [In] IRobotLabelType lab_type, [In, MarshalAs(UnmanagedType.BStr)] string lab_name);
        [DispId(0x60030016)]
        public virtual extern void SetNameTemplate([In] int _obj_num, [In, MarshalAs(UnmanagedType.BStr)] string _name_tmpl);
        /// <summary>
        /// The selection is passed as text here, while SetLabel and RemoveLabel take a
        /// RobotSelection object.
        /// </summary>
        [DispId(0x6003001b)]
        public virtual extern void SetStructuralType([In, MarshalAs(UnmanagedType.BStr)] string _obj_sel, [In] IRobotObjectStructuralType _str_type);
    }
}
