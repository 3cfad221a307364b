/*
 * Wraps a COM coclass for an edge that combines the label members seen on RobotObjAttributesClass
 * with three Divide methods. Every member is extern, so the COM object stores labels and performs
 * divisions, and the class keeps no managed state. DivideN takes an int, Divide takes a double
 * plus a relative flag, and DivideByPlane takes a double with an IRobotGeoCoordinateAxis. Each
 * Divide method has optional bool flags that default to false.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8BCE316C-C81D-11D3-B7B9-0050DA76755E")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotObjEdgeClass : IRobotObjEdge, RobotObjEdge
    {

        /// <summary>
        /// The DispIds here differ from those on RobotObjAttributesClass for the same-named label
        /// members. Late-bound callers must use this class's own ids; early-bound calls through the
        /// interface are unaffected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern int HasLabel([System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotLabelType lab_type);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        public virtual extern void SetLabel([System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotLabelType lab_type, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string lab_name);

        /// <summary>
        /// GetLabel returns an IRobotLabel interface pointer, whereas GetLabelName returns only a
        /// BSTR converted to a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern RobotOM.IRobotLabel GetLabel([System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotLabelType lab_type);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetLabelName([System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotLabelType lab_type);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        public virtual extern void RemoveLabel([System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotLabelType lab_type);

        /// <summary>
        /// GetLabels returns the labels as an IRobotCollection, read through its Count and Get like
        /// the collection classes declared alongside.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern RobotOM.IRobotCollection GetLabels();

        /// <summary>
        /// _only_gen_nodes defaults to false. C# compiles that default into each call site, so
        /// changing it here affects callers only once they are recompiled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        public virtual extern void DivideN([System.Runtime.InteropServices.InAttribute()] int _n, [System.Runtime.InteropServices.InAttribute()] bool _only_gen_nodes = false);
        
        /// <summary>
        /// Both flags default to false. This flag is spelled _only_gen_node, while DivideN spells
        /// it _only_gen_nodes, which matters to callers that use named arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        public virtual extern void Divide([System.Runtime.InteropServices.InAttribute()] double _x, [System.Runtime.InteropServices.InAttribute()] bool _relative = false, [System.Runtime.InteropServices.InAttribute()] bool _only_gen_node = false);
        
        /// <summary>
        /// _val and _axis are both required and passed by value. The single trailing flag defaults
        /// to false, as in Divide.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        public virtual extern void DivideByPlane([System.Runtime.InteropServices.InAttribute()] double _val, [System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotGeoCoordinateAxis _axis, [System.Runtime.InteropServices.InAttribute()] bool _only_gen_node = false);

    }
}
