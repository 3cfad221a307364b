/*
 * Binds a managed class to a COM object through its Guid and forwards four extern calls to it
 * through the runtime, with no managed body. The calls read a name, a weight, a volume and a
 * material type. GetWeight and GetVolume take the same pair of arguments, an object-type value and
 * a VARIANT, so one lookup key can be reused for both.
 */
namespace RobotOM
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("91E5C164-D1EC-4C6F-A056-29BB0B5B15DC")]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    public class RobotMaterialQuantitySurveyClass :
      IRobotMaterialQuantitySurvey,
      RobotMaterialQuantitySurvey
    {
        /// <summary>
        /// The returned BSTR is converted by the marshaler, so callers get a managed string rather
        /// than a raw pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743809)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string GetName([global::System.Runtime.InteropServices.In] int _idx);

        /// <summary>
        /// The object argument is marshaled as a VARIANT, so it carries whatever type the caller
        /// boxes into it, such as an int or a string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743810)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double GetWeight(
          [global::System.Runtime.InteropServices.In] IRobotObjectType _obj_type,
          [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object _idx_or_name);

        [global::System.Runtime.InteropServices.DispId(1610743811)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double GetVolume(
          [global::System.Runtime.InteropServices.In] IRobotObjectType _obj_type,
          [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object _idx_or_name);

        /// <summary>
        /// Because this overload takes a parameter, calling GetType() with no arguments still
        /// reaches System.Object.GetType and not this method.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743812)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRobotMaterialType GetType([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object _idx_or_name);
    }
}
