/*
 * Exposes a COM object to .NET code through a runtime-callable wrapper, so managed callers can
 * read and set its properties and invoke its editing methods. No logic runs in managed code: each
 * member is marked InternalCall, and the runtime forwards every call to the underlying COM object.
 * Strings cross the boundary as BSTRs, points and results as VARIANTs, and object references as
 * interface pointers, so the declarations must match the COM side exactly.
 */
namespace DrasaRex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes casting a COM object to this interface perform a
    /// QueryInterface for that IID, and the cast throws InvalidCastException when the object does
    /// not support it.
    /// </summary>
    [ComImport()]
    [Guid("51E5E003-C826-4249-AF99-4792492A8FA7")]
    [TypeLibType(((short)(4160)))]
    public interface ISelrozoAcadDimAngular : ISelrozoAcadDimension {

        [DispId(1)]
        string ObjectName {
            // The marshaler converts the returned BSTR to a managed string and frees the native
            // copy.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(2)]
        string Handle {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(3)]
        int ObjectID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
        }

        [DispId(4)]
        string Linetype {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // [In] marshals the managed string to a BSTR for the call only; nothing is copied back
            // to the caller.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// ComAliasName only records the type-library alias for tools; the enum crosses as its
        /// underlying integer value.
        /// </summary>
        [DispId(5)]
        [ComAliasName("DrasaRex.ESelrozoAcadColor")]
        ESelrozoAcadColor Color {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [return: ComAliasName("DrasaRex.ESelrozoAcadColor")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In()]
            [param: ComAliasName("DrasaRex.ESelrozoAcadColor")]
            set;
        }

        [DispId(6)]
        string Layer {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void Update();

        /// <summary>
        /// The VARIANT result arrives as a plain object, so callers must check its runtime type
        /// before using it. The option enum is passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object IntersectWith([In()] [MarshalAs(UnmanagedType.Interface)] ISelrozoAcadObject pObj, [In()] [ComAliasName("DrasaRex.ESelrozoAcExtendOption")] ESelrozoAcExtendOption option);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void Delete();

        /// <summary>
        /// The flag crosses as a raw 32-bit integer with no range check on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void Highlight([In()] int highlightFlag);

        /// <summary>
        /// Both points are marshaled as VARIANTs, so the conversion depends on the runtime type of
        /// the managed object passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void Move([In()] [MarshalAs(UnmanagedType.Struct)] object fromPoint, [In()] [MarshalAs(UnmanagedType.Struct)] object toPoint);

        /// <summary>
        /// Nothing is sent in; both out values are filled by the COM object and arrive as
        /// VARIANT-converted objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object pMinPoint, [MarshalAs(UnmanagedType.Struct)] out object pMaxPoint);

        [DispId(13)]
        double LinetypeScale {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            [param: In()]
            set;
        }

        /// <summary>
        /// The returned interface pointer is wrapped in a runtime-callable wrapper, which holds a
        /// COM reference until it is released or collected.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Copy();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void Rotate([In()] [MarshalAs(UnmanagedType.Struct)] object basePoint, [In()] double rotationAngle);

        /// <summary>
        /// The two points and the angle are passed straight through; any validation happens on the
        /// COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        void Rotate3D([In()] [MarshalAs(UnmanagedType.Struct)] object point1, [In()] [MarshalAs(UnmanagedType.Struct)] object point2, [In()] double rotationAngle);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Mirror([In()] [MarshalAs(UnmanagedType.Struct)] object point1, [In()] [MarshalAs(UnmanagedType.Struct)] object point2);

        /// <summary>
        /// Three VARIANT points are passed in and, as with Mirror, an interface pointer comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Mirror3D([In()] [MarshalAs(UnmanagedType.Struct)] object point1, [In()] [MarshalAs(UnmanagedType.Struct)] object point2, [In()] [MarshalAs(UnmanagedType.Struct)] object point3);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        void ScaleEntity([In()] [MarshalAs(UnmanagedType.Struct)] object basePoint, [In()] double scaleFactor);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        void TransformBy([In()] [MarshalAs(UnmanagedType.Struct)] object transformationMatrix);

        /// <summary>
        /// Both directions pass an interface pointer rather than a value, so the getter yields a
        /// wrapper around a COM object.
        /// </summary>
        [DispId(21)]
        ISelrozoAcadAcCmColor TrueColor {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(21)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(21)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// The three counts and three distances are passed by value. The VARIANT result comes back
        /// as an object for the caller to unpack.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ArrayRectangular([In()] int NumberOfRows, [In()] int NumberOfColumns, [In()] int NumberOfLevels, [In()] double DistBetweenRows, [In()] double DistBetweenCols, [In()] double DistBetweenLevels);

        [DispId(23)]
        string TextOverride {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(23)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(23)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// As with Color, the alias is metadata only, and the value crosses as an integer.
        /// </summary>
        [DispId(24)]
        [ComAliasName("DrasaRex.ESelrozoAcDimTextMovement")]
        ESelrozoAcDimTextMovement TextMovement {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(24)]
            [return: ComAliasName("DrasaRex.ESelrozoAcDimTextMovement")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(24)]
            [param: In()]
            [param: ComAliasName("DrasaRex.ESelrozoAcDimTextMovement")]
            set;
        }

        /// <summary>
        /// Doubles need no marshaling conversion and pass by value in both directions.
        /// </summary>
        [DispId(25)]
        double TextHeight {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(25)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(25)]
            [param: In()]
            set;
        }

        [DispId(26)]
        double TextGap {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(26)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(26)]
            [param: In()]
            set;
        }
    }
}
