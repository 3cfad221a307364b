/*
 * Declares managed views of COM interfaces and enums from the RobotOM type library, so .NET code
 * can drive the native object model without any managed implementation. Each interface is a
 * ComImport declaration whose methods have no body. The runtime routes every call through a
 * runtime callable wrapper to the native object, passes strings as BSTRs and wraps returned
 * interface pointers as managed objects. The enums supply the integer codes that these methods
 * take, such as the IRobotLabelType that most IRobotLabelServer methods expect first.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
	/// <summary>
	/// Every method takes the object type first, so counts, indices and names are resolved within
	/// that type. Because the interface is ComImport, the runtime binds its members to native
	/// vtable slots in declaration order, so reordering, inserting or removing members here would
	/// send later calls to the wrong native method.
	/// </summary>
	[TypeLibType((short)4160)]
	[Guid("82448565-0567-4D66-88EE-AE70FAD07F51")]
	[ComImport]
	public interface IRobotGroupServer
	{
		[DispId(1610743808)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetCount([In] IRobotObjectType _obj_type);

		/// <summary>
		/// The native interface pointer comes back wrapped in a runtime callable wrapper. As with
		/// every method here that lacks PreserveSig, a failure HRESULT surfaces as an exception
		/// rather than as a return value.
		/// </summary>
		[DispId(1610743809)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RobotGroup Get([In] IRobotObjectType _obj_type, [In] int _idx);

		[DispId(1610743810)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Find([In] IRobotObjectType _obj_type, [In][MarshalAs(UnmanagedType.BStr)] string _grp_name);

		[DispId(1610743811)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([In] IRobotObjectType _obj_type, [In] int _idx);

		/// <summary>
		/// When a caller omits _sel_list and _color, the C# compiler inserts the declared defaults
		/// at the call site, and the native side receives them like explicit arguments.
		/// </summary>
		[DispId(1610743812)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Create([In] IRobotObjectType _obj_type, [In][MarshalAs(UnmanagedType.BStr)] string _name, [In][MarshalAs(UnmanagedType.BStr)] string _sel_list = "", [In] int _color = 0);
	}

	/// <summary>
	/// Both methods report success as a bool, which COM interop marshals by default as a
	/// VARIANT_BOOL, and pass the path across as a BSTR.
	/// </summary>
	[TypeLibType((short)4160)]
	[Guid("613146FC-74B0-43AA-8B17-F1D978392AC5")]
	[ComImport]
	public interface IRobotHtmlView
	{
		[DispId(1610743809)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string _file_path);

		[DispId(1610743810)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string _file_path);
	}

	/// <summary>
	/// Numbering comes from explicit values, not source order. PX1 to PZ3 take 0 to 8 by position,
	/// and N1 to N3 are set to 9 to 11, so they precede PROJECTION (12) in value although they
	/// follow it in the source. LOCAL_SYSTEM is 13.
	/// </summary>
	public enum IRobotIn3PointsRecordValues
	{
		I_3PRV_PX1,
		I_3PRV_PY1,
		I_3PRV_PZ1,
		I_3PRV_PX2,
		I_3PRV_PY2,
		I_3PRV_PZ2,
		I_3PRV_PX3,
		I_3PRV_PY3,
		I_3PRV_PZ3,
		I_3PRV_PROJECTION = 12,
		I_3PRV_N1 = 9,
		I_3PRV_N2 = 10,
		I_3PRV_N3 = 11,
		I_3PRV_LOCAL_SYSTEM = 13
	}

	/// <summary>
	/// The coordinates use 0 to 8, and no member has 9 to 11 or 14. AUTO_DETECT_OBJECTS is -1, so a
	/// loop over a contiguous range of values will not meet every member.
	/// </summary>
	public enum IRobotInContourRecordValues
	{
		I_ICRV_PX1 = 0,
		I_ICRV_PY1 = 1,
		I_ICRV_PZ1 = 2,
		I_ICRV_PX2 = 3,
		I_ICRV_PY2 = 4,
		I_ICRV_PZ2 = 5,
		I_ICRV_PX3 = 6,
		I_ICRV_PY3 = 7,
		I_ICRV_PZ3 = 8,
		I_ICRV_PROJECTION = 12,
		I_ICRV_NPOINTS = 13,
		I_ICRV_LOCAL = 15,
		I_ICRV_AUTO_DETECT_OBJECTS = -1
	}

	/// <summary>
	/// Values run 0 to 3 in source order, so default(IRobotIterativePrediconditionerType) is
	/// I_IPT_DIAGONAL.
	/// </summary>
	public enum IRobotIterativePrediconditionerType
	{
		I_IPT_DIAGONAL,
		I_IPT_GAUSS,
		I_IPT_CHOLESKY,
		I_IPT_ICCF
	}

	/// <summary>
	/// Source order differs from numeric order because I_ISMU_1_4 is 1 and I_ISMU_1_2 is 2.
	/// Comparing or sorting by value therefore ranks MIN, 1_4, 1_2, MAX.
	/// </summary>
	public enum IRobotIterativeSolverMemoryUsage
	{
		I_ISMU_MIN = 0,
		I_ISMU_1_2 = 2,
		I_ISMU_1_4 = 1,
		I_ISMU_MAX = 3
	}

	public enum IRobotIterativeSolverMethod
	{
		I_ISM_0,
		I_ISM_1,
		I_ISM_2
	}

	/// <summary>
	/// ProjectNew, ProjectOpen and ProjectNewFromTemplate return a success flag, while ProjectSave
	/// and ProjectSaveAs return nothing. A failure in the last two is visible only when the native
	/// side returns a failure HRESULT, which the runtime turns into an exception.
	/// </summary>
	[TypeLibType((short)4160)]
	[Guid("9526D7E2-D659-11D4-B89E-0050DA76755E")]
	[ComImport]
	public interface IRobotKernel
	{
		[DispId(1610743815)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool ProjectNew([In] IRobotProjectType _prj_type);

		[DispId(1610743816)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool ProjectOpen([In][MarshalAs(UnmanagedType.BStr)] string _file_path);

		[DispId(1610743817)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ProjectSave();

		[DispId(1610743818)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ProjectSaveAs([In][MarshalAs(UnmanagedType.BStr)] string _file_path);

		/// <summary>
		/// The result is a late-bound IDispatch object, so callers must cast it to a known
		/// interface or call it through dynamic dispatch.
		/// </summary>
		[DispId(1610743819)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetExtension([In][MarshalAs(UnmanagedType.BStr)] string _extmdl_name);

		[DispId(1610743821)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool ProjectNewFromTemplate([In][MarshalAs(UnmanagedType.BStr)] string _tmpl_file);
	}

	/// <summary>
	/// Languages are read and written per IRobotLanguage slot. Directories are read per
	/// IRobotDirectory value, and per IRobotDirectoryExtension value they are both read and
	/// written, with paths crossing as BSTRs.
	/// </summary>
	[TypeLibType((short)4160)]
	[Guid("1DC41BF2-DCCE-11D4-B8A0-0050DA76755E")]
	[ComImport]
	public interface IRobotKernelPreferences
	{
		[DispId(1610743808)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetLanguage([In] IRobotLanguage _lang_id);

		[DispId(1610743809)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetDirectory([In] IRobotDirectory _rob_dir);

		[DispId(1610743810)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetLanguage([In] IRobotLanguage _lang_id, [In] int _lang_num);

		[DispId(1610743811)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetDirectoryExt([In] IRobotDirectoryExtension _dir_ext, [In][MarshalAs(UnmanagedType.BStr)] string _full_path);

		[DispId(1610743812)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetDirectoryExt([In] IRobotDirectoryExtension _dir_ext);
	}

	/// <summary>
	/// Most calls key a label by its type plus its name. FindWithId keys it by an integer id
	/// instead, and GetAll and GetMany return collections rather than single labels.
	/// </summary>
	[TypeLibType((short)4160)]
	[Guid("B4598F10-C5BE-11D2-9860-0080C86BE4DF")]
	[ComImport]
	public interface IRobotLabelServer
	{
		[DispId(1610743808)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotLabel Create([In] IRobotLabelType lab_type, [In][MarshalAs(UnmanagedType.BStr)] string lab_name);

		[DispId(1610743809)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Store([In][MarshalAs(UnmanagedType.Interface)] IRobotLabel label);

		[DispId(1610743810)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([In] IRobotLabelType lab_type, [In][MarshalAs(UnmanagedType.BStr)] string lab_name);

		[DispId(1610743811)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Exist([In] IRobotLabelType lab_type, [In][MarshalAs(UnmanagedType.BStr)] string lab_name);

		[DispId(1610743812)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotLabel Get([In] IRobotLabelType lab_type, [In][MarshalAs(UnmanagedType.BStr)] string lab_name);

		[DispId(1610743813)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotCollection GetMany([In] IRobotLabelType lab_type);

		[DispId(1610743814)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotCollection GetAll();

		[DispId(1610743815)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotLabel FindWithId([In] int unique_id);

		[DispId(1610743816)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void StoreWithName([In][MarshalAs(UnmanagedType.Interface)] IRobotLabel _label, [In][MarshalAs(UnmanagedType.BStr)] string _label_name);

		[DispId(1610743817)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RobotNamesArray GetAvailableNames([In] IRobotLabelType _label_type);

		[DispId(1610743818)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsAvailable([In] IRobotLabelType _lab_type, [In][MarshalAs(UnmanagedType.BStr)] string _lab_name);

		[DispId(1610743819)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotLabel CreateLike([In] IRobotLabelType _lab_type, [In][MarshalAs(UnmanagedType.BStr)] string _lab_name, [In][MarshalAs(UnmanagedType.BStr)] string _like_name);

		[DispId(1610743820)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool SetDefault([In] IRobotLabelType _lab_type, [In][MarshalAs(UnmanagedType.BStr)] string _lab_name);

		[DispId(1610743821)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetDefault([In] IRobotLabelType _lab_type);

		[DispId(1610743822)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsUsed([In] IRobotLabelType _lab_type, [In][MarshalAs(UnmanagedType.BStr)] string _lab_name);

		[DispId(1610743823)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetUniqueId([In] IRobotLabelType _lab_type, [In][MarshalAs(UnmanagedType.BStr)] string _lab_name);
	}

	/// <summary>
	/// Some members share values: I_LT_SUPPORT equals I_LT_NODE_SUPPORT (0) and I_LT_MATERIAL
	/// equals I_LT_BAR_MATERIAL (8). A switch therefore cannot give them separate cases, and
	/// ToString on 0 or 8 may yield either name. Implicit members count on from the last explicit
	/// value, so PANEL_THICKNESS is 11, BAR_ELASTIC_GROUND is 14 and I_LT_COUNT is 23. No member
	/// has 9, and I_LT_UNKNOWN is -1.
	/// </summary>
	public enum IRobotLabelType
	{
		[TypeLibVar((short)64)]
		I_LT_NODE_SUPPORT,
		I_LT_NODE_RELEASE,
		I_LT_NODE_COMPATIBILITY,
		I_LT_BAR_SECTION,
		I_LT_BAR_RELEASE,
		I_LT_BAR_OFFSET,
		I_LT_BAR_CABLE,
		I_LT_BAREND_BRACKET,
		[TypeLibVar((short)64)]
		I_LT_BAR_MATERIAL,
		[TypeLibVar((short)64)]
		I_LT_EDGE_SUPPORT = 10,
		I_LT_PANEL_THICKNESS,
		I_LT_PANEL_REINFORCEMENT,
		I_LT_UNKNOWN = -1,
		I_LT_SUPPORT = 0,
		I_LT_MATERIAL = 8,
		I_LT_LINEAR_RELEASE = 13,
		I_LT_BAR_ELASTIC_GROUND,
		I_LT_NODE_RIGID_LINK,
		I_LT_MEMBER_TYPE,
		I_LT_VEHICLE,
		I_LT_SOLID_PROPERTIES,
		I_LT_BAR_GEO_IMPERFECTIONS,
		I_LT_BAR_NONLINEAR_HINGE,
		I_LT_CLADDING,
		I_LT_PANEL_CALC_MODEL,
		[TypeLibVar((short)64)]
		I_LT_COUNT
	}

	/// <summary>
	/// Values start at 1, so default(IRobotLanguage), which is 0, matches no member.
	/// </summary>
	public enum IRobotLanguage
	{
		I_L_WORK = 1,
		I_L_PRINTOUT,
		I_L_REGIONAL,
		// The interface language the parts ask for.
		I_L_INTERFACE
	}

	/// <summary>
	/// Ids fall into blocks that each start at an explicit value (1, 11, 21 and so on up to 91) and
	/// count up by one. For example, I_LI_RC_BEAM_REINFORCEMENT is 21 + 5 = 26 and
	/// I_LI_RC_SLAB_REINFORCEMENT is 93. Inserting a member inside a block shifts every later
	/// member of that block, and 0 matches no member.
	/// </summary>
	public enum IRobotLayoutId
	{
		I_LI_MODEL_GEOMETRY = 1,
		I_LI_MODEL_NODES,
		I_LI_MODEL_BARS,
		I_LI_MODEL_SUPPORTS,
		I_LI_MODEL_PROPERTIES,
		I_LI_MODEL_LOADS,
		I_LI_RC_COLUMN_DEFINITION = 11,
		I_LI_RC_COLUMN_RESULTS,
		I_LI_RC_COLUMN_REINFORCEMENT,
		I_LI_RC_COLUMN_DRAWINGS,
		I_LI_RC_BEAM_DEFINITION = 21,
		I_LI_RC_BEAM_SECTIONS,
		I_LI_RC_BEAM_HOLES,
		I_LI_RC_BEAM_LOADS,
		I_LI_RC_BEAM_RESULTS,
		I_LI_RC_BEAM_REINFORCEMENT,
		I_LI_RC_BEAM_WALL_DEFINITION = 31,
		I_LI_RC_BEAM_WALL_SECTIONS,
		I_LI_RC_BEAM_WALL_HOLES,
		I_LI_RC_BEAM_WALL_LOADS,
		I_LI_RC_BEAM_WALL_RESULTS,
		I_LI_RC_BEAM_WALL_REINFORCEMENT,
		I_LI_FOOTING_DEFINITION = 41,
		I_LI_FOOTING_LOADS,
		I_LI_FOOTING_SOIL,
		I_LI_FOOTING_RESULTS,
		I_LI_FOOTING_REINFORCEMENT,
		I_LI_DESIGN_CONNECTIONS = 51,
		I_LI_DESIGN_STEEL_ALUMINUM,
		I_LI_DESIGN_WOOD,
		I_LI_DESIGN_RC_MEMBERS,
		I_LI_TOOL_SECTION_DEFINITION = 61,
		I_LI_TOOL_TEXT_FILE,
		I_LI_TOOL_FINAL_DRAWING,
		I_LI_FOUNDATION_DEFINITION = 71,
		I_LI_FOUNDATION_LOADS,
		I_LI_FOUNDATION_SOIL,
		I_LI_FOUNDATION_RESULTS,
		I_LI_FOUNDATION_REINFORCEMENT,
		I_LI_RESULTS_DIAGRAMS = 81,
		I_LI_RESULTS_DETAILED,
		I_LI_RESULTS_STRESS_BARS,
		I_LI_RESULTS_STRESS_STRUCTURE,
		I_LI_RESULTS_MAPS,
		I_LI_RC_SLAB_REQUIRED_REINF = 91,
		I_LI_RC_SLAB_PROVIDED_REINF,
		I_LI_RC_SLAB_REINFORCEMENT
	}

	/// <summary>
	/// Values run 0 to 3 in source order, so the default value is I_LS_ULS.
	/// </summary>
	public enum IRobotLimitState
	{
		I_LS_ULS,
		I_LS_SLS,
		I_LS_ALS,
		I_LS_SPC
	}

	/// <summary>
	/// PX1 to MZ1 take 0 to 5 and PX2 to MZ2 take 6 to 11 by position. LOCAL is set to 13 and GAMMA
	/// to 15, so 12 and 14 are unused.
	/// </summary>
	public enum IRobotLinear3DRecordValues
	{
		I_L3DRV_PX1,
		I_L3DRV_PY1,
		I_L3DRV_PZ1,
		I_L3DRV_MX1,
		I_L3DRV_MY1,
		I_L3DRV_MZ1,
		I_L3DRV_PX2,
		I_L3DRV_PY2,
		I_L3DRV_PZ2,
		I_L3DRV_MX2,
		I_L3DRV_MY2,
		I_L3DRV_MZ2,
		I_L3DRV_LOCAL = 13,
		I_L3DRV_GAMMA = 15
	}

	/// <summary>
	/// Every value is explicit, 7 to 10 are unused, and LOCAL_SYSTEM is 11.
	/// </summary>
	public enum IRobotLinearOnEdgesRecordValues
	{
		I_LOERV_PX = 0,
		I_LOERV_PY = 1,
		I_LOERV_PZ = 2,
		I_LOERV_MX = 3,
		I_LOERV_MY = 4,
		I_LOERV_MZ = 5,
		I_LOERV_GAMMA = 6,
		I_LOERV_LOCAL_SYSTEM = 11
	}

	/// <summary>
	/// Values are grouped by quantity rather than by end: MX1 is 0 and MX2 is 1, PZ1 is 2 and PZ2
	/// is 3, MY1 is 4 and MY2 is 5. NODE_1 and NODE_2 follow as 6 and 7, and LOCAL is 11.
	/// </summary>
	public enum IRobotLinearRecordValues
	{
		I_LRV_MX1,
		I_LRV_MX2,
		I_LRV_PZ1,
		I_LRV_PZ2,
		I_LRV_MY1,
		I_LRV_MY2,
		I_LRV_NODE_1,
		I_LRV_NODE_2,
		I_LRV_LOCAL = 11
	}

	/// <summary>
	/// Add and Get carry the same five values in the same order. Get returns them through out
	/// parameters beside a bool, and the runtime converts the returned BSTR label name to a managed
	/// string.
	/// </summary>
	[TypeLibType((short)4160)]
	[Guid("432DD6F4-1C8A-4262-A37E-993861B40DC8")]
	[ComImport]
	public interface IRobotLinearReleaseDefList
	{
		[DispId(1610743809)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Add([In] int _edge_obj_num, [In] int _edge_idx, [In] int _obj_num, [In] int _part_idx, [In][MarshalAs(UnmanagedType.BStr)] string _label_name);

		[DispId(1610743810)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Clear();

		[DispId(1610743811)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Get([In] int _idx, out int _edge_obj_num, out int _edge_idx, out int _obj_num, out int _part_idx, [MarshalAs(UnmanagedType.BStr)] out string _label_name);

		[DispId(1610743812)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Remove([In] int _idx);
	}

	/// <summary>
	/// I_LRDT_NONE is 0, so an unset field of this type reads as NONE.
	/// </summary>
	public enum IRobotLinearReleaseDefinitionType
	{
		I_LRDT_NONE,
		I_LRDT_RELEASED,
		I_LRDT_MINUS,
		I_LRDT_PLUS
	}

	/// <summary>
	/// Set takes edge object and index, object number, part index and a label name. Find takes the
	/// same four numbers without the name, and Remove, GetLabel and Get take a _def_idx.
	/// </summary>
	[TypeLibType((short)4160)]
	[Guid("4F7AA0C2-AA40-11D4-B879-0050DA76755E")]
	[ComImport]
	public interface IRobotLinearReleaseServer
	{
		[DispId(1610743809)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Set([In] int _edge_obj_num, [In] int _edge_idx, [In] int _obj_num, [In] int _part_idx, [In][MarshalAs(UnmanagedType.BStr)] string _label_name);

		[DispId(1610743810)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Remove([In] int _def_idx);

		[DispId(1610743811)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Find([In] int _edge_obj_num, [In] int _edge_idx, [In] int _obj_num, [In] int _part_idx);

		[DispId(1610743812)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotLabel GetLabel([In] int _def_idx);

		[DispId(1610743813)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RobotLinearReleaseDef Get([In] int _def_idx);

		/// <summary>
		/// FindObject, FindEdge and FindLabel share a start index whose default is 1, which the
		/// compiler supplies whenever the argument is omitted.
		/// </summary>
		[DispId(1610743814)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int FindObject([In] int _obj_num, [In] int _part_idx, [In] int _start_def_idx = 1);

		[DispId(1610743815)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int FindEdge([In] int _edge_obj, [In] int _edge_idx, [In] int _start_def_idx = 1);

		[DispId(1610743816)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int FindLabel([In][MarshalAs(UnmanagedType.BStr)] string _label_name, [In] int _start_def_idx = 1);

		[DispId(1610743817)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetMany([In][MarshalAs(UnmanagedType.Interface)] RobotLinearReleaseDefList _deflist);
	}

	/// <summary>
	/// val_id is a short, while every enum here is int-based, so an enum value needs an explicit
	/// cast to short before it can be passed.
	/// </summary>
	[TypeLibType((short)4160)]
	[Guid("2D556A4A-CD92-11D2-986B-0080C86BE4DF")]
	[ComImport]
	public interface IRobotLoadRecord
	{
		[DispId(1610743814)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		double GetValue([In] short val_id);

		[DispId(1610743815)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetValue([In] short val_id, [In] double val);
	}
}
