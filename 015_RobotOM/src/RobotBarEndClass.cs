/*
 * Represents one end of a bar as a COM object that manages the labels attached to it and exposes
 * its offset data. Every label operation is keyed by an IRobotLabelType. A label is attached by
 * name and can be queried as a flag, as an IRobotLabel interface or just as its name, and it can
 * be removed again. A separate call returns all labels as a generic IRobotCollection, whose items,
 * like those of the element collection's Get, must be cast by the caller.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("8EE4B3A1-C5B7-11D3-B7B7-0050DA76755E")]
    public class RobotBarEndClass : IRobotBarEnd, RobotBarEnd
    {
        /// <summary>
        /// The label name is marshaled as a BSTR. SetLabel returns nothing, so the result can be
        /// checked afterwards with HasLabel or GetLabelName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        public extern virtual void SetLabel(
            [System.Runtime.InteropServices.In] IRobotLabelType lab_type,
            [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lab_name);

        /// <summary>
        /// HasLabel answers with an int rather than a bool. It can be asked before GetLabel or
        /// GetLabelName for the same type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        public extern virtual int HasLabel([System.Runtime.InteropServices.In] IRobotLabelType lab_type);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IRobotLabel GetLabel([System.Runtime.InteropServices.In] IRobotLabelType lab_type);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        public extern virtual void RemoveLabel([System.Runtime.InteropServices.In] IRobotLabelType lab_type);

        /// <summary>
        /// GetLabelName returns only the name, as a BSTR, without fetching the IRobotLabel
        /// interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string GetLabelName([System.Runtime.InteropServices.In] IRobotLabelType lab_type);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743815)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual IRobotCollection GetLabels();

        /// <summary>
        /// The offset data comes back as an interface pointer to a RobotBarEndOffsetData object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743816)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public extern virtual RobotBarEndOffsetData GetOffsetValue();
    }
}
