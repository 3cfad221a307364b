/*
 * Binds a managed class to a COM object by Guid and exposes per-segment factors. A segment is read
 * and written by int index, and the factor object crosses the boundary as a COM interface pointer.
 */
namespace RobotOM
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("34E0FAEA-84D6-47F3-9071-C27A0681AD03")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class RobotMobileCaseRouteClass :
      IRobotMobileCaseRoute,
      RobotMobileCaseRoute
    {
        /// <summary>
        /// GetFactors and SetFactors take the same segment index, so reading one segment's factors
        /// and writing them back means passing the same int to both calls.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743819)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern RobotMobileCaseSegmentFactors GetFactors([global::System.Runtime.InteropServices.In] int segment);

        /// <summary>
        /// The factors object is marked In, so the caller's reference is not replaced by the call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743820)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetFactors([global::System.Runtime.InteropServices.In] int segment, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotMobileCaseSegmentFactors _factors);
    }
}
