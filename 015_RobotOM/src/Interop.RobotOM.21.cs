namespace RobotOM
{
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    /// RobotGeoObjectClass
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3E30673D-C804-11D3-B7B9-0050DA76755E")]
    [ComImport()]
    public class RobotGeoObjectClass : IRobotGeoObject, RobotGeoObject
    {
        
        /// <summary>
        /// Initialize
        /// </summary>
        [DispId(1610743809)]
        public virtual extern void Initialize();
    }
    
    /// <summary>
    /// RobotGeoPoint2DClass
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5A3594B1-B23D-11D3-9975-0080C86BE4DF")]
    [ComImport()]
    public class RobotGeoPoint2DClass : IRobotGeoPoint2D, RobotGeoPoint2D
    {
        
        /// <summary>
        /// Get
        /// </summary>
        ///<param name="_x">
        /// [out] 
        ///</param>
        ///<param name="_y">
        /// [out] 
        ///</param>
        [DispId(1610743812)]
        public virtual extern void Get(out double _x, out double _y);
        
        /// <summary>
        /// Set
        /// </summary>
        ///<param name="_x">
        /// [in] 
        ///</param>
        ///<param name="_y">
        /// [in] 
        ///</param>
        [DispId(1610743813)]
        public virtual extern void Set(double _x, double _y);
    }
    
    /// <summary>
    /// RobotGeoPoint3DClass
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5A3594B3-B23D-11D3-9975-0080C86BE4DF")]
    [ComImport()]
    public class RobotGeoPoint3DClass : IRobotGeoPoint3D, RobotGeoPoint3D
    {
        
        /// <summary>
        /// Get
        /// </summary>
        ///<param name="_x">
        /// [out] 
        ///</param>
        ///<param name="_y">
        /// [out] 
        ///</param>
        ///<param name="_z">
        /// [out] 
        ///</param>
        [DispId(1610743814)]
        public virtual extern void Get(out double _x, out double _y, out double _z);
        
        /// <summary>
        /// Set
        /// </summary>
        ///<param name="_x">
        /// [in] 
        ///</param>
        ///<param name="_y">
        /// [in] 
        ///</param>
        ///<param name="_z">
        /// [in] 
        ///</param>
        [DispId(1610743815)]
        public virtual extern void Set(double _x, double _y, double _z);
    }
    
    /// <summary>
    /// RobotGeoPoint3DCollectionClass
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8BCE3173-C81D-11D3-B7B9-0050DA76755E")]
    [ComImport()]
    public class RobotGeoPoint3DCollectionClass : IRobotCollection, RobotGeoPoint3DCollection
    {
        public virtual extern int Count { get; }

        
        /// <summary>
        /// Get
        /// </summary>
        ///<param name="idx">
        /// [in] 
        ///</param>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Get(int idx);
    }
    
    /// <summary>
    /// RobotGeoPolylineClass
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3E30673E-C804-11D3-B7B9-0050DA76755E")]
    [ComImport()]
    public class RobotGeoPolylineClass : IRobotGeoPolyline, RobotGeoPolyline
    {
        
        /// <summary>
        /// Initialize
        /// </summary>
        [DispId(1610743809)]
        public virtual extern void Initialize();
        
        /// <summary>
        /// Clear
        /// </summary>
        [DispId(1610809345)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Add
        /// </summary>
        ///<param name="segment">
        /// [in] _74_ RobotGeoSegment* 
        ///</param>
        [DispId(1610809346)]
        public virtual extern void Add([MarshalAs(UnmanagedType.Interface), In()] RobotGeoSegment segment);
    }
    
    /// <summary>
    /// RobotGeoSegmentArcClass
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3E30673C-C804-11D3-B7B9-0050DA76755E")]
    [ComImport()]
    public class RobotGeoSegmentArcClass : IRobotGeoSegmentArc, RobotGeoSegmentArc
    {
        
        /// <summary>
        /// Set
        /// </summary>
        ///<param name="P1">
        /// [in] _224_ RobotGeoPoint3D* 
        ///</param>
        ///<param name="P2">
        /// [in] _225_ RobotGeoPoint3D* 
        ///</param>
        [DispId(1610809348)]
        public virtual extern void Set([MarshalAs(UnmanagedType.Interface), In()] RobotGeoPoint3D P1, [MarshalAs(UnmanagedType.Interface), In()] RobotGeoPoint3D P2);
    }
    
    /// <summary>
    /// RobotGeoSegmentCollectionClass
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3E306742-C804-11D3-B7B9-0050DA76755E")]
    [ComImport()]
    public class RobotGeoSegmentCollectionClass : IRobotCollection, RobotGeoSegmentCollection
    {
        public virtual extern int Count { get; }

        
        /// <summary>
        /// Get
        /// </summary>
        ///<param name="idx">
        /// [in] 
        ///</param>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Get(int idx);
    }
    
    /// <summary>
    /// RobotGroupClass
    /// </summary>
    [Guid("CDF82A8F-4C45-431C-A4E9-E4943EFFC950")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class RobotGroupClass : IRobotGroup, RobotGroup
    {
        
        /// <summary>
        /// CreateSelection
        /// </summary>
        [DispId(1610743816)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotSelection CreateSelection();
        
        /// <summary>
        /// CreateCollection
        /// </summary>
        [DispId(1610743817)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotCollection CreateCollection();
        
        /// <summary>
        /// Read
        /// </summary>
        [DispId(1610743818)]
        public virtual extern void Read();
        
        /// <summary>
        /// Store
        /// </summary>
        [DispId(1610743819)]
        public virtual extern void Store();
    }

    /// <summary>
    /// RobotGroupObjectServerClass
    /// </summary>
    [Guid("668558FF-50A0-4513-BBB8-4BE3C1FAF32E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class RobotGroupObjectServerClass : IRobotGroupObjectServer, RobotGroupObjectServer
    {
        
        /// <summary>
        /// GroupSelected
        /// </summary>
        [DispId(1610743808)]
        public virtual extern int GroupSelected();
        
        /// <summary>
        /// GroupGiven
        /// </summary>
        ///<param name="_object_sel">
        /// [in] 
        ///</param>
        ///<param name="_fe_sel">
        /// [in] 
        ///</param>
        ///<param name="_node_sel">
        /// [in] 
        ///</param>
        ///<param name="_auto_include">
        /// [in] 
        ///</param>
        [DispId(1610743809)]
        public virtual extern int GroupGiven([MarshalAs(UnmanagedType.BStr), In()] string _object_sel, [MarshalAs(UnmanagedType.BStr), In()] string _fe_sel, [MarshalAs(UnmanagedType.BStr), In()] string _node_sel, [In()] bool _auto_include=true);
        
        /// <summary>
        /// FindFirst
        /// </summary>
        [DispId(1610743810)]
        public virtual extern int FindFirst();
        
        /// <summary>
        /// FindNext
        /// </summary>
        ///<param name="_prev_group_obj">
        /// [in] 
        ///</param>
        [DispId(1610743811)]
        public virtual extern int FindNext(int _prev_group_obj);
        
        /// <summary>
        /// Explode
        /// </summary>
        ///<param name="_group_obj">
        /// [in] 
        ///</param>
        [DispId(1610743812)]
        public virtual extern void Explode(int _group_obj);
        
        /// <summary>
        /// GetContents
        /// </summary>
        ///<param name="_group_obj">
        /// [in] 
        ///</param>
        ///<param name="_object_sel">
        /// [out] 
        ///</param>
        ///<param name="_fe_sel">
        /// [out] 
        ///</param>
        ///<param name="_node_sel">
        /// [out] 
        ///</param>
        [DispId(1610743813)]
        public virtual extern void GetContents(int _group_obj, [MarshalAs(UnmanagedType.BStr)] out string _object_sel, [MarshalAs(UnmanagedType.BStr)] out string _fe_sel, [MarshalAs(UnmanagedType.BStr)] out string _node_sel);
    }
    
    /// <summary>
    /// RobotGroupServerClass
    /// </summary>
    [Guid("40D10EAC-5BA6-46E0-A80E-E218009B9315")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class RobotGroupServerClass : IRobotGroupServer, RobotGroupServer
    {
        
        /// <summary>
        /// GetCount
        /// </summary>
        ///<param name="_obj_type">
        /// [in] 
        ///</param>
        [DispId(1610743808)]
        public virtual extern int GetCount(IRobotObjectType _obj_type);
        
        /// <summary>
        /// Get
        /// </summary>
        ///<param name="_obj_type">
        /// [in] 
        ///</param>
        ///<param name="_idx">
        /// [in] 
        ///</param>
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGroup Get(IRobotObjectType _obj_type, int _idx);
        
        /// <summary>
        /// Find
        /// </summary>
        ///<param name="_obj_type">
        /// [in] 
        ///</param>
        ///<param name="_grp_name">
        /// [in] 
        ///</param>
        [DispId(1610743810)]
        public virtual extern int Find(IRobotObjectType _obj_type, [MarshalAs(UnmanagedType.BStr), In()] string _grp_name);
        
        /// <summary>
        /// Delete
        /// </summary>
        ///<param name="_obj_type">
        /// [in] 
        ///</param>
        ///<param name="_idx">
        /// [in] 
        ///</param>
        [DispId(1610743811)]
        public virtual extern void Delete(IRobotObjectType _obj_type, int _idx);
        
        /// <summary>
        /// Create
        /// </summary>
        ///<param name="_obj_type">
        /// [in] 
        ///</param>
        ///<param name="_name">
        /// [in] 
        ///</param>
        ///<param name="_sel_list">
        /// [in] 
        ///</param>
        ///<param name="_color">
        /// [in] 
        ///</param>
        [DispId(1610743812)]
        public virtual extern int Create(IRobotObjectType _obj_type, [MarshalAs(UnmanagedType.BStr), In()] string _name, [MarshalAs(UnmanagedType.BStr), In()] string _sel_list="", [In()] int _color=0);
    }
    
    /// <summary>
    /// RobotHtmlViewClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5734F931-6BFE-45C7-B559-A10BD0D9A0C6")]
    [ComImport()]
    public class RobotHtmlViewClass : IRobotHtmlView, RobotHtmlView
    {
        
        /// <summary>
        /// LoadFromFile
        /// </summary>
        ///<param name="_file_path">
        /// [in] 
        ///</param>
        [DispId(1610743809)]
        public virtual extern bool LoadFromFile([MarshalAs(UnmanagedType.BStr), In()] string _file_path);
        
        /// <summary>
        /// SaveToFile
        /// </summary>
        ///<param name="_file_path">
        /// [in] 
        ///</param>
        [DispId(1610743810)]
        public virtual extern bool SaveToFile([MarshalAs(UnmanagedType.BStr), In()] string _file_path);
    }
    
    /// <summary>
    /// RobotKernelPreferencesClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6C9DFAA0-DD76-11D4-B8A2-0050DA76755E")]
    [ComImport()]
    public class RobotKernelPreferencesClass : IRobotKernelPreferences, RobotKernelPreferences
    {
        
        /// <summary>
        /// GetLanguage
        /// </summary>
        ///<param name="_lang_id">
        /// [in] 
        ///</param>
        [DispId(1610743808)]
        public virtual extern int GetLanguage(IRobotLanguage _lang_id);
        
        /// <summary>
        /// GetDirectory
        /// </summary>
        ///<param name="_rob_dir">
        /// [in] 
        ///</param>
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDirectory(IRobotDirectory _rob_dir);
        
        /// <summary>
        /// SetLanguage
        /// </summary>
        ///<param name="_lang_id">
        /// [in] 
        ///</param>
        ///<param name="_lang_num">
        /// [in] 
        ///</param>
        [DispId(1610743810)]
        public virtual extern void SetLanguage(IRobotLanguage _lang_id, int _lang_num);
        
        /// <summary>
        /// SetDirectoryExt
        /// </summary>
        ///<param name="_dir_ext">
        /// [in] 
        ///</param>
        ///<param name="_full_path">
        /// [in] 
        ///</param>
        [DispId(1610743811)]
        public virtual extern void SetDirectoryExt(IRobotDirectoryExtension _dir_ext, [MarshalAs(UnmanagedType.BStr), In()] string _full_path);
        
        /// <summary>
        /// GetDirectoryExt
        /// </summary>
        ///<param name="_dir_ext">
        /// [in] 
        ///</param>
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDirectoryExt(IRobotDirectoryExtension _dir_ext);
    }
    
    /// <summary>
    /// RobotLabelCollectionClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("908B8EA0-2244-11D3-98D9-0080C86BE4DF")]
    [ComImport()]
    public class RobotLabelCollectionClass : IRobotCollection, RobotLabelCollection
    {
        public virtual extern int Count { get; }

        
        /// <summary>
        /// Get
        /// </summary>
        ///<param name="idx">
        /// [in] 
        ///</param>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Get(int idx);
    }
    
    /// <summary>
    /// RobotLabelServerClass
    /// </summary>
    [Guid("B4598F13-C5BE-11D2-9860-0080C86BE4DF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class RobotLabelServerClass : IRobotLabelServer, RobotLabelServer
    {
        
        /// <summary>
        /// Create
        /// </summary>
        ///<param name="lab_type">
        /// [in] 
        ///</param>
        ///<param name="lab_name">
        /// [in] 
        ///</param>
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotLabel Create(IRobotLabelType lab_type, [MarshalAs(UnmanagedType.BStr), In()] string lab_name);
        
        /// <summary>
        /// Store
        /// </summary>
        ///<param name="label">
        /// [in] _124_ IRobotLabel* 
        ///</param>
        [DispId(1610743809)]
        public virtual extern void Store([MarshalAs(UnmanagedType.Interface), In()] IRobotLabel label);
        
        /// <summary>
        /// Delete
        /// </summary>
        ///<param name="lab_type">
        /// [in] 
        ///</param>
        ///<param name="lab_name">
        /// [in] 
        ///</param>
        [DispId(1610743810)]
        public virtual extern void Delete(IRobotLabelType lab_type, [MarshalAs(UnmanagedType.BStr), In()] string lab_name);
        
        /// <summary>
        /// Exist
        /// </summary>
        ///<param name="lab_type">
        /// [in] 
        ///</param>
        ///<param name="lab_name">
        /// [in] 
        ///</param>
        [DispId(1610743811)]
        public virtual extern int Exist(IRobotLabelType lab_type, [MarshalAs(UnmanagedType.BStr), In()] string lab_name);
        
        /// <summary>
        /// Get
        /// </summary>
        ///<param name="lab_type">
        /// [in] 
        ///</param>
        ///<param name="lab_name">
        /// [in] 
        ///</param>
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotLabel Get(IRobotLabelType lab_type, [MarshalAs(UnmanagedType.BStr), In()] string lab_name);
        
        /// <summary>
        /// GetMany
        /// </summary>
        ///<param name="lab_type">
        /// [in] 
        ///</param>
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotCollection GetMany(IRobotLabelType lab_type);
        
        /// <summary>
        /// GetAll
        /// </summary>
        [DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotCollection GetAll();
        
        /// <summary>
        /// FindWithId
        /// </summary>
        ///<param name="unique_id">
        /// [in] 
        ///</param>
        [DispId(1610743815)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotLabel FindWithId(int unique_id);
        
        /// <summary>
        /// StoreWithName
        /// </summary>
        ///<param name="_label">
        /// [in] 
        ///</param>
        ///<param name="_label_name">
        /// [in] 
        ///</param>
        [DispId(1610743816)]
        public virtual extern void StoreWithName([MarshalAs(UnmanagedType.Interface), In()] IRobotLabel _label, [MarshalAs(UnmanagedType.BStr), In()] string _label_name);
        
        /// <summary>
        /// GetAvailableNames
        /// </summary>
        ///<param name="_label_type">
        /// [in] 
        ///</param>
        [DispId(1610743817)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotNamesArray GetAvailableNames(IRobotLabelType _label_type);
        
        /// <summary>
        /// IsAvailable
        /// </summary>
        ///<param name="_lab_type">
        /// [in] 
        ///</param>
        ///<param name="_lab_name">
        /// [in] 
        ///</param>
        [DispId(1610743818)]
        public virtual extern bool IsAvailable(IRobotLabelType _lab_type, [MarshalAs(UnmanagedType.BStr), In()] string _lab_name);
        
        /// <summary>
        /// CreateLike
        /// </summary>
        ///<param name="_lab_type">
        /// [in] 
        ///</param>
        ///<param name="_lab_name">
        /// [in] 
        ///</param>
        ///<param name="_like_name">
        /// [in] 
        ///</param>
        [DispId(1610743819)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotLabel CreateLike(IRobotLabelType _lab_type, [MarshalAs(UnmanagedType.BStr), In()] string _lab_name, [MarshalAs(UnmanagedType.BStr), In()] string _like_name);
        
        /// <summary>
        /// SetDefault
        /// </summary>
        ///<param name="_lab_type">
        /// [in] 
        ///</param>
        ///<param name="_lab_name">
        /// [in] 
        ///</param>
        [DispId(1610743820)]
        public virtual extern bool SetDefault(IRobotLabelType _lab_type, [MarshalAs(UnmanagedType.BStr), In()] string _lab_name);
        
        /// <summary>
        /// GetDefault
        /// </summary>
        ///<param name="_lab_type">
        /// [in] 
        ///</param>
        [DispId(1610743821)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDefault(IRobotLabelType _lab_type);
        
        /// <summary>
        /// IsUsed
        /// </summary>
        ///<param name="_lab_type">
        /// [in] 
        ///</param>
        ///<param name="_lab_name">
        /// [in] 
        ///</param>
        [DispId(1610743822)]
        public virtual extern bool IsUsed(IRobotLabelType _lab_type, [MarshalAs(UnmanagedType.BStr), In()] string _lab_name);
        
        /// <summary>
        /// GetUniqueId
        /// </summary>
        ///<param name="_lab_type">
        /// [in] 
        ///</param>
        ///<param name="_lab_name">
        /// [in] 
        ///</param>
        [DispId(1610743823)]
        public virtual extern int GetUniqueId(IRobotLabelType _lab_type, [MarshalAs(UnmanagedType.BStr), In()] string _lab_name);
    }
    
    /// <summary>
    /// RobotLimitsClass
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7EB42C4E-687B-4366-A004-FAA1ABBAE7B9")]
    [ComImport()]
    public class RobotLimitsClass : IRobotModalAnalysisLimits, RobotLimits
    {
        
        /// <summary>
        /// DefineLimits
        /// </summary>
        ///<param name="_limit_type">
        /// [in] 
        ///</param>
        ///<param name="_value">
        /// [in] 
        ///</param>
        [DispId(1610743811)]
        public virtual extern void DefineLimits(IRobotModalAnalysisLimitType _limit_type, double _value);
    }
    
    /// <summary>
    /// RobotLinearReleaseDefListClass
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6E70DEF0-334F-450C-A982-6F7D921C9267")]
    [ComImport()]
    public class RobotLinearReleaseDefListClass : IRobotLinearReleaseDefList, RobotLinearReleaseDefList, IRobotSerializable
    {
        
        /// <summary>
        /// Add
        /// </summary>
        ///<param name="_edge_obj_num">
        /// [in] 
        ///</param>
        ///<param name="_edge_idx">
        /// [in] 
        ///</param>
        ///<param name="_obj_num">
        /// [in] 
        ///</param>
        ///<param name="_part_idx">
        /// [in] 
        ///</param>
        ///<param name="_label_name">
        /// [in] 
        ///</param>
        [DispId(1610743809)]
        public virtual extern int Add(int _edge_obj_num, int _edge_idx, int _obj_num, int _part_idx, [MarshalAs(UnmanagedType.BStr), In()] string _label_name);
        
        /// <summary>
        /// Clear
        /// </summary>
        [DispId(1610743810)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Get
        /// </summary>
        ///<param name="_idx">
        /// [in] 
        ///</param>
        ///<param name="_edge_obj_num">
        /// [out] 
        ///</param>
        ///<param name="_edge_idx">
        /// [out] 
        ///</param>
        ///<param name="_obj_num">
        /// [out] 
        ///</param>
        ///<param name="_part_idx">
        /// [out] 
        ///</param>
        ///<param name="_label_name">
        /// [out] 
        ///</param>
        [DispId(1610743811)]
        public virtual extern bool Get(int _idx, out int _edge_obj_num, out int _edge_idx, out int _obj_num, out int _part_idx, [MarshalAs(UnmanagedType.BStr)] out string _label_name);
        
        /// <summary>
        /// Remove
        /// </summary>
        ///<param name="_idx">
        /// [in] 
        ///</param>
        [DispId(1610743812)]
        public virtual extern void Remove(int _idx);
        
        /// <summary>
        /// Write
        /// </summary>
        ///<param name="_dest_stream">
        /// [in] 
        ///</param>
        public virtual extern bool Write([MarshalAs(UnmanagedType.IUnknown), In()] object _dest_stream);
        
        /// <summary>
        /// Read
        /// </summary>
        ///<param name="_source_stream">
        /// [in] 
        ///</param>
        public virtual extern bool Read([MarshalAs(UnmanagedType.IUnknown), In()] object _source_stream);
    }
}
