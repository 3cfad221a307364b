/*
 * Declares two COM interop views of drawing entities from an external automation server: one for
 * hatches and one for lightweight polylines. Both interfaces are ComImport and every member is
 * InternalCall, so the runtime forwards each call through its COM wrapper to the server, and no C#
 * body exists. Each repeats the shared entity members under DispIds 1 to 22 and then adds its own
 * from 23 on. Strings cross as BSTR, geometry and result values as VARIANT, and entity and colour
 * references as interface pointers. Neither interface holds state; all state lives in the server
 * object behind the wrapper.
 */
namespace DrasaRex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The Guid is the interface ID that the wrapper passes to QueryInterface when a server object
    /// is cast to this type. If the server does not answer to that ID, the cast throws an
    /// InvalidCastException.
    /// </summary>
    [ComImport]
    [Guid("93CD6A1C-512E-416A-801E-E6D742200070")]
    [TypeLibType((short) (4160))]
    public interface ISelrozoAcadHatch : ISelrozoAcadEntity {
        /// <summary>
        /// A ComImport interface does not take its vtable slots from ISelrozoAcadEntity. That is
        /// why every inherited member is declared again here, in the same order. Moving, adding or
        /// removing any member before the hatch-specific ones shifts every later vtable slot, so
        /// calls land on the wrong server method.
        /// </summary>
        [DispId(1)]
        string ObjectName {
            // Read-only, so assigning ObjectName does not compile. The returned BSTR is copied
            // into a managed string, and the marshaller frees the BSTR afterwards.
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
        /// <summary>
        /// Returned as a plain 32-bit integer, with no conversion on either side.
        /// </summary>
        [DispId(3)]
        int ObjectID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
        }
        [DispId(4)]
        string Linetype {
            // Each accessor takes its own slot in the order written, so the getter stays above the
            // setter here and in every other read-write property.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // With [In], the string is marshalled into a temporary BSTR for this call only.
            // Nothing the server does to it is copied back.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// ComAliasName only records the type library alias in metadata. The enum crosses as its
        /// underlying integer, so any integer cast to ESelrozoAcadColor is passed through
        /// unchanged.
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
            [param: In]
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
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// ComImport members default to PreserveSig off, so a failing HRESULT from the server
        /// surfaces as an exception instead of a return code.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update();
        /// <summary>
        /// The result is a VARIANT unwrapped into object. Its runtime type depends on what the
        /// server puts in it, so callers should test it before casting.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object IntersectWith([In, MarshalAs(UnmanagedType.Interface)] ISelrozoAcadObject pObj, [In, ComAliasName("DrasaRex.ESelrozoAcExtendOption")] ESelrozoAcExtendOption option);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        /// <summary>
        /// The flag is passed as a 32-bit integer exactly as given, not as a bool.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Highlight([In] int highlightFlag);
        /// <summary>
        /// Struct marshals each argument as a VARIANT. A double[] becomes a VARIANT holding a
        /// SAFEARRAY of doubles, and null becomes an empty VARIANT.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Move([In, MarshalAs(UnmanagedType.Struct)] object fromPoint, [In, MarshalAs(UnmanagedType.Struct)] object toPoint);
        /// <summary>
        /// Both parameters are out-only, so the caller supplies nothing. Each holds what the server
        /// wrote once the call returns without throwing.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object pMinPoint, [MarshalAs(UnmanagedType.Struct)] out object pMaxPoint);
        [DispId(13)]
        double LinetypeScale {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            [param: In]
            set;
        }
        /// <summary>
        /// The copy comes back typed as ISelrozoAcadObject. Casting it to ISelrozoAcadHatch queries
        /// that server object for this interface's Guid.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Copy();
        /// <summary>
        /// The base point crosses as a VARIANT, and the angle is passed by value as a double.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Rotate([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double rotationAngle);
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Rotate3D([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2, [In] double rotationAngle);
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Mirror([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2);
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Mirror3D([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2, [In, MarshalAs(UnmanagedType.Struct)] object point3);
        /// <summary>
        /// The scale factor is passed by value, with no managed range check; any rejection comes
        /// from the server as an HRESULT failure.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ScaleEntity([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double scaleFactor);
        /// <summary>
        /// A double[,] passed here marshals as a two-dimensional SAFEARRAY inside the VARIANT.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TransformBy([In, MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        /// <summary>
        /// The setter passes an interface pointer, so the assigned object must be a COM object that
        /// implements ISelrozoAcadAcCmColor.
        /// </summary>
        [DispId(21)]
        ISelrozoAcadAcCmColor TrueColor {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(21)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(21)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// This is the last member shared with ISelrozoAcadEntity. Hatch-only members start after
        /// it, so new hatch members belong below this point.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ArrayRectangular([In] int NumberOfRows, [In] int NumberOfColumns, [In] int NumberOfLevels, [In] double DistBetweenRows, [In] double DistBetweenCols, [In] double DistBetweenLevels);
        /// <summary>
        /// DispIds from 23 on are numbered within this interface only. The same number means a
        /// different member on ISelrozoAcadLWPolyline.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        void AppendOuterLoop([In, MarshalAs(UnmanagedType.Struct)] object objectArray);
        /// <summary>
        /// The setter sends the double by value, so reading the property back shows whatever value
        /// the server actually stored.
        /// </summary>
        [DispId(24)]
        double PatternScale {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(24)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(24)]
            [param: In]
            set;
        }
        /// <summary>
        /// Same marshalling as PatternScale: a double by value in both directions.
        /// </summary>
        [DispId(25)]
        double PatternAngle {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(25)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(25)]
            [param: In]
            set;
        }
        /// <summary>
        /// Takes no arguments and returns nothing; any failure appears only as an exception from
        /// the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        void Evaluate();
        /// <summary>
        /// When the VARIANT holds an array, the wrapper copies it into a new managed array. Editing
        /// that array changes nothing on the server until it is assigned back through the setter.
        /// </summary>
        [DispId(27)]
        object Normal {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(27)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(27)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
};
namespace DrasaRex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Layout rules match ISelrozoAcadHatch: the 4160 flags mean dual and dispatchable, and the
    /// Guid must match the server. Its own vtable order is fixed by the declarations below.
    /// </summary>
    [ComImport]
    [TypeLibType((short) (4160))]
    [Guid("5B3F989C-0043-4FBB-A7F7-2098F321A327")]
    public interface ISelrozoAcadLWPolyline : ISelrozoAcadEntity {
        /// <summary>
        /// These repeat the hatch declarations one for one, yet the two interfaces are separate
        /// types. Code holding an ISelrozoAcadHatch reference cannot call these members without a
        /// cast, which queries the server again.
        /// </summary>
        [DispId(1)]
        string ObjectName {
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
        /// <summary>
        /// As on the hatch, the getter is declared before the setter, because each takes its own
        /// slot in that order.
        /// </summary>
        [DispId(4)]
        string Linetype {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(5)]
        [ComAliasName("DrasaRex.ESelrozoAcadColor")]
        ESelrozoAcadColor Color {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [return: ComAliasName("DrasaRex.ESelrozoAcadColor")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In]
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
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// A failing HRESULT here, as for every member of this interface, is raised as an
        /// exception.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update();
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object IntersectWith([In, MarshalAs(UnmanagedType.Interface)] ISelrozoAcadObject pObj, [In, ComAliasName("DrasaRex.ESelrozoAcExtendOption")] ESelrozoAcExtendOption option);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Highlight([In] int highlightFlag);
        /// <summary>
        /// The attribute order differs from the hatch version, but attribute order has no effect on
        /// marshalling or on slot position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void Move([In, MarshalAs(UnmanagedType.Struct)] object fromPoint, [In, MarshalAs(UnmanagedType.Struct)] object toPoint);
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object pMinPoint, [MarshalAs(UnmanagedType.Struct)] out object pMaxPoint);
        [DispId(13)]
        double LinetypeScale {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            [param: In]
            set;
        }
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Copy();
        /// <summary>
        /// Only the member order decides the slot, not the order of the attributes on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void Rotate([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double rotationAngle);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        void Rotate3D([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2, [In] double rotationAngle);
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Mirror([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2);
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Mirror3D([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2, [In, MarshalAs(UnmanagedType.Struct)] object point3);
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ScaleEntity([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double scaleFactor);
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TransformBy([In, MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        /// <summary>
        /// The setter sends an interface pointer, so the assigned value must be a COM object that
        /// implements ISelrozoAcadAcCmColor.
        /// </summary>
        [DispId(21)]
        ISelrozoAcadAcCmColor TrueColor {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(21)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(21)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ArrayRectangular([In] int NumberOfRows, [In] int NumberOfColumns, [In] int NumberOfLevels, [In] double DistBetweenRows, [In] double DistBetweenCols, [In] double DistBetweenLevels);
        /// <summary>
        /// A bool on a COM interface crosses as VARIANT_BOOL by default, so the server receives -1
        /// for true and 0 for false.
        /// </summary>
        [DispId(23)]
        bool Closed {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(23)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(23)]
            [param: In]
            set;
        }
        /// <summary>
        /// The getter copies any array in the VARIANT into a fresh managed array. Changing one
        /// element of that array does not move a vertex; the whole array must be assigned back.
        /// </summary>
        [DispId(24)]
        object Coordinates {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(24)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(24)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// The index is passed exactly as given, with no managed bounds check. A server failure for
        /// a bad index surfaces as an exception.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetBulge([In] int index);
        /// <summary>
        /// Index and bulge are both passed by value. The new bulge is visible only through a later
        /// GetBulge call.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBulge([In] int index, [In] double bulge);
        [DispId(27)]
        object Normal {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(27)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(27)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// The elevation is a double passed by value in both directions.
        /// </summary>
        [DispId(28)]
        double Elevation {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(28)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(28)]
            [param: In]
            set;
        }
        /// <summary>
        /// The index crosses as a 32-bit integer, and the vertex as a VARIANT built from whatever
        /// object is passed.
        /// </summary>
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddVertex([In] int index, [In, MarshalAs(UnmanagedType.Struct)] object vertex);
        /// <summary>
        /// Read-only: the value is computed and returned by the server, and there is no setter
        /// slot.
        /// </summary>
        [DispId(30)]
        double Area {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(30)]
            get;
        }
        /// <summary>
        /// The result is a VARIANT whose contents the server decides. Callers should check its
        /// runtime type before using it.
        /// </summary>
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Offset([In] double Distance);
        /// <summary>
        /// Like Offset, it returns an unwrapped VARIANT, so the caller inspects the object before
        /// casting its contents.
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Explode();
    }
}
