/*
 * Declares a dual COM interface that sets and reads the parameters of a special bar section one at
 * a time as doubles, keyed by the enum below.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;

namespace RobotOM
{
    [ComImport, TypeLibType((short) 0x1040), Guid("EAC7C11E-8F96-4603-8EF1-D43709BC42CD")]
    public interface IRobotBarSectionSpecialData
    {
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        void SetValue([In] IRobotBarSectionSpecialDataValue _param_id, [In] double _param_value);
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)]
        double GetValue([In] IRobotBarSectionSpecialDataValue _param_id);
    }

    /// <summary>
    /// Values run from 1 to 13, each used once. No member is 0, so
    /// default(IRobotBarSectionSpecialDataValue) is not a named parameter.
    /// </summary>
    public enum IRobotBarSectionSpecialDataValue
    {
        I_BSSDV_A = 10,
        I_BSSDV_B1 = 2,
        I_BSSDV_B2 = 5,
        I_BSSDV_BP = 12,
        I_BSSDV_C = 9,
        I_BSSDV_D = 7,
        I_BSSDV_H = 4,
        I_BSSDV_HS = 11,
        I_BSSDV_TF1 = 3,
        I_BSSDV_TF2 = 6,
        I_BSSDV_TP = 13,
        I_BSSDV_TW = 1,
        I_BSSDV_W = 8
    }
}
