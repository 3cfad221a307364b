/*
 * Keys selections by object type inside a COM object. Each call takes an object-type value first,
 * and selections move in and out as COM interface pointers. A selection returned by Get for one
 * type can therefore be passed to Set under another.
 */
namespace RobotOM
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("38B5A700-0C34-11D3-98BF-0080C86BE4DF")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class RobotMultiSelectionClass :
      IRobotMultiSelection,
      RobotMultiSelection
    {
        /// <summary>
        /// Takes only the object type and returns an int. Unlike Get, it hands back no selection
        /// object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743808)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Exist(
          [global::System.Runtime.InteropServices.In] IRobotObjectType obj_type);

        /// <summary>
        /// The selection is marked In, so the reference the caller holds is not replaced by the
        /// call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743809)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Set(
          [global::System.Runtime.InteropServices.In] IRobotObjectType obj_type,
          [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotSelection sel);

        [global::System.Runtime.InteropServices.DispId(1610743810)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern RobotSelection Get(
          [global::System.Runtime.InteropServices.In] IRobotObjectType obj_type);
    }
}
