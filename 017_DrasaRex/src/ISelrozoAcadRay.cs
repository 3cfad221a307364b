/*
 * Declares a dual COM interface that the runtime binds to an existing COM object through its Guid,
 * so a call reaches the server either through the vtable in declaration order or through IDispatch
 * by DispId. It groups identity properties, style properties and geometric edit operations.
 * Points, matrices and most results cross as VARIANTs seen as object, strings as BSTRs and object
 * references as interface pointers.
 */
namespace DrasaRex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interop reads the vtable only from this declaration, so members inherited from
    /// ISelrozoAcadEntity are declared again here. Their order and DispIds must match the server slot
    /// for slot.
    /// </summary>
    [Guid("C62A52F7-E305-4CA4-B4A3-FC4507B7F682")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface ISelrozoAcadRay : ISelrozoAcadEntity
    {
        /// <summary>
        /// A read-only property declares only a getter; the marshaller turns the returned BSTR into
        /// a managed string and frees the native one.
        /// </summary>
        [DispId(1)]
        string ObjectName { [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(2)]
        string Handle { [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        int ObjectID { [DispId(3)] get; }
        /// <summary>
        /// Getter and setter share one DispId because late-bound callers name a property by a
        /// single number and choose get or put by the kind of call.
        /// </summary>
        [DispId(4)]
        string Linetype { [DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(5)]
        [ComAliasName("DrasaRex.ESelrozoAcadColor")]
        ESelrozoAcadColor Color { [DispId(5)] [return: ComAliasName("DrasaRex.ESelrozoAcadColor")] get; [DispId(5)] [param: In, ComAliasName("DrasaRex.ESelrozoAcadColor")] set; }
        [DispId(6)]
        string Layer { [DispId(6)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(6)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(7)]
        void Update();
        /// <summary>
        /// The result comes back as a VARIANT unpacked to object; its concrete shape is set by the
        /// server, so callers must test or cast it before use.
        /// </summary>
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object IntersectWith([In, MarshalAs(UnmanagedType.Interface)] ISelrozoAcadObject pObj, [In, ComAliasName("DrasaRex.ESelrozoAcExtendOption")] ESelrozoAcExtendOption option);
        [DispId(9)]
        void Delete();
        [DispId(10)]
        void Highlight([In] int highlightFlag);
        [DispId(11)]
        void Move([In, MarshalAs(UnmanagedType.Struct)] object fromPoint, [In, MarshalAs(UnmanagedType.Struct)] object toPoint);
        /// <summary>
        /// Both corners come back through out parameters as VARIANTs rather than as a return value,
        /// so the method yields two results and returns void.
        /// </summary>
        [DispId(12)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object pMinPoint, [MarshalAs(UnmanagedType.Struct)] out object pMaxPoint);
        [DispId(13)]
        double LinetypeScale { [DispId(13)] get; [DispId(13)] [param: In] set; }
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper that keeps the
        /// new server object referenced while the wrapper lives.
        /// </summary>
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Copy();
        [DispId(15)]
        void Rotate([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double rotationAngle);
        [DispId(16)]
        void Rotate3D([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2, [In] double rotationAngle);
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Mirror([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2);
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Mirror3D([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2, [In, MarshalAs(UnmanagedType.Struct)] object point3);
        [DispId(19)]
        void ScaleEntity([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double scaleFactor);
        /// <summary>
        /// The matrix is passed in as one VARIANT, so its layout is checked by the server, not by
        /// this declaration.
        /// </summary>
        [DispId(20)]
        void TransformBy([In, MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        [DispId(21)]
        ISelrozoAcadAcCmColor TrueColor { [DispId(21)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(21)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// Three counts go across as int and three spacings as double, by value; everything the
        /// server produces returns together in one VARIANT object.
        /// </summary>
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ArrayRectangular([In] int NumberOfRows, [In] int NumberOfColumns, [In] int NumberOfLevels, [In] double DistBetweenRows, [In] double DistBetweenCols, [In] double DistBetweenLevels);
    }
}
