/*
 * Wraps a COM node object. Its calls handle labels keyed by a label-type value, handle an emitter,
 * and read support data, and each one is forwarded by the runtime to the COM object bound by this
 * Guid. All label calls take the label type as their key, so one node can be queried for several
 * label types in turn. Interface results such as labels, the label collection, the emitter and the
 * support data come back as runtime wrappers over COM pointers.
 */
namespace RobotOM
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("BC4268D2-B46D-11D2-984A-0080C86BE4DF")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class RobotNodeClass :
      IRobotNode,
      RobotNode
    {
        /// <summary>
        /// The label name is sent as a BSTR alongside the type, and no check on the name is made in
        /// managed code.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743809)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetLabel(
          [global::System.Runtime.InteropServices.In] IRobotLabelType lab_type,
          [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string lab_name);

        /// <summary>
        /// HasLabel takes the same label-type key as GetLabelName and GetLabel, so it can be called
        /// before them for the same type.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743810)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int HasLabel([global::System.Runtime.InteropServices.In] IRobotLabelType lab_type);

        /// <summary>
        /// Removal takes only the type, because the type alone is the key for every label call
        /// here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743811)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveLabel([global::System.Runtime.InteropServices.In] IRobotLabelType lab_type);

        /// <summary>
        /// Returns the label's name as a managed string converted from a BSTR, while GetLabel below
        /// returns the label object itself.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743812)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string GetLabelName([global::System.Runtime.InteropServices.In] IRobotLabelType lab_type);

        [global::System.Runtime.InteropServices.DispId(1610743813)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRobotLabel GetLabel([global::System.Runtime.InteropServices.In] IRobotLabelType lab_type);

        /// <summary>
        /// Returns the labels as an IRobotCollection, whose Get hands items back as IDispatch-typed
        /// objects that need a cast.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743814)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRobotCollection GetLabels();

        /// <summary>
        /// The emitter is passed as a COM interface pointer, and GetEmitter returns the same
        /// interface type, so a value read there can be passed back here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809352)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetEmitter(
          [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] RobotEmitter emit);

        [global::System.Runtime.InteropServices.DispId(1610809353)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern RobotEmitter GetEmitter();

        /// <summary>
        /// Takes no argument to pick an emitter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809354)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveEmitter();

        /// <summary>
        /// Returns support data as a COM interface wrapper. The class offers only this getter for
        /// it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809359)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern RobotNodeSupportData GetCalcSupport();
    }
}
