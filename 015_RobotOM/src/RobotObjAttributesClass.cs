/*
 * Wraps a COM coclass that holds labels and a local X direction for an object. Every label method
 * is keyed by an IRobotLabelType argument, and GetLabels returns the labels as an
 * IRobotCollection. SetDirX and GetDirX form a pair: one writes a definition type with three
 * coordinates, and the other reads them back. No state lives on the managed side; each call goes
 * to the COM object.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8BCE316D-C81D-11D3-B7B9-0050DA76755E")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotObjAttributesClass : IRobotObjAttributes, RobotObjAttributes
    {

        /// <summary>
        /// lab_name is marshalled as a BSTR. The managed string is copied into a COM-allocated
        /// string for the duration of the call, and that string is freed afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern void SetLabel([System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotLabelType lab_type, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string lab_name);
 
        /// <summary>
        /// The result is an int, not a bool, so C# callers must compare it explicitly rather than
        /// use it directly in a condition.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        public virtual extern int HasLabel([System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotLabelType lab_type);

        /// <summary>
        /// The returned BSTR is converted to a managed string and freed by the marshaller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetLabelName([System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotLabelType lab_type);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        public virtual extern void RemoveLabel([System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotLabelType lab_type);

        /// <summary>
        /// The collection comes back as an interface pointer and is read through its Count and Get,
        /// the same shape as the collection classes declared alongside.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern RobotOM.IRobotCollection GetLabels();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        public virtual extern void SetDirX([System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotObjLocalXDirDefinitionType def_type, [System.Runtime.InteropServices.InAttribute()] double _x, [System.Runtime.InteropServices.InAttribute()] double _y, [System.Runtime.InteropServices.InAttribute()] double _z);
        
        /// <summary>
        /// The definition type is the return value, and the three coordinates arrive through out
        /// parameters in the same order SetDirX takes them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        public virtual extern RobotOM.IRobotObjLocalXDirDefinitionType GetDirX(out double _x, out double _y, out double _z);
    }
}
