/*
 * Holds per-direction node support settings in a COM object. Each fixing method is keyed by an
 * IRobotNodeSupportFixingDirection, and the advanced pair carries a type plus two double
 * dimensions, _b and _h. RobotNodeServerClass.GetCalcSupport returns this type.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("B4598F14-C5BE-11D2-9860-0080C86BE4DF")]
    public class RobotNodeSupportDataClass : IRobotNodeSupportData, RobotNodeSupportData
    {
        /// <summary>
        /// The fixed state travels as an int, not a bool, in both IsFixed and SetFixed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020030)]
        public virtual extern int IsFixed([In] IRobotNodeSupportFixingDirection _direction);
        [DispId(0x60020031), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetFixed([In] IRobotNodeSupportFixingDirection _direction, [In] int @fixed);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020032)]
        public virtual extern IRobotNodeSupportOneDirectionFixingType GetOneDir([In] IRobotNodeSupportFixingDirection _direction);
        [DispId(0x60020033), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetOneDir([In] IRobotNodeSupportFixingDirection _direction, [In] IRobotNodeSupportOneDirectionFixingType how_blocked);
        /// <summary>
        /// GetAdvanced returns the type and writes _b and _h through out parameters, for example
        /// var t = d.GetAdvanced(out double b, out double h); the same three values go into
        /// SetAdvanced.
        /// </summary>
        [DispId(0x60020034), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetAdvanced([In] IRobotAdvancedSupportType _type, [In] double _b, [In] double _h);
        [DispId(0x60020035), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IRobotAdvancedSupportType GetAdvanced(out double _b, out double _h);
    }
}
