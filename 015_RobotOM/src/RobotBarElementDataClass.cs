/*
 * Holds one bar element's data in a COM object that can be created with new because of FCanCreate.
 * The empty object can then be passed as the _ret_data argument of the element data set's GetElem
 * or GetElemForBar, and its node coordinates read afterwards.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("B9F238DA-2BA0-4D39-ABC8-4FE7809FE95F")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotBarElementDataClass : IRobotBarElementData, RobotBarElementData, IRobotSerializable
    {
        /// <summary>
        /// The start node's x, y and z come back through the out parameters. The int result is a
        /// separate value returned by the COM side. GetEndNode works the same way for the other
        /// end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        public extern virtual int GetStartNode(out double _x, out double _y, out double _z);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        public extern virtual int GetEndNode(out double _x, out double _y, out double _z);

        /// <summary>
        /// Write and Read pass the stream as a raw IUnknown pointer, so this wrapper does not check
        /// the argument's managed type. The bool result comes back from the COM side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual bool Write([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object _dest_stream);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public extern virtual bool Read([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object _source_stream);
    }
}
