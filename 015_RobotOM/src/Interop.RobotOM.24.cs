/*
 * Declares managed wrappers for COM objects of the RobotOM type library. Each class is marked
 * ComImport with a fixed Guid, so constructing one with new creates the COM object with that class
 * id. Each method is an extern InternalCall, so the runtime forwards the call to the COM object,
 * marshals arguments as the MarshalAs attributes specify, and turns a failing HRESULT into an
 * exception. Objects pass between classes as interface values: CreateCache returns the type
 * ApplyCache takes, and a table frame returns RobotTable objects whose methods sit in
 * RobotTableClass.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterface value 0 is ClassInterfaceType.None, so no class interface is generated and
    /// members are reached only through the implemented interfaces. ComSourceInterfaces names
    /// _IRobotStructureEvents as the outgoing event interface, in a null-separated list that ends
    /// in a double null. Implementing _IRobotStructureEvents_Event lets .NET code subscribe to
    /// those events with += through a COM connection point.
    /// </summary>
    [ClassInterface((short) 0), Guid("F5E4E9F1-B604-11D2-984C-0080C86BE4DF"), ComSourceInterfaces("RobotOM._IRobotStructureEvents\0\0"), ComImport]
    public class RobotStructureClass : IRobotStructure, RobotStructure, _IRobotStructureEvents_Event
    {
        /// <summary>
        /// Returns a RobotStructureCache interface, which is the same type ApplyCache accepts, so a
        /// cache obtained here can be handed back to ApplyCache.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6000000a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotStructureCache CreateCache();
        /// <summary>
        /// The cache crosses as a COM interface pointer, and the RobotStructureApplyInfo result is
        /// whatever the COM object produces for this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6000000b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotStructureApplyInfo ApplyCache([In, MarshalAs(UnmanagedType.Interface)] RobotStructureCache _struct_cache);
        /// <summary>
        /// Both strings are marshalled as BSTRs, and a failure reported by the COM object surfaces
        /// as an exception, since the method has no result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6000000e)]
        public virtual extern void ExportXml([In, MarshalAs(UnmanagedType.BStr)] string _input_xml, [In, MarshalAs(UnmanagedType.BStr)] string _output_xml);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000010)]
        public virtual extern void Clear();
        /// <summary>
        /// _params is marshalled as a bare IUnknown, so any COM-visible object or null can be
        /// passed, and no type check happens on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000013)]
        public virtual extern void Merge([In, MarshalAs(UnmanagedType.Interface)] RobotStructureMergeData _data, [In, MarshalAs(UnmanagedType.IUnknown)] object _params);
    }

    /// <summary>
    /// DispId values identify each member for late-bound IDispatch callers, so they must stay
    /// aligned with the COM type library, or dispatch calls reach the wrong member.
    /// </summary>
    [ClassInterface((short) 0), Guid("74D3FC0F-76DF-4F8B-B08F-A68F7522665B"), ComImport]
    public class RobotStructureEditToolsClass : IRobotStructureEditTools, RobotStructureEditTools
    {
        /// <summary>
        /// _div_points crosses as a RobotValuesArray interface pointer, and how its values and
        /// _relative are applied is decided by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotNumbersArray DivideBar([In] int _bar_number, [In, MarshalAs(UnmanagedType.Interface)] RobotValuesArray _div_points, [In] bool _relative);
        /// <summary>
        /// _repetitions is optional, so a C# caller that omits it passes 1. The numbers of the
        /// affected items come back as an IRobotNumbersArray interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotNumbersArray TranslateBar([In] int _bar_number, [In] double _dx, [In] double _dy, [In] double _dz, [In] IRobotTranslateOptions _trans_option, [Optional, In, DefaultParameterValue(1)] int _repetitions);
        /// <summary>
        /// Unlike TranslateBar, _repetitions has no default here and must be supplied on every
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotNumbersArray TranslateNode([In] int _node_number, [In] double _dx, [In] double _dy, [In] double _dz, [In] IRobotTranslateOptions _trans_option, [In] int _repetitions);
        /// <summary>
        /// SelTranslate, SelRotate, SelScale and SelMirror take no object number, only geometry
        /// plus _options and _repetitions, and return nothing. Callers therefore get no list of
        /// affected items, unlike TranslateBar and TranslateNode.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000003)]
        public virtual extern void SelTranslate([In] double _dx, [In] double _dy, [In] double _dz, [In] IRobotTranslateOptions _options, [In] int _repetitions);
        /// <summary>
        /// Takes two points, _p0 and _p1, as six separate doubles, followed by _angle. All
        /// arguments are positional, so reordering them changes what the COM object receives.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000004)]
        public virtual extern void SelRotate([In] double _p0x, [In] double _p0y, [In] double _p0z, [In] double _p1x, [In] double _p1y, [In] double _p1z, [In] double _angle, [In] IRobotTranslateOptions _options, [In] int _repetitions);
        /// <summary>
        /// The reference point is passed as three doubles ahead of _factor.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000005)]
        public virtual extern void SelScale([In] double _p0x, [In] double _p0y, [In] double _p0z, [In] double _factor, [In] IRobotTranslateOptions _options, [In] int _repetitions);
        /// <summary>
        /// Takes three points as nine doubles, in order _p0x through _p2z, and a swapped pair
        /// silently passes different geometry.
        /// </summary>
        [DispId(0x60000006), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SelMirror([In] double _p0x, [In] double _p0y, [In] double _p0z, [In] double _p1x, [In] double _p1y, [In] double _p1z, [In] double _p2x, [In] double _p2y, [In] double _p2z, [In] IRobotTranslateOptions _options, [In] int _repetitions);
    }

    /// <summary>
    /// StartCollectInfo and StopCollectInfo are separate calls with no result, and nothing on the
    /// managed side enforces calling them in pairs.
    /// </summary>
    [ClassInterface((short) 0), Guid("FC9447EC-86D8-46F9-92F4-AB9C6BBC8ED0"), ComImport]
    public class RobotStructureGeoAnalyserClass : IRobotStructureGeoAnalyser, RobotStructureGeoAnalyser
    {
        [DispId(0x60000006), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartCollectInfo();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000007)]
        public virtual extern void StopCollectInfo();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000008)]
        public virtual extern void DefineIntersection([In] int _bar1, [In] int _bar2, [In] IRobotBarIntersectRelationship _intersect_rel);
        /// <summary>
        /// _bar_sel is optional, so omitting it in C# passes the declared default string.
        /// </summary>
        [DispId(0x60000009), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Correct([Optional, In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string _bar_sel);
        /// <summary>
        /// SetNodeSize and SetEdgeSize each take an object number and a radius as a double, and
        /// neither value is range-checked before it reaches the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6000000a)]
        public virtual extern void SetNodeSize([In] int _node_num, [In] double _radius);
        [DispId(0x6000000b), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetEdgeSize([In] int _obj_num, [In] double _radius);
    }

    /// <summary>
    /// TypeLibType value 2 is TypeLibTypeFlags.FCanCreate, which marks this coclass as creatable.
    /// </summary>
    [TypeLibType((short) 2), ClassInterface((short) 0), Guid("0AC5C800-70EC-4022-A982-26449F93361F"), ComImport]
    public class RobotStructureMergeDataClass : IRobotStructureMergeData, RobotStructureMergeData
    {
        /// <summary>
        /// CreateStructure and LoadStructure report an outcome as a bool result, in addition to any
        /// exception raised from a failing HRESULT. The file path for LoadStructure is marshalled
        /// as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000001)]
        public virtual extern bool CreateStructure([In] IRobotProjectType _type);
        [DispId(0x60000002), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool LoadStructure([In, MarshalAs(UnmanagedType.BStr)] string _rtd_fpath);
    }

    /// <summary>
    /// Each getter takes a _case_num and calls into the COM object. The class holds no fields, so
    /// repeated calls for the same case each go back to the COM object.
    /// </summary>
    [ClassInterface((short) 0), Guid("390A71BD-9C21-47FD-875F-EE641CE28981"), ComImport]
    public class RobotStructureValuesClass : IRobotStructureValues, RobotStructureValues
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000000)]
        public virtual extern double GetMass([In] int _case_num);
        /// <summary>
        /// GetG and GetT return RobotGeoPoint3D interfaces rather than three out doubles, unlike
        /// the thickness classes below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoPoint3D GetG([In] int _case_num);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoPoint3D GetT([In] int _case_num);
        [DispId(0x60000003), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetIx([In] int _case_num);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000004)]
        public virtual extern double GetIy([In] int _case_num);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000005)]
        public virtual extern double GetIz([In] int _case_num);
        [DispId(0x60000006), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetEx2([In] int _case_num);
        [DispId(0x60000007), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetEy2([In] int _case_num);
    }

    /// <summary>
    /// SetMaterial takes the material name as a BSTR. This class and the wall variant below declare
    /// it with the same DispId.
    /// </summary>
    [ClassInterface((short) 0), Guid("53D0D20F-65E7-40DC-9402-8F94E64F6728"), ComImport]
    public class RobotSupportEquivalentColumnElasticityClass : IRobotSupportEquivalentColumnElasticity, RobotSupportEquivalentColumnElasticity
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000005)]
        public virtual extern void SetMaterial([In, MarshalAs(UnmanagedType.BStr)] string _material_name);
    }

    [ClassInterface((short) 0), Guid("FB3D9F03-CA9B-47CC-8382-504C2CC3EC2B"), ComImport]
    public class RobotSupportEquivalentWallElasticityClass : IRobotSupportEquivalentWallElasticity, RobotSupportEquivalentWallElasticity
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000005)]
        public virtual extern void SetMaterial([In, MarshalAs(UnmanagedType.BStr)] string _material_name);
    }

    /// <summary>
    /// Holds selection, sizing and data-type calls for a table object that RobotTableFrameClass.Get
    /// returns.
    /// </summary>
    [ClassInterface((short) 0), Guid("3C719720-0771-11D2-979A-0080C86BE4DF"), ComImport]
    public class RobotTableClass : IRobotTable, RobotTable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void AddColumn([In] int data_type);
        /// <summary>
        /// Select and StoreSelection share a signature. SelectFromStore and SelectAllFromStore take
        /// no selection text, so any text they act on is held by the COM object rather than passed
        /// in.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Select([In] IRobotSelectionType sel_type, [In, MarshalAs(UnmanagedType.BStr)] string sel_text);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StoreSelection([In] IRobotSelectionType sel_type, [In, MarshalAs(UnmanagedType.BStr)] string sel_text);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern void SelectFromStore([In] IRobotSelectionType sel_type);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void SelectAllFromStore();
        /// <summary>
        /// The __MIDL_ parameters are positional: a mode selection type, a BSTR and a mode
        /// combination type, in that order. StoreModeSelection takes the same three.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void SelectMode([In] IRobotModeSelectionType __MIDL_0047, [In, MarshalAs(UnmanagedType.BStr)] string __MIDL_0048, [In] IRobotModeCombinationType __MIDL_0049);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StoreModeSelection([In] IRobotModeSelectionType __MIDL_0050, [In, MarshalAs(UnmanagedType.BStr)] string __MIDL_0051, [In] IRobotModeCombinationType __MIDL_0052);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        public virtual extern void SelectModeFromStore();
        /// <summary>
        /// Column and row sizes are ints addressed by index, and each getter returns what the COM
        /// object reports for the same index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000013)]
        public virtual extern void SetColWidth([In] int _col_idx, [In] int _col_width);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000014)]
        public virtual extern int GetColWidth([In] int _col_idx);
        [DispId(0x60000015), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetRowHeight([In] int _row_idx, [In] int _row_height);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000016)]
        public virtual extern int GetRowHeight([In] int _row_idx);
        [DispId(0x60000017), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IRobotTableDataType GetDataType([In] int _col_idx);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000018)]
        public virtual extern void MakeScreenCapture([In, MarshalAs(UnmanagedType.Interface)] RobotTableScreenCaptureParams _sc_params);
    }

    [ClassInterface((short) 0), Guid("6ABCDF51-1649-11D2-97A7-0080C86BE4DF"), ComImport]
    public class RobotTableConfigClass : IRobotTableConfig, RobotTableConfig
    {
        /// <summary>
        /// _set is an int rather than a bool, so the flag state crosses as a number.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetFlag([In] IRobotTableConfigFlag _flag, [In] int _set);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void SetValue([In] IRobotTableConfigValue value_id, [In] double val);
    }

    [ClassInterface((short) 0), Guid("A01CD9FC-E67B-4D7E-934B-6802227882FF"), ComImport]
    public class RobotTableFrameClass : IRobotTableFrame, RobotTableFrame
    {
        /// <summary>
        /// Get returns a RobotTable interface for _idx, while GetName and SetName address a table
        /// by _table_idx. No index is checked on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotTable Get([In] int _idx);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000005)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName([In] int _table_idx);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000006)]
        public virtual extern void SetName([In] int _table_idx, [In, MarshalAs(UnmanagedType.BStr)] string _name);
    }

    /// <summary>
    /// P1, P2 and P3 are each set with three doubles and read back through out parameters, so a
    /// caller declares three doubles per point to receive them.
    /// </summary>
    [Guid("21C4B123-2B3C-11D4-B80B-0050DA76755E"), ClassInterface((short) 0), ComImport]
    public class RobotThicknessHomoDataClass : IRobotThicknessHomoData, RobotThicknessHomoData
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6000000a)]
        public virtual extern void SetP1([In] double _x, [In] double _y, [In] double _z);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6000000b)]
        public virtual extern void GetP1(out double _x, out double _y, out double _z);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6000000c)]
        public virtual extern void SetP2([In] double _x, [In] double _y, [In] double _z);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6000000d)]
        public virtual extern void GetP2(out double _x, out double _y, out double _z);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6000000e)]
        public virtual extern void SetP3([In] double _x, [In] double _y, [In] double _z);
        [DispId(0x6000000f), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetP3(out double _x, out double _y, out double _z);
        /// <summary>
        /// SetReduction passes a bool and a coefficient together. GetReduction returns a bool and
        /// writes the coefficient into _Ig_cf, mirroring those two arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000010)]
        public virtual extern void SetReduction([In] bool _set, [In] double _Ig_cf);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000011)]
        public virtual extern bool GetReduction(out double _Ig_cf);
    }

    [Guid("AD8D51E3-2CA8-11D4-B80E-0050DA76755E"), ClassInterface((short) 0), ComImport]
    public class RobotThicknessMatrixClass : IRobotThicknessMatrix, RobotThicknessMatrix
    {
        /// <summary>
        /// GetValue and SetValue address an entry by the same IRobotThicknessMatrixValue id type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000000)]
        public virtual extern double GetValue([In] IRobotThicknessMatrixValue val_id);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000001)]
        public virtual extern void SetValue([In] IRobotThicknessMatrixValue val_id, [In] double val);
    }

    [ClassInterface((short) 0), Guid("AD8D51E5-2CA8-11D4-B80E-0050DA76755E"), ComImport]
    public class RobotThicknessOrthoDataClass : IRobotThicknessOrthoData, RobotThicknessOrthoData
    {
        /// <summary>
        /// SetVector takes three components, and GetVector returns them through out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000023)]
        public virtual extern void SetVector([In] double _x, [In] double _y, [In] double _z);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000024)]
        public virtual extern void GetVector(out double _x, out double _y, out double _z);
    }

    /// <summary>
    /// GetName takes a plain int index. The other four getters take _idx_or_name as an object.
    /// </summary>
    [ClassInterface((short) 0), Guid("7CDD8A98-16C5-4B35-B582-034BAF6E89DE"), ComImport]
    public class RobotThicknessQuantitySurveyClass : IRobotThicknessQuantitySurvey, RobotThicknessQuantitySurvey
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000001)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName([In] int _idx);
        /// <summary>
        /// An object parameter marshalled as UnmanagedType.Struct crosses as a VARIANT, so a boxed
        /// int or a string is passed as is, and which values are accepted is decided by the COM
        /// object.
        /// </summary>
        [DispId(0x60000002), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetUnitWeight([In, MarshalAs(UnmanagedType.Struct)] object _idx_or_name);
        [DispId(0x60000003), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetWeight([In, MarshalAs(UnmanagedType.Struct)] object _idx_or_name);
        [DispId(0x60000004), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetVolume([In, MarshalAs(UnmanagedType.Struct)] object _idx_or_name);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60000005)]
        public virtual extern double GetArea([In, MarshalAs(UnmanagedType.Struct)] object _idx_or_name);
    }
}
