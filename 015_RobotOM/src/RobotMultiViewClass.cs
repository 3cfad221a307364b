/*
 * Exposes a COM collection through a Count property and an index-based Get. Get returns each item
 * as IDispatch, so items reach managed code typed as object.
 */
namespace RobotOM
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("2413F457-A085-42B1-A0BB-90F1FE60639B")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class RobotMultiViewClass :
      IRobotCollection,
      RobotMultiView
    {
        public virtual extern int Count { get; }

        /// <summary>
        /// Because the result is marshaled as IDispatch, the caller gets a COM wrapper typed as
        /// object and must cast it to the interface it expects.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object Get([global::System.Runtime.InteropServices.In] int idx);
    }
}
