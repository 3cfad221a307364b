/*
 * Exposes a dual COM interface over the components of a composite bar section, plus two small
 * enums. GetShape turns an int index into a component shape value. Get, Set and GetValue then take
 * that value to read or write the component's database and section names, or to read one property
 * chosen from IRobotBarSectionDataValue. Only the enum's int value crosses COM.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;

namespace RobotOM
{
    [ComImport, TypeLibType((short) 0x1040), Guid("695FA1C7-DA42-4B93-829B-D84FA214173E")]
    public interface IRobotBarSectionComplexData
    {
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        IRobotBarSectionComponentShape GetShape([In] int _idx);
        /// <summary>
        /// Both names come back through BSTR out parameters, and the bool is the return value, so
        /// one call yields three results.
        /// </summary>
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        bool Get([In] IRobotBarSectionComponentShape _shape, [MarshalAs(UnmanagedType.BStr)] out string _database_name, [MarshalAs(UnmanagedType.BStr)] out string _section_name);
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)]
        bool Set([In] IRobotBarSectionComponentShape _shape, [In, MarshalAs(UnmanagedType.BStr)] string _database_name, [In, MarshalAs(UnmanagedType.BStr)] string _section_name);
        [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)]
        double GetValue([In] IRobotBarSectionComponentShape _shape, [In] IRobotBarSectionDataValue _val_id);
    }

    public enum IRobotBarSectionComponentShape
    {
        I_BSCS_C = 1,
        I_BSCS_I = 2,
        I_BSCS_L = 3,
        I_BSCS_UNDEFINED = 0
    }

    /// <summary>
    /// NONE is 0, so default(IRobotBarSectionConcreteCutsPosition) is NONE; LEFT and RIGHT are 1
    /// and 2.
    /// </summary>
    public enum IRobotBarSectionConcreteCutsPosition
    {
        I_BSCCP_LEFT = 1,
        I_BSCCP_NONE = 0,
        I_BSCCP_RIGHT = 2
    }
}
