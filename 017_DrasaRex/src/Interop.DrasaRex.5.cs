/*
 * Declares COM interop interfaces for two drawing-object types, a radial dimension and a dimension
 * style, so managed code can call a COM type library either through early-bound vtable calls or
 * through late-bound IDispatch calls. Each interface lists inherited members again, in slot order,
 * ahead of its own, because the interop runtime builds a COM interface's vtable only from members
 * declared directly on it. Strings cross as BSTRs, while points, matrices and geometry results
 * cross as VARIANTs held in object.
 */
namespace DrasaRex
{
    using System.Runtime.InteropServices;
    using System;
    using DrasaRex;

    /// <summary>
    /// ComImport with this Guid binds the declaration to the existing COM interface of that IID,
    /// and TypeLibType 4160 combines the Dual and Dispatchable flags, so the interface is reachable
    /// through both its vtable and IDispatch. Every member is marked new and redeclared in order,
    /// dispatch IDs 1 through 26, as the vtable slots; inserting, removing or reordering a line
    /// shifts every later slot and sends early-bound calls to the wrong method.
    /// </summary>
    [ComImport]
    [Guid("2BABEBA0-E8C4-486F-8313-17BE2B625F1E")]
    [TypeLibType((short)4160)]
    public interface ISelrozoAcadDimRadial : ISelrozoAcadDimension
    {
        [DispId(1)]
        new string ObjectName { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(2)]
        new string Handle { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(3)]
        new int ObjectID { get; }

        [DispId(4)]
        new string Linetype { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// ComAliasName only records the type-library alias; the value still crosses as the
        /// ESelrozoAcadColor enum itself.
        /// </summary>
        [ComAliasName("DrasaRex.ESelrozoAcadColor")]
        [DispId(5)]
        new ESelrozoAcadColor Color { [return: ComAliasName("DrasaRex.ESelrozoAcadColor")] get; [param: In] [param: ComAliasName("DrasaRex.ESelrozoAcadColor")] set; }

        [DispId(6)]
        new string Layer { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(7)]
        new void Update();

        /// <summary>
        /// The result is a single VARIANT whose contents are filled by the COM side, so callers
        /// unpack it from object.
        /// </summary>
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object IntersectWith([In] [MarshalAs(UnmanagedType.Interface)] ISelrozoAcadObject pObj, [In] [ComAliasName("DrasaRex.ESelrozoAcExtendOption")] ESelrozoAcExtendOption option);

        [DispId(9)]
        new void Delete();

        [DispId(10)]
        new void Highlight([In] int highlightFlag);

        [DispId(11)]
        new void Move([In] [MarshalAs(UnmanagedType.Struct)] object fromPoint, [In] [MarshalAs(UnmanagedType.Struct)] object toPoint);

        /// <summary>
        /// Both corners come back as out VARIANTs, so callers must unpack each from object before
        /// use.
        /// </summary>
        [DispId(12)]
        new void GetBoundingBox([Out] [MarshalAs(UnmanagedType.Struct)] out object pMinPoint, [Out] [MarshalAs(UnmanagedType.Struct)] out object pMaxPoint);

        [DispId(13)]
        new double LinetypeScale { get; [param: In] set; }

        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ISelrozoAcadObject Copy();

        [DispId(15)]
        new void Rotate([In] [MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double rotationAngle);

        [DispId(16)]
        new void Rotate3D([In] [MarshalAs(UnmanagedType.Struct)] object point1, [In] [MarshalAs(UnmanagedType.Struct)] object point2, [In] double rotationAngle);

        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ISelrozoAcadObject Mirror([In] [MarshalAs(UnmanagedType.Struct)] object point1, [In] [MarshalAs(UnmanagedType.Struct)] object point2);

        [DispId(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ISelrozoAcadObject Mirror3D([In] [MarshalAs(UnmanagedType.Struct)] object point1, [In] [MarshalAs(UnmanagedType.Struct)] object point2, [In] [MarshalAs(UnmanagedType.Struct)] object point3);

        [DispId(19)]
        new void ScaleEntity([In] [MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double scaleFactor);

        [DispId(20)]
        new void TransformBy([In] [MarshalAs(UnmanagedType.Struct)] object transformationMatrix);

        [DispId(21)]
        new ISelrozoAcadAcCmColor TrueColor { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// The created copies return together as one VARIANT; counts and spacings pass unchanged to
        /// the COM method.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(22)]
        new object ArrayRectangular([In] int NumberOfRows, [In] int NumberOfColumns, [In] int NumberOfLevels, [In] double DistBetweenRows, [In] double DistBetweenCols, [In] double DistBetweenLevels);

        [DispId(23)]
        new string TextOverride { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [ComAliasName("DrasaRex.ESelrozoAcDimTextMovement")]
        [DispId(24)]
        new ESelrozoAcDimTextMovement TextMovement { [return: ComAliasName("DrasaRex.ESelrozoAcDimTextMovement")] get; [param: In] [param: ComAliasName("DrasaRex.ESelrozoAcDimTextMovement")] set; }

        [DispId(25)]
        new double TextHeight { get; [param: In] set; }

        [DispId(26)]
        new double TextGap { get; [param: In] set; }
    }

    /// <summary>
    /// Also dual, and it redeclares only the ISelrozoAcadObject members it relies on, ahead of its
    /// own.
    /// </summary>
    [ComImport]
    [Guid("BAE31B60-2621-456F-B82C-44AE4C7FC815")]
    [TypeLibType((short)4160)]
    public interface ISelrozoAcadDimStyle : ISelrozoAcadObject
    {
        /// <summary>
        /// Only ObjectName, Handle and ObjectID are redeclared, filling the slots for dispatch IDs
        /// 1 to 3, so name at ID 4 takes the next vtable slot after them.
        /// </summary>
        [DispId(1)]
        new string ObjectName { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(2)]
        new string Handle { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(3)]
        new int ObjectID { get; }

        /// <summary>
        /// Not marked new, so this lowercase name is this interface's own property; reading or
        /// writing it marshals the string as a BSTR.
        /// </summary>
        [DispId(4)]
        string name { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
