/*
 * Declares a dual COM interface that sets and reads one dimension of a nonstandard bar section at
 * a time as a double, with the enum of dimension names. Each shape family numbers its dimensions
 * from 0, so many names share a value, and the server gets only the int. Which dimension a value
 * stands for therefore depends on the section's shape, not on the name used.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;

namespace RobotOM
{
    [ComImport, Guid("37B08340-127C-11D3-98C6-0080C86BE4DF"), TypeLibType((short) 0x1040)]
    public interface IRobotBarSectionNonstdData
    {
        [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)]
        void SetValue([In] IRobotBarSectionNonstdDataValue _attribute, [In] double _value);
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)]
        double GetValue([In] IRobotBarSectionNonstdDataValue _attribute);
    }

    /// <summary>
    /// A switch over this enum can hold each value once. Code handling several shapes has to branch
    /// on shape first and then compare values.
    /// </summary>
    public enum IRobotBarSectionNonstdDataValue
    {
        I_BSNDV_BOX_2_B = 1,
        I_BSNDV_BOX_2_B1 = 2,
        I_BSNDV_BOX_2_H = 0,
        I_BSNDV_BOX_2_TF = 3,
        I_BSNDV_BOX_2_TW = 4,
        I_BSNDV_BOX_B = 1,
        I_BSNDV_BOX_H = 0,
        I_BSNDV_BOX_TF = 2,
        I_BSNDV_BOX_TW = 3,
        I_BSNDV_C_B = 1,
        I_BSNDV_C_H = 0,
        I_BSNDV_C_TF = 2,
        I_BSNDV_C_TW = 3,
        /// <summary>
        /// Cross plates put the four lengths at 0 to 3 and the four thicknesses at 4 to 7. So Pn_L
        /// is n - 1 and Pn_T is n + 3; for P2 that gives 1 and 5.
        /// </summary>
        I_BSNDV_CROSS_P1_L = 0,
        I_BSNDV_CROSS_P1_T = 4,
        I_BSNDV_CROSS_P2_L = 1,
        I_BSNDV_CROSS_P2_T = 5,
        I_BSNDV_CROSS_P3_L = 2,
        I_BSNDV_CROSS_P3_T = 6,
        I_BSNDV_CROSS_P4_L = 3,
        I_BSNDV_CROSS_P4_T = 7,
        /// <summary>
        /// H is not at 0 here: DRECT, HOLE and RECT put B at 0 and H at 1, the reverse of I, C, L,
        /// T, Z and BOX.
        /// </summary>
        I_BSNDV_DRECT_B = 0,
        I_BSNDV_DRECT_D = 2,
        I_BSNDV_DRECT_H = 1,
        I_BSNDV_H_B = 1,
        I_BSNDV_H_B1 = 2,
        I_BSNDV_H_H = 0,
        I_BSNDV_H_TF = 3,
        I_BSNDV_H_TW = 4,
        I_BSNDV_HOLE_B = 0,
        I_BSNDV_HOLE_H = 1,
        I_BSNDV_HOLE_X = 2,
        I_BSNDV_HOLE_Z = 3,
        I_BSNDV_I_B = 1,
        I_BSNDV_I_H = 0,
        I_BSNDV_I_TF = 2,
        I_BSNDV_I_TW = 3,
        I_BSNDV_II_B1 = 4,
        I_BSNDV_II_B2 = 5,
        I_BSNDV_II_H = 0,
        I_BSNDV_II_TF1 = 2,
        I_BSNDV_II_TF2 = 3,
        I_BSNDV_II_TW = 1,
        I_BSNDV_L_B = 1,
        I_BSNDV_L_H = 0,
        I_BSNDV_L_TF = 2,
        I_BSNDV_L_TW = 3,
        I_BSNDV_POLYGONAL_D = 1,
        /// <summary>
        /// D_IS_INT is written and read through the same double-valued SetValue and GetValue as the
        /// dimensions.
        /// </summary>
        I_BSNDV_POLYGONAL_D_IS_INT = 3,
        I_BSNDV_POLYGONAL_N = 0,
        I_BSNDV_POLYGONAL_T = 2,
        I_BSNDV_RECT_B = 0,
        I_BSNDV_RECT_H = 1,
        I_BSNDV_RECT_T = 2,
        I_BSNDV_T_B = 1,
        I_BSNDV_T_H = 0,
        I_BSNDV_T_TF = 2,
        I_BSNDV_T_TW = 3,
        I_BSNDV_TUBE_D = 0,
        I_BSNDV_TUBE_T = 1,
        I_BSNDV_XI_B = 2,
        I_BSNDV_XI_H = 0,
        I_BSNDV_XI_H1 = 1,
        I_BSNDV_XI_TF = 3,
        I_BSNDV_XI_TW = 4,
        I_BSNDV_XT_B = 2,
        I_BSNDV_XT_H = 0,
        I_BSNDV_XT_H1 = 1,
        I_BSNDV_XT_TF = 3,
        I_BSNDV_XT_TW = 4,
        I_BSNDV_Z_B = 1,
        I_BSNDV_Z_H = 0,
        I_BSNDV_Z_TF = 2,
        I_BSNDV_Z_TW = 3
    }
}
