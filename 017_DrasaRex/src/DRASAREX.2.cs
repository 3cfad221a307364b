/*
 * Declares COM interop interfaces through which managed code drives a server's selection sets,
 * text entities and text styles. None of them has a managed body: every member is marked
 * InternalCall, and the runtime forwards each call to the COM object behind the reference. A
 * selection-set collection hands out sets through Add or its indexer. Each set takes a mode,
 * points and optional filter values, and is then read through Count, its int indexer or foreach.
 * TypeLibType 0x1040 marks each interface dual and dispatchable, so early-bound calls follow
 * declaration order while late-bound calls go by DispId.
 */
namespace DrasaRex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Unlike the text interfaces, this set derives from no server interface, so its vtable starts
    /// right after IDispatch with Select, and the members must stay in this order.
    /// </summary>
    [ComImport, Guid("84148F99-75C6-462E-90C7-3C02C839FB8F"), TypeLibType((short) 0x1040)]
    public interface ISelrozoAcadSelectionSet : System.Collections.IEnumerable
    {
        /// <summary>
        /// Every object parameter travels as a VARIANT and is interpreted only by the server.
        /// Optional lets C# callers leave out the points and the filter values, and mode picks one
        /// of the ESelrozoAcSelect values.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Select([In, ComAliasName("DrasaRex.ESelrozoAcSelect")] ESelrozoAcSelect mode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object point1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object point2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object filterType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object filterData);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void Delete();
        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the server's
        /// IEnumVARIANT as an IEnumerator, which is what lets foreach walk the set, and this
        /// declaration also satisfies IEnumerable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes this the default member. The item comes back typed as an entity, and
        /// casting it to ISelrozoAcadText runs a COM QueryInterface, which throws
        /// InvalidCastException when the entity does not support that interface.
        /// </summary>
        [DispId(0)]
        ISelrozoAcadEntity this[[In] int idx] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(3)]
        int Count { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Unlike Select, the point list here is required and only the filter pair may be omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void SelectByPolygon([In, ComAliasName("DrasaRex.ESelrozoAcSelect")] ESelrozoAcSelect mode, [In, MarshalAs(UnmanagedType.Struct)] object pointsList, [In, Optional, MarshalAs(UnmanagedType.Struct)] object filterType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object filterData);
        /// <summary>
        /// In a COM interface, a bool is marshaled as a VARIANT_BOOL by default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void Highlight([In] bool bFlag);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void Clear();
        /// <summary>
        /// Takes no mode or points, only the optional filter pair.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void SelectOnScreen([In, Optional, MarshalAs(UnmanagedType.Struct)] object filterType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object filterData);
    }

    /// <summary>
    /// The collection that owns the selection sets. Its enumerator and count follow the same
    /// dispatch conventions as the set itself.
    /// </summary>
    [ComImport, Guid("F5D3F9F1-FE6F-4387-8A5E-30E4C31B7E9A"), TypeLibType((short) 0x1040)]
    public interface ISelrozoAcadSelectionSets : System.Collections.IEnumerable
    {
        /// <summary>
        /// The name is sent as a BSTR, and the server returns the new set as an interface
        /// reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadSelectionSet Add([In, MarshalAs(UnmanagedType.BStr)] string name);
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// The key is a VARIANT rather than the int the set's own indexer takes, so the server
        /// decides which kinds of key it accepts.
        /// </summary>
        [DispId(0)]
        ISelrozoAcadSelectionSet this[[In, MarshalAs(UnmanagedType.Struct)] object idx] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        int Count { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Text entity. Inheriting ISelrozoAcadEntity does not carry over its vtable slots in a
    /// ComImport interface, so every inherited member is declared again here in the server's slot
    /// order; reordering these lines breaks early-bound calls.
    /// </summary>
    [Guid("2280AC98-34F9-4F72-88B9-C89FE8A0A96C"), ComImport, TypeLibType((short) 0x1040)]
    public interface ISelrozoAcadText : ISelrozoAcadEntity
    {
        /// <summary>
        /// DispIds 1 through 0x16 repeat the 22 entity members, and the text-only members start at
        /// 0x17.
        /// </summary>
        [DispId(1)]
        string ObjectName { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(2)]
        string Handle { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        int ObjectID { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// A property with both accessors takes two vtable slots, getter first, so adding or
        /// dropping an accessor shifts every later slot.
        /// </summary>
        [DispId(4)]
        string Linetype { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [ComAliasName("DrasaRex.ESelrozoAcadColor"), DispId(5)]
        ESelrozoAcadColor Color { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: ComAliasName("DrasaRex.ESelrozoAcadColor")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, ComAliasName("DrasaRex.ESelrozoAcadColor")] set; }
        [DispId(6)]
        string Layer { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void Update();
        /// <summary>
        /// The result is a VARIANT whose contents depend on the server, so callers must inspect its
        /// runtime type.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object IntersectWith([In, MarshalAs(UnmanagedType.Interface)] ISelrozoAcadObject pObj, [In, ComAliasName("DrasaRex.ESelrozoAcExtendOption")] ESelrozoAcExtendOption option);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void Highlight([In] int highlightFlag);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void Move([In, MarshalAs(UnmanagedType.Struct)] object fromPoint, [In, MarshalAs(UnmanagedType.Struct)] object toPoint);
        /// <summary>
        /// Both corners come back through out VARIANTs filled by the server, so the caller passes
        /// two object variables and reads them after the call.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void GetBoundingBox([Out, MarshalAs(UnmanagedType.Struct)] out object pMinPoint, [Out, MarshalAs(UnmanagedType.Struct)] out object pMaxPoint);
        [DispId(13)]
        double LinetypeScale { [DispId(13), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Copy();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        void Rotate([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double rotationAngle);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        void Rotate3D([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2, [In] double rotationAngle);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Mirror([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Mirror3D([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2, [In, MarshalAs(UnmanagedType.Struct)] object point3);
        /// <summary>
        /// The scale factor is a plain double; only the base point is wrapped as a VARIANT.
        /// </summary>
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        void ScaleEntity([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double scaleFactor);
        /// <summary>
        /// The matrix is passed as a single VARIANT, and its layout is left to the server.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        void TransformBy([In, MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        /// <summary>
        /// Reading and writing both use an interface reference rather than the ESelrozoAcadColor
        /// enum used by Color.
        /// </summary>
        [DispId(0x15)]
        ISelrozoAcadAcCmColor TrueColor { [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// Counts go as ints and spacings as doubles, and the copies come back packed into one
        /// VARIANT.
        /// </summary>
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ArrayRectangular([In] int NumberOfRows, [In] int NumberOfColumns, [In] int NumberOfLevels, [In] double DistBetweenRows, [In] double DistBetweenCols, [In] double DistBetweenLevels);
        /// <summary>
        /// The first text-specific member. Its DispId continues directly after the 22 redeclared
        /// entity members.
        /// </summary>
        [ComAliasName("DrasaRex.ESelrozoAcAlignment"), DispId(0x17)]
        ESelrozoAcAlignment Alignment { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)] [return: ComAliasName("DrasaRex.ESelrozoAcAlignment")] get; [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("DrasaRex.ESelrozoAcAlignment")] set; }
        /// <summary>
        /// Both the getter and the setter pass the point as a VARIANT, so callers hand in whatever
        /// shape the server accepts.
        /// </summary>
        [DispId(0x18)]
        object TextAlignmentPoint { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(0x19)]
        string StyleName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x1a)]
        double Rotation { [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Like Rotation, this is a read-write double with a getter and a setter slot.
        /// </summary>
        [DispId(0x1b)]
        double ObliqueAngle { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)] [param: In] set; }
    }

    /// <summary>
    /// Text style object; its members redeclare the ISelrozoAcadObject slots for the same vtable
    /// reason as the text entity.
    /// </summary>
    [Guid("390588F2-60B1-4051-BA72-91CB0D0FDE72"), TypeLibType((short) 0x1040), ComImport]
    public interface ISelrozoAcadTextStyle : ISelrozoAcadObject
    {
        /// <summary>
        /// ObjectName, Handle and ObjectID repeat the object slots ahead of the style's own
        /// members, so they must stay first and in this order.
        /// </summary>
        [DispId(1)]
        string ObjectName { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(2)]
        string Handle { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        int ObjectID { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// All five font settings go in one call, with the typeface as a BSTR and the rest as ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void SetFont([In, MarshalAs(UnmanagedType.BStr)] string typeFace, [In] int bold, [In] int italic, [In] int charset, [In] int pitchAndFamily);
        /// <summary>
        /// Height is read-write, while name below has only a getter, so a style's name cannot be
        /// changed through this interface.
        /// </summary>
        [DispId(5)]
        double height { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(6)]
        string name { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    /// <summary>
    /// The three object members are repeated ahead of the enumerator, so this collection's own
    /// slots begin with GetEnumerator.
    /// </summary>
    [Guid("472A611D-C1F2-4713-8206-405283F5C348"), ComImport, TypeLibType((short) 0x1040)]
    public interface ISelrozoAcadTextStyles : ISelrozoAcadObject, System.Collections.IEnumerable
    {
        [DispId(1)]
        string ObjectName { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(2)]
        string Handle { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        int ObjectID { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
        /// <summary>
        /// As with the selection collections, DispId -4 and the custom marshaler let foreach walk
        /// the styles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// The key is marshaled as a VARIANT, and the returned style is typed as
        /// ISelrozoAcadTextStyle without a cast.
        /// </summary>
        [DispId(0)]
        ISelrozoAcadTextStyle this[[In, MarshalAs(UnmanagedType.Struct)] object idx] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// DispIds number each interface separately, so Count sits at 4 here but at 2 and 3 in the
        /// selection interfaces.
        /// </summary>
        [DispId(4)]
        int Count { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Creates a style under the given BSTR name and returns it through the same interface the
        /// indexer yields.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadTextStyle Add([In, MarshalAs(UnmanagedType.BStr)] string name);
    }
}
