/*
 * Lists the shape type codes of a bar section as one int-backed enum. Codes fall in bands:
 * negative for concrete beams and columns, small positive numbers for rolled, tube and user
 * profiles, 500 to 503 for joists, 1001 to 1015 for cold-formed shapes, and 1101 to 1237 for
 * compound shapes. Members marked with TypeLibVar 0x40 carry the hidden flag, and several of them
 * share a value with an unhidden name.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;

namespace RobotOM
{
    public enum IRobotBarSectionShapeType
    {
        /// <summary>
        /// BOX has the same value, 0x5b (91), as USER_BOX. Because two names share one value,
        /// converting 91 back to text may yield either name, and a switch cannot list both.
        /// </summary>
        [TypeLibVar((short) 0x40)]
        I_BSST_BOX = 0x5b,
        I_BSST_CAE = 1,
        I_BSST_CAEP = 2,
        I_BSST_CAI = 3,
        I_BSST_CAIP = 4,
        I_BSST_CCL = 0x2d,
        I_BSST_CIRC_FILLED = 0x2c,
        /// <summary>
        /// Cold-formed codes run from 0x3e9 (1001) to 0x3f7 (1015) without gaps, and the hidden
        /// ones among them have no unhidden twin.
        /// </summary>
        [TypeLibVar((short) 0x40)]
        I_BSST_COLD_ANGL = 0x3ee,
        I_BSST_COLD_C_PLUS = 0x3f2,
        [TypeLibVar((short) 0x40)]
        I_BSST_COLD_CE1 = 0x3ed,
        I_BSST_COLD_L_LIPS = 0x3f6,
        [TypeLibVar((short) 0x40)]
        I_BSST_COLD_OMEGA = 0x3ef,
        [TypeLibVar((short) 0x40)]
        I_BSST_COLD_RIVE1 = 0x3f1,
        I_BSST_COLD_SIGMA = 0x3f4,
        I_BSST_COLD_SIGMA_SL = 0x3f3,
        [TypeLibVar((short) 0x40)]
        I_BSST_COLD_SIGMA1 = 0x3e9,
        [TypeLibVar((short) 0x40)]
        I_BSST_COLD_SIGMA2 = 0x3ea,
        [TypeLibVar((short) 0x40)]
        I_BSST_COLD_SO1 = 0x3f0,
        [TypeLibVar((short) 0x40)]
        I_BSST_COLD_U = 0x3ec,
        I_BSST_COLD_Z = 0x3f5,
        I_BSST_COLD_Z_ROT = 0x3f7,
        [TypeLibVar((short) 0x40)]
        I_BSST_COLD_ZED1 = 0x3eb,
        /// <summary>
        /// Each welded compound code is its plain code plus 100. For example, COMP_2C_BACK is 0x44e
        /// (1102) and COMP_2C_BACK_WELD is 0x4b2 (1202).
        /// </summary>
        I_BSST_COMP_2C_BACK = 0x44e,
        I_BSST_COMP_2C_BACK_WELD = 0x4b2,
        I_BSST_COMP_2C_FACE = 0x44d,
        I_BSST_COMP_2C_FACE_WELD = 0x4b1,
        I_BSST_COMP_2I = 0x44f,
        I_BSST_COMP_2I_WELD = 0x4b3,
        I_BSST_COMP_2L_CROSS = 0x456,
        I_BSST_COMP_2L_CROSS_WELD = 0x4ba,
        I_BSST_COMP_2L_FACE_LONG = 0x470,
        I_BSST_COMP_2L_FACE_LONG_WELD = 0x4cc,
        I_BSST_COMP_2L_FACE_SHORT = 0x46f,
        I_BSST_COMP_2L_FACE_SHORT_WELD = 0x4cb,
        I_BSST_COMP_2L_LONG = 0x455,
        I_BSST_COMP_2L_LONG_WELD = 0x4b9,
        I_BSST_COMP_2L_SHORT = 0x454,
        I_BSST_COMP_2L_SHORT_WELD = 0x4b8,
        I_BSST_COMP_2LI = 0x451,
        I_BSST_COMP_2LI_WELD = 0x4b5,
        I_BSST_COMP_4L_BACK = 0x453,
        I_BSST_COMP_4L_BACK_WELD = 0x4b7,
        I_BSST_COMP_4L_FACE = 0x452,
        I_BSST_COMP_4L_FACE_WELD = 0x4b6,
        I_BSST_COMP_CI = 0x450,
        I_BSST_COMP_CI_BACK = 0x471,
        I_BSST_COMP_CI_BACK_WELD = 0x4cd,
        I_BSST_COMP_CI_WELD = 0x4b4,
        /// <summary>
        /// Only the concrete codes are negative, so a value below zero marks a concrete section in
        /// this enum. Beams use -1 to -4 and columns use -101 to -108.
        /// </summary>
        I_BSST_CONCR_BEAM = -1,
        I_BSST_CONCR_BEAM_I = -4,
        I_BSST_CONCR_BEAM_RECT = -3,
        I_BSST_CONCR_BEAM_T = -2,
        I_BSST_CONCR_COL_C = -103,
        I_BSST_CONCR_COL_CH = -102,
        I_BSST_CONCR_COL_CQ = -101,
        I_BSST_CONCR_COL_L = -106,
        I_BSST_CONCR_COL_P = -104,
        I_BSST_CONCR_COL_R = -108,
        I_BSST_CONCR_COL_T = -107,
        I_BSST_CONCR_COL_Z = -105,
        I_BSST_CUAP = 0x30,
        [TypeLibVar((short) 0x40)]
        I_BSST_CUSER = 0x61,
        I_BSST_DCEC = 5,
        I_BSST_DCED = 6,
        I_BSST_DCEP = 7,
        I_BSST_DCIG = 8,
        I_BSST_DCIP = 9,
        [TypeLibVar((short) 0x40)]
        I_BSST_DRECT = 0x63,
        [TypeLibVar((short) 0x40)]
        I_BSST_FRTG = 0x29,
        I_BSST_HEA = 10,
        I_BSST_HEAA = 11,
        I_BSST_HEB = 12,
        I_BSST_HEC = 13,
        I_BSST_HEM = 14,
        I_BSST_HER = 15,
        I_BSST_HHEA = 0x10,
        I_BSST_HHEB = 0x11,
        I_BSST_HHEM = 0x12,
        I_BSST_IIPE = 0x13,
        [TypeLibVar((short) 0x40)]
        I_BSST_INSYM = 0x5f,
        I_BSST_IPE = 20,
        I_BSST_IPEA = 0x15,
        I_BSST_IPEO = 0x16,
        I_BSST_IPER = 0x17,
        I_BSST_IPEV = 0x18,
        I_BSST_IPN = 0x19,
        [TypeLibVar((short) 0x40)]
        I_BSST_ISYM = 0x5e,
        /// <summary>
        /// Joists take 500 to 503.
        /// </summary>
        I_BSST_JOIST_DLH = 0x1f7,
        I_BSST_JOIST_K = 500,
        I_BSST_JOIST_KCS = 0x1f6,
        I_BSST_JOIST_LH = 0x1f5,
        I_BSST_MHEA = 0x1a,
        I_BSST_MHEB = 0x1b,
        I_BSST_MHEM = 0x1c,
        I_BSST_MIPE = 0x1d,
        I_BSST_PRS = 30,
        [TypeLibVar((short) 0x40)]
        I_BSST_RECT = 0x5c,
        I_BSST_RECT_FILLED = 0x2b,
        /// <summary>
        /// Special profiles take 50 to 55, plus CORRUGATED_WEB at 0x68 (104), just past the user
        /// range.
        /// </summary>
        I_BSST_SPEC_CASTELLATED_WEB_HEXAGONAL_OPENINGS = 50,
        I_BSST_SPEC_CASTELLATED_WEB_HEXAGONAL_OPENINGS_SHIFTED = 0x34,
        I_BSST_SPEC_CASTELLATED_WEB_ROUND_OPENINGS = 0x33,
        I_BSST_SPEC_CORRUGATED_WEB = 0x68,
        I_BSST_SPEC_IFBA = 0x36,
        I_BSST_SPEC_IFBB = 0x37,
        I_BSST_SPEC_SFB = 0x35,
        [TypeLibVar((short) 0x40)]
        I_BSST_TBETC = 0x62,
        I_BSST_TCAR = 0x1f,
        I_BSST_TEAE = 0x20,
        I_BSST_TEAI = 0x21,
        I_BSST_THEX = 0x22,
        I_BSST_TREC = 0x23,
        I_BSST_TRND = 0x2f,
        I_BSST_TRON = 0x24,
        [TypeLibVar((short) 0x40)]
        I_BSST_TUBE = 0x5d,
        [TypeLibVar((short) 0x40)]
        I_BSST_TUSER = 0x60,
        I_BSST_UAP = 0x25,
        /// <summary>
        /// UNKNOWN is 0, so a default or unset value of this enum reads as UNKNOWN.
        /// </summary>
        I_BSST_UNKNOWN = 0,
        I_BSST_UPAF = 0x2a,
        I_BSST_UPN = 0x26,
        I_BSST_URND = 0x2e,
        /// <summary>
        /// User-defined shapes sit at 0x5b to 0x67 (91 to 103) and at 0xc9 (201). BOX, RECT, TUBE,
        /// ISYM, INSYM, TUSER and CUSER are hidden names for 0x5b to 0x61 within this range.
        /// </summary>
        I_BSST_USER_BOX = 0x5b,
        I_BSST_USER_BOX_2 = 0x66,
        I_BSST_USER_C_SHAPE = 0x61,
        I_BSST_USER_CIRC_FILLED = 0x65,
        I_BSST_USER_CROSS = 0xc9,
        I_BSST_USER_I_BISYM = 0x5e,
        I_BSST_USER_I_MONOSYM = 0x5f,
        I_BSST_USER_POLYGONAL = 0x67,
        I_BSST_USER_RECT = 0x5c,
        I_BSST_USER_T_SHAPE = 0x60,
        I_BSST_USER_TUBE = 0x5d,
        I_BSST_UUAP = 0x27,
        I_BSST_UUPN = 40,
        /// <summary>
        /// WELD_CROSS is a hidden name for 0xc9 (201), the value of USER_CROSS.
        /// </summary>
        [TypeLibVar((short) 0x40)]
        I_BSST_WELD_CROSS = 0xc9,
        /// <summary>
        /// WOOD_RECT shares 0x29 (41) with hidden FRTG, and WOOD_DRECT shares 0x63 (99) with hidden
        /// DRECT.
        /// </summary>
        I_BSST_WOOD_CIRC = 100,
        I_BSST_WOOD_DRECT = 0x63,
        I_BSST_WOOD_RECT = 0x29
    }
}
