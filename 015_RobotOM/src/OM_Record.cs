/*
 * Declares COM interfaces for individual load records, plus a manager that creates, fetches and
 * deletes records by index and the enum of record types that manager accepts. Each record exposes
 * numeric parameters through GetValue and SetValue keyed by a short identifier. Depending on its
 * kind, a record also exposes geometry through indexed point, vector or contour-point accessors
 * and geometric limits given as a RobotGeoLayer. Derived interfaces restate the members they share
 * with their base because COM interop builds each imported interface's vtable from that
 * interface's own declarations only. Member order and DispIds must therefore match the server
 * exactly.
 */
namespace RobotOM
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// 0x1040 is the same flag value as the 4160 used on other interfaces: dual and dispatchable.
	/// </summary>
	[Guid("DDA889F0-FF33-11D3-B7E6-0050DA76755E"), ComImport, TypeLibType((short)0x1040)]
	public interface IRobotLoadRecord2 : IRobotLoadRecord
	{
		/// <summary>
		/// GetValue and SetValue reuse the same DispIds as in the other record interfaces. Removing
		/// them here would shift the vtable slot of every later member.
		/// </summary>
		[DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
		double GetValue([In] short val_id);
		[DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)]
		void SetValue([In] short val_id, [In] double val);
		/// <summary>
		/// The layer is passed as a COM interface pointer, and GetGeoLimits returns one the same
		/// way. The bool result comes straight from the server.
		/// </summary>
		[DispId(1610809345), MethodImpl(MethodImplOptions.InternalCall)]
		bool SetGeoLimits([In, MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
		[DispId(1610809346), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RobotGeoLayer GetGeoLimits();
	}


	[Guid("9E1246A5-7EE1-490C-87CF-D2A8B2D4433C"), ComImport, TypeLibType((short)0x1040)]
	public interface IRobotLoadRecordBarTrapezoidal : IRobotLoadRecord2
	{
		/// <summary>
		/// All four IRobotLoadRecord2 members are restated in the same order with the same DispIds
		/// before the new ones. This puts SetPoint and GetPoint in the slots the server expects.
		/// </summary>
		[DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
		double GetValue([In] short val_id);
		[DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)]
		void SetValue([In] short val_id, [In] double val);
		[DispId(1610809345), MethodImpl(MethodImplOptions.InternalCall)]
		bool SetGeoLimits([In, MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
		[DispId(1610809346), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RobotGeoLayer GetGeoLimits();
		/// <summary>
		/// SetPoint takes a point index plus four doubles, and GetPoint hands the same four back
		/// through out parameters for that index.
		/// </summary>
		[DispId(1610874882), MethodImpl(MethodImplOptions.InternalCall)]
		void SetPoint([In] int _pt_idx, [In] double _px, [In] double _py, [In] double _pz, [In] double _x);
		[DispId(1610874883), MethodImpl(MethodImplOptions.InternalCall)]
		void GetPoint([In] int _pt_idx, out double _px, out double _py, out double _pz, out double _x);
	}

	/// <summary>
	/// Adds nothing to IRobotLoadRecord2, but it has its own Guid. A cast to it therefore succeeds
	/// only if the server object answers QueryInterface for that interface.
	/// </summary>
	[Guid("CC38346D-0306-4022-AB63-715BBB55A473"), ComImport, TypeLibType((short)4160)]
	public interface IRobotLoadRecordDead : IRobotLoadRecord2
	{
		[DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
		double GetValue([In] short val_id);
		[DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)]
		void SetValue([In] short val_id, [In] double val);
		[DispId(1610809345), MethodImpl(MethodImplOptions.InternalCall)]
		bool SetGeoLimits([In, MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
		[DispId(1610809346), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RobotGeoLayer GetGeoLimits();
	}

	[Guid("7E464D51-F1B0-11D2-98A2-0080C86BE4DF"), ComImport, TypeLibType((short)0x1040)]
	public interface IRobotLoadRecordIn3Points : IRobotLoadRecord
	{
		[DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
		double GetValue([In] short val_id);
		[DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)]
		void SetValue([In] short val_id, [In] double val);
		[DispId(1610809344), MethodImpl(MethodImplOptions.InternalCall)]
		void SetPoint([In] int which_point, [In] double _x, [In] double _y, [In] double _z);
		/// <summary>
		/// Unlike IRobotLoadRecordLinear, GetPoint here returns an int alongside the out
		/// coordinates.
		/// </summary>
		[DispId(1610809345), MethodImpl(MethodImplOptions.InternalCall)]
		int GetPoint([In] int which_point, out double _x, out double _y, out double _z);
		/// <summary>
		/// DispIds jump from 1610809345 to 1610809347. Don't renumber them to close the gap,
		/// because late-bound calls are resolved by these exact identifiers.
		/// </summary>
		[DispId(1610809347), MethodImpl(MethodImplOptions.InternalCall)]
		bool SetGeoLimits([In, MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
		[DispId(1610809348), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RobotGeoLayer GetGeoLimits();
	}

	[Guid("7E464D53-F1B0-11D2-98A2-0080C86BE4DF"), ComImport, TypeLibType((short)0x1040)]
	public interface IRobotLoadRecordInContour : IRobotLoadRecord
	{
		[DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
		double GetValue([In] short val_id);
		[DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)]
		void SetValue([In] short val_id, [In] double val);
		/// <summary>
		/// SetVector and GetVector carry a single xyz triple for the whole record, apart from the
		/// indexed point accessors that follow.
		/// </summary>
		[DispId(1610809344), MethodImpl(MethodImplOptions.InternalCall)]
		void SetVector([In] double vx, [In] double vy, [In] double vz);
		[DispId(1610809345), MethodImpl(MethodImplOptions.InternalCall)]
		void GetVector(out double vx, out double vy, out double vz);
		[DispId(1610809346), MethodImpl(MethodImplOptions.InternalCall)]
		void SetPoint([In] int which_point, [In] double _x, [In] double _y, [In] double _z);
		[DispId(1610809347), MethodImpl(MethodImplOptions.InternalCall)]
		int GetPoint([In] int which_point, out double _x, out double _y, out double _z);
		/// <summary>
		/// Contour points are set and read through their own pair of methods, separate from
		/// SetPoint and GetPoint.
		/// </summary>
		[DispId(1610809348), MethodImpl(MethodImplOptions.InternalCall)]
		void SetContourPoint([In] int which_point, [In] double _x, [In] double _y, [In] double _z);
		[DispId(1610809349), MethodImpl(MethodImplOptions.InternalCall)]
		void GetContourPoint([In] int which_point, out double _x, out double _y, out double _z);
		[DispId(1610809351), MethodImpl(MethodImplOptions.InternalCall)]
		bool SetGeoLimits([In, MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
		[DispId(1610809352), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RobotGeoLayer GetGeoLimits();
	}

	/// <summary>
	/// Unlike the three-point and contour records, this interface has no geometric-limit methods;
	/// it offers only values and indexed points.
	/// </summary>
	[Guid("5B6731F0-F344-11D2-98A6-0080C86BE4DF"), ComImport, TypeLibType((short)0x1040)]
	public interface IRobotLoadRecordLinear : IRobotLoadRecord
	{
		[DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
		double GetValue([In] short val_id);
		[DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)]
		void SetValue([In] short val_id, [In] double val);
		[DispId(1610809344), MethodImpl(MethodImplOptions.InternalCall)]
		void SetPoint([In] int which_point, [In] double _x, [In] double _y, [In] double _z);
		[DispId(1610809345), MethodImpl(MethodImplOptions.InternalCall)]
		void GetPoint([In] int which_point, out double _x, out double _y, out double _z);
	}

	[Guid("7E464D50-F1B0-11D2-98A2-0080C86BE4DF"), ComImport, TypeLibType((short)4160)]
	public interface IRobotLoadRecordLinear3D : IRobotLoadRecord
	{
		[DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
		double GetValue([In] short val_id);
		[DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)]
		void SetValue([In] short val_id, [In] double val);
		[DispId(1610809344), MethodImpl(MethodImplOptions.InternalCall)]
		void SetPoint([In] int which_point, [In] double _x, [In] double _y, [In] double _z);
		[DispId(1610809345), MethodImpl(MethodImplOptions.InternalCall)]
		void GetPoint([In] int which_point, out double _x, out double _y, out double _z);
	}

	/// <summary>
	/// New returns an int index, while Create returns the record interface directly. Get and Delete
	/// both take a record_index.
	/// </summary>
	[Guid("2D556A4B-CD92-11D2-986B-0080C86BE4DF"), ComImport, TypeLibType((short)0x1040)]
	public interface IRobotLoadRecordMngr
	{
		[DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)]
		int New([In] IRobotLoadRecordType record_type);
		[DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotLoadRecord Get([In] int record_index);
		[DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([In] int record_index);
		[DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotLoadRecord Create([In] IRobotLoadRecordType _load_type);
	}

	/// <summary>
	/// Same members and DispIds as IRobotLoadRecordIn3Points, but with its own Guid, so a cast
	/// between the two depends on what the server object implements.
	/// </summary>
	[Guid("7E464D52-F1B0-11D2-98A2-0080C86BE4DF"), ComImport, TypeLibType((short)0x1040)]
	public interface IRobotLoadRecordThermalIn3Points : IRobotLoadRecord
	{
		[DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
		double GetValue([In] short val_id);
		[DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)]
		void SetValue([In] short val_id, [In] double val);
		[DispId(1610809344), MethodImpl(MethodImplOptions.InternalCall)]
		void SetPoint([In] int which_point, [In] double _x, [In] double _y, [In] double _z);
		[DispId(1610809345), MethodImpl(MethodImplOptions.InternalCall)]
		int GetPoint([In] int which_point, out double _x, out double _y, out double _z);
		[DispId(1610809347), MethodImpl(MethodImplOptions.InternalCall)]
		bool SetGeoLimits([In, MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
		[DispId(1610809348), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RobotGeoLayer GetGeoLimits();
	}


	/// <summary>
	/// Load Record Type
	/// </summary>
	public enum IRobotLoadRecordType
	{
		/// <summary>
		/// Values are neither in numeric order nor contiguous. Treat them as fixed identifiers
		/// shared with the server, not as a range to iterate over.
		/// </summary>
		I_LRT_NODE_FORCE = 0,
		I_LRT_NODE_DISPLACEMENT = 1,
		I_LRT_BAR_DILATATION = 2,
		I_LRT_BAR_FORCE_CONCENTRATED = 3,
		I_LRT_BAR_MOMENT_DISTRIBUTED = 4,
		I_LRT_BAR_UNIFORM = 5,
		I_LRT_BAR_TRAPEZOIDALE = 6,
		/// <summary>
		/// TypeLibVar(64) marks this member hidden in the type library. I_LRT_DEAD further down
		/// carries the same value 7.
		/// </summary>
		[TypeLibVar((short)64)]
		I_LRT_BAR_DEAD = 7,
		I_LRT_BAR_THERMAL = 8,
		I_LRT_LINEAR = 21,
		I_LRT_LINEAR_3D = 19,
		I_LRT_NODE_AUXILIARY = 20,
		I_LRT_POINT_AUXILIARY = 23,
		I_LRT_IN_3_POINTS = 22,
		I_LRT_PRESSURE = 24,
		I_LRT_THERMAL_IN_3_POINTS = 25,
		I_LRT_IN_CONTOUR = 28,
		I_LRT_NODE_FORCE_MASS = 30,
		I_LRT_BAR_FORCE_CONCENTRATED_MASS = 33,
		I_LRT_BAR_UNIFORM_MASS = 35,
		I_LRT_BAR_TRAPEZOIDALE_MASS = 36,
		I_LRT_MASS_ACTIVATION = 39,
		I_LRT_SPECTRUM_VALUE = 40,
		I_LRT_UNIFORM = 26,
		/// <summary>
		/// I_LRT_THERMAL shares 8 with I_LRT_BAR_THERMAL, and I_LRT_NODE_FORCE_IN_POINT shares 23
		/// with I_LRT_POINT_AUXILIARY. Aliased names can't be told apart once passed: ToString may
		/// return either, and a switch can't hold case labels for both.
		/// </summary>
		I_LRT_THERMAL = 8,
		I_LRT_NODE_FORCE_IN_POINT = 23,
		I_LRT_LINEAR_ON_EDGES = 69,
		I_LRT_DEAD = 7,
		I_LRT_SURFACE_ON_OBJECT = 70,
		I_LRT_MOBILE_POINT_FORCE = 53,
		I_LRT_MOBILE_DISTRIBUTED = 55
	}
}
