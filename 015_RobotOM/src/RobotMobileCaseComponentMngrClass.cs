/*
 * Binds a managed class to a COM object by Guid and exposes a single indexed lookup that returns
 * each component as a COM interface wrapper.
 */
namespace RobotOM
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("61642595-E89C-11D4-B8AB-0050DA76755E")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class RobotMobileCaseComponentMngrClass :
      IRobotMobileCaseComponentMngr,
      RobotMobileCaseComponentMngr
    {
        /// <summary>
        /// The index is a plain int with no managed bounds check, so an out-of-range value is
        /// judged only by the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743809)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern RobotMobileCaseComponent Get([global::System.Runtime.InteropServices.In] int _cmpnt_idx);
    }
}
