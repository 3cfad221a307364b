/*
 * Keeps hinge settings in a COM object, keyed by IRobotNonlinearHingeComponentType. For each
 * component, a model is named by a string that SetModel sends and GetModel returns, IsActive
 * answers with a bool, and Remove takes only the component.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("3DB20384-1E60-4FFA-972D-0BC794AC7D93")]
    public class RobotNonlinearHingeDataClass : IRobotNonlinearHingeData, RobotNonlinearHingeData
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
        public virtual extern bool IsActive([In] IRobotNonlinearHingeComponentType _cmpnt);
        /// <summary>
        /// The model is passed by name as a BSTR, the same kind of name that
        /// RobotNonlinearHingeModelServerClass.Create and Find take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        public virtual extern void SetModel([In] IRobotNonlinearHingeComponentType _cmpnt, [In, MarshalAs(UnmanagedType.BStr)] string _model);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        public virtual extern string GetModel([In] IRobotNonlinearHingeComponentType _cmpnt);
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Remove([In] IRobotNonlinearHingeComponentType _cmpnt);
    }
}
