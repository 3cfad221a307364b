/*
 * Declares COM interop types for a design-check calculation: integer enums that select buckling
 * options per design standard or name the keys of flag and value accessors, plus dual COM
 * interfaces for configuration, calculation parameters, calculation state, the calculation engine
 * and a client. Control runs through IRDimCalcEngine. Its Get/Set pairs hand out and accept
 * IRDimCalcParam and IRDimCalcConf objects, Solve takes an observer, and Results returns
 * IRDimAllRes. The configuration and state interfaces are keyed accessors: an enum member picks
 * which flag or value SetFlag, IsFlagSet, SetParamValue or GetParamValue reads or writes. Object
 * lists, load lists and client data travel as RDimStream objects rather than arrays, and every
 * enum uses int, so values cross COM as 32-bit integers.
 */
namespace RobotOM
{
	/// <summary>
	/// Letters occupy 1 to 4 with AUTO at 0, but the same letter has another number in
	/// IRDimBucklingCurveE32, where A0 takes 1 (B is 2 here and 3 there), so convert between the
	/// two by name, never by casting the integer.
	/// </summary>
	public enum IRDimBuckCurveBS59_2000 : int 
	{
		I_DBCB2_AUTO = 0,
		I_DBCB2_A = 1,
		I_DBCB2_B = 2,
		I_DBCB2_C = 3,
		I_DBCB2_D = 4,
	}

	/// <summary>
	/// User Defined I_DBD_ANS_USER_DEFINED
	/// </summary>
	public enum IRDimBuckDiagramANS : int 
	{
		/// <summary>
		/// Numbering matches IRDimBuckDiagramLRFD member for member but not the other standards: 1
		/// is PINNED_STIFF here, STIFF_PINNED in BS59 and STIFF_STIFF in CM66.
		/// </summary>
		I_DBD_ANS_USER_DEFINED = -1,
		I_DBD_ANS_PINNED_PINNED_1_0 = 0,
		I_DBD_ANS_PINNED_STIFF_0_7 = 1,
		I_DBD_ANS_STIFF_DISP_1_0 = 2,
		I_DBD_ANS_STIFF_STIFF_0_5 = 3,
		I_DBD_ANS_CANTILEVER_2_0 = 4,
		I_DBD_ANS_PINNED_DISP_2_0 = 5,
		I_DBD_ANS_PINNED_ADJBAR_3 = 6,
		I_DBD_ANS_STIFF_ADJBAR_3 = 7,
		I_DBD_ANS_INTERN_ADJBAR_6 = 8,
		I_DBD_ANS_TRUSS_CHORD_0_9 = 9,
		I_DBD_ANS_TRUSS_DIAGONAL_0_8 = 10,
		I_DBD_ANS_NO = 11,
		I_DBD_ANS_AUTO_ADJBAR = 12,
		I_DBD_ANS_INTERNAL_BRACINGS = 13,
	}

	/// <summary>
	/// User Defined I_DBDB_USER_DEFINED
	/// </summary>
	public enum IRDimBuckDiagramBS59 : int 
	{
		/// <summary>
		/// Unlike the other diagram enums, which use -1, the user-defined choice here is 1000, so a
		/// test such as value &lt; 0 misses it; declaring it ahead of 0 changes only the listing
		/// order, not any value.
		/// </summary>
		I_DBDB_USER_DEFINED = 1000,
		I_DBDB_PINNED_PINNED_1_0 = 0,
		I_DBDB_STIFF_PINNED_0_85 = 1,
		I_DBDB_STIFF_DISP_1_2 = 2,
		I_DBDB_STIFF_STIFF_0_7 = 3,
		I_DBDB_STIFF_STIFF_1_5 = 4,
		I_DBDB_STIFF_STIFF_2_0 = 5,
		I_DBDB_PINNED_ADJBAR_3 = 6,
		I_DBDB_STIFF_ADJBAR_3 = 7,
		I_DBDB_INTERN_ADJBAR_6 = 8,
		I_DBDB_TRUSS_CHORD_0_9 = 9,
		I_DBDB_TRUSS_DIAGONAL_0_8 = 10,
		I_DBDB_NO = 11,
		I_DBDB_AUTO = 12,
		I_DBDB_INTERNAL_BRACINGS = 13,
	}

	/// <summary>
	/// Shares names with IRDimBuckDiagramBS59 but lacks its STIFF_STIFF_1_5 and STIFF_STIFF_2_0
	/// entries, so every later member shifts down by two: PINNED_ADJBAR_3 is 6 in BS59 and 4 here,
	/// and 6 here is INTERN_ADJBAR_6; user-defined is -1 rather than 1000.
	/// </summary>
	public enum IRDimBuckDiagramBS59_2000 : int 
	{
		I_DBDB2_USER_DEFINED = -1,
		I_DBDB2_PINNED_PINNED_1_0 = 0,
		I_DBDB2_STIFF_PINNED_0_85 = 1,
		I_DBDB2_STIFF_DISP_1_2 = 2,
		I_DBDB2_STIFF_STIFF_0_7 = 3,
		I_DBDB2_PINNED_ADJBAR_3 = 4,
		I_DBDB2_STIFF_ADJBAR_3 = 5,
		I_DBDB2_INTERN_ADJBAR_6 = 6,
		I_DBDB2_TRUSS_CHORD_0_9 = 7,
		I_DBDB2_TRUSS_DIAGONAL_0_8 = 8,
		I_DBDB2_NO = 9,
		I_DBDB2_AUTO = 10,
		I_DBDB2_INTERNAL_BRACINGS = 11,
	}

	/// <summary>
	/// Has no user-defined or automatic member, and its 0 to 5 range reuses numbers that mean other
	/// choices in the sibling enums; NONE is 4 here, while the _NO members of the other diagram
	/// enums are 9 or 11.
	/// </summary>
	public enum IRDimBuckDiagramCB71 : int 
	{
		I_BD_CB71_PINNED_PINNED_1_0 = 0,
		I_BD_CB71_STIFF_STIFF_0_65 = 1,
		I_BD_CB71_STIFF_PINNED_0_8 = 2,
		I_BD_CB71_CANTILEVER = 3,
		I_BD_CB71_NONE = 4,
		I_BD_CB71_INTERNAL_BRACINGS = 5,
	}

	/// <summary>
	/// User Defined I_DBD_CM66_USER_DEFINED
	/// </summary>
	public enum IRDimBuckDiagramCM66 : int 
	{
		I_DBD_CM66_USER_DEFINED = -1,
		I_DBD_CM66_PINNED_PINNED_1_0 = 0,
		I_DBD_CM66_STIFF_STIFF_0_5 = 1,
		I_DBD_CM66_PINNED_STIFF_0_7 = 2,
		I_DBD_CM66_CANTILEVER_2_0 = 3,
		I_DBD_CM66_PINNED_ADJBAR_1 = 4,
		I_DBD_CM66_STIFF_ADJBAR_1 = 5,
		I_DBD_CM66_PINNED_ADJBAR_3 = 6,
		I_DBD_CM66_STIFF_ADJBAR_3 = 7,
		I_DBD_CM66_INTERN_ADJBAR_6 = 8,
		I_DBD_CM66_TRUSS_CHORD_0_9 = 9,
		I_DBD_CM66_TRUSS_DIAGONAL_0_8 = 10,
		I_DBD_CM66_NO = 11,
		I_DBD_CM66_AUTO = 12,
		I_DBD_CM66_INTERNAL_BRACINGS = 13,
	}

	/// <summary>
	/// Members are listed out of numeric order, but each value equals that of the same-suffix
	/// member in IRDimBuckDiagramCM66 and IRDimBuckDiagramEC3, so one number carries the same
	/// suffix in all three.
	/// </summary>
	public enum IRDimBuckDiagramE32 : int 
	{
		I_DBD_E32_AUTO = 12,
		I_DBD_E32_CANTILEVER_2_0 = 3,
		I_DBD_E32_INTERN_ADJBAR_6 = 8,
		I_DBD_E32_INTERNAL_BRACINGS = 13,
		I_DBD_E32_NO = 11,
		I_DBD_E32_PINNED_ADJBAR_1 = 4,
		I_DBD_E32_PINNED_ADJBAR_3 = 6,
		I_DBD_E32_PINNED_PINNED_1_0 = 0,
		I_DBD_E32_PINNED_STIFF_0_7 = 2,
		I_DBD_E32_STIFF_ADJBAR_1 = 5,
		I_DBD_E32_STIFF_ADJBAR_3 = 7,
		I_DBD_E32_STIFF_STIFF_0_5 = 1,
		I_DBD_E32_TRUSS_CHORD_0_9 = 9,
		I_DBD_E32_TRUSS_DIAGONAL_0_8 = 10,
		I_DBD_E32_USER_DEFINED = -1,
	}

	/// <summary>
	/// User Defined I_DBD_EC3_USER_DEFINED
	/// </summary>
	public enum IRDimBuckDiagramEC3 : int 
	{
		I_DBD_EC3_AUTO = 12,
		I_DBD_EC3_CANTILEVER_2_0 = 3,
		I_DBD_EC3_INTERN_ADJBAR_6 = 8,
		I_DBD_EC3_INTERNAL_BRACINGS = 13,
		I_DBD_EC3_NO = 11,
		I_DBD_EC3_PINNED_ADJBAR_1 = 4,
		I_DBD_EC3_PINNED_ADJBAR_3 = 6,
		I_DBD_EC3_PINNED_PINNED_1_0 = 0,
		I_DBD_EC3_PINNED_STIFF_0_7 = 2,
		I_DBD_EC3_STIFF_ADJBAR_1 = 5,
		I_DBD_EC3_STIFF_ADJBAR_3 = 7,
		I_DBD_EC3_STIFF_STIFF_0_5 = 1,
		I_DBD_EC3_TRUSS_CHORD_0_9 = 9,
		I_DBD_EC3_TRUSS_DIAGONAL_0_8 = 10,
		I_DBD_EC3_USER_DEFINED = -1,
	}

	/// <summary>
	/// User Defined I_DBD_LRFD_USER_DEFINED
	/// </summary>
	public enum IRDimBuckDiagramLRFD : int 
	{
		I_DBD_LRFD_USER_DEFINED = -1,
		I_DBD_LRFD_PINNED_PINNED_1_0 = 0,
		I_DBD_LRFD_PINNED_STIFF_0_7 = 1,
		I_DBD_LRFD_STIFF_DISP_1_0 = 2,
		I_DBD_LRFD_STIFF_STIFF_0_5 = 3,
		I_DBD_LRFD_CANTILEVER_2_0 = 4,
		I_DBD_LRFD_PINNED_DISP_2_0 = 5,
		I_DBD_LRFD_PINNED_ADJBAR_3 = 6,
		I_DBD_LRFD_STIFF_ADJBAR_3 = 7,
		I_DBD_LRFD_INTERN_ADJBAR_6 = 8,
		I_DBD_LRFD_TRUSS_CHORD_0_9 = 9,
		I_DBD_LRFD_TRUSS_DIAGONAL_0_8 = 10,
		I_DBD_LRFD_NO = 11,
		I_DBD_LRFD_AUTO_ADJBAR = 12,
		I_DBD_LRFD_INTERNAL_BRACINGS = 13,
	}

	/// <summary>
	/// Follows CM66 numbering from -1 to 11 but has no AUTO member, so INTERNAL_BRACINGS is 12, the
	/// number that is AUTO in CM66, E32 and EC3 and AUTO_ADJBAR in ANS and LRFD.
	/// </summary>
	public enum IRDimBuckDiagramNS34 : int 
	{
		I_DBD_NS34_USER_DEFINED = -1,
		I_DBD_NS34_PINNED_PINNED_1_0 = 0,
		I_DBD_NS34_STIFF_STIFF_0_5 = 1,
		I_DBD_NS34_PINNED_STIFF_0_7 = 2,
		I_DBD_NS34_CANTILEVER_2_0 = 3,
		I_DBD_NS34_PINNED_ADJBAR_1 = 4,
		I_DBD_NS34_STIFF_ADJBAR_1 = 5,
		I_DBD_NS34_PINNED_ADJBAR_3 = 6,
		I_DBD_NS34_STIFF_ADJBAR_3 = 7,
		I_DBD_NS34_INTERN_ADJBAR_6 = 8,
		I_DBD_NS34_TRUSS_CHORD_0_9 = 9,
		I_DBD_NS34_TRUSS_DIAGONAL_0_8 = 10,
		I_DBD_NS34_NO = 11,
		I_DBD_NS34_INTERNAL_BRACINGS = 12,
	}

	/// <summary>
	/// AUTO is 0 as in IRDimBuckCurveBS59_2000, but A0 at 1 pushes A through D one place higher
	/// than there.
	/// </summary>
	public enum IRDimBucklingCurveE32 : int 
	{
		I_DBC_E32_CURVE_AUTO = 0,
		I_DBC_E32_CURVE_A0 = 1,
		I_DBC_E32_CURVE_A = 2,
		I_DBC_E32_CURVE_B = 3,
		I_DBC_E32_CURVE_C = 4,
		I_DBC_E32_CURVE_D = 5,
	}

	/// <summary>
	/// Used with SetFlag and IsFlagSet
	/// </summary>
	public enum IRDimCalcConfFlagType : int
	{
		/// <summary>
		/// Numbering runs 1 through 21 with no gaps, so default(IRDimCalcConfFlagType), which is 0,
		/// names no member.
		/// </summary>
		I_DCCFT_CHECKSLEND = 1,
		I_DCCFT_FIRE = 2,
		I_DCCFT_INACTIVECOMP = 3,
		I_DCCFT_CHARPOINTS = 4,
		I_DCCFT_N_AND_CHAR_POINTS = 5,
		I_DCCFT_MAX_FX_POINT = 6,
		I_DCCFT_MAX_FY_POINT = 7,
		I_DCCFT_MAX_FZ_POINT = 8,
		I_DCCFT_MAX_MY_POINT = 9,
		I_DCCFT_MAX_MZ_POINT = 10,
		I_DCCFT_USERPOINTS = 11,
		I_DCCFT_USERPOINTS_ABS = 12,
		I_DCCFT_ROBOTUNITS = 13,
		I_DCCFT_INITIAL_DEFLECTIONS = 14,
		I_DCCFT_INTERNALFORCE_FX = 15,
		I_DCCFT_INTERNALFORCE_FY = 16,
		I_DCCFT_INTERNALFORCE_FZ = 17,
		I_DCCFT_INTERNALFORCE_MX = 18,
		I_DCCFT_INTERNALFORCE_MY = 19,
		I_DCCFT_INTERNALFORCE_MZ = 20,
		I_DCCFT_STRESSINCREASE = 21,
	}

	/// <summary>
	/// Used with GetParamValue and SetParamValue.
	/// </summary>
	public enum IRDimCalcConfValueType : int
	{
		/// <summary>
		/// Only keys 1 and 2 exist; IRDimCalcStateValueType gives those numbers the same names and
		/// adds 3 and 4.
		/// </summary>
		I_DCCPV_MAXSLEND = 1,
		I_DCCPV_EFFRATIO = 2,
	}

	/// <summary>
	/// ComImport with this Guid binds the declaration to an existing COM interface ID; since it is
	/// dual, early-bound calls go through vtable slots in declaration order and late-bound calls
	/// through the DispId numbers, so members must not be reordered, inserted or renumbered.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual), System.Runtime.InteropServices.Guid("2058FC71-4690-11D4-8720-0050DA7675E2")]
	public interface IRDimCalcConf
	{
		/// <summary>
		/// SetFlag and IsFlagSet are a pair keyed by the same IRDimCalcConfFlagType, and the flag
		/// state travels as an int in both directions rather than as a COM boolean.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743808)]
		void SetFlag([System.Runtime.InteropServices.In]RobotOM.IRDimCalcConfFlagType _type, [System.Runtime.InteropServices.In]int val);
		[System.Runtime.InteropServices.DispId(1610743809)]
		int IsFlagSet([System.Runtime.InteropServices.In]RobotOM.IRDimCalcConfFlagType _type);
		/// <summary>
		/// In a ComImport interface a read-write property takes two vtable slots, getter then
		/// setter, at this position, and both accessors share this DispId.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743810)]
		int NPointsNum
		{
			get;
			set;
		}
		/// <summary>
		/// Double-valued counterpart of the flag pair, keyed by IRDimCalcConfValueType.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743812)]
		void SetParamValue([System.Runtime.InteropServices.In]RobotOM.IRDimCalcConfValueType _type, [System.Runtime.InteropServices.In]double val);
		[System.Runtime.InteropServices.DispId(1610743813)]
		double GetParamValue([System.Runtime.InteropServices.In]RobotOM.IRDimCalcConfValueType _type);
		/// <summary>
		/// The user characteristic points are handled through four calls: ClearUserCharPoints,
		/// GetUserCharPointsNum for the count, WriteUserCharPoint, which takes only a value and no
		/// position, and ReadUserCharPoint, which takes a number.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743814)]
		void ClearUserCharPoints();
		[System.Runtime.InteropServices.DispId(1610743815)]
		int GetUserCharPointsNum();
		[System.Runtime.InteropServices.DispId(1610743816)]
		void WriteUserCharPoint([System.Runtime.InteropServices.In]double val);
		[System.Runtime.InteropServices.DispId(1610743817)]
		double ReadUserCharPoint([System.Runtime.InteropServices.In]int no);
		[System.Runtime.InteropServices.DispId(1610743818)]
		void SetAutoDeflectionsLoadCase([System.Runtime.InteropServices.In]int case_no, [System.Runtime.InteropServices.In]int comp_index);
		/// <summary>
		/// Returns both halves of the pair stored by SetAutoDeflectionsLoadCase, a case number and
		/// a component index, through out parameters rather than a return value.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743819)]
		void GetAutoDeflectionsLoadCase(out int case_no, out int comp_index);
		/// <summary>
		/// Both client-data calls take an RDimStream supplied by the caller; In applies to the
		/// interface pointer only, so ReadClientData returns no new reference and any data must go
		/// through the stream object passed in.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743820)]
		void WriteClientData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]RobotOM.RDimStream val);
		[System.Runtime.InteropServices.DispId(1610743821)]
		void ReadClientData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]RobotOM.RDimStream ret);
		[System.Runtime.InteropServices.DispId(1610743822)]
		void ModalEditBasicParams();
		/// <summary>
		/// CasesNum, GetCaseNo, GetCaseCompNum and GetCaseName work as a chain: GetCaseNo takes a
		/// position, GetCaseCompNum and GetCaseName take a case number, and GetCaseName also takes
		/// a component index.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743823)]
		int CasesNum
		{
			get;
		}
		[System.Runtime.InteropServices.DispId(1610743824)]
		int GetCaseNo([System.Runtime.InteropServices.In]int index);
		[System.Runtime.InteropServices.DispId(1610743825)]
		int GetCaseCompNum([System.Runtime.InteropServices.In]int case_no);
		/// <summary>
		/// The name comes back as a BSTR, which the interop marshaller converts to a managed string
		/// and frees.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743826)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetCaseName([System.Runtime.InteropServices.In]int case_no, [System.Runtime.InteropServices.In]int comp_index);
	}

	/// <summary>
	/// Limit State Type.
	/// </summary>
	public enum IRDimCalcParamLimitStateType : int
	{
		/// <summary>
		/// Keys for SetLimitState and GetLimitState, each carrying one int per limit state.
		/// </summary>
		I_DCPLST_ULTIMATE = 1,
		I_DCPLST_SERVICEABILITY = 2,
	}

	/// <summary>
	/// Type of the verification.
	/// </summary>
	public enum IRDimCalcParamVerifType : int
	{
		/// <summary>
		/// These numbers feed both the read-only VerifType property and SetObjsList, which takes a
		/// type together with its object stream.
		/// </summary>
		I_DCPVT_MEMBERS_VERIF = 1,
		I_DCPVT_GROUPS_VERIF = 2,
		I_DCPVT_GROUPS_DESIGN = 3,
	}

	/// <summary>
	/// Groups the inputs of one calculation: verification type, object list, limit states, load
	/// list and optimisation parameters. Each has a Set/Get pair except VerifType, which is
	/// read-only here, while SetObjsList is the only member that takes an IRDimCalcParamVerifType
	/// to write.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual), System.Runtime.InteropServices.Guid("C508E4B2-158D-11D5-9945-00008653042C")]
	public interface IRDimCalcParam
	{
		[System.Runtime.InteropServices.DispId(1610743808)]
		RobotOM.IRDimCalcParamVerifType VerifType
		{
			get;
		}
		[System.Runtime.InteropServices.DispId(1610743809)]
		void SetObjsList([System.Runtime.InteropServices.In]RobotOM.IRDimCalcParamVerifType Type, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]RobotOM.RDimStream @in);
		/// <summary>
		/// Unlike SetObjsList, takes no verification type, only the stream.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743810)]
		void GetObjsList([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]RobotOM.RDimStream @in);
		[System.Runtime.InteropServices.DispId(1610743811)]
		void SetLimitState([System.Runtime.InteropServices.In]RobotOM.IRDimCalcParamLimitStateType Type, [System.Runtime.InteropServices.In]int val);
		[System.Runtime.InteropServices.DispId(1610743812)]
		int GetLimitState([System.Runtime.InteropServices.In]RobotOM.IRDimCalcParamLimitStateType Type);
		[System.Runtime.InteropServices.DispId(1610743813)]
		void SetLoadsList([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]RobotOM.RDimStream @in);
		[System.Runtime.InteropServices.DispId(1610743814)]
		void GetLoadsList([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]RobotOM.RDimStream @in);
		[System.Runtime.InteropServices.DispId(1610743815)]
		void SetOptimParam([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]RobotOM.IRDimOptimParam val);
		[System.Runtime.InteropServices.DispId(1610743816)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		RobotOM.IRDimOptimParam GetOptimParam();
	}

	/// <summary>
	/// MANUAL_VERIF takes 1 here, so MEMBERS_VERIF is 2 in this enum but 1 in
	/// IRDimCalcParamVerifType; the two cannot be cast into each other.
	/// </summary>
	public enum IRDimCalcStateCalcType : int
	{
		I_DCSPV_MANUAL_VERIF = 1,
		I_DCSPV_MEMBERS_VERIF = 2,
		I_DCSPV_GROUP_VERIF = 3,
		I_DCSPV_DIMENSIONING = 4,
		I_DCSPV_OPTIMIZATION = 5,
	}

	/// <summary>
	/// CHECKSLEND matches the configuration flag's value 1, but FIRE does not: it is 3 here and 2
	/// in IRDimCalcConfFlagType.
	/// </summary>
	public enum IRDimCalcStateFlagType : int
	{
		I_DCSFT_CHECKSLEND = 1,
		I_DCSFT_POINTMIDDLE = 2,
		I_DCSFT_FIRE = 3,
	}

	public enum IRDimCalcStateValueType : int
	{
		I_DCSVT_MAXSLEND = 1,
		I_DCSVT_EFFRATIO = 2,
		I_DCSVT_BUCKCOEFF_Y = 3,
		I_DCSVT_BUCKCOEFF_Z = 4,
	}

	/// <summary>
	/// Mirrors the keyed accessors and client-data calls of IRDimCalcConf with its own enums. Its
	/// DispIds jump from 1610743809 to 1610743812, and they stay as declared because late-bound
	/// callers address members by these numbers.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual), System.Runtime.InteropServices.Guid("561CF201-B42B-11D9-869E-0050DA7675E2")]
	public interface IRDimCalcState
	{
		[System.Runtime.InteropServices.DispId(1610743808)]
		void SetFlag([System.Runtime.InteropServices.In]RobotOM.IRDimCalcStateFlagType _type, [System.Runtime.InteropServices.In]int val);
		[System.Runtime.InteropServices.DispId(1610743809)]
		int IsFlagSet([System.Runtime.InteropServices.In]RobotOM.IRDimCalcStateFlagType _type);
		[System.Runtime.InteropServices.DispId(1610743812)]
		void SetParamValue([System.Runtime.InteropServices.In]RobotOM.IRDimCalcStateValueType _type, [System.Runtime.InteropServices.In]double val);
		[System.Runtime.InteropServices.DispId(1610743813)]
		double GetParamValue([System.Runtime.InteropServices.In]RobotOM.IRDimCalcStateValueType _type);
		[System.Runtime.InteropServices.DispId(1610743814)]
		void WriteClientData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]RobotOM.RDimStream val);
		[System.Runtime.InteropServices.DispId(1610743815)]
		void ReadClientData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]RobotOM.RDimStream ret);
	}

	/// <summary>
	/// GetCalcParam/SetCalcParam and GetCalcConf/SetCalcConf exchange whole interface objects
	/// rather than single values.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual), System.Runtime.InteropServices.Guid("C508E4B7-158D-11D5-9945-00008653042C")]
	public interface IRDimCalcEngine
	{
		[System.Runtime.InteropServices.DispId(1610743808)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		RobotOM.IRDimCalcParam GetCalcParam();
		[System.Runtime.InteropServices.DispId(1610743809)]
		void SetCalcParam([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]RobotOM.IRDimCalcParam val);
		[System.Runtime.InteropServices.DispId(1610743810)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		RobotOM.IRDimCalcConf GetCalcConf();
		[System.Runtime.InteropServices.DispId(1610743811)]
		void SetCalcConf([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]RobotOM.IRDimCalcConf val);
		/// <summary>
		/// The observer is marshalled as a plain IDispatch pointer, so it is typed object here, and
		/// any object that can be exposed through IDispatch can be passed.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743812)]
		void Solve([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]object observer);
		[System.Runtime.InteropServices.DispId(1610743813)]
		void Terminate();
		/// <summary>
		/// Returns the IRDimAllRes interface as a COM interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743814)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		RobotOM.IRDimAllRes Results();
	}

	/// <summary>
	/// Specifies the type of the client calculation configuration window
	/// </summary>
	public enum IRDimClientCalcConfDefaultWndType : int
	{
		/// <summary>
		/// Values 1 and 2 are what IRDimClient.GetCalcConfDefaultWndType returns; 0 names no
		/// member.
		/// </summary>
		I_DCCCDWT_BASIC_TYPE = 1,
		I_DCCCDWT_WITH_DURATION_OPT_TYPE = 2,
	}

	/// <summary>
	/// Connect receives an RDimConnection, GetRDimCodeService returns an IRDimCodeService, and
	/// GetCodeUnitName and GetCodeUnitCoef are keyed by the same IRDimUnitType, one returning a
	/// BSTR name and the other a double.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual), System.Runtime.InteropServices.Guid("EC7B6C13-7F98-11D2-990B-00201888053E")]
	public interface IRDimClient
	{
		[System.Runtime.InteropServices.DispId(1610743808)]
		void Connect([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]RobotOM.RDimConnection val);
		[System.Runtime.InteropServices.DispId(1610743809)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		RobotOM.IRDimCodeService GetRDimCodeService();
		[System.Runtime.InteropServices.DispId(1610743810)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetCodeUnitName([System.Runtime.InteropServices.In]RobotOM.IRDimUnitType Type);
		[System.Runtime.InteropServices.DispId(1610743811)]
		double GetCodeUnitCoef([System.Runtime.InteropServices.In]RobotOM.IRDimUnitType Type);
		[System.Runtime.InteropServices.DispId(1610743812)]
		RobotOM.IRDimClientCalcConfDefaultWndType GetCalcConfDefaultWndType();
		/// <summary>
		/// Read-only, and returned as a plain int rather than as an interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610743813)]
		int CmpndProfService
		{
			get;
		}
	}
}
