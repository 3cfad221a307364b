/*
 * Declares int-backed enumerations and ComImport dual interfaces that let .NET code call into a
 * COM server. The enum values are passed as [In] arguments to the interface methods, so their
 * numbers, not their names, cross the boundary. For example, IRDimStreamType goes to
 * IRDimStream.Size and SeekSet, IRDimUnitType goes to IRDimUnits, and IRJointConnectionType and
 * IRJointExtType go to IRJointConnectionServer. The interfaces hold no managed code: every method
 * is marked InternalCall, and the runtime forwards it to the COM object, through the vtable when
 * early bound or by DispId through IDispatch. IRJointConnectionServer hands out IRJointConnection
 * objects and RJointConnectionInfo records by number, and each connection interface takes such a
 * record in SetToRobot and GetFromRobot.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
    /// <summary>
    /// Values run from 0 to 103 with no gaps or repeats, so any int in that range maps to exactly
    /// one named member. Because the number is what reaches the COM server, renumbering a member
    /// changes what the server receives.
    /// </summary>
    public enum IRDimProfDefType : int
    {
        /// <summary>
        /// The only zero member, so default(IRDimProfDefType) is I_DPDT_NONE.
        /// </summary>
        I_DPDT_NONE = 0,
        I_DPDT_CAE = 1,
        I_DPDT_CAEP = 2,
        I_DPDT_CAI = 3,
        I_DPDT_CAIP = 4,
        I_DPDT_DCEC = 5,
        I_DPDT_DCED = 6,
        I_DPDT_DCEP = 7,
        I_DPDT_DCIG = 8,
        I_DPDT_DCIP = 9,
        I_DPDT_HEA = 10,
        I_DPDT_HEAA = 11,
        I_DPDT_HEB = 12,
        I_DPDT_HEC = 13,
        I_DPDT_HEM = 14,
        I_DPDT_HER = 15,
        I_DPDT_HHEA = 16,
        I_DPDT_HHEB = 17,
        I_DPDT_HHEM = 18,
        I_DPDT_IIPE = 19,
        I_DPDT_IPE = 20,
        I_DPDT_IPEA = 21,
        I_DPDT_IPEO = 22,
        I_DPDT_IPER = 23,
        I_DPDT_IPEV = 24,
        I_DPDT_IPN = 25,
        I_DPDT_MHEA = 26,
        I_DPDT_MHEB = 27,
        I_DPDT_MHEM = 28,
        I_DPDT_MIPE = 29,
        I_DPDT_PRS = 30,
        I_DPDT_TCAR = 31,
        I_DPDT_TEAE = 32,
        I_DPDT_TEAI = 33,
        I_DPDT_THEX = 34,
        I_DPDT_TREC = 35,
        I_DPDT_TRON = 36,
        I_DPDT_UAP = 37,
        I_DPDT_UPN = 38,
        I_DPDT_UUAP = 39,
        I_DPDT_UUPN = 40,
        I_DPDT_OSIE = 41,
        I_DPDT_CAISSON = 42,
        I_DPDT_RECT = 43,
        I_DPDT_DRECT = 44,
        I_DPDT_TUBE = 45,
        I_DPDT_ISYM = 46,
        I_DPDT_INSYM = 47,
        I_DPDT_TUSER = 48,
        I_DPDT_CUSER = 49,
        I_DPDT_FRTG = 50,
        I_DPDT_CROSS = 51,
        I_DPDT_UPAF = 52,
        I_DPDT_RECS = 53,
        I_DPDT_CIRC = 54,
        I_DPDT_X = 55,
        I_DPDT_WCIRC = 56,
        I_DPDT_CCL = 57,
        I_DPDT_URND = 58,
        I_DPDT_TRND = 59,
        I_DPDT_UCIRC = 60,
        I_DPDT_UBOX2 = 61,
        I_DPDT_TPOLY = 62,
        I_DPDT_2CFACE = 63,
        I_DPDT_2CBACK = 64,
        I_DPDT_2I = 65,
        I_DPDT_CI = 66,
        /// <summary>
        /// Each _W member equals its counterpart without the suffix plus 13, from 2CFACE 63 to
        /// 2CFACE_W 76 through CIBACK 75 to CIBACK_W 88. Inserting a member into either block
        /// breaks that offset.
        /// </summary>
        I_DPDT_2LI = 67,
        I_DPDT_4LFACE = 68,
        I_DPDT_4LBACK = 69,
        I_DPDT_2LSHOR = 70,
        I_DPDT_2LLONG = 71,
        I_DPDT_2LCROS = 72,
        I_DPDT_2LFSHR = 73,
        I_DPDT_2LFLNG = 74,
        I_DPDT_CIBACK = 75,
        I_DPDT_2CFACE_W = 76,
        I_DPDT_2CBACK_W = 77,
        I_DPDT_2I_W = 78,
        I_DPDT_CI_W = 79,
        I_DPDT_2LI_W = 80,
        I_DPDT_4LFACE_W = 81,
        I_DPDT_4LBACK_W = 82,
        I_DPDT_2LSHOR_W = 83,
        I_DPDT_2LLONG_W = 84,
        I_DPDT_2LCROS_W = 85,
        I_DPDT_2LFSHR_W = 86,
        I_DPDT_2LFLNG_W = 87,
        I_DPDT_CIBACK_W = 88,
        /// <summary>
        /// The COLD_ members take the last contiguous block, 89 through 103.
        /// </summary>
        I_DPDT_COLD_SIGMA1 = 89,
        I_DPDT_COLD_SIGMA2 = 90,
        I_DPDT_COLD_ZED1 = 91,
        I_DPDT_COLD_U = 92,
        I_DPDT_COLD_CE1 = 93,
        I_DPDT_COLD_ANGL = 94,
        I_DPDT_COLD_OMEGA = 95,
        I_DPDT_COLD_S01 = 96,
        I_DPDT_COLD_RIVE1 = 97,
        I_DPDT_COLD_CEEPLUS = 98,
        I_DPDT_COLD_ZEDROT = 99,
        I_DPDT_COLD_SIGMA = 100,
        I_DPDT_COLD_ZET = 101,
        I_DPDT_COLD_L_LIPS = 102,
        I_DPDT_COLD_ZETROT = 103
    }

    /// <summary>
    /// Numbering starts at 1 and no member has the value 0, so default(IRDimProfDefValType) or an
    /// uninitialised field holds an unnamed value.
    /// </summary>
    public enum IRDimProfDefValType : int
    {
        I_DPDVT_H = 1,
        I_DPDVT_HW = 2,
        I_DPDVT_HD = 3,
        I_DPDVT_B = 4,
        I_DPDVT_B2 = 5,
        I_DPDVT_BF = 6,
        I_DPDVT_BF2 = 7,
        I_DPDVT_BD = 8,
        I_DPDVT_EA = 9,
        I_DPDVT_ES = 10,
        I_DPDVT_EA2 = 11,
        I_DPDVT_ES2 = 12,
        I_DPDVT_DIS = 13,
        I_DPDVT_R = 14,
        I_DPDVT_R2 = 15,
        I_DPDVT_VZ = 16,
        I_DPDVT_VPZ = 17,
        I_DPDVT_VY = 18,
        I_DPDVT_VPY = 19,
        I_DPDVT_I = 20,
        I_DPDVT_IY = 21,
        I_DPDVT_IZ = 22,
        I_DPDVT_S = 23,
        I_DPDVT_SY = 24,
        I_DPDVT_SZ = 25,
        I_DPDVT_MSY = 26,
        I_DPDVT_MSZ = 27,
        I_DPDVT_MASSE = 28,
        I_DPDVT_H_BEGIN = 29,
        I_DPDVT_H_END = 30,
        I_DPDVT_N = 31,
        I_DPDVT_PL1 = 32,
        I_DPDVT_PL2 = 33,
        I_DPDVT_PL3 = 34,
        I_DPDVT_PL4 = 35,
        I_DPDVT_TH1 = 36,
        I_DPDVT_TH2 = 37,
        I_DPDVT_TH3 = 38,
        I_DPDVT_TH4 = 39
    }

    /// <summary>
    /// No member is 0, so a zeroed field of this type matches neither named mode.
    /// </summary>
    public enum IRDimServerMode : int
    {
        I_DSM_STEEL = 1,
        I_DSM_TIMBER = 2
    }

    /// <summary>
    /// USER_DEFINED is declared first but holds 1000, while the other members take 0 to 3.
    /// Enum.GetValues orders by value, so it lists this member last, not first.
    /// </summary>
    public enum IRDimSlendCorrectionDiagramBS59 : int
    {
        I_DSCDB_USER_DEFINED = 1000,
        I_DSCDB_1_0 = 0,
        I_DSCDB_UNIFORM_MOMENT = 1,
        I_DSCDB_CONCENTRATED_MOMENT = 2,
        I_DSCDB_UNIFORM_LOADS = 3
    }

    /// <summary>
    /// Selects which typed sequence IRDimStream.Size and SeekSet act on. The three kinds match the
    /// Long, Double and Text read and write method pairs. No member is 0.
    /// </summary>
    public enum IRDimStreamType : int
    {
        I_DST_LONG = 1,
        I_DST_DOUBLE = 2,
        I_DST_TEXT = 3
    }

    /// <summary>
    /// Passed to IRDimUnits to choose a unit category. Values run from 1 to 10, so 0 is unnamed.
    /// </summary>
    public enum IRDimUnitType : int
    {
        I_DUT_SECDIMEN = 1,
        I_DUT_SECSUR = 2,
        I_DUT_SECVOL = 3,
        I_DUT_SECMI = 4,
        I_DUT_LENGTH = 5,
        I_DUT_FORCE = 6,
        I_DUT_DISPL = 7,
        I_DUT_MOMENT = 8,
        I_DUT_STRESS = 9,
        I_DUT_NONE = 10
    }

    /// <summary>
    /// Has the same values as IRDimYieldStrengthTypeEC3, but the two are distinct types. Converting
    /// between them needs an explicit cast through int.
    /// </summary>
    public enum IRDimYieldStrengthTypeE32 : int
    {
        I_DYST_E32_BASIC = 0,
        I_DYST_E32_AVERAGE = 1
    }

    public enum IRDimYieldStrengthTypeEC3 : int
    {
        I_DYST_EC3_BASIC = 0,
        I_DYST_EC3_AVERAGE = 1
    }

    /// <summary>
    /// Both members are kept at fixed values because the number, not the name, is sent over COM.
    /// </summary>
    public enum IRJointAnchorPlateType : int
    {
        I_JAPT_RECT = 0,
        I_JAPT_TUBE = 1
    }

    public enum IRJointAnchorType : int
    {
        I_JAT_ROD = 0,
        I_JAT_SIMPLE = 1,
        I_JAT_PIN = 2,
        I_JAT_PLATE = 3
    }

    public enum IRJointAngleProfilePosition : int
    {
        I_JAPP_LONG_FLANGE_TO_COLUMN = 0,
        I_JAPP_SHORT_FLANGE_TO_COLUMN = 1
    }

    public enum IRJointAngleType : int
    {
        I_JST_ALONG_BEARER = 0,
        I_JST_ALONG_SECOND = 1
    }

    public enum IRJointAngleUnit : int
    {
        I_JAU_RADIANS = 0,
        I_JAU_DEGREES = 1
    }

    /// <summary>
    /// Even values are the _WEB variants and odd values are the _FLANGE variants, from 0 ANGLES_WEB
    /// and 1 ANGLES_FLANGE up to 18 PLATES_BRACKETS_WEB and 19 PLATES_BRACKETS_FLANGE. The parity
    /// of a value therefore gives its side, and inserting a single member would break that pattern.
    /// </summary>
    public enum IRJointBeamColumnElementType : int
    {
        I_JBCET_ANGLES_WEB = 0,
        I_JBCET_ANGLES_FLANGE = 1,
        I_JBCET_PLATES_WEB = 2,
        I_JBCET_PLATES_FLANGE = 3,
        I_JBCET_LSEATS_WEB = 4,
        I_JBCET_LSEATS_FLANGE = 5,
        I_JBCET_TSEATS_WEB = 6,
        I_JBCET_TSEATS_FLANGE = 7,
        I_JBCET_ANGLES_LSEATS_WEB = 8,
        I_JBCET_ANGLES_LSEATS_FLANGE = 9,
        I_JBCET_ANGLES_TSEATS_WEB = 10,
        I_JBCET_ANGLES_TSEATS_FLANGE = 11,
        I_JBCET_ANGLES_BRACKETS_WEB = 12,
        I_JBCET_ANGLES_BRACKETS_FLANGE = 13,
        I_JBCET_PLATES_LSEATS_WEB = 14,
        I_JBCET_PLATES_LSEATS_FLANGE = 15,
        I_JBCET_PLATES_TSEATS_WEB = 16,
        I_JBCET_PLATES_TSEATS_FLANGE = 17,
        I_JBCET_PLATES_BRACKETS_WEB = 18,
        I_JBCET_PLATES_BRACKETS_FLANGE = 19
    }

    public enum IRJointBoltType : int
    {
        I_JBT_NORMAL = 0,
        I_JBT_HIGH_TENSION = 1
    }

    public enum IRJointBoltsCalculateType : int
    {
        I_JBCT_CTICM = 0,
        I_JBCT_SOCOTEC = 1
    }

    /// <summary>
    /// Here the elastic model is 0 and the plastic model is 1. IRJointColumnBasePlateCalcModel
    /// below uses the opposite order, so an int cannot be carried from one enum to the other
    /// unchanged.
    /// </summary>
    public enum IRJointColumnBaseCalcModelType : int
    {
        I_JCBCMT_ELASTIC_MODEL = 0,
        I_JCBCMT_PLASTIC_MODEL = 1
    }

    /// <summary>
    /// PLASTIC is 0 here, which is the reverse of IRJointColumnBaseCalcModelType.
    /// </summary>
    public enum IRJointColumnBasePlateCalcModel : int
    {
        I_JCBPCM_PLASTIC = 0,
        I_JCBPCM_ELASTIC = 1
    }

    public enum IRJointColumnBElementType : int
    {
        I_JCBET_BASE_PLATE = 0,
        I_JCBET_FOOT_PLATE = 1,
        I_JCBET_UPPER_PLATE = 2
    }

    public enum IRJointColumnWebCalculateType : int
    {
        I_JCWCT_CTICM = 0,
        I_JCWCT_CM66 = 1
    }

    /// <summary>
    /// Values are contiguous from 0 to 11. BEAM_SEATS_T is appended last as 11 rather than placed
    /// beside BEAM_SEATS.
    /// </summary>
    public enum IRJointComponentType : int
    {
        I_JCMT_BEAM_MAIN = 0,
        I_JCMT_BEAM_ANGLES = 1,
        I_JCMT_BEAM_SEATS = 2,
        I_JCMT_KNEE = 3,
        I_JCMT_TUBE_FLANGE = 4,
        I_JCMT_TUBE_DIAGONALS = 5,
        I_JCMT_GUSSET = 6,
        I_JCMT_COLUMN_C = 7,
        I_JCMT_COLUMN_B_MAIN = 8,
        I_JCMT_COLUMN_B_WEDGE = 9,
        I_JCMT_COLUMN_B_ANGLE = 10,
        I_JCMT_BEAM_SEATS_T = 11
    }

    public enum IRJointConnectionDefType : int
    {
        I_JCDT_IN_STRUCTURE = 0,
        I_JCDT_STANDALONE = 1
    }

    /// <summary>
    /// Values are not contiguous: no member has the value 4, and casting 4 to this type gives an
    /// unnamed value. This is the type argument of IRJointConnectionServer.Create.
    /// </summary>
    public enum IRJointConnectionType : int
    {
        I_JCT_KNEE_BOLTED = 0,
        I_JCT_KNEE_WELDED = 1,
        I_JCT_ANGLE = 2,
        I_JCT_TRNS = 3,
        I_JCT_COL_PINNED = 5,
        I_JCT_COL_FIXED = 6,
        I_JCT_COL_CONCR = 7,
        I_JCT_TUBE = 8,
        /// <summary>
        /// The only negative member. It sits between 8 and 9 in declaration order, but sorting by
        /// value does not place it there: Enum.GetValues sorts by unsigned magnitude, so -1 is
        /// listed last.
        /// </summary>
        I_JCT_UNKNOWN = -1,
        I_JCT_GUSSET_SIMPLE = 9,
        I_JCT_GUSSET_CROSS = 10,
        I_JCT_GUSSET_FLANGE = 11,
        I_JCT_BEAM_GIRDER = 12,
        I_JCT_BEAM_COLUMN = 13
    }

    /// <summary>
    /// Its members share the I_JCT_ prefix with IRJointConnectionType, and I_JCT_BOLTS has the same
    /// value 0 as I_JCT_KNEE_BOLTED. Only the enum type name tells them apart, so keep qualified
    /// names.
    /// </summary>
    public enum IRJointConnectorsType : int
    {
        I_JCT_BOLTS = 0,
        I_JCT_WELDS = 1
    }

    /// <summary>
    /// Values are contiguous from 0 to 21.
    /// </summary>
    public enum IRJointElementType : int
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

    /// <summary>
    /// The argument type of IRJointConnectionServer.SetExt.
    /// </summary>
    public enum IRJointExtType : int
    {
        I_EXT_NONE = 0,
        I_EXT_ANGLE2BEAM = 1
    }

    /// <summary>
    /// For a dual ComImport interface, early-bound calls go through vtable slots in declaration
    /// order. Reordering, inserting or removing methods shifts every later slot, while the DispIds
    /// keep late-bound calls matched by number.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("BAF61611-41D5-11D4-8719-0050DA7675E2")]
    public interface IRDimSimEffDef
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        void Clear();

        /// <summary>
        /// Writes six force components as one set, and ReadForces returns them through out
        /// parameters in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        void WriteForces([In] double N, [In] double QY, [In] double QZ, [In] double MX, [In] double MY, [In] double MZ);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        void ReadForces(out double N, out double QY, out double QZ, out double MX, out double MY, out double MZ);

        /// <summary>
        /// Set1 and Set2 are keyed by an IRDimEffDefDirType value, so one object can hold a
        /// separate value set for each direction it is given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        void WriteValuesSet1([In] IRDimEffDefDirType _type, [In] double M1, [In] double M2, [In] double M12);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        void ReadValuesSet1([In] IRDimEffDefDirType _type, out double M1, out double M2, out double M12);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void WriteValuesSet2([In] IRDimEffDefDirType _type, [In] double MP_MAX, [In] double MN_MAX, [In] double M_MID, [In] double M_1P4L, [In] double M_3P4L);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void ReadValuesSet2([In] IRDimEffDefDirType _type, out double MP_MAX, out double MN_MAX, out double M_MID, out double M_1P4L, out double M_3P4L);

        /// <summary>
        /// Holds single values addressed by both a direction type and a value type. ReadExtraValue
        /// reads one back with the same pair of keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void WriteExtraValue([In] IRDimEffDefDirType _dirType, [In] IRDimEffDefExtValType _valType, [In] double val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        void ReadExtraValue([In] IRDimEffDefDirType _dirType, [In] IRDimEffDefExtValType _valType, out double ret);
    }

    /// <summary>
    /// Size and SeekSet take an IRDimStreamType, while the read and write methods choose long,
    /// double or text by the method itself. Strings cross as BSTR in both directions.
    /// </summary>
    [ComImport]
    [Guid("75F51A01-A064-11D3-9A65-00105AC6705D")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IRDimStream
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        void Clear();

        /// <summary>
        /// Returns an int count for the stream kind passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        int Size([In] IRDimStreamType _type);

        /// <summary>
        /// Takes the stream kind plus an int position, so the long, double and text sequences are
        /// addressed separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        void SeekSet([In] IRDimStreamType _type, [In] int pos);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        void WriteLong([In] int val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        int ReadLong();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void WriteDouble([In] double val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        double ReadDouble();

        /// <summary>
        /// The string is marshalled to a BSTR on the way in, and ReadText's BSTR result is
        /// converted back to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void WriteText([In] [MarshalAs(UnmanagedType.BStr)] string val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReadText();
    }

    /// <summary>
    /// DispIds here are 1, 3, 4 and 5, and late-bound calls must use exactly these numbers. The
    /// lower-case method name does not affect dispatch by DispId.
    /// </summary>
    [ComImport]
    [Guid("F9431842-DD47-11D3-86B6-0050DA7675E2")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IRDimUnits
    {
        /// <summary>
        /// The flag is passed as an int, not a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Refresh([In] int AreRobotUnits);

        /// <summary>
        /// Returns a double coefficient for the unit category passed in. ReadUserName returns a
        /// string for the same category.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        double ReadToUserCoef([In] IRDimUnitType Type);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReadUserName([In] IRDimUnitType Type);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string format([In] IRDimUnitType Type, [In] double val);
    }

    /// <summary>
    /// Redeclares SetToRobot and GetFromRobot with the same DispIds as IRJointConnection. A
    /// ComImport interface does not inherit its base's vtable slots, so the base methods must be
    /// listed again first, in order, for the slots to line up.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("EF36EE95-2731-4928-8603-B36A77A82E17")]
    public interface IRJointBeamColumn : IRJointConnection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        void SetToRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        void GetFromRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
    }

    /// <summary>
    /// Follows the same redeclaration pattern as IRJointBeamColumn: the base methods come first
    /// with the base DispIds.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("73D9E5CE-623C-4A42-8C7E-99D6FB571EC2")]
    public interface IRJointBeamGirder : IRJointConnection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        void SetToRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        void GetFromRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
    }

    /// <summary>
    /// Does not derive from IRJointConnection and exposes only Exist. Exist returns bool here,
    /// whereas IRJointConnectionServer.Exist returns int.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("64A3D932-144A-11D4-B7F8-0050DA76755E")]
    public interface IRJointColumnBracket
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        bool Exist();
    }

    /// <summary>
    /// Redeclares the two IRJointConnection methods at the base DispIds so its vtable layout
    /// matches the base interface.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("1D07CA2C-1C33-11D4-B7FF-0050DA76755E")]
    public interface IRJointConcreteColumn : IRJointConnection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        void SetToRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        void GetFromRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
    }

    /// <summary>
    /// The base interface returned by IRJointConnectionServer.Create and Get. Derived joint
    /// interfaces repeat these two methods in this order.
    /// </summary>
    [ComImport]
    [Guid("1C8C9F81-AE18-11D3-9972-0080C86BE4DF")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IRJointConnection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        void SetToRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        void GetFromRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
    }

    /// <summary>
    /// Joints are addressed by int number. CreateInfo and GetInfo return RJointConnectionInfo
    /// records, while Create and Get return IRJointConnection objects. A caller can cast the
    /// IRJointConnection result to one of the derived interfaces shown here.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("31E739D0-B475-11D3-9979-0080C86BE4DF")]
    public interface IRJointConnectionServer
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RJointConnectionInfo CreateInfo();

        /// <summary>
        /// The type argument is an IRJointConnectionType, whose values include -1 and skip 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRJointConnection Create([In] IRJointConnectionType joint_type);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RJointConnectionInfo GetInfo([In] int num);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRJointConnection Get([In] int num);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void Delete([In] int num);

        /// <summary>
        /// Takes a selection string as a BSTR and returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        int Find([In] [MarshalAs(UnmanagedType.BStr)] string sel_text);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotNumbersArray GetAllNumbers();

        /// <summary>
        /// Returns a double and takes joint loads as an RJointLoad object. CalculateNote takes the
        /// same arguments plus a file path string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        double Calculate([In] int num, [In] [MarshalAs(UnmanagedType.Interface)] RJointLoad joint_loads);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        double CalculateNote([In] int num, [In] [MarshalAs(UnmanagedType.Interface)] RJointLoad joint_loads, [In] [MarshalAs(UnmanagedType.BStr)] string file_path);

        /// <summary>
        /// Returns an int rather than a bool, so treat the result as an int, not as a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        int Exist([In] int num);

        /// <summary>
        /// Looks up a joint by a unique id rather than by its number, and returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        int FindWithId([In] int unique_id);

        /// <summary>
        /// Takes an IRJointExtType, whose only members are I_EXT_NONE (0) and I_EXT_ANGLE2BEAM (1).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        void SetExt([In] IRJointExtType ext);
    }
}
