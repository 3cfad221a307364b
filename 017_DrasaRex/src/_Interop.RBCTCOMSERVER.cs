/*
 * COM interop declarations for a drawing object model: one entity interface and two group
 * interfaces that callers use through runtime callable wrappers. TypeLibType 0x1040 marks each
 * interface as dual and dispatchable, so calls go through the vtable, and each DispId matches the
 * IDispatch member number. Within each ComImport interface, members take vtable slots in
 * declaration order, so reordering, inserting or removing a member shifts every later slot. That
 * is why ObjectName, Handle and ObjectID are declared again in each interface instead of being
 * left to ISelrozoAcadObject. Strings cross as BSTRs, and geometry and index arguments cross as
 * VARIANTs.
 */
namespace DrasaRex
{
    using System.Collections;
    using System.Runtime.InteropServices;
    using System;

    [ComImport, TypeLibType((short) 0x1040), Guid("7E7981A7-11BC-4D7B-975A-235BFC2BC95A")]
    public interface ISelrozoAcadEntity : ISelrozoAcadObject
    {
        /// <summary>
        /// The first three members repeat the base members with DispIds 1 to 3 so that they keep
        /// their slots at the start of this vtable.
        /// </summary>
        [DispId(1)]
        string ObjectName { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1)] get; }
        [DispId(2)]
        string Handle { [return: MarshalAs(UnmanagedType.BStr)] [DispId(2)] get; }
        [DispId(3)]
        int ObjectID { [DispId(3)] get; }
        [DispId(4)]
        string Linetype { [return: MarshalAs(UnmanagedType.BStr)] [DispId(4)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(4)] set; }
        [ComAliasName("DrasaRex.ESelrozoAcadColor"), DispId(5)]
        ESelrozoAcadColor Color { [return: ComAliasName("DrasaRex.ESelrozoAcadColor")] [DispId(5)] get; [param: In, ComAliasName("DrasaRex.ESelrozoAcadColor")] [DispId(5)] set; }
        [DispId(6)]
        string Layer { [return: MarshalAs(UnmanagedType.BStr)] [DispId(6)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(6)] set; }
        [DispId(7)]
        void Update();
        /// <summary>
        /// The intersection result comes back as a VARIANT, so callers cast the returned object to
        /// the expected array type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(8)]
        object IntersectWith([In, MarshalAs(UnmanagedType.Interface)] ISelrozoAcadObject pObj, [In, ComAliasName("DrasaRex.ESelrozoAcExtendOption")] ESelrozoAcExtendOption option);
        [DispId(9)]
        void Delete();
        [DispId(10)]
        void Highlight([In] int highlightFlag);
        /// <summary>
        /// Points are passed as VARIANTs rather than typed arrays; a managed array marshals into
        /// the VARIANT as a SAFEARRAY.
        /// </summary>
        [DispId(11)]
        void Move([In, MarshalAs(UnmanagedType.Struct)] object fromPoint, [In, MarshalAs(UnmanagedType.Struct)] object toPoint);
        /// <summary>
        /// Both corners come back through out VARIANT parameters rather than a return value.
        /// </summary>
        [DispId(12)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object pMinPoint, [MarshalAs(UnmanagedType.Struct)] out object pMaxPoint);
        [DispId(13)]
        double LinetypeScale { [DispId(13)] get; [param: In] [DispId(13)] set; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(14)]
        ISelrozoAcadObject Copy();
        [DispId(15)]
        void Rotate([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double rotationAngle);
        /// <summary>
        /// DispIds from here on are in hex; 0x10 is 16, which follows 15 above, and decimal 20
        /// further down equals 0x14.
        /// </summary>
        [DispId(0x10)]
        void Rotate3D([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2, [In] double rotationAngle);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x11)]
        ISelrozoAcadObject Mirror([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x12)]
        ISelrozoAcadObject Mirror3D([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2, [In, MarshalAs(UnmanagedType.Struct)] object point3);
        [DispId(0x13)]
        void ScaleEntity([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double scaleFactor);
        [DispId(20)]
        void TransformBy([In, MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        /// <summary>
        /// TrueColor sits beside the Color enum property; it reads and writes a separate color
        /// interface.
        /// </summary>
        [DispId(0x15)]
        ISelrozoAcadAcCmColor TrueColor { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x15)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [DispId(0x15)] set; }
        /// <summary>
        /// The grid is described by row, column and level counts and the spacing along each; the
        /// created copies come back in a VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x16)]
        object ArrayRectangular([In] int NumberOfRows, [In] int NumberOfColumns, [In] int NumberOfLevels, [In] double DistBetweenRows, [In] double DistBetweenCols, [In] double DistBetweenLevels);
    }

    [ComImport, TypeLibType((short) 0x1040), Guid("8463AD4A-314D-4F6D-8454-5CD0B7C721B6")]
    public interface ISelrozoAcadGroups : ISelrozoAcadObject, IEnumerable
    {
        [DispId(1)]
        string ObjectName { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1)] get; }
        [DispId(2)]
        string Handle { [return: MarshalAs(UnmanagedType.BStr)] [DispId(2)] get; }
        [DispId(3)]
        int ObjectID { [DispId(3)] get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        ISelrozoAcadGroup Add([In, MarshalAs(UnmanagedType.BStr)] string name);
        /// <summary>
        /// DispId -4 is the standard new-enumerator member; the custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, so a foreach loop over the collection works.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes this the default member, and the index is a VARIANT, so callers can pass
        /// either a number or a name.
        /// </summary>
        [DispId(0)]
        ISelrozoAcadGroup this[[In, MarshalAs(UnmanagedType.Struct)] object idx] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)] get; }
        /// <summary>
        /// Count here has DispId 5, unlike Count in ISelrozoAcadGroup, which has DispId 4, so
        /// dispatch numbers cannot be copied between the two interfaces.
        /// </summary>
        [DispId(5)]
        int Count { [DispId(5)] get; }
    }
    [ComImport, Guid("7602750B-BD0A-443E-A793-962D0B0E9392"), TypeLibType((short) 0x1040)]
    public interface ISelrozoAcadGroup : ISelrozoAcadObject, IEnumerable
    {
        [DispId(1)]
        string ObjectName { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1)] get; }
        [DispId(2)]
        string Handle { [return: MarshalAs(UnmanagedType.BStr)] [DispId(2)] get; }
        [DispId(3)]
        int ObjectID { [DispId(3)] get; }
        [DispId(4)]
        int Count { [DispId(4)] get; }

        /// <summary>
        /// Enumeration works the same way as in the groups collection and yields the member
        /// entities.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        IEnumerator GetEnumerator();

        /// <summary>
        /// Like the groups collection, this indexer takes the index as a VARIANT.
        /// </summary>
        [DispId(0)]
        ISelrozoAcadEntity this[[In, MarshalAs(UnmanagedType.Struct)] object idx] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)] get; }
        /// <summary>
        /// Items to remove are passed as a single VARIANT, like the argument of AppendItems.
        /// </summary>
        [DispId(5)]
        void RemoveItems([In, MarshalAs(UnmanagedType.Struct)] object objects);
        [DispId(6)]
        void Update();
        [DispId(7)]
        void AppendItems([In, MarshalAs(UnmanagedType.Struct)] object objects);
        [DispId(8)]
        void Delete();
        /// <summary>
        /// The lower-case name is kept as declared, since it is bound to DispId 9.
        /// </summary>
        [DispId(9)]
        string name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(9)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(9)] set; }
    }
}
