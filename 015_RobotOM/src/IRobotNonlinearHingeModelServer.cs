/*
 * Declares the COM interface that manages named hinge models. Create builds a model from a BSTR
 * name and returns it, and Find turns a name into an Int32. Get and Delete work on an Int32 index.
 * Find's result has the same type Get and Delete accept, so it can feed either one.
 */
#pragma warning disable 1591

namespace RobotOM
{
    using System.Runtime.CompilerServices;

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("4C655156-5510-4638-8704-57E365FF9B8B")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IRobotNonlinearHingeModelServer
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotNonlinearHingeModel Get([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 _idx);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RobotOM.RobotNonlinearHingeModel Create([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
        System.String _name);

        /// <summary>
        /// Find's return value is explicitly marshalled as I4. Callers should check it before
        /// passing it to Get or Delete, because this declaration does not say what a name with no
        /// match yields.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
        System.Int32 Find([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
        System.String _name);

        /// <summary>
        /// Delete returns nothing, so a bad index shows up only as a COMException, and only if the
        /// native side reports a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        void Delete([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] 
        System.Int32 _idx);
    }
}
