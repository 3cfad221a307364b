/*
 * Wraps a COM coclass for a model object. It combines the label members of the attribute and edge
 * classes with access to numbered parts, Initialize and Update calls, area and volume results, and
 * a method that fills a caller-supplied RobotFiniteElementDataSet. All members are extern and
 * forward to the COM object, so no state lives in this class.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8BCE316F-C81D-11D3-B7B9-0050DA76755E")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotObjObjectClass : IRobotObjObject, RobotObjObject
    {

        /// <summary>
        /// The label members have DispIds of their own that differ from those on RobotObjEdgeClass
        /// and RobotObjAttributesClass for the same names. This matters only for late-bound calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern void SetLabel([System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotLabelType lab_type, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string lab_name);

        /// <summary>
        /// HasLabel returns an int rather than a bool, so C# callers must compare the value
        /// explicitly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        public virtual extern int HasLabel([System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotLabelType lab_type);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern void RemoveLabel([System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotLabelType lab_type);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetLabelName([System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotLabelType lab_type);

        /// <summary>
        /// GetLabel returns an IRobotLabel interface pointer, while GetLabelName returns only a
        /// string converted from a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern RobotOM.IRobotLabel GetLabel([System.Runtime.InteropServices.InAttribute()] RobotOM.IRobotLabelType lab_type);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern RobotOM.IRobotCollection GetLabels();

        /// <summary>
        /// GetPartType and GetPart both take a part number by value. GetPartType returns an enum
        /// value, while GetPart returns an IRobotObjPart interface, so a caller can check the type
        /// before fetching the part.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        public virtual extern RobotOM.IRobotObjPartType GetPartType([System.Runtime.InteropServices.InAttribute()] int part_num);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern RobotOM.IRobotObjPart GetPart([System.Runtime.InteropServices.InAttribute()] int _part_num);
        
        /// <summary>
        /// Initialize and Update take no arguments and return nothing. A failure surfaces only as a
        /// COMException thrown by the runtime.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        public virtual extern void Initialize();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        public virtual extern void Update();
        
        /// <summary>
        /// CalcArea and CalcVol each return a double directly from the COM object. The class has no
        /// fields to cache the result, so every call crosses into COM again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
        public virtual extern double CalcArea();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809359)]
        public virtual extern double CalcVol();
        
        /// <summary>
        /// The caller supplies the dataset object, and the method returns void, so any results can
        /// reach the caller only through that object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
        public virtual extern void GetFiniteElemsData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.RobotFiniteElementDataSet _ret_data);
    }
}
