/*
 * Wraps one finite element as the COM model exposes it, offering label handling and an area
 * calculation. Labels are keyed by label type: a type can be set, tested, named, fetched as an
 * object or removed, and GetLabels returns them all as a collection.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("78AFC7B3-C43A-11D4-B88D-0050DA76755E")]
    public class RobotFiniteElementClass : IRobotFiniteElement, RobotFiniteElement
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
        public virtual extern void SetLabel([In] IRobotLabelType lab_type, [In, MarshalAs(UnmanagedType.BStr)] string lab_name);

        /// <summary>
        /// HasLabel returns an int rather than a bool, so callers compare it against zero instead
        /// of using it directly as a condition.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
        public virtual extern int HasLabel([In] IRobotLabelType lab_type);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        public virtual extern void RemoveLabel([In] IRobotLabelType lab_type);

        /// <summary>
        /// The name crosses as a BSTR and arrives as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLabelName([In] IRobotLabelType lab_type);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotLabel GetLabel([In] IRobotLabelType lab_type);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotCollection GetLabels();

        /// <summary>
        /// Acts on this element; the finite element server offers the same calculation by element
        /// number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
        public virtual extern double CalcArea();
    }
}
