/*
 * Wraps a COM coclass for a mesh whose members are all extern. Generate and Remove take no
 * arguments, and GetQuality reports two doubles and a string through out parameters. SetBasePoints
 * and GetBasePoints exchange an IRobotNumbersArray. The creatable RobotNumbersArrayInProcClass
 * implements that interface, so an instance of it can be filled with SetSize and Set and then
 * passed in.
 */
namespace RobotOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("AE9A29E2-51AD-4FEA-B664-A127138E2268")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class RobotObjMeshClass : IRobotObjMesh, RobotObjMesh
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern void Generate();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern void Remove();

        /// <summary>
        /// The three outputs come first, and the two inputs trail them as optional parameters. When
        /// omitted, _in_precision becomes 0.5 and _in_objs takes its declared default. The out
        /// string arrives as a BSTR, which the marshaller frees after converting it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        public virtual extern void GetQuality(out double _out_q1, out double _out_q2, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string _out_fes, [System.Runtime.InteropServices.InAttribute()] double _in_precision = 0.5, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _in_objs = "");
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        public virtual extern void SetBasePoints([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RobotOM.IRobotNumbersArray _model_points);
        
        /// <summary>
        /// The array comes back as an interface pointer, so it is read through the
        /// IRobotNumbersArray members such as Get.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        [return : System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern RobotOM.IRobotNumbersArray GetBasePoints();
    }
}
