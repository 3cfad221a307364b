/*
 * Binds a managed class to a COM object by Guid and exposes one call that resets it to defaults.
 */
namespace RobotOM
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("9147DC35-A0DD-11D4-A3A2-00105ADE99A8")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class RobotModalAnalysisShiftsClass :
      IRobotModalAnalysisShifts,
      RobotModalAnalysisShifts
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so a failure shows up only as an exception from
        /// the COM call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743810)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetDefault();
    }
}
