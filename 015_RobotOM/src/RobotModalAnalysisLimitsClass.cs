/*
 * Binds a managed class to a COM object by Guid and exposes one call that sets a limit of a chosen
 * kind to a numeric value.
 */
namespace RobotOM
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("9147DC33-A0DD-11D4-A3A2-00105ADE99A8")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class RobotModalAnalysisLimitsClass :
      IRobotModalAnalysisLimits,
      RobotModalAnalysisLimits
    {
        /// <summary>
        /// The limit kind and its value travel together, so each kind is set in a separate call,
        /// and the double is passed unchecked.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743811)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DefineLimits([global::System.Runtime.InteropServices.In] IRobotModalAnalysisLimitType _limit_type, [global::System.Runtime.InteropServices.In] double _value);
    }
}
