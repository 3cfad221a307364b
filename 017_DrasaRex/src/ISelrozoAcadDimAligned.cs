/*
 * Declares a dual COM interface whose members have no managed bodies: the runtime forwards each
 * call on a cast runtime callable wrapper to the COM object, through a vtable slot or through the
 * DispId given with it. Vtable slots follow declaration order, so members must stay in this order
 * and none may be inserted, removed or reordered without breaking early-bound calls. Strings
 * travel as BSTRs, object-typed points and results as VARIANTs, and object references as COM
 * interface pointers.
 */
namespace DrasaRex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID must equal the server's interface ID, or the cast to this interface fails.
    /// TypeLibType 0x1040 is FDispatchable | FDual, so clients may call through the vtable or by
    /// DispId. COM interop does not inherit vtable slots from ISelrozoAcadDimension, which is why
    /// every base member is declared again here.
    /// </summary>
    [ComImport, Guid("751659AB-6631-479b-AE62-A5BE68F66855"), TypeLibType((short) 0x1040)]
    public interface ISelrozoAcadDimAligned : ISelrozoAcadDimension
    {
        /// <summary>
        /// The DispId on the property and the one on its accessor are the same number and must be
        /// kept equal; a read-only property like this one takes a single vtable slot for its
        /// getter.
        /// </summary>
        [DispId(1)]
        string ObjectName { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] get; }
        [DispId(2)]
        string Handle { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] get; }
        [DispId(3)]
        int ObjectID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] get; }
        /// <summary>
        /// A get/set pair shares DispId 4 but takes two vtable slots, getter first, so swapping the
        /// accessors would shift every later slot.
        /// </summary>
        [DispId(4)]
        string Linetype { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)] set; }
        /// <summary>
        /// ComAliasName records the type library name of the enum so tools can map it back; the
        /// value itself crosses as the enum's underlying number.
        /// </summary>
        [ComAliasName("DrasaRex.ESelrozoAcadColor"), DispId(5)]
        ESelrozoAcadColor Color { [return: ComAliasName("DrasaRex.ESelrozoAcadColor")] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)] get; [param: In, ComAliasName("DrasaRex.ESelrozoAcadColor")] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)] set; }
        [DispId(6)]
        string Layer { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)] set; }
        /// <summary>
        /// Takes and returns nothing, so only the HRESULT comes back, and a failing HRESULT
        /// surfaces as a managed exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void Update();
        /// <summary>
        /// The result is a VARIANT that the caller must inspect for its actual runtime type; the
        /// first argument must be an object the marshaller can pass as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object IntersectWith([In, MarshalAs(UnmanagedType.Interface)] ISelrozoAcadObject pObj, [In, ComAliasName("DrasaRex.ESelrozoAcExtendOption")] ESelrozoAcExtendOption option);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void Delete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void Highlight([In] int highlightFlag);
        /// <summary>
        /// Both points are passed in as VARIANTs, so the caller chooses the array or value shape
        /// placed in each object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void Move([In, MarshalAs(UnmanagedType.Struct)] object fromPoint, [In, MarshalAs(UnmanagedType.Struct)] object toPoint);
        /// <summary>
        /// Both results come back as out VARIANTs, and the caller reads them only after the call
        /// returns without an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object pMinPoint, [MarshalAs(UnmanagedType.Struct)] out object pMaxPoint);
        [DispId(13)]
        double LinetypeScale { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)] set; }
        /// <summary>
        /// Returns a new interface pointer wrapped in its own runtime callable wrapper, separate
        /// from this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Copy();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void Rotate([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double rotationAngle);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(16)]
        void Rotate3D([In, MarshalAs(UnmanagedType.Struct)] object point1, [MarshalAs(UnmanagedType.Struct), In] object point2, [In] double rotationAngle);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Mirror([In, MarshalAs(UnmanagedType.Struct)] object point1, [MarshalAs(UnmanagedType.Struct), In] object point2);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Mirror3D([In, MarshalAs(UnmanagedType.Struct)] object point1, [MarshalAs(UnmanagedType.Struct), In] object point2, [MarshalAs(UnmanagedType.Struct), In] object point3);
        /// <summary>
        /// 0x13 is 19, so the DispIds still run without a gap from 18 to 20.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        void ScaleEntity([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double scaleFactor);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        void TransformBy([In, MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        /// <summary>
        /// Unlike Color, this property exchanges an interface pointer in both directions rather
        /// than an enum value.
        /// </summary>
        [DispId(21)]
        ISelrozoAcadAcCmColor TrueColor { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(21)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(21)] set; }
        /// <summary>
        /// Six by-value numbers go in, and one VARIANT comes out for the caller to unpack.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(22)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ArrayRectangular([In] int NumberOfRows, [In] int NumberOfColumns, [In] int NumberOfLevels, [In] double DistBetweenRows, [In] double DistBetweenCols, [In] double DistBetweenLevels);
        /// <summary>
        /// The first member after the ones restated from the base interfaces; DispIds carry on from
        /// 23 without restarting.
        /// </summary>
        [DispId(23)]
        string TextOverride { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(23)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(23)] set; }
        /// <summary>
        /// 0x18 is 24, continuing the sequence after TextOverride.
        /// </summary>
        [ComAliasName("DrasaRex.ESelrozoAcDimTextMovement"), DispId(0x18)]
        ESelrozoAcDimTextMovement TextMovement { [return: ComAliasName("DrasaRex.ESelrozoAcDimTextMovement")] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)] get; [param: In, ComAliasName("DrasaRex.ESelrozoAcDimTextMovement")] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)] set; }
        [DispId(25)]
        double TextHeight { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(25)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(25)] set; }
        /// <summary>
        /// 0x1a is 26, between TextHeight at 25 and LinearScaleFactor at 27.
        /// </summary>
        [DispId(0x1a)]
        double TextGap { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)] set; }
        /// <summary>
        /// The last declared slot; a member appended after it would take the next vtable position
        /// and needs its own DispId beyond 27.
        /// </summary>
        [DispId(27)]
        double LinearScaleFactor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(27)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(27)] set; }
    }
}
