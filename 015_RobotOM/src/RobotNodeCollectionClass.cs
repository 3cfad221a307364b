/*
 * Exposes a COM collection through a Count property and an index-based Get. Get returns each item
 * as IDispatch, so items reach managed code typed as object and need a cast.
 */
namespace RobotOM
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("1984D3D0-BB84-11D2-9852-0080C86BE4DF")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class RobotNodeCollectionClass :
      IRobotCollection,
      RobotNodeCollection
    {
        public virtual extern int Count { get; }

        /// <summary>
        /// Because the result is marshaled as IDispatch, the caller receives a wrapper typed as
        /// object and must cast it to the expected interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object Get([global::System.Runtime.InteropServices.In] int idx);
    }
}
