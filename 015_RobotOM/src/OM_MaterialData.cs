/*
 * Declares COM interfaces for working with materials: loading or saving one material, listing and
 * loading material databases with a default name per material type, and querying an object's
 * weight, volume and material type. It also holds the enums those calls accept or describe. Each
 * member binds to the COM server by its DispId and vtable position, so the order of declarations
 * matters. Strings cross as BSTR, and the index-or-name arguments cross as VARIANT.
 */
namespace RobotOM
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	[Guid("5BCE6340-F7F8-11D2-98AB-0080C86BE4DF"), ComImport, TypeLibType((short)4160)]
	public interface IRobotMaterialData
	{
		[DispId(1610743874), MethodImpl(MethodImplOptions.InternalCall)]
		int LoadFromDBase(
			[In, MarshalAs(UnmanagedType.BStr)] string
			mater_name);

		[DispId(1610743875), MethodImpl(MethodImplOptions.InternalCall)]
		void SaveToDBase();
	}

	[Guid("56AFE684-C294-11D3-B7B3-0050DA76755E"), ComImport, TypeLibType((short)4160)]
	public interface IRobotMaterialDatabase
	{
		/// <summary>
		/// GetAll takes no filter, while Get narrows the list by an IRobotMaterialType. Both hand
		/// back a RobotNamesArray interface rather than a managed array.
		/// </summary>
		[DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)]
		[return : MarshalAs(UnmanagedType.Interface)]
		RobotNamesArray GetAll();

		[DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
		[return : MarshalAs(UnmanagedType.Interface)]
		RobotNamesArray Get(
			[In] IRobotMaterialType mater_type);

		[DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)]
		int LoadFromFile(
			[In, MarshalAs(UnmanagedType.BStr)] string file_path);

		[DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
		int Load(
			[In, MarshalAs(UnmanagedType.BStr)] string dbase_name);

		[DispId(1610743813), MethodImpl(MethodImplOptions.InternalCall)]
		[return : MarshalAs(UnmanagedType.BStr)]
		string GetDefault(
			[In] IRobotMaterialType _mater_type);

		/// <summary>
		/// GetDefault and SetDefault key the default material by type. The name travels as a BSTR
		/// in both directions.
		/// </summary>
		[DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
		void SetDefault(
			[In] IRobotMaterialType _mater_type,
			[In, MarshalAs(UnmanagedType.BStr)]
			string _mater_name);
	}

	[Guid("6728D546-E5C1-4020-878A-C8610F67205D"), ComImport, TypeLibType((short)4160)]
	public interface IRobotMaterialQuantitySurvey
	{
		[DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)]
		[return : MarshalAs(UnmanagedType.BStr)]
		string GetName(
			[In] int _idx);

		/// <summary>
		/// _idx_or_name is marshaled as a VARIANT, so one parameter can carry either an int index
		/// or a string name.
		/// </summary>
		[DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
		double GetWeight(
			[In] IRobotObjectType _obj_type,
			[In, MarshalAs(UnmanagedType.Struct)]
			object _idx_or_name);

		[DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)]
		double GetVolume(
			[In] IRobotObjectType _obj_type,
			[In,MarshalAs(UnmanagedType.Struct)]
			object _idx_or_name);

		/// <summary>
		/// This GetType takes one argument. A call with no arguments on a variable of this
		/// interface type therefore still resolves to Object.GetType, and only the one-argument
		/// form reaches the COM server.
		/// </summary>
		[DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
		IRobotMaterialType GetType(
			[In, MarshalAs(UnmanagedType.Struct)]
			object _idx_or_name);
	}


	public enum IRobotMaterialElasticType
	{
		I_MET_PERFECTLY_PLASTIC = 0,
		I_MET_PLASTIC_WITH_HARDENING = 1
	}

	/// <summary>
	/// Numbering starts at 1, so default(IRobotMaterialElasticUnloadingMethod), which is 0, matches
	/// no named member.
	/// </summary>
	public enum IRobotMaterialElasticUnloadingMethod
	{
		I_MEUM_ELASTIC = 1,
		I_MEUM_PLASTIC = 2,
		I_MEUM_DAMAGE = 3,
		I_MEUM_MIXED = 4
	}

	public enum IRobotMaterialModel
	{
		I_MM_ELASTIC = 0,
		I_MM_HUBER_MISES = 1,
		I_MM_DRUCKER_PRAGER = 2,
		I_MM_RANKIN = 3,
		I_MM_MOHR_COULOMB = 4
	}

	public enum IRobotMaterialTimberType
	{
		I_MTT_NORMAL = 0,
		I_MTT_GLUE_LAMINATED = 1,
		I_MTT_KERTO_S = 2,
		I_MTT_KERTO_Q = 3,
		I_MTT_KERTO_S_OLD = 4,
		I_MTT_KERTO_Q_OLD = 5
	}

	/// <summary>
	/// Members are declared out of numeric order (concrete is 2 but listed after aluminium at 3).
	/// Code must rely on the numbers, not the declaration order; Enum.GetValues, for example,
	/// returns them sorted by value.
	/// </summary>
	public enum IRobotMaterialType
	{
		I_MT_ALL = 0,
		I_MT_STEEL = 1,
		I_MT_ALUMINIUM = 3,
		I_MT_TIMBER = 4,
		I_MT_CONCRETE = 2,
		I_MT_OTHER = 5
	}
}
