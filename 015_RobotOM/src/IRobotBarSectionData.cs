/*
 * Declares a dual COM interface for the data of one bar section, with the enum of section
 * properties it reads and writes. A section is loaded by name with LoadFromDBase, or with
 * LoadFromDBase2 when the database is named too. Its properties are then read and set by enum
 * value. Nonstandard entries are created, found, fetched and removed by relative position or int
 * index. Aliases are read by index or looked up by identifier string.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;

namespace RobotOM
{
    /// <summary>
    /// With no InterfaceType attribute the interface is treated as dual, so the order of the
    /// methods below fixes their vtable slots. Reordering, inserting or removing a method breaks
    /// early-bound calls; the DispId values serve late-bound ones.
    /// </summary>
    [ComImport, Guid("FECA9F20-06B4-11D3-98B9-0080C86BE4DF"), TypeLibType((short) 0x1040)]
    public interface IRobotBarSectionData
    {
        /// <summary>
        /// LoadFromDBase returns an int, while LoadFromDBase2 returns a bool and also takes the
        /// database name.
        /// </summary>
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)]
        int LoadFromDBase([In, MarshalAs(UnmanagedType.BStr)] string section_name);
        [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)]
        double GetValue([In] IRobotBarSectionDataValue _attribute);
        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall)]
        void SetValue([In] IRobotBarSectionDataValue _attribute, [In] double _value);
        [DispId(0x6002000a), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        RobotBarSectionNonstdData CreateNonstd([In] double relative_pos);
        [DispId(0x6002000b), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        RobotBarSectionNonstdData GetNonstd([In] int index);
        /// <summary>
        /// FindNonstd maps a relative position to an int, the same type that GetNonstd and
        /// RemoveNonstd take as index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)]
        int FindNonstd([In] double relative_pos);
        [DispId(0x6002000d), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveNonstd([In] int index);
        [DispId(0x6002000e), MethodImpl(MethodImplOptions.InternalCall)]
        void CalcNonstdGeometry();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020016)][return: MarshalAs(UnmanagedType.BStr)]
        string GetAlias([In] int _idx);
        /// <summary>
        /// The window handle is a 32-bit int, so an IntPtr handle has to be narrowed, for example
        /// with ToInt32, before the call. The four ints give the rectangle's edges.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020017)]
        void DrawSymbol([In] int _window_handle, [In] int _left, [In] int _top, [In] int _right, [In] int _bottom);
        [DispId(0x60020018), MethodImpl(MethodImplOptions.InternalCall)]
        bool LoadFromDBase2([In, MarshalAs(UnmanagedType.BStr)] string _section_name, [In, MarshalAs(UnmanagedType.BStr)] string _dbase_name);
        [DispId(0x60020019), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string GetAliasEx([In] int _idx, [MarshalAs(UnmanagedType.BStr)] out string _alias_id);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001a)]
        bool FindAlias([In, MarshalAs(UnmanagedType.BStr)] string _alias_id, [MarshalAs(UnmanagedType.BStr)] out string _alias);
    }

    /// <summary>
    /// Values run from 0 to 40 with each used once, though the members are not declared in value
    /// order. Only the int crosses COM, so the declaration order can change but the values cannot.
    /// IRobotBarSectionComplexData.GetValue takes this same enum.
    /// </summary>
    public enum IRobotBarSectionDataValue
    {
        I_BSDV_AX = 0,
        I_BSDV_AY = 1,
        I_BSDV_AZ = 2,
        I_BSDV_BF = 13,
        I_BSDV_BF2 = 0x22,
        I_BSDV_D = 12,
        I_BSDV_DIM1 = 0x24,
        I_BSDV_DIM2 = 0x25,
        I_BSDV_DIM3 = 0x26,
        I_BSDV_ANGLE1 = 0x27,
        I_BSDV_ANGLE2 = 0x28,
        I_BSDV_GAMMA = 0x18,
        I_BSDV_IOMEGA = 0x19,
        I_BSDV_IX = 3,
        I_BSDV_IY = 4,
        I_BSDV_IZ = 5,
        /// <summary>
        /// The four plate pairs sit at 26 to 33, length then thickness. So Pn_LENGTH is 24 + 2n and
        /// Pn_THICKNESS is one more; for P3 that gives 30 and 31.
        /// </summary>
        I_BSDV_P1_LENGTH = 0x1a,
        I_BSDV_P1_THICKNESS = 0x1b,
        I_BSDV_P2_LENGTH = 0x1c,
        I_BSDV_P2_THICKNESS = 0x1d,
        I_BSDV_P3_LENGTH = 30,
        I_BSDV_P3_THICKNESS = 0x1f,
        I_BSDV_P4_LENGTH = 0x20,
        I_BSDV_P4_THICKNESS = 0x21,
        I_BSDV_RA = 0x10,
        I_BSDV_RI = 0x11,
        I_BSDV_S = 0x12,
        I_BSDV_SURFACE = 10,
        I_BSDV_TF = 15,
        I_BSDV_TF2 = 0x23,
        I_BSDV_TW = 14,
        I_BSDV_VPY = 7,
        I_BSDV_VPZ = 9,
        I_BSDV_VY = 6,
        I_BSDV_VZ = 8,
        I_BSDV_WEIGHT = 11,
        I_BSDV_WX = 0x15,
        I_BSDV_WY = 0x16,
        I_BSDV_WZ = 0x17,
        I_BSDV_ZY = 0x13,
        I_BSDV_ZZ = 20
    }
}
