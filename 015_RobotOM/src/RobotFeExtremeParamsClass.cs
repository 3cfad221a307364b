/*
 * Wraps a creatable COM object that holds settings for extreme-value queries and is passed to the
 * result server's MinValue, MaxValue and multi-value calls. Every member is an extern call
 * forwarded to the native object, so the wrapper keeps no state of its own.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// ComImport with this Guid makes constructing the class create the native COM object;
    /// ClassInterfaceType.None exposes only the listed interfaces.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("10BB4A1E-0498-49C5-A071-FD2CB789613B"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RobotFeExtremeParamsClass : IRobotFeExtremeParams, RobotFeExtremeParams
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)]
        public virtual extern void SetDirX([In] IRobotObjLocalXDirDefinitionType _def_type, [In] double _x, [In] double _y, [In] double _z);

        /// <summary>
        /// Returns the stored definition type and writes the three components through the out
        /// parameters, in the same shape SetDirX takes them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743827)]
        public virtual extern IRobotObjLocalXDirDefinitionType GetDirX(out double _x, out double _y, out double _z);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)]
        public virtual extern void Reset();
    }
}
