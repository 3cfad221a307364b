/*
 * Declares a dual COM interface for the dimensions of a concrete bar section, with the enum that
 * names each dimension. SetValue and GetValue write and read parameters one at a time. SetTapered
 * takes a second height, and GetTapered returns a bool with that height. SetReduction takes a flag
 * and three coefficients, and GetReduction hands them back. Only the enum's int crosses COM, so
 * names that share a value reach the server as the same parameter.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;

namespace RobotOM
{
    [Guid("0D3F8D92-00CE-11D5-B8C3-0050DA76755E"), ComImport, TypeLibType((short) 0x1040)]
    public interface IRobotBarSectionConcreteData
    {
        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
        void SetValue([In] IRobotBarSectionConcreteDataValue _param, [In] double _val);
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        double GetValue([In] IRobotBarSectionConcreteDataValue _param);
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        void SetTapered([In] double _h2);
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetTapered(out double _h2);
        [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)]
        void CalcGeometry();
        /// <summary>
        /// _set travels as a COM bool next to the three coefficients, so one call both sets the
        /// flag and supplies the factors. GetReduction returns the bool and fills the same three
        /// values.
        /// </summary>
        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall)]
        void SetReduction([In] bool _set, [In] double _Ix_cf, [In] double _Iy_cf, [In] double _Iz_cf);
        [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetReduction(out double _Ix_cf, out double _Iy_cf, out double _Iz_cf);
    }

    /// <summary>
    /// Names for different section kinds share slots. BEAM_B, BEAM_I_B, BEAM_RECT_B and BEAM_T_B
    /// are all 1, and BEAM_H, BEAM_I_H, BEAM_RECT_H and BEAM_T_H are all 0. Because of this, a
    /// switch over this enum may hold only one case label per value.
    /// </summary>
    public enum IRobotBarSectionConcreteDataValue
    {
        I_BSCDV_BEAM_B = 1,
        I_BSCDV_BEAM_BG1 = 11,
        I_BSCDV_BEAM_BG2 = 13,
        I_BSCDV_BEAM_EL1 = 4,
        I_BSCDV_BEAM_EL2 = 5,
        I_BSCDV_BEAM_ER1 = 8,
        I_BSCDV_BEAM_ER2 = 9,
        I_BSCDV_BEAM_H = 0,
        I_BSCDV_BEAM_HG1 = 10,
        I_BSCDV_BEAM_HG2 = 12,
        I_BSCDV_BEAM_I_B = 1,
        I_BSCDV_BEAM_I_B1 = 11,
        I_BSCDV_BEAM_I_B2 = 13,
        I_BSCDV_BEAM_I_H = 0,
        I_BSCDV_BEAM_I_HF1 = 10,
        I_BSCDV_BEAM_I_HF2 = 12,
        I_BSCDV_BEAM_PL = 2,
        I_BSCDV_BEAM_PR = 6,
        I_BSCDV_BEAM_RECT_B = 1,
        I_BSCDV_BEAM_RECT_H = 0,
        I_BSCDV_BEAM_RL = 3,
        I_BSCDV_BEAM_RR = 7,
        I_BSCDV_BEAM_T_B = 1,
        /// <summary>
        /// T_BF (0x65, 101) and T_HF (100) sit outside the 0 to 13 range that the other beam names
        /// use.
        /// </summary>
        I_BSCDV_BEAM_T_BF = 0x65,
        I_BSCDV_BEAM_T_H = 0,
        I_BSCDV_BEAM_T_HF = 100,
        /// <summary>
        /// Column names reuse 0 to 7: COL_B is 1 like BEAM_B, and COL_DE is 6 like BEAM_PR. The
        /// server receives the same int for both names in each pair.
        /// </summary>
        I_BSCDV_COL_B = 1,
        I_BSCDV_COL_DE = 6,
        I_BSCDV_COL_H = 0,
        I_BSCDV_COL_H1 = 2,
        I_BSCDV_COL_H2 = 4,
        I_BSCDV_COL_L1 = 3,
        I_BSCDV_COL_L2 = 5,
        I_BSCDV_COL_N = 7
    }
}
