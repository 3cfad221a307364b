/*
 * Declares the int-valued enumerations that the RobotOM interop layer passes to and from the COM
 * object model. They cover joint detail kinds, bar load-record indices, end releases, section and
 * shape codes, load-case analysis kinds and natures, cladding, and code-combination coefficients.
 * None of these types holds state or calls another. Each is a set of named int constants, and what
 * crosses the COM boundary is a member's number, not its name. Several enums give two names the
 * same number. C# does not check enum casts, so any int returned by the object model can appear in
 * these types, including values with no name here.
 */
namespace RobotOM
{
	/// <summary>
	/// Numbered densely from 0 to 21 with no repeats, so each value maps to exactly one name; from
	/// 7 onward, except 16 and 17, the names pair an L_ part with an R_ part.
	/// </summary>
	public enum tagIRJointElementType
	{
		I_JET_R_ANGLES_WEB = 0,
		I_JET_R_ANGLES_FLANGE = 1,
		I_JET_R_STIFF_SHORT = 2,
		I_JET_R_STIFF_LONG = 3,
		I_JET_R_SEATS = 4,
		I_JET_R_SEATS_ANGLES = 5,
		I_JET_R_PLATES = 6,
		I_JET_L_ANGLES_R_ANGLES_WEB = 7,
		I_JET_L_STIFF_SHORT_R_STIFF_SHORT = 8,
		I_JET_L_STIFF_SHORT_R_STIFF_LONG = 9,
		I_JET_L_STIFF_LONG_R_STIFF_SHORT = 10,
		I_JET_L_STIFF_LONG_R_STIFF_LONG = 11,
		I_JET_L_SEATS_R_SEATS = 12,
		I_JET_L_SEATS_R_SEATS_ANGLES = 13,
		I_JET_L_SEATS_ANGLES_R_SEATS = 14,
		I_JET_L_SEATS_ANGLES_R_SEATS_ANGLES = 15,
		I_JET_R_PLATES_WEB = 16,
		I_JET_R_SEATS_PLATES = 17,
		I_JET_L_PLATES_R_PLATES_WEB = 18,
		I_JET_L_SEATS_PLATES_R_SEATS_PLATES = 19,
		I_JET_L_SEATS_PLATES_R_SEATS = 20,
		I_JET_L_SEATS_R_SEATS_PLATES = 21
	}

	public enum tagIRJointExtType
	{
		I_EXT_NONE = 0,
		I_EXT_ANGLE2BEAM = 1
	}

	/// <summary>
	/// I_JFCBST_NONE is 0, so default(tagIRJointFixedColumnBaseStiffType) and any zero-initialised
	/// field already read as NONE.
	/// </summary>
	public enum tagIRJointFixedColumnBaseStiffType
	{
		I_JFCBST_NONE = 0,
		I_JFCBST_SIMPLE = 1,
		I_JFCBST_COMPLEX = 2,
		I_JFCBST_TRAPEZOID = 3
	}

	public enum tagIRJointFootBoltsArrangement
	{
		I_JFBA_2VERT = 0,
		I_JFBA_2HOR = 1,
		I_JFBA_4COMB = 2
	}

	public enum tagIRJointFootPlateType
	{
		I_JFPT_NONE = 0,
		I_JFPT_WELD = 1,
		I_JFPT_ANGLE = 2
	}

	/// <summary>
	/// Starts at 1, so default(tagIRJointFootStiffType) is 0, which has no name here;
	/// Enum.IsDefined returns false for it, and an unset field prints as "0".
	/// </summary>
	public enum tagIRJointFootStiffType
	{
		I_JFST_1 = 1,
		I_JFST_2 = 2,
		I_JFST_3 = 3,
		I_JFST_4 = 4,
		I_JFST_5 = 5,
		I_JFST_6 = 6,
		I_JFST_7 = 7,
		I_JFST_8 = 8
	}

	public enum tagIRJointFrameType
	{
		I_JFT_BRACED = 0,
		I_JFT_SWAY = 1
	}

	public enum tagIRJointGlobalAnalysisType
	{
		I_JGAT_ELASTIC = 0,
		I_JGAT_ELASTIC_PLASTIC = 1,
		I_JGAT_RIGID_PLASTIC = 2
	}

	public enum tagIRJointGussetCornersType
	{
		I_JGCT_ACUTE = 0,
		I_JGCT_CUT_IN = 1,
		I_JGCT_CUT_OUT = 2
	}

	public enum tagIRJointGussetCrossProfileCutting
	{
		I_JGCPC_CONTINUE_LEFTUPPER_RIGHTLOWER = 0,
		I_JGCPC_CONTINUE_LEFTLOWER_RIGHTUPPER = 1,
		I_JGCPC_ALL_CUTTED = 2
	}

	public enum tagIRJointGussetDiagonalePositionType
	{
		I_JGDPT_LONG_FLANGE = 0,
		I_JGDPT_SHORT_FLANGE = 1,
		I_JGDPT_LONG_FLANGE_INV = 2,
		I_JGDPT_SHORT_FLANGE_INV = 3
	}

	public enum tagIRJointGussetFixType
	{
		I_JGFT_BOLTED = 0,
		I_JGFT_WELDED = 1
	}

	public enum tagIRJointGussetFlangePlateRegularType
	{
		I_JGFPRT_REGULAR = 0,
		I_JGFPRT_IRREGULAR = 1
	}

	public enum tagIRJointGussetFlangeProfileCutting
	{
		I_JGFPC_CONTINUOUS = 0,
		I_JGFPC_CUTTED = 1
	}

	public enum tagIRJointGussetSimpleProfilePosition
	{
		I_JGSPP_VERTICAL = 0,
		I_JGSPP_DIAGONAL = 1
	}

	public enum tagIRJointKneeDiagonalStiffType
	{
		I_JKDST_LEFT = 0,
		I_JKDST_RIGHT = 1,
		I_JKDST_DOUBLE = 2
	}

	public enum tagIRJointKneeFixType
	{
		I_JKFT_WELDED = 0,
		I_JKFT_BOLTED = 1
	}

	public enum tagIRJointKneeMaterials
	{
		I_JKM_PLATE = 0,
		I_JKM_PLATE_LEFT = 1,
		I_JKM_FLAN_PLATE_UPPER = 2,
		I_JKM_FLAN_PLATE_LOWER = 3,
		I_JKM_WEB_COLUMN_STIFF_H_UPPER = 4,
		I_JKM_WEB_COLUMN_STIFF_H_LOWER = 5,
		I_JKM_WEB_BEAM_STIFF_V_UPPER = 6,
		I_JKM_WEB_BEAM_STIFF_V_LOWER = 7,
		I_JKM_TENSION_PLATE_UPPER = 8,
		I_JKM_TENSION_PLATE_LOWER = 9
	}

	public enum tagIRJointKneeReinfType
	{
		I_JKRT_NONE = 0,
		I_JKRT_STIFF = 1,
		I_JKRT_BRACKET = 2
	}

	public enum tagIRJointKneeType
	{
		I_JKT_BEAM2BEAM = 0,
		I_JKT_BEAM2COLUMN = 1,
		I_JKT_BEAM2COLUMN_CONTINUE = 2
	}

	public enum tagIRJointKneeWebStiffType
	{
		I_JKWST_NONE = 0,
		I_JKWST_PLATE = 1,
		I_JKWST_DIAG = 2
	}

	/// <summary>
	/// Starts at 1 like the foot-stiffener enum, so a zero value here is unnamed rather than a load
	/// type.
	/// </summary>
	public enum tagIRJointLoadType
	{
		I_JLT_ROBOT_FORCES = 1,
		I_JLT_MANUAL_FORCES = 2
	}

	public enum tagIRJointPinnedColumnBaseStiffType
	{
		I_JPCBST_LRDIAG = 0,
		I_JPCBST_LDIAG = 1,
		I_JPCBST_RDIAG = 2,
		I_JPCBST_LRI = 3,
		I_JPCBST_LI = 4,
		I_JPCBST_RI = 5,
		I_JPCBST_NONE = 6,
		I_JPCBST_SIMPLE = 7,
		I_JPCBST_TRAPEZOID = 8
	}

	/// <summary>
	/// Also starts at 1, so a default-initialised value is not any of the three footing types.
	/// </summary>
	public enum tagIRJointSpreadFootingType
	{
		I_JSFT_RECT_CROSS_SECT = 1,
		I_JSFT_ABRUPT_CHANGES_HEIGHT = 2,
		I_JSFT_TAPERED = 3
	}

	/// <summary>
	/// UNKNOWN is -1, not 0, so an unset field holds 0 and reads as I_JTPT_RECT rather than as
	/// unknown.
	/// </summary>
	public enum tagIRJointTubeProfileType
	{
		I_JTPT_RECT = 0,
		I_JTPT_TUBE = 1,
		I_JTPT_RECT_RECT = 2,
		I_JTPT_RECT_TUBE = 3,
		I_JTPT_TUBE_TUBE = 4,
		I_JTPT_UNKNOWN = -1
	}

	/// <summary>
	/// As with the profile type, NONE is -1 and the default value 0 is I_JTT_T.
	/// </summary>
	public enum tagIRJointTubeType
	{
		I_JTT_T = 0,
		I_JTT_Y = 1,
		I_JTT_X = 2,
		I_JTT_N = 3,
		I_JTT_K = 4,
		I_JTT_KT = 5,
		I_JTT_NONE = -1
	}

	public enum tagIRJointWebFlangeRelativePos
	{
		I_JWFRP_WEB_LONG = 0,
		I_JWFRP_WEB_TRAN = 1,
		I_JWFRP_FLANGE_LONG = 2,
		I_JWFRP_FLANGE_TRAN = 3,
		I_JWFRP_OTHER = 4
	}

	public enum tagIRJointWebType
	{
		I_JWT_SINGLE = 0,
		I_JWT_DOUBLE = 1
	}

	/// <summary>
	/// The I_JWT_ prefix is also used by tagIRJointWebType and tagIRJointWeldType; C# scopes member
	/// names to their enum, so the three never clash but must always be qualified with the type.
	/// </summary>
	public enum tagIRJointWedgeType
	{
		I_JWT_NONE = 0,
		I_JWT_I = 1,
		I_JWT_L = 2,
		I_JWT_T = 3,
		I_JWT_X = 4
	}

	public enum tagIRJointWeldType
	{
		I_JWT_FILLET = 0,
		I_JWT_BUTT = 1
	}

	/// <summary>
	/// Starts at 1; 0 is not a named assembling parameter.
	/// </summary>
	public enum tagIRobotBarCableAssemblingParamType
	{
		I_BCAPT_STRESSES_SIGMA = 1,
		I_BCAPT_FORCE_FO = 2,
		I_BCAPT_LENGTH_L = 3,
		I_BCAPT_ELONGATION_DL_RELATIVE = 4,
		I_BCAPT_ELONGATION_DL = 5
	}

	/// <summary>
	/// ENTIRE_STRUCTURE stands apart at 15, so the values are not a dense 0..3 range and must not
	/// be used as array indices without a check.
	/// </summary>
	public enum tagIRobotBarDeadRecordValues
	{
		I_BDRV_X = 0,
		I_BDRV_Y = 1,
		I_BDRV_Z = 2,
		I_BDRV_ENTIRE_STRUCTURE = 15
	}

	/// <summary>
	/// Only two members, 0 and 13; 13 matches the RELATIVE index used by the trapezoidal and
	/// uniform record enums below.
	/// </summary>
	public enum tagIRobotBarDilatationRecordValues
	{
		I_BDRV_DIL = 0,
		I_BDRV_REL = 13
	}

	/// <summary>
	/// Starts at 1, so default(IRobotBarEndBracketDataValue) is unnamed.
	/// </summary>
	public enum IRobotBarEndBracketDataValue
	{
		I_BEBDV_LENGTH = 1,
		I_BEBDV_HEIGHT = 2,
		I_BEBDV_WIDTH = 3,
		I_BEBDV_THICKNESS_1 = 4,
		I_BEBDV_THICKNESS_2 = 5
	}

	public enum tagIRobotBarEndBracketType
	{
		I_BEBT_PLATES = 1,
		I_BEBT_SECTION = 2
	}

	/// <summary>
	/// NONE is 0, so an unset release is NONE.
	/// </summary>
	public enum tagIRobotBarEndReleaseValue
	{
		I_BERV_NONE = 0,
		I_BERV_STD = 1,
		I_BERV_PLUS = 2,
		I_BERV_MINUS = 3,
		/// <summary>
		/// I_BERV_FIXED equals I_BERV_STD (both 1) and carries TypeLibVar flag 64, the type
		/// library's hidden flag. A switch with case labels for both fails to compile as a
		/// duplicate, and which of the two names ToString returns for 1 is not fixed.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BERV_FIXED = 1,
		I_BERV_ELASTIC = 4,
		I_BERV_ELASTIC_PLUS = 5,
		I_BERV_ELASTIC_MINUS = 6,
		I_BERV_NONLINEAR = 7,
		I_BERV_ELASTIC_REDUCED = 8,
		I_BERV_ELASTIC_REDUCED_PLUS = 9,
		I_BERV_ELASTIC_REDUCED_MINUS = 10
	}

	/// <summary>
	/// The indices are sparse: 7, 12 and 14 to 20 are unnamed. ALPHA, BETA and GAMMA sit at 8, 9
	/// and 10, LOC at 11 and REL at 13. OFFSET_Y and OFFSET_Z sit at 21 and 22, the same positions
	/// the uniform record enum uses.
	/// </summary>
	public enum tagIRobotBarForceConcentrateRecordValues
	{
		I_BFCRV_FX = 0,
		I_BFCRV_FY = 1,
		I_BFCRV_FZ = 2,
		I_BFCRV_CX = 3,
		I_BFCRV_CY = 4,
		I_BFCRV_CZ = 5,
		I_BFCRV_X = 6,
		I_BFCRV_ALPHA = 8,
		I_BFCRV_BETA = 9,
		I_BFCRV_GAMMA = 10,
		I_BFCRV_LOC = 11,
		I_BFCRV_REL = 13,
		I_BFCRV_OFFSET_Y = 21,
		I_BFCRV_OFFSET_Z = 22
	}

	/// <summary>
	/// Z is declared first but Y holds 0, so default(IRobotBarGeoImperfectionsAxis) is I_BGIA_Y.
	/// </summary>
	public enum IRobotBarGeoImperfectionsAxis
	{
		I_BGIA_Z = 1,
		I_BGIA_Y = 0
	}

	public enum IRobotBarIntersectRelationship
	{
		I_BIR_UNKNOWN = 0,
		I_BIR_NOT_INTERSECT = 1,
		I_BIR_INTERSECT_MID_MID = 2,
		I_BIR_INTERSECT_MID_END = 3,
		I_BIR_INTERSECT_END_MID = 4,
		I_BIR_INTERSECT_END_END = 5
	}

	public enum tagIRobotBarMomentDistributedRecordValues
	{
		I_BMDRV_MX = 0,
		I_BMDRV_MY = 1,
		I_BMDRV_MZ = 2,
		I_BMDRV_ALPHA = 8,
		I_BMDRV_BETA = 9,
		I_BMDRV_GAMMA = 10
	}

	/// <summary>
	/// Dense from 0 to 8 with no repeats.
	/// </summary>
	public enum tagIRobotBarOffsetAutoPosition
	{
		I_BOAP_0_0 = 0,
		I_BOAP_VPY_VPZ = 1,
		I_BOAP_0_VPZ = 2,
		I_BOAP_VY_VPZ = 3,
		I_BOAP_VPY_0 = 4,
		I_BOAP_VY_0 = 5,
		I_BOAP_VPY_VZ = 6,
		I_BOAP_0_VZ = 7,
		I_BOAP_VY_VZ = 8
	}

	public enum tagIRobotBarOffsetMemberLength
	{
		I_BOML_IN_THE_AXIS = 0,
		I_BOML_INCREASE_LENGTH = 1,
		I_BOML_REDUCE_LENGTH = 2
	}

	/// <summary>
	/// UNDEFINED is declared last but holds 0, so a default value reads as undefined.
	/// </summary>
	public enum tagIRobotBarSectionComponentShape
	{
		I_BSCS_C = 1,
		I_BSCS_I = 2,
		I_BSCS_L = 3,
		I_BSCS_UNDEFINED = 0
	}

	public enum tagIRobotBarSectionConcreteCutsPosition
	{
		I_BSCCP_NONE = 0,
		I_BSCCP_LEFT = 1,
		I_BSCCP_RIGHT = 2
	}

	/// <summary>
	/// Column, beam, T-beam, rectangular-beam and I-beam names reuse the same numbers; for example,
	/// 0 is COL_H, BEAM_H, BEAM_T_H, BEAM_RECT_H and BEAM_I_H at once. A value alone therefore
	/// cannot tell which group it belongs to, and ToString may return a name from any group.
	/// </summary>
	public enum tagIRobotBarSectionConcreteDataValue
	{
		I_BSCDV_COL_H = 0,
		I_BSCDV_COL_B = 1,
		I_BSCDV_COL_H1 = 2,
		I_BSCDV_COL_L1 = 3,
		I_BSCDV_COL_H2 = 4,
		I_BSCDV_COL_L2 = 5,
		I_BSCDV_COL_DE = 6,
		I_BSCDV_COL_N = 7,
		I_BSCDV_BEAM_H = 0,
		I_BSCDV_BEAM_B = 1,
		I_BSCDV_BEAM_PL = 2,
		I_BSCDV_BEAM_RL = 3,
		I_BSCDV_BEAM_EL1 = 4,
		I_BSCDV_BEAM_EL2 = 5,
		I_BSCDV_BEAM_PR = 6,
		I_BSCDV_BEAM_RR = 7,
		I_BSCDV_BEAM_ER1 = 8,
		I_BSCDV_BEAM_ER2 = 9,
		I_BSCDV_BEAM_HG1 = 10,
		I_BSCDV_BEAM_BG1 = 11,
		I_BSCDV_BEAM_HG2 = 12,
		I_BSCDV_BEAM_BG2 = 13,
		I_BSCDV_BEAM_T_H = 0,
		I_BSCDV_BEAM_T_B = 1,
		/// <summary>
		/// T_HF and T_BF jump to 100 and 101 and do not overlap with the other groups.
		/// </summary>
		I_BSCDV_BEAM_T_HF = 100,
		I_BSCDV_BEAM_T_BF = 101,
		I_BSCDV_BEAM_RECT_H = 0,
		I_BSCDV_BEAM_RECT_B = 1,
		/// <summary>
		/// The I-beam group reuses the beam numbers: H 0, B 1, HF1 10, B1 11, HF2 12 and B2 13,
		/// which equal BEAM_HG1, BG1, HG2 and BG2.
		/// </summary>
		I_BSCDV_BEAM_I_B = 1,
		I_BSCDV_BEAM_I_H = 0,
		I_BSCDV_BEAM_I_B1 = 11,
		I_BSCDV_BEAM_I_B2 = 13,
		I_BSCDV_BEAM_I_HF1 = 10,
		I_BSCDV_BEAM_I_HF2 = 12
	}

	/// <summary>
	/// Dense from 0 to 40 with no repeats, so each value has a single name.
	/// </summary>
	public enum tagIRobotBarSectionDataValue
	{
		I_BSDV_AX = 0,
		I_BSDV_AY = 1,
		I_BSDV_AZ = 2,
		I_BSDV_IX = 3,
		I_BSDV_IY = 4,
		I_BSDV_IZ = 5,
		I_BSDV_VY = 6,
		I_BSDV_VPY = 7,
		I_BSDV_VZ = 8,
		I_BSDV_VPZ = 9,
		I_BSDV_SURFACE = 10,
		I_BSDV_WEIGHT = 11,
		I_BSDV_D = 12,
		I_BSDV_BF = 13,
		I_BSDV_TW = 14,
		I_BSDV_TF = 15,
		I_BSDV_RA = 16,
		I_BSDV_RI = 17,
		I_BSDV_S = 18,
		I_BSDV_ZY = 19,
		I_BSDV_ZZ = 20,
		I_BSDV_WX = 21,
		I_BSDV_WY = 22,
		I_BSDV_WZ = 23,
		I_BSDV_GAMMA = 24,
		I_BSDV_IOMEGA = 25,
		I_BSDV_P1_LENGTH = 26,
		I_BSDV_P1_THICKNESS = 27,
		I_BSDV_P2_LENGTH = 28,
		I_BSDV_P2_THICKNESS = 29,
		I_BSDV_P3_LENGTH = 30,
		I_BSDV_P3_THICKNESS = 31,
		I_BSDV_P4_LENGTH = 32,
		I_BSDV_P4_THICKNESS = 33,
		I_BSDV_BF2 = 34,
		I_BSDV_TF2 = 35,
		I_BSDV_DIM1 = 36,
		I_BSDV_DIM2 = 37,
		I_BSDV_DIM3 = 38,
		I_BSDV_ANGLE1 = 39,
		I_BSDV_ANGLE2 = 40
	}

	/// <summary>
	/// UNKNOWN is 0, so a default value reads as unknown. Concrete shapes use negative values, and
	/// cold-formed, composite and joist shapes use values from 500 upward.
	/// </summary>
	public enum tagIRobotBarSectionShapeType
	{
		I_BSST_UNKNOWN = 0,
		I_BSST_CAE = 1,
		I_BSST_CAEP = 2,
		I_BSST_CAI = 3,
		I_BSST_CAIP = 4,
		I_BSST_DCEC = 5,
		I_BSST_DCED = 6,
		I_BSST_DCEP = 7,
		I_BSST_DCIG = 8,
		I_BSST_DCIP = 9,
		I_BSST_HEA = 10,
		I_BSST_HEAA = 11,
		I_BSST_HEB = 12,
		I_BSST_HEC = 13,
		I_BSST_HEM = 14,
		I_BSST_HER = 15,
		I_BSST_HHEA = 16,
		I_BSST_HHEB = 17,
		I_BSST_HHEM = 18,
		I_BSST_IIPE = 19,
		I_BSST_IPE = 20,
		I_BSST_IPEA = 21,
		I_BSST_IPEO = 22,
		I_BSST_IPER = 23,
		I_BSST_IPEV = 24,
		I_BSST_IPN = 25,
		I_BSST_MHEA = 26,
		I_BSST_MHEB = 27,
		I_BSST_MHEM = 28,
		I_BSST_MIPE = 29,
		I_BSST_PRS = 30,
		I_BSST_TCAR = 31,
		I_BSST_TEAE = 32,
		I_BSST_TEAI = 33,
		I_BSST_THEX = 34,
		I_BSST_TREC = 35,
		I_BSST_TRON = 36,
		I_BSST_UAP = 37,
		I_BSST_UPN = 38,
		I_BSST_UUAP = 39,
		I_BSST_UUPN = 40,
		/// <summary>
		/// Every member tagged TypeLibVar flag 64 is hidden in the type library yet still usable
		/// from C#. Most share a number with a later visible member: FRTG 41 with WOOD_RECT, 91 to
		/// 97 with the USER_ names, WELD_CROSS 201 with USER_CROSS, and DRECT 99 with WOOD_DRECT.
		/// TBETC 98 and COLD_SIGMA1 to COLD_RIVE1 (1001 to 1009) have no visible twin.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BSST_FRTG = 41,
		I_BSST_UPAF = 42,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BSST_BOX = 91,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BSST_RECT = 92,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BSST_TUBE = 93,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BSST_ISYM = 94,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BSST_INSYM = 95,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BSST_TUSER = 96,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BSST_CUSER = 97,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BSST_TBETC = 98,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BSST_WELD_CROSS = 201,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BSST_DRECT = 99,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BSST_COLD_SIGMA1 = 1001,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BSST_COLD_SIGMA2 = 1002,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BSST_COLD_ZED1 = 1003,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BSST_COLD_U = 1004,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BSST_COLD_CE1 = 1005,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BSST_COLD_ANGL = 1006,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BSST_COLD_OMEGA = 1007,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BSST_COLD_SO1 = 1008,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_BSST_COLD_RIVE1 = 1009,
		/// <summary>
		/// These repeat the hidden numbers above, so comparing against I_BSST_USER_BOX or
		/// I_BSST_BOX gives the same result for 91.
		/// </summary>
		I_BSST_USER_BOX = 91,
		I_BSST_USER_RECT = 92,
		I_BSST_USER_TUBE = 93,
		I_BSST_USER_I_BISYM = 94,
		I_BSST_USER_I_MONOSYM = 95,
		I_BSST_USER_T_SHAPE = 96,
		I_BSST_USER_C_SHAPE = 97,
		I_BSST_USER_CROSS = 201,
		I_BSST_WOOD_RECT = 41,
		I_BSST_WOOD_DRECT = 99,
		I_BSST_RECT_FILLED = 43,
		I_BSST_CIRC_FILLED = 44,
		/// <summary>
		/// Concrete column codes run from -108 to -101 and concrete beam codes from -4 to -1, with
		/// BEAM_I at -4 declared further down; no code sits between -100 and -5.
		/// </summary>
		I_BSST_CONCR_COL_R = -108,
		I_BSST_CONCR_COL_T = -107,
		I_BSST_CONCR_COL_L = -106,
		I_BSST_CONCR_COL_Z = -105,
		I_BSST_CONCR_COL_P = -104,
		I_BSST_CONCR_COL_C = -103,
		I_BSST_CONCR_COL_CH = -102,
		I_BSST_CONCR_COL_CQ = -101,
		I_BSST_CONCR_BEAM_RECT = -3,
		I_BSST_CONCR_BEAM_T = -2,
		I_BSST_CONCR_BEAM = -1,
		/// <summary>
		/// Each _WELD member equals its non-weld counterpart plus 100. For example, COMP_2I is 1103
		/// and COMP_2I_WELD is 1203, and this holds for all thirteen pairs from 1101/1201 to
		/// 1113/1213; no code here derives one from the other.
		/// </summary>
		I_BSST_COMP_2C_FACE = 1101,
		I_BSST_COMP_2C_BACK = 1102,
		I_BSST_COMP_2I = 1103,
		I_BSST_COMP_CI = 1104,
		I_BSST_COMP_2LI = 1105,
		I_BSST_COMP_4L_FACE = 1106,
		I_BSST_COMP_4L_BACK = 1107,
		I_BSST_COMP_2L_SHORT = 1108,
		I_BSST_COMP_2L_LONG = 1109,
		I_BSST_COMP_2L_CROSS = 1110,
		I_BSST_USER_BOX_2 = 102,
		I_BSST_CCL = 45,
		I_BSST_URND = 46,
		I_BSST_TRND = 47,
		I_BSST_CUAP = 48,
		I_BSST_WOOD_CIRC = 100,
		I_BSST_USER_CIRC_FILLED = 101,
		I_BSST_USER_POLYGONAL = 103,
		I_BSST_COLD_C_PLUS = 1010,
		I_BSST_COLD_SIGMA_SL = 1011,
		I_BSST_COLD_SIGMA = 1012,
		I_BSST_COLD_Z = 1013,
		I_BSST_COLD_L_LIPS = 1014,
		I_BSST_COLD_Z_ROT = 1015,
		I_BSST_COMP_2L_FACE_SHORT = 1111,
		I_BSST_COMP_2L_FACE_LONG = 1112,
		I_BSST_COMP_CI_BACK = 1113,
		I_BSST_COMP_2C_FACE_WELD = 1201,
		I_BSST_COMP_2C_BACK_WELD = 1202,
		I_BSST_COMP_2I_WELD = 1203,
		I_BSST_COMP_CI_WELD = 1204,
		I_BSST_COMP_2LI_WELD = 1205,
		I_BSST_COMP_4L_FACE_WELD = 1206,
		I_BSST_COMP_4L_BACK_WELD = 1207,
		I_BSST_COMP_2L_SHORT_WELD = 1208,
		I_BSST_COMP_2L_LONG_WELD = 1209,
		I_BSST_COMP_2L_CROSS_WELD = 1210,
		I_BSST_COMP_2L_FACE_SHORT_WELD = 1211,
		I_BSST_COMP_2L_FACE_LONG_WELD = 1212,
		I_BSST_COMP_CI_BACK_WELD = 1213,
		I_BSST_SPEC_CORRUGATED_WEB = 104,
		/// <summary>
		/// Declared out of numeric order: hexagonal 50, shifted hexagonal 52, round 51.
		/// </summary>
		I_BSST_SPEC_CASTELLATED_WEB_HEXAGONAL_OPENINGS = 50,
		I_BSST_SPEC_CASTELLATED_WEB_HEXAGONAL_OPENINGS_SHIFTED = 52,
		I_BSST_SPEC_CASTELLATED_WEB_ROUND_OPENINGS = 51,
		I_BSST_CONCR_BEAM_I = -4,
		I_BSST_SPEC_SFB = 53,
		I_BSST_SPEC_IFBA = 54,
		I_BSST_SPEC_IFBB = 55,
		I_BSST_JOIST_K = 500,
		I_BSST_JOIST_LH = 501,
		I_BSST_JOIST_KCS = 502,
		I_BSST_JOIST_DLH = 503
	}

	public enum tagIRobotBarSectionSpecialDataValue
	{
		I_BSSDV_TW = 1,
		I_BSSDV_B1 = 2,
		I_BSSDV_TF1 = 3,
		I_BSSDV_H = 4,
		I_BSSDV_B2 = 5,
		I_BSSDV_TF2 = 6,
		I_BSSDV_D = 7,
		I_BSSDV_W = 8,
		I_BSSDV_C = 9,
		I_BSSDV_A = 10,
		I_BSSDV_HS = 11,
		I_BSSDV_BP = 12,
		I_BSSDV_TP = 13
	}

	public enum tagIRobotBarTensionCompression
	{
		I_BTC_STANDARD = 0,
		I_BTC_TENSION_ONLY = 1,
		I_BTC_COMPRESSION_ONLY = 2
	}

	public enum tagIRobotBarThermalRecordValues
	{
		I_BTRV_TX = 0,
		I_BTRV_TY = 1,
		I_BTRV_TZ = 2
	}

	/// <summary>
	/// Dense from 0 to 13. The P*2 values take indices 0 to 2 and the P*1 values 3 to 5, and X2
	/// comes before X1. ALPHA, BETA, GAMMA, LOCAL and RELATIVE reuse indices 8 to 13 as in the
	/// other bar record enums.
	/// </summary>
	public enum tagIRobotBarTrapezoidaleRecordValues
	{
		I_BTRV_PX2 = 0,
		I_BTRV_PY2 = 1,
		I_BTRV_PZ2 = 2,
		I_BTRV_PX1 = 3,
		I_BTRV_PY1 = 4,
		I_BTRV_PZ1 = 5,
		I_BTRV_X2 = 6,
		I_BTRV_X1 = 7,
		I_BTRV_ALPHA = 8,
		I_BTRV_BETA = 9,
		I_BTRV_GAMMA = 10,
		I_BTRV_LOCAL = 11,
		I_BTRV_PROJECTION = 12,
		I_BTRV_RELATIVE = 13
	}

	/// <summary>
	/// PX, PY and PZ hold 0 to 2, and 3 to 7 are unnamed. From 8 on, the indices match the
	/// trapezoidal enum, and OFFSET_Y and OFFSET_Z match the concentrated-force enum at 21 and 22.
	/// </summary>
	public enum tagIRobotBarUniformRecordValues
	{
		I_BURV_PX = 0,
		I_BURV_PY = 1,
		I_BURV_PZ = 2,
		I_BURV_ALPHA = 8,
		I_BURV_BETA = 9,
		I_BURV_GAMMA = 10,
		I_BURV_LOCAL = 11,
		I_BURV_PROJECTION = 12,
		I_BURV_RELATIVE = 13,
		I_BURV_OFFSET_Y = 21,
		I_BURV_OFFSET_Z = 22
	}

	public enum tagIRobotBucklingAnalysisMethod
	{
		I_BAM_SUBSPACE_ITERATION = 0,
		I_BAM_BLOCK_SUBSPACE_ITERATION = 1
	}

	/// <summary>
	/// Combination kinds are 0 or negative (COMB_CODE at -12, then -5 to 0), and simple kinds are
	/// positive. Members tagged TypeLibVar flag 64 are hidden in the type library, and several
	/// share numbers with later visible names.
	/// </summary>
	public enum tagIRobotCaseAnalizeType
	{
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_CAT_COMB_NONLINEAR_INCREMENTAL = -5,
		I_CAT_COMB_BUCKLING = -4,
		I_CAT_COMB_NONLINEAR_BUCKLING = -3,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_CAT_COMB_INCREMENTAL = -2,
		I_CAT_COMB_NONLINEAR = -1,
		I_CAT_COMB = 0,
		I_CAT_STATIC_LINEAR = 1,
		I_CAT_STATIC_NONLINEAR = 2,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_CAT_STATIC_INCREMENTAL = 3,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_CAT_STATIC_FLAMBEMENT = 4,
		I_CAT_STATIC_LINEAR_AUXILIARY = 5,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_CAT_STATIC_NONLINEAR_INCREMENTAL = 6,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_CAT_STATIC_NONLINEAR_FLAMBEMENT = 7,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_CAT_STATIC_NONLINEAR_MODAL = 8,
		I_CAT_DYNAMIC_MODAL = 11,
		I_CAT_DYNAMIC_SPECTRAL = 12,
		I_CAT_DYNAMIC_SEISMIC = 13,
		I_CAT_DYNAMIC_HARMONIC = 14,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_CAT_TEMPORAR = 20,
		I_CAT_MOBILE_MAIN = 30,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_CAT_MOBILE_DERIVED = 31,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_CAT_NULL = 99,
		/// <summary>
		/// COMB_CODE sits alone at -12; -11 to -6 are unnamed.
		/// </summary>
		I_CAT_COMB_CODE = -12,
		/// <summary>
		/// These reuse hidden numbers: STATIC_BUCKLING 4 equals STATIC_FLAMBEMENT,
		/// STATIC_NONLINEAR_BUCKLING 7 equals STATIC_NONLINEAR_FLAMBEMENT, and
		/// DYNAMIC_NONLINEAR_MODAL_WITH_STATIC_FORCE 8 equals STATIC_NONLINEAR_MODAL. A switch
		/// cannot list both names of any such pair.
		/// </summary>
		I_CAT_STATIC_BUCKLING = 4,
		I_CAT_STATIC_NONLINEAR_BUCKLING = 7,
		I_CAT_DYNAMIC_NONLINEAR_MODAL_WITH_STATIC_FORCE = 8,
		/// <summary>
		/// TIME_HISTORY 20 equals the hidden TEMPORAR, while FRF 15 and FOOTFALL 16 follow HARMONIC
		/// 14 without sharing a number.
		/// </summary>
		I_CAT_TIME_HISTORY = 20,
		I_CAT_PUSH_OVER = 25,
		I_CAT_DYNAMIC_FRF = 15,
		I_CAT_DYNAMIC_FOOTFALL = 16
	}

	public enum tagIRobotCaseAnalysisModesFilterType
	{
		I_CAMFT_NON_ACTIVE = 0,
		I_CAMFT_MASS_PERCENTAGE = 1,
		I_CAMFT_LIST_OF_MODES = 2
	}

	public enum tagIRobotCaseNature
	{
		I_CN_PERMANENT = 0,
		I_CN_EXPLOATATION = 1,
		I_CN_WIND = 2,
		I_CN_SNOW = 3,
		I_CN_TEMPERATURE = 4,
		I_CN_ACCIDENTAL = 5,
		I_CN_SEISMIC = 6
	}

	public enum tagIRobotCaseRelatedValueType
	{
		I_CRVT_FRF_FREQUENCY = 1
	}

	/// <summary>
	/// The I_CT_ prefix is also used by tagIRobotCladdingType, where I_CT_X is 0 like I_CT_SIMPLE;
	/// the values are not interchangeable across the two enums even though the numbers match.
	/// </summary>
	public enum tagIRobotCaseType
	{
		I_CT_SIMPLE = 0,
		I_CT_COMBINATION = 1,
		I_CT_CODE_COMBINATION = 2,
		I_CT_MOBILE = 3
	}

	/// <summary>
	/// Only TRAPEZOIDAL, at 0, is visible in the type library; GRILLAGE and SLAB_ANALYSIS carry the
	/// hidden flag 64.
	/// </summary>
	public enum tagIRobotCladdingMethod
	{
		I_CM_TRAPEZOIDAL = 0,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_CM_GRILLAGE = 1,
		[System.Runtime.InteropServices.TypeLibVar((System.Int16)64)]
		I_CM_SLAB_ANALYSIS = 2
	}

	public enum tagIRobotCladdingType
	{
		I_CT_X = 0,
		I_CT_Y = 1,
		I_CT_XY = 2
	}

	/// <summary>
	/// Dense from 0 to 13, each value naming one coefficient.
	/// </summary>
	public enum tagIRobotCodeCmbActionCoeffType
	{
		I_CCACT_GU_MAX = 0,
		I_CCACT_GU_MIN = 1,
		I_CCACT_GS = 2,
		I_CCACT_GA = 3,
		I_CCACT_PSI0_1 = 4,
		I_CCACT_PSI0_2 = 5,
		I_CCACT_PSI0_3 = 6,
		I_CCACT_PSI0_N = 7,
		I_CCACT_PSI1 = 8,
		I_CCACT_PSI2_1 = 9,
		I_CCACT_PSI2_N = 10,
		I_CCACT_PSIK = 11,
		I_CCACT_KSI_MAX = 12,
		I_CCACT_KSI_MIN = 13
	}

	/// <summary>
	/// Dense from 0 to 3; DEAD is the default value.
	/// </summary>
	public enum tagIRobotCodeCmbCombPartType
	{
		I_CCCPT_DEAD = 0,
		I_CCCPT_LIVE = 1,
		I_CCCPT_ACCIDENTAL = 2,
		I_CCCPT_SEISMIC = 3
	}

}
