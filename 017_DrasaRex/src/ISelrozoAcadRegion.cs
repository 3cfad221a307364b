/*
 * Declares a dual COM interface, bound by its Guid, that repeats the shared entity members and
 * then adds region-only members from DispId 23 onward. Scalar measures such as Area and Perimeter
 * return double, while vector or multi-value measures return VARIANTs seen as object. Boolean
 * takes a second object of this same interface and changes the region in place, and Explode
 * returns its pieces as one VARIANT.
 */
namespace DrasaRex
{
    using System.Runtime.InteropServices;

    [Guid("4D405886-0765-410E-98F5-46046AF2DAC8")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
    public interface ISelrozoAcadRegion : ISelrozoAcadEntity
    {
        /// <summary>
        /// Slots up to ArrayRectangular must keep the same order and DispIds as in ISelrozoAcadRay,
        /// because both mirror one base layout.
        /// </summary>
        [DispId(1)]
        string ObjectName { [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(2)]
        string Handle { [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        int ObjectID { [DispId(3)] get; }
        [DispId(4)]
        string Linetype { [DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(5)]
        [ComAliasName("DrasaRex.ESelrozoAcadColor")]
        ESelrozoAcadColor Color { [DispId(5)] [return: ComAliasName("DrasaRex.ESelrozoAcadColor")] get; [DispId(5)] [param: In, ComAliasName("DrasaRex.ESelrozoAcadColor")] set; }
        [DispId(6)]
        string Layer { [DispId(6)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(6)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(7)]
        void Update();
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object IntersectWith([In, MarshalAs(UnmanagedType.Interface)] ISelrozoAcadObject pObj, [In, ComAliasName("DrasaRex.ESelrozoAcExtendOption")] ESelrozoAcExtendOption option);
        [DispId(9)]
        void Delete();
        [DispId(10)]
        void Highlight([In] int highlightFlag);
        [DispId(11)]
        void Move([In, MarshalAs(UnmanagedType.Struct)] object fromPoint, [In, MarshalAs(UnmanagedType.Struct)] object toPoint);
        [DispId(12)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object pMinPoint, [MarshalAs(UnmanagedType.Struct)] out object pMaxPoint);
        [DispId(13)]
        double LinetypeScale { [DispId(13)] get; [DispId(13)] [param: In] set; }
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
        [DispId(20)]
        void TransformBy([In, MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        [DispId(21)]
        ISelrozoAcadAcCmColor TrueColor { [DispId(21)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(21)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ArrayRectangular([In] int NumberOfRows, [In] int NumberOfColumns, [In] int NumberOfLevels, [In] double DistBetweenRows, [In] double DistBetweenCols, [In] double DistBetweenLevels);
        /// <summary>
        /// Members from DispId 23 on exist only here, so a new member must go after Explode;
        /// inserting one earlier shifts every later vtable slot and breaks calls bound by position.
        /// </summary>
        [DispId(23)]
        double Area { [DispId(23)] get; }
        /// <summary>
        /// Centroid is returned as a VARIANT rather than a double, so the caller must cast the
        /// object to whatever array type the server fills.
        /// </summary>
        [DispId(24)]
        object Centroid { [DispId(24)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        /// <summary>
        /// MomentOfInertia, Normal, PrincipalDirections, PrincipalMoments and RadiiOfGyration all
        /// use this same VARIANT return pattern as Centroid.
        /// </summary>
        [DispId(25)]
        object MomentOfInertia { [DispId(25)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(26)]
        object Normal { [DispId(26)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(27)]
        double Perimeter { [DispId(27)] get; }
        [DispId(28)]
        object PrincipalDirections { [DispId(28)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(29)]
        object PrincipalMoments { [DispId(29)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        /// <summary>
        /// ProductOfInertia is the one inertia measure declared as a plain double, so it needs no
        /// cast, unlike its VARIANT neighbours.
        /// </summary>
        [DispId(30)]
        double ProductOfInertia { [DispId(30)] get; }
        [DispId(31)]
        object RadiiOfGyration { [DispId(31)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        /// <summary>
        /// The enum goes across as its underlying integer and the second region as an interface
        /// pointer; with no return value, any result shows on the region the call is made on.
        /// </summary>
        [DispId(32)]
        void Boolean([In, ComAliasName("DrasaRex.ESelrozoAcBooleanType")] ESelrozoAcBooleanType operation, [In, MarshalAs(UnmanagedType.Interface)] ISelrozoAcadRegion pObject);
        /// <summary>
        /// The pieces come back as one VARIANT unpacked to object, which the caller must cast
        /// before iterating over it.
        /// </summary>
        [DispId(33)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Explode();
    }
}
