/*
 * Declares the integer-valued enumerations the RobotOM namespace uses for model options, record
 * slots, unit kinds and view result kinds. They hold no state or logic; each member is a named
 * int, and a cast in either direction gives the same number. Five members carry TypeLibVar(64),
 * which is the FHidden flag of System.Runtime.InteropServices.TypeLibVarFlags: it hides the member
 * in type-library browsers, and C# code can still use it. Values are explicit and are often
 * sparse, duplicated or out of numeric order, so matching on named members is more reliable than
 * assuming ranges or source order.
 */
namespace RobotOM
{

	/// <summary>
	/// Members run from 1 to 5, so default(tagIRobotStructuralAxisLabelType), which is 0, matches
	/// no named member. A new field or a zeroed array element of this type therefore holds an
	/// unnamed value.
	/// </summary>
	public enum tagIRobotStructuralAxisLabelType
	{
		I_SALT_123 = 1,
		I_SALT_ABC = 2,
		I_SALT_VALUE = 3,
		I_SALT_DEFINE = 4,
		I_SALT_VARIOUS = 5
	}
	/// <summary>
	/// The two members are 0 and 1, so an uninitialised field of this type reads as
	/// I_SAMPC_SUM_ABSOLUTE_VALUES.
	/// </summary>
	public enum tagIRobotStructureAnalysisModalParticipationCoeff
	{
		I_SAMPC_SUM_ABSOLUTE_VALUES = 0,
		I_SAMPC_SQUARE_ROOT_OF_SUM_SQUARES = 1
	}
	public enum tagIRobotStructureAutoVerificationType
	{
		I_SAVT_NONE = 0,
		I_SAVT_ERRORS_ONLY = 1,
		I_SAVT_ERRORS_AND_WARNINGS = 2
	}
	/// <summary>
	/// Numbering starts at 1, so Enum.IsDefined(typeof(tagIRobotSupportColumnFixingType), 0)
	/// returns false.
	/// </summary>
	public enum tagIRobotSupportColumnFixingType
	{
		I_SCFT_FIXED = 1,
		I_SCFT_PINNED = 2,
		I_SCFT_ROLLER = 3
	}
	public enum tagIRobotSupportEquivalentElasticityType
	{
		I_SEET_COLUMN = 1,
		I_SEET_WALL = 2
	}
	/// <summary>
	/// The components take 0 to 2, and I_SOORV_LOCAL jumps to 11. Values 3 to 10 have no name, so a
	/// loop from 0 to the highest member would pass through eight unnamed values.
	/// </summary>
	public enum tagIRobotSurfaceOnObjectRecordValues
	{
		I_SOORV_PX = 0,
		I_SOORV_PY = 1,
		I_SOORV_PZ = 2,
		I_SOORV_LOCAL = 11
	}
	public enum tagIRobotTableScreenCaptureUpdateType
	{
		I_TSCUT_UPDATED_UPON_PRINTING = 1,
		I_TSCUT_CURRENT_VIEW = 2
	}
	/// <summary>
	/// Named members come in strides of three: TX at 0, 3 and 6, and TZ at 2, 5 and 8. The values
	/// 1, 4 and 7 have no name. Point n's TX is 3 × (n − 1), so point 3 gives 6 and its TZ is 6 + 2
	/// = 8.
	/// </summary>
	public enum tagIRobotThermalIn3PointsRecordValues
	{
		I_3PRV_TX1 = 0,
		I_3PRV_TZ1 = 2,
		I_3PRV_TX2 = 3,
		I_3PRV_TZ2 = 5,
		I_3PRV_TX3 = 6,
		I_3PRV_TZ3 = 8
	}
	/// <summary>
	/// Uses the same stride-of-three layout as the three-point thermal values. I_TRV_T_n is 3 × (n
	/// − 1) and I_TRV_GRADIENT_n is that plus 2, so T_2 is 3 and GRADIENT_2 is 5. The middle slot
	/// of each triple has no member.
	/// </summary>
	public enum tagIRobotThermalRecordValues
	{
		I_TRV_T_1 = 0,
		I_TRV_GRADIENT_1 = 2,
		I_TRV_T_2 = 3,
		I_TRV_GRADIENT_2 = 5,
		I_TRV_T_3 = 6,
		I_TRV_GRADIENT_3 = 8
	}
	public enum tagIRobotThicknessHomoType
	{
		I_THT_CONSTANT = 0,
		I_THT_VARIABLE_ALONG_LINE = 1,
		I_THT_VARIABLE_ON_PLANE = 2
	}
	/// <summary>
	/// Values are contiguous from 0 to 9. Four D entries come first, then four K entries in the
	/// same suffix order shifted by 4 (D_XXYY 1 becomes K_XXYY 5), then two H entries at 8 and 9.
	/// </summary>
	public enum tagIRobotThicknessMatrixValue
	{
		I_TMV_D_XXXX = 0,
		I_TMV_D_XXYY = 1,
		I_TMV_D_YYYY = 2,
		I_TMV_D_XYXY = 3,
		I_TMV_K_XXXX = 4,
		I_TMV_K_XXYY = 5,
		I_TMV_K_YYYY = 6,
		I_TMV_K_XYXY = 7,
		I_TMV_H_XX = 8,
		I_TMV_H_YY = 9
	}
	public enum tagIRobotThicknessOrthoDirType
	{
		I_TODT_DIR_X = 0,
		I_TODT_DIR_Y = 1,
		I_TODT_DIR_Z = 2,
		I_TODT_VECTOR = 3
	}
	/// <summary>
	/// Runs from 1 to 9 with no gaps, so an int v is a named member exactly when 1 ≤ v ≤ 9.
	/// </summary>
	public enum tagIRobotThicknessOrthoType
	{
		I_TOT_ONE_SIDED_UNIDIR_RIBS = 1,
		I_TOT_DOUBLE_SIDED_UNIDIR_RIBS = 2,
		I_TOT_ONE_SIDED_BIDIR_RIBS = 3,
		I_TOT_UNIDIR_BOX_FLOOR = 4,
		I_TOT_BIDIR_BOX_FLOOR = 5,
		I_TOT_GRILLAGE = 6,
		I_TOT_SLAB_ON_TRAPEZOID_PLATE = 7,
		I_TOT_USER = 8,
		I_TOT_MATERIAL = 9
	}
	public enum tagIRobotThicknessType
	{
		I_TT_HOMOGENEOUS = 0,
		I_TT_ORTHOTROPIC = 1
	}
	public enum tagIRobotThicknessUpliftType
	{
		I_TUT_NONE = 0,
		I_TUT_MINUS = 1,
		I_TUT_PLUS = 2
	}
	public enum tagIRobotTimeHistoryAnalysisMethod
	{
		I_THAM_NEWMARK = 0,
		I_THAM_MODAL_DECOMPOSITION = 1,
		I_THAM_PREDICTOR_CORECTOR = 2
	}
	public enum IRobotTranslateOptions
	{
		I_TO_COPY = 0,
		I_TO_COPY_WITH_DRAG = 1,
		I_TO_MOVE = 2
	}
	/// <summary>
	/// The components 0 to 2 are followed by three members at 11, 12 and 13, and 3 to 10 are
	/// unnamed. I_URV_LOCAL_SYSTEM has the same value, 11, as I_SOORV_LOCAL in
	/// tagIRobotSurfaceOnObjectRecordValues.
	/// </summary>
	public enum tagIRobotUniformRecordValues
	{
		I_URV_PX = 0,
		I_URV_PY = 1,
		I_URV_PZ = 2,
		I_URV_LOCAL_SYSTEM = 11,
		I_URV_PROJECTED = 12,
		I_URV_RELATIVE = 13
	}
	public enum tagIRobotUnitEditionType
	{
		I_UMT_LENGTH = 0,
		I_UMT_FORCE = 1,
		I_UMT_MASS = 2
	}
	/// <summary>
	/// Contiguous from 1 to 17. Zero is unnamed, so the default value of a field of this type names
	/// no unit type.
	/// </summary>
	public enum IRobotUnitType
	{
		I_UT_STRUCTURE_DIMENSION = 1,
		I_UT_SECTION_DIMENSION = 2,
		I_UT_SECTION_PROPERTIES = 3,
		I_UT_STEEL_CONECTIONS = 4,
		I_UT_DIAMETER_RC_BASE = 5,
		I_UT_REINFORCEMENT_AREAS = 6,
		I_UT_FORCE = 7,
		I_UT_MOMENT = 8,
		I_UT_STRESS = 9,
		I_UT_DISPLACEMENT = 10,
		I_UT_ANGLE_ROTATION_DATA = 11,
		I_UT_ANGLE_ROTATION_RESULT = 12,
		I_UT_TEMPERATURE = 13,
		I_UT_WEIGHT = 14,
		I_UT_MASS = 15,
		I_UT_DIMENSIONLESS_QUALITY = 16,
		I_UT_RULER = 17
	}
	/// <summary>
	/// I_URT_UNKNOWN is declared last but equals 0, so it is this enum's default value.
	/// Enum.GetValues sorts by value and lists it first.
	/// </summary>
	public enum IRobotUniversalResultType
	{
		I_URT_VALUE = 1,
		I_URT_VALUE_3D = 2,
		I_URT_UNKNOWN = 0
	}
	/// <summary>
	/// Contiguous from 0 to 56, giving 57 members. Casting any int from 0 to 56 yields a declared
	/// member, and casting any other int yields an unnamed value.
	/// </summary>
	public enum tagIRobotVariablePredefinedId
	{
		I_VPI_REPORT_PAGE_NUMBER = 0,
		I_VPI_DATE = 1,
		I_VPI_TIME = 2,
		I_VPI_ROBOT_APP = 3,
		I_VPI_ROBOT_VER = 4,
		I_VPI_ROBOT_PROVIDER = 5,
		I_VPI_USER_NAME = 6,
		I_VPI_USER_ADDRESS = 7,
		I_VPI_PROJECT_NAME = 8,
		I_VPI_PROJECT_FILE = 9,
		I_VPI_PROJECT_DIRECTORY = 10,
		I_VPI_PROJECT_SIZE = 11,
		I_VPI_PROJECT_CREATED = 12,
		I_VPI_PROJECT_MODIFIED = 13,
		I_VPI_PROJECT_VERSION = 14,
		I_VPI_PROJECT_ADDRESS1 = 15,
		I_VPI_PROJECT_ADDRESS2 = 16,
		I_VPI_PROJECT_REFERENCE = 17,
		I_VPI_PROJECT_STEP = 18,
		I_VPI_PROJECT_COMMENT = 19,
		I_VPI_ARCHITECT_NAME = 20,
		I_VPI_ARCHITECT_ADDRESS1 = 21,
		I_VPI_ARCHITECT_ADDRESS2 = 22,
		I_VPI_ARCHITECT_CONTACT = 23,
		I_VPI_ARCHITECT_TELEPHONE = 24,
		I_VPI_ARCHITECT_FAX = 25,
		I_VPI_ARCHITECT_EMAIL = 26,
		I_VPI_INVESTOR_NAME = 27,
		I_VPI_INVESTOR_ADDRESS1 = 28,
		I_VPI_INVESTOR_ADDRESS2 = 29,
		I_VPI_INVESTOR_CONTACT = 30,
		I_VPI_INVESTOR_TELEPHONE = 31,
		I_VPI_INVESTOR_FAX = 32,
		I_VPI_INVESTOR_EMAIL = 33,
		I_VPI_COMPANY_NAME = 34,
		I_VPI_COMPANY_ADDRESS1 = 35,
		I_VPI_COMPANY_ADDRESS2 = 36,
		I_VPI_COMPANY_CONTACT = 37,
		I_VPI_COMPANY_TELEPHONE = 38,
		I_VPI_COMPANY_FAX = 39,
		I_VPI_COMPANY_EMAIL = 40,
		I_VPI_DESIGNER_NAME = 41,
		I_VPI_DESIGNER_ADDRESS1 = 42,
		I_VPI_DESIGNER_ADDRESS2 = 43,
		I_VPI_DESIGNER_CONTACT = 44,
		I_VPI_DESIGNER_TELEPHONE = 45,
		I_VPI_DESIGNER_FAX = 46,
		I_VPI_DESIGNER_EMAIL = 47,
		I_VPI_VERIF_NAME = 48,
		I_VPI_VERIF_ADDRESS1 = 49,
		I_VPI_VERIF_ADDRESS2 = 50,
		I_VPI_VERIF_CONTACT = 51,
		I_VPI_VERIF_TELEPHONE = 52,
		I_VPI_VERIF_FAX = 53,
		I_VPI_VERIF_EMAIL = 54,
		I_VPI_PROJECT_STATISTICS = 55,
		I_VPI_PROJECT_CONTENT = 56
	}
	public enum tagIRobotVehicleLoadType
	{
		I_VLT_CONCENTRATED = 1,
		I_VLT_LINEAR = 2,
		I_VLT_SURFACE = 3
	}
	/// <summary>
	/// Values are explicit and sparse, from 0 up to 832. The stress block is written as 171, 172,
	/// 174, 176, 175, 177 and then 173. Source order has no effect on the numbers, and
	/// Enum.GetValues returns the members sorted by value, not as written.
	/// </summary>
	public enum tagIRobotViewBarMapResultType
	{
		I_VBMRT_NTM_FX = 165,
		I_VBMRT_NTM_FY = 166,
		I_VBMRT_NTM_FZ = 167,
		I_VBMRT_NTM_MX = 168,
		I_VBMRT_NTM_MY = 169,
		I_VBMRT_NTM_MZ = 170,
		I_VBMRT_STRESS_S_MAX = 171,
		I_VBMRT_STRESS_S_MIN = 172,
		I_VBMRT_STRESS_S_MAX_MY = 174,
		I_VBMRT_STRESS_S_MIN_MY = 176,
		I_VBMRT_STRESS_S_MAX_MZ = 175,
		I_VBMRT_STRESS_S_MIN_MZ = 177,
		I_VBMRT_STRESS_FX_AX = 173,
		I_VBMRT_STRESS_SHEAR_TY = 179,
		I_VBMRT_STRESS_SHEAR_TZ = 180,
		I_VBMRT_STRESS_TORSION_T = 182,
		I_VBMRT_DESIGN_RATIO = 796,
		I_VBMRT_DESIGN_MEMBER_LENGTH = 271,
		I_VBMRT_DESIGN_SLEND_LAY = 831,
		I_VBMRT_DESIGN_SLEND_LAZ = 832,
		/// <summary>
		/// I_VBMRT_NOTHING is 0, so it is the default value even though it is declared last.
		/// </summary>
		I_VBMRT_NOTHING = 0
	}
	/// <summary>
	/// The numbering starts at 1 and has no fixed relation to tagIRobotViewBarMapResultType, where
	/// NTM_FX is 165. A direct cast between the two enums does not map like-named members; for
	/// example, I_VDART_NTM_FX (1) becomes no bar-map member.
	/// </summary>
	public enum tagIRobotViewDetailedAnalysisResultType
	{
		I_VDART_NTM_FX = 1,
		I_VDART_NTM_FY = 2,
		I_VDART_NTM_FZ = 3,
		I_VDART_NTM_MX = 4,
		I_VDART_NTM_MY = 5,
		I_VDART_NTM_MZ = 6,
		I_VDART_NTM_UX = 7,
		I_VDART_NTM_UY = 8,
		I_VDART_NTM_UZ = 9,
		I_VDART_STRESS_S_MAX = 10,
		I_VDART_STRESS_S_MIN = 11,
		/// <summary>
		/// The bending members here are MAX_MY 12, MIN_MY 13, MAX_MZ 14 and MIN_MZ 15. In
		/// tagIRobotViewDiagramResultType they are MAX_MY 11, MAX_MZ 12, MIN_MY 13 and MIN_MZ 14.
		/// The two enums therefore differ by more than a constant offset.
		/// </summary>
		I_VDART_STRESS_BENDING_S_MAX_MY = 12,
		I_VDART_STRESS_BENDING_S_MIN_MY = 13,
		I_VDART_STRESS_BENDING_S_MAX_MZ = 14,
		I_VDART_STRESS_BENDING_S_MIN_MZ = 15,
		I_VDART_STRESS_AXIAL_FX_AX = 16,
		I_VDART_STRESS_SHEAR_TY = 17,
		I_VDART_STRESS_SHEAR_TZ = 18,
		I_VDART_STRESS_TORSION_T = 19,
		I_VDART_REINFORCE_TOP = 20,
		I_VDART_REINFORCE_TOP_REAL = 21,
		I_VDART_REINFORCE_BOTTOM = 22,
		I_VDART_REINFORCE_BOTTOM_REAL = 23,
		I_VDART_REINFORCE_RATIO = 24,
		I_VDART_REINFORCE_RATIO_REAL = 25,
		I_VDART_REINFORCE_STIRRUP_SPACING = 26,
		I_VDART_REINFORCE_STIRRUP_SPACING_REAL = 27,
		I_VDART_REINFORCE_NUMBER_OF_UPPER_BARS = 28,
		I_VDART_REINFORCE_NUMBER_OF_LOWER_BARS = 29
	}
	public enum tagIRobotViewDetailedAnalysisTableTab
	{
		I_VDATT_VALUES = 0,
		I_VDATT_LOCAL_EXTREMES = 1,
		I_VDATT_GLOBAL_EXTREMES = 2
	}
	public enum tagIRobotViewDiagramDescriptionType
	{
		I_VDDT_NONE = 0,
		/// <summary>
		/// TypeLibVar with 64 sets the FHidden flag, which hides I_VDDT_HORIZONTAL in type-library
		/// browsers. C# code can still name and use it.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibVar((short)64)]
		I_VDDT_HORIZONTAL = 1,
		[System.Runtime.InteropServices.TypeLibVar((short)64)]
		I_VDDT_VERTICAL = 2,
		/// <summary>
		/// I_VDDT_LABELS shares the value 1 with I_VDDT_HORIZONTAL, and I_VDDT_TEXT shares 2 with
		/// I_VDDT_VERTICAL. The names in each pair cannot be told apart at run time. A switch
		/// cannot have a case for both names of a pair, and ToString or Enum.GetName on 1 or 2 may
		/// return either name.
		/// </summary>
		I_VDDT_LABELS = 1,
		I_VDDT_TEXT = 2
	}
	public enum tagIRobotViewDiagramFillingType
	{
		I_VDFT_FENCE = 0,
		I_VDFT_FILLED = 1
	}
	public enum tagIRobotViewDiagramPositionType
	{
		I_VDPT_NORMAL = 1,
		I_VDPT_IN_PLANE = 2
	}
	/// <summary>
	/// Contiguous from 1 to 34. NTM_KY and NTM_KZ sit at 33 and 34, after the reinforcement block
	/// and apart from the other NTM members at 1 to 6. A range test on 1 to 6 therefore does not
	/// cover them.
	/// </summary>
	public enum tagIRobotViewDiagramResultType
	{
		I_VDRT_NTM_FX = 1,
		I_VDRT_NTM_FY = 2,
		I_VDRT_NTM_FZ = 3,
		I_VDRT_NTM_MX = 4,
		I_VDRT_NTM_MY = 5,
		I_VDRT_NTM_MZ = 6,
		I_VDRT_DEFORMATION_DEFORMATION = 7,
		I_VDRT_DEFORMATION_EXACT = 8,
		I_VDRT_STRESS_S_MAX = 9,
		I_VDRT_STRESS_S_MIN = 10,
		I_VDRT_STRESS_BENDING_S_MAX_MY = 11,
		I_VDRT_STRESS_BENDING_S_MAX_MZ = 12,
		I_VDRT_STRESS_BENDING_S_MIN_MY = 13,
		I_VDRT_STRESS_BENDING_S_MIN_MZ = 14,
		I_VDRT_STRESS_AXIAL_FX_AX = 15,
		I_VDRT_STRESS_SHEAR_TY = 16,
		I_VDRT_STRESS_SHEAR_TZ = 17,
		I_VDRT_STRESS_TORSION = 18,
		I_VDRT_REACTION_FORCES = 19,
		I_VDRT_REACTION_MOMENTS = 20,
		I_VDRT_REACTION_RESIDUAL_FORCES = 21,
		I_VDRT_REACTION_RESIDUAL_MOMENTS = 22,
		I_VDRT_REINFORCE_TOP = 23,
		I_VDRT_REINFORCE_TOP_REAL = 24,
		I_VDRT_REINFORCE_BOTTOM = 25,
		I_VDRT_REINFORCE_BOTTOM_REAL = 26,
		I_VDRT_REINFORCE_RATIO = 27,
		I_VDRT_REINFORCE_RATIO_REAL = 28,
		I_VDRT_REINFORCE_STIRRUP_SPACING = 29,
		I_VDRT_REINFORCE_STIRRUP_SPACING_REAL = 30,
		I_VDRT_REINFORCE_NUMBER_OF_UPPER_BARS = 31,
		I_VDRT_REINFORCE_NUMBER_OF_LOWER_BARS = 32,
		I_VDRT_NTM_KY = 33,
		I_VDRT_NTM_KZ = 34
	}
	public enum tagIRobotViewDiagramSignDifferType
	{
		I_VDSDT_UNDIFFERENTIATED = 0,
		I_VDSDT_DIFFERENTIATED = 1
	}
	/// <summary>
	/// Uses the same numbers as tagIRobotViewDetailedAnalysisTableTab: 0 for all values, 1 for
	/// local extremes and 2 for global extremes. A cast between the two enums maps like-named
	/// members.
	/// </summary>
	public enum tagIRobotViewDiagramValueType
	{
		I_VDVT_ALL = 0,
		I_VDVT_LOCAL_EXTREMES = 1,
		I_VDVT_GLOBAL_EXTREMES = 2
	}
	/// <summary>
	/// Values run from 1 to 116, with 92 unnamed. Exactly five members carry the hidden flag: 7,
	/// 10, 17, 22 and 50.
	/// </summary>
	public enum tagIRobotViewDisplayAttributes
	{
		I_VDA_STRUCTURE_STRUCTURE = 1,
		I_VDA_STRUCTURE_NODE_NUMBERS = 2,
		I_VDA_STRUCTURE_BAR_NUMBERS = 3,
		I_VDA_STRUCTURE_SUPPORT_SYMBOLS = 4,
		I_VDA_STRUCTURE_SUPPORT_CODES = 5,
		I_VDA_STRUCTURE_ONLY_FOR_SELECTED_OBJECTS = 6,
		/// <summary>
		/// Hidden through FHidden, but its value 7 stays valid. I_VDA_STRUCTURE_EXPLODE_BARS (61)
		/// and I_VDA_STRUCTURE_EXPLODE_FE (62) are distinct values, not aliases of 7.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibVar((short)64)]
		I_VDA_STRUCTURE_EXPLODE = 7,
		I_VDA_STRUCTURE_GROUP_COLORS = 8,
		I_VDA_STRUCTURE_ATTRIBUTE_LABELS = 9,
		/// <summary>
		/// Hidden like 7. The bar, panel and finite-element local-system members at 63, 64 and 65
		/// are distinct values, not aliases of 10.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibVar((short)64)]
		I_VDA_STRUCTURE_LOCAL_SYSTEM = 10,
		I_VDA_SECTIONS_NAME = 11,
		I_VDA_SECTIONS_COLORS = 12,
		I_VDA_SECTIONS_SYMBOLS = 13,
		I_VDA_SECTIONS_SHAPE = 14,
		I_VDA_SECTIONS_SURFACE = 15,
		I_VDA_SECTIONS_MATERIAL = 16,
		/// <summary>
		/// Hidden like 7. The concentrated, linear, planar and uniform-size symbol members at 68 to
		/// 71 are distinct values, not aliases of 17.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibVar((short)64)]
		I_VDA_LOADS_SYMBOLS = 17,
		I_VDA_LOADS_VALUES = 18,
		I_VDA_LOADS_MOVING_ROUTE = 19,
		I_VDA_LOADS_MOVING_VEHICLE = 20,
		I_VDA_LOADS_MOVING_ELEMENTS = 21,
		[System.Runtime.InteropServices.TypeLibVar((short)64)]
		I_VDA_LOADS_MOVING_LOADS = 22,
		I_VDA_ADVANCED_RELEASE_SYMBOLS = 23,
		I_VDA_ADVANCED_RELEASE_CODES = 24,
		I_VDA_ADVANCED_OFFSETS = 25,
		I_VDA_ADVANCED_COMPATIBLE_NODES = 26,
		I_VDA_ADVANCED_RIGID_LINKS = 27,
		I_VDA_ADVANCED_RIGID_LINK_SURFACE = 28,
		I_VDA_ADVANCED_ELASTIC_FOUNDATION = 29,
		I_VDA_ADVANCED_CABLES = 30,
		I_VDA_ADVANCED_TENSION_COMPRESSION = 31,
		I_VDA_ADVANCED_STEEL_CONNECTIONS = 32,
		I_VDA_FE_PANEL_CONTOURS = 33,
		I_VDA_FE_PANEL_INTERIOR = 34,
		I_VDA_FE_THICKNESS = 35,
		I_VDA_FE_PANEL_NUMBERS = 36,
		I_VDA_FE_PANEL_COMPLEX_DESC = 37,
		I_VDA_FE_COLOR_LEGEND = 38,
		I_VDA_FE_CONTOUR_COMPONENTS = 39,
		I_VDA_FE_MESH_PREVIEW = 40,
		I_VDA_FE_EDGE_NUMBERS = 41,
		I_VDA_FE_FINITE_ELEMENTS = 42,
		I_VDA_FE_FINITE_ELEMENT_NUMBERS = 43,
		I_VDA_FE_EMITTERS = 44,
		I_VDA_OTHER_STRUCTURAL_AXIS = 45,
		I_VDA_OTHER_DIMENSION_LINES = 46,
		I_VDA_OTHER_GRID = 47,
		I_VDA_OTHER_RULER = 48,
		I_VDA_OTHER_HIDE_NODES = 49,
		[System.Runtime.InteropServices.TypeLibVar((short)64)]
		I_VDA_OTHER_INACTIVE = 50,
		I_VDA_OTHER_HIDE_INACTIVE = 51,
		I_VDA_OTHER_CALC_ELEM_NUMBERS = 52,
		I_VDA_OTHER_CALC_POINT_NUMBERS = 53,
		I_VDA_OTHER_OBJECTS_OUT_OF_PLANE = 54,
		I_VDA_SECTIONS_MEMBER_TYPE_NAME = 55,
		I_VDA_SECTIONS_MEMBER_TYPE_LEGEND = 56,
		I_VDA_ADVANCED_GEOIMPERFECTIONS = 57,
		I_VDA_ADVANCED_GEOIMPERFECTIONS_NAME = 58,
		I_VDA_ADVANCED_NONLINEAR_HINGES = 59,
		I_VDA_STRUCTURE_SUPPORT_SHAPES = 60,
		I_VDA_STRUCTURE_EXPLODE_BARS = 61,
		I_VDA_STRUCTURE_EXPLODE_FE = 62,
		I_VDA_STRUCTURE_LOCAL_SYSTEM_BARS = 63,
		I_VDA_STRUCTURE_LOCAL_SYSTEM_PANELS = 64,
		I_VDA_STRUCTURE_LOCAL_SYSTEM_FE = 65,
		I_VDA_STRUCTURE_BAR_NAMES = 66,
		I_VDA_SECTIONS_CODE_GROUPS = 67,
		I_VDA_LOADS_SYMBOLS_CONCENTRATED = 68,
		I_VDA_LOADS_SYMBOLS_LINEAR = 69,
		I_VDA_LOADS_SYMBOLS_PLANAR = 70,
		I_VDA_LOADS_SYMBOLS_UNIFORM_SIZE = 71,
		I_VDA_LOADS_AUTOMATICALLY = 72,
		I_VDA_LOADS_DISTRIBUTION_REGIONS = 73,
		I_VDA_STRUCTURE_SUPPORT_DETAILED_SYMBOLS = 74,
		I_VDA_STRUCTURE_SUPPORT_DIRECTION = 75,
		I_VDA_ADVANCED_STORIES_COLORS = 76,
		I_VDA_ADVANCED_STORIES_RESULTS = 77,
		I_VDA_ADVANCED_RC_BEAM = 78,
		I_VDA_ADVANCED_RC_COLUMN = 79,
		I_VDA_ADVANCED_RC_FOUNDATION = 80,
		I_VDA_ADVANCED_RC_CONTINOUS_FOOTING = 81,
		I_VDA_ADVANCED_RC_WALL = 82,
		I_VDA_ADVANCED_RC_DEEP_BEAM = 83,
		I_VDA_ADVANCED_STEEL_CONNECTION_NUMBERS = 84,
		I_VDA_ADVANCED_STEEL_CONNECTION_NAMES = 85,
		I_VDA_ADVANCED_STEEL_CONNECTION_TYPES = 86,
		I_VDA_FE_CLADDING_INTERIOR = 87,
		I_VDA_FE_FE_INTERIOR = 88,
		I_VDA_FE_PANEL_THICKNESSES = 89,
		I_VDA_FE_PANEL_REINFORCEMENT = 90,
		I_VDA_FE_PANEL_NAMES = 91,
		/// <summary>
		/// The value 92 is skipped here, so Enum.IsDefined on 92 returns false for this enum.
		/// </summary>
		I_VDA_FE_LOAD_DIRECTION = 93,
		I_VDA_FE_CHARACTERISTIC_POINTS = 94,
		I_VDA_FE_AUXILIARY_OBJECTS = 95,
		I_VDA_FE_CLADDING_COLORS = 96,
		I_VDA_OTHER_STRUCTURAL_AXIS_DESCRIPTION = 97,
		I_VDA_VIEWOGL_HIDE_INVISIBLE_LINES = 98,
		I_VDA_VIEWOGL_COLOR_FACES = 99,
		I_VDA_VIEWOGL_LIGHT = 100,
		I_VDA_VIEWOGL_LIGHT_ON_MAPS = 101,
		I_VDA_VIEWOGL_TRANSLUCENT = 102,
		I_VDA_VIEWOGL_BLACK_EDGES = 103,
		I_VDA_VIEWOGL_ANTYALIASING = 104,
		I_VDA_VIEWOGL_HIDE_XY_CUTTING_PLANES = 105,
		I_VDA_VIEWOGL_HIDE_XZ_CUTTING_PLANES = 106,
		I_VDA_VIEWOGL_HIDE_YZ_CUTTING_PLANES = 107,
		I_VDA_VIEWOGL_DRAW_OUT_OF_SCREEN = 108,
		I_VDA_VIEWOGL_REDRAW = 109,
		I_VDA_VIEWOGL_DETAILS = 110,
		I_VDA_VIEW_HIDDEN_LINES = 111,
		I_VDA_VIEW_COLOR = 112,
		I_VDA_VIEW_SHADING = 113,
		I_VDA_VIEW_SHADING_EDGES = 114,
		I_VDA_VIEW_QUICK_SHADING = 115,
		I_VDA_VIEW_NONE = 116
	}
	/// <summary>
	/// I_VFMCPT_NONE is 0 and the other three members are 1404 to 1406. NONE is therefore the
	/// default, and every other member is non-zero.
	/// </summary>
	public enum tagIRobotViewFeMapCrossPresentationType
	{
		I_VFMCPT_NONE = 0,
		I_VFMCPT_STRESSES = 1404,
		I_VFMCPT_NORMAL_FORCES = 1405,
		I_VFMCPT_MOMENTS = 1406
	}
	public enum tagIRobotViewFeMapLayerType
	{
		I_VFMLT_UPPER = 0,
		I_VFMLT_MIDDLE = 1,
		I_VFMLT_LOWER = 2,
		I_VFMLT_MAXIMUM = 3,
		I_VFMLT_MINIMUM = 4,
		I_VFMLT_ABSOLUTE_MAXIMUM = 5,
		I_VFMLT_ARBITRARY = 6
	}
	public enum tagIRobotViewFeMapLocalSystemType
	{
		I_VFMLST_CARTESIAN_ALONG_X = 0,
		I_VFMLST_CARTESIAN_ALONG_Y = 1,
		I_VFMLST_CARTESIAN_ALONG_Z = 2,
		I_VFMLST_CARTESIAN_ALONG_VECTOR = 3,
		I_VFMLST_POLAR_IN_NODE = 4,
		I_VFMLST_POLAR_IN_POINT = 5,
		I_VFMLST_AUTOMATIC = 6
	}
	/// <summary>
	/// Values are sparse, and the principal and complex blocks fill gaps in the detailed block. For
	/// example, the principal stresses at 487 to 490 lie between DETAILED_STRESS_Z (486) and
	/// DETAILED_MEMBRANE_FORCE_XX (492).
	/// </summary>
	public enum tagIRobotViewFeMapResultType
	{
		I_VFMRT_DETAILED_STRESS_XX = 483,
		I_VFMRT_DETAILED_STRESS_YY = 484,
		I_VFMRT_DETAILED_STRESS_XY = 485,
		I_VFMRT_DETAILED_STRESS_Z = 486,
		I_VFMRT_DETAILED_MEMBRANE_FORCE_XX = 492,
		I_VFMRT_DETAILED_MEMBRANE_FORCE_YY = 493,
		I_VFMRT_DETAILED_MEMBRANE_FORCE_XY = 494,
		I_VFMRT_DETAILED_MOMENT_XX = 501,
		I_VFMRT_DETAILED_MOMENT_YY = 502,
		I_VFMRT_DETAILED_MOMENT_XY = 503,
		I_VFMRT_DETAILED_SHEAR_STRESS_XX = 510,
		I_VFMRT_DETAILED_SHEAR_STRESS_YY = 511,
		I_VFMRT_DETAILED_SHEAR_FORCE_XX = 519,
		I_VFMRT_DETAILED_SHEAR_FORCE_YY = 520,
		I_VFMRT_DETAILED_DISPLACEMENT_XX = 537,
		I_VFMRT_DETAILED_DISPLACEMENT_YY = 538,
		I_VFMRT_DETAILED_ROTATION_XX = 546,
		I_VFMRT_DETAILED_ROTATION_YY = 547,
		I_VFMRT_DETAILED_ROTATION_Z = 549,
		I_VFMRT_DETAILED_SOIL_REACTION_Z = 558,
		I_VFMRT_PRINCIPAL_STRESS_1 = 487,
		I_VFMRT_PRINCIPAL_STRESS_2 = 488,
		/// <summary>
		/// PRINCIPAL_STRESS_1_2 (490) is declared before PRINCIPAL_STRESS_ANGLE (489). The same
		/// swap appears for membrane forces (499, 498) and moments (508, 507).
		/// </summary>
		I_VFMRT_PRINCIPAL_STRESS_1_2 = 490,
		I_VFMRT_PRINCIPAL_STRESS_ANGLE = 489,
		I_VFMRT_PRINCIPAL_MEMBRANE_FORCE_1 = 496,
		I_VFMRT_PRINCIPAL_MEMBRANE_FORCE_2 = 497,
		I_VFMRT_PRINCIPAL_MEMBRANE_FORCE_1_2 = 499,
		I_VFMRT_PRINCIPAL_MEMBRANE_FORCE_ANGLE = 498,
		I_VFMRT_PRINCIPAL_MOMENT_1 = 505,
		I_VFMRT_PRINCIPAL_MOMENT_2 = 506,
		I_VFMRT_PRINCIPAL_MOMENT_1_2 = 508,
		I_VFMRT_PRINCIPAL_MOMENT_ANGLE = 507,
		I_VFMRT_PRINCIPAL_SHEAR_STRESS_1_2 = 517,
		I_VFMRT_PRINCIPAL_SHEAR_FORCE_1_2 = 526,
		I_VFMRT_GLOBAL_DISPLACEMENT_X = 1302,
		I_VFMRT_GLOBAL_DISPLACEMENT_Y = 1303,
		I_VFMRT_GLOBAL_DISPLACEMENT_Z = 1304,
		/// <summary>
		/// 313058 is far above the other members, which lie between 483 and 1304, but it still fits
		/// the underlying int.
		/// </summary>
		I_VFMRT_TOTAL_DISPLACEMENTS = 313058,
		I_VFMRT_COMPLEX_STRESSES = 491,
		I_VFMRT_COMPLEX_MEMBRANE_FORCES = 500,
		I_VFMRT_COMPLEX_MOMENTS = 509,
		/// <summary>
		/// The reinforcement members are declared as TOP_MXX 889, TOP_MYY 891, BOTTOM_MXX 890 and
		/// BOTTOM_MYY 892. In numeric order, TOP and BOTTOM therefore alternate.
		/// </summary>
		I_VFMRT_COMPLEX_REINFORCE_TOP_MXX = 889,
		I_VFMRT_COMPLEX_REINFORCE_TOP_MYY = 891,
		I_VFMRT_COMPLEX_REINFORCE_BOTTOM_MXX = 890,
		I_VFMRT_COMPLEX_REINFORCE_BOTTOM_MYY = 892
	}
	public enum tagIRobotViewFeMapSmoothingType
	{
		I_VFMST_NO_SMOOTHING = 0,
		I_VFMST_GLOBAL_SMOOTHING = 1,
		I_VFMST_SMOOTHING_WITH_PANEL = 2,
		I_VFMST_SMOOTHING_ACCORDING_TO_SELECTION = 3
	}
	/// <summary>
	/// Contiguous from 1 to 19, with numbers unrelated to similarly named bar-map results. For
	/// example, DESIGN_RATIO is 16 here and 796 in tagIRobotViewBarMapResultType.
	/// </summary>
	public enum tagIRobotViewGlobalAnalysisParamsType
	{
		I_VGAPT_FORCE_FX = 1,
		I_VGAPT_FORCE_FY = 2,
		I_VGAPT_FORCE_FZ = 3,
		I_VGAPT_FORCE_MX = 4,
		I_VGAPT_FORCE_MY = 5,
		I_VGAPT_FORCE_MZ = 6,
		I_VGAPT_FORCE_KX = 7,
		I_VGAPT_FORCE_KY = 8,
		I_VGAPT_STRESS_NORMAL = 9,
		I_VGAPT_STRESS_EXTREME = 10,
		I_VGAPT_STRESS_BENDING_SMY = 11,
		I_VGAPT_STRESS_BENDING_SMZ = 12,
		I_VGAPT_STRESS_AXIAL_SXFX = 13,
		I_VGAPT_STRESS_SHEAR = 14,
		I_VGAPT_STRESS_TORSION = 15,
		I_VGAPT_DESIGN_RATIO = 16,
		I_VGAPT_DESIGN_MEMBER_LENGTH = 17,
		I_VGAPT_DESIGN_SLENDERNESS_LAY = 18,
		I_VGAPT_DESIGN_SLENDERNESS_LAZ = 19
	}
	public enum tagIRobotViewGlobalAnalysisResultsType
	{
		I_VGART_N_POINTS = 1,
		I_VGART_RELATIVE = 2
	}
	/// <summary>
	/// Apart from I_VHLDT_NONE at 0, each value is a distinct power of two: 4, 16, 64, 128 and 256.
	/// The enum has no Flags attribute, so ToString on a combination such as 4 | 16 = 20 prints
	/// "20" rather than member names. NONE, declared last, is the default.
	/// </summary>
	public enum tagIRobotViewHiddenLinesDisplayType
	{
		I_VHLDT_HIDDEN_LINES = 4,
		I_VHLDT_SHADING = 16,
		I_VHLDT_COLOR_SIDES_EDGES = 64,
		I_VHLDT_SHADING_EDGES = 128,
		I_VHLDT_QUICK_SHADING_OF_FACES = 256,
		I_VHLDT_NONE = 0
	}
	/// <summary>
	/// UPPER, MIDDLE and LOWER take 0 to 2, as in tagIRobotViewFeMapLayerType. ARBITRARY, however,
	/// is 3 here and 6 there. A cast between the two enums keeps only the first three names
	/// aligned, and 3 here becomes MAXIMUM there.
	/// </summary>
	public enum tagIRobotViewInfluenceLinesLayerType
	{
		I_VILLT_UPPER = 0,
		I_VILLT_MIDDLE = 1,
		I_VILLT_LOWER = 2,
		I_VILLT_ARBITRARY = 3
	}

}
