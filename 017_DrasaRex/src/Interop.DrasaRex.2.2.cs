/*
 * Declares managed views of three COM dual interfaces so .NET code can drive a server's 3D
 * polyline entity, its true-color object and its geometry factory, either through vtable calls or
 * through IDispatch. The runtime wraps each server object by its Guid. Declaration order fixes the
 * vtable slots and DispId values fix the late-bound ids, so both must match the server's type
 * library exactly. The polyline's TrueColor property hands out the color interface, and the
 * geometry service returns vector, point and matrix interfaces declared elsewhere. Points, arrays
 * and results cross as VARIANTs and text crosses as BSTRs.
 */
namespace DrasaRex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Inherits ISelrozoAcadEntity, but for ComImport interfaces the base members are not placed in
    /// this vtable automatically, so every entity member is redeclared here in server order before
    /// the polyline-specific ones.
    /// </summary>
    [Guid("50080E8D-CBE8-47D0-B961-C00977E591CC")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface ISelrozoAcad3DPolyline : ISelrozoAcadEntity {
        
        /// <summary>
        /// A property and each of its accessors carry the same DispId, so a late-bound get and put
        /// resolve to one dispatch member; ids must stay unique within the interface.
        /// </summary>
        [DispId(1)]
        string ObjectName {
            // The server's BSTR is copied into a managed string and then freed by the marshaler,
            // so callers never release it.
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(2)]
        string Handle {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(3)]
        int ObjectID {
            [DispId(3)]
            get;
        }
        
        [DispId(4)]
        string Linetype {
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // For the call, a BSTR is allocated from the managed string and freed afterwards; a
            // null string is passed as a null BSTR.
            [DispId(4)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// ComAliasName only records the type-library alias. The enum crosses as its integral
        /// value, so a value that is not a named member still reaches the server unchecked.
        /// </summary>
        [DispId(5)]
        [ComAliasName("DrasaRex.ESelrozoAcadColor")]
        ESelrozoAcadColor Color {
            [DispId(5)]
            [return: ComAliasName("DrasaRex.ESelrozoAcadColor")]
            get;
            [DispId(5)]
            [param: In()]
            [param: ComAliasName("DrasaRex.ESelrozoAcadColor")]
            set;
        }
        
        [DispId(6)]
        string Layer {
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(6)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(7)]
        void Update();
        
        /// <summary>
        /// The returned VARIANT is converted to object: a SAFEARRAY arrives as a managed array, and
        /// an empty VARIANT arrives as null.
        /// </summary>
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object IntersectWith(
                        [In()]
                        [MarshalAs(UnmanagedType.Interface)]
                        ISelrozoAcadObject pObj, 
                        [In()]
                        [ComAliasName("DrasaRex.ESelrozoAcExtendOption")]
                        ESelrozoAcExtendOption option);
        
        [DispId(9)]
        void Delete();
        
        [DispId(10)]
        void Highlight([In()] int highlightFlag);
        
        /// <summary>
        /// Both points are packed into VARIANTs; a double[] becomes a VARIANT holding a SAFEARRAY
        /// of doubles.
        /// </summary>
        [DispId(11)]
        void Move(
                        [In()]
                        [MarshalAs(UnmanagedType.Struct)]
                        object fromPoint, 
                        [In()]
                        [MarshalAs(UnmanagedType.Struct)]
                        object toPoint);
        
        /// <summary>
        /// Both corners come back as out VARIANTs that the server fills, so the caller passes no
        /// starting value.
        /// </summary>
        [DispId(12)]
        void GetBoundingBox(
                        [MarshalAs(UnmanagedType.Struct)]
                        out object pMinPoint, 
                        [MarshalAs(UnmanagedType.Struct)]
                        out object pMaxPoint);
        
        [DispId(13)]
        double LinetypeScale {
            [DispId(13)]
            get;
            [DispId(13)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The returned interface pointer is wrapped as ISelrozoAcadObject; casting it to a more
        /// specific interface performs a QueryInterface on the server.
        /// </summary>
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Copy();
        
        [DispId(15)]
        void Rotate(
                        [In()]
                        [MarshalAs(UnmanagedType.Struct)]
                        object basePoint, 
                        [In()] double rotationAngle);
        
        [DispId(16)]
        void Rotate3D(
                        [In()]
                        [MarshalAs(UnmanagedType.Struct)]
                        object point1, 
                        [In()]
                        [MarshalAs(UnmanagedType.Struct)]
                        object point2, 
                        [In()] double rotationAngle);
        
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Mirror(
                        [In()]
                        [MarshalAs(UnmanagedType.Struct)]
                        object point1, 
                        [In()]
                        [MarshalAs(UnmanagedType.Struct)]
                        object point2);
        
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelrozoAcadObject Mirror3D(
                        [In()]
                        [MarshalAs(UnmanagedType.Struct)]
                        object point1, 
                        [In()]
                        [MarshalAs(UnmanagedType.Struct)]
                        object point2, 
                        [In()]
                        [MarshalAs(UnmanagedType.Struct)]
                        object point3);
        
        [DispId(19)]
        void ScaleEntity(
                        [In()]
                        [MarshalAs(UnmanagedType.Struct)]
                        object basePoint, 
                        [In()] double scaleFactor);
        
        [DispId(20)]
        void TransformBy(
                        [In()]
                        [MarshalAs(UnmanagedType.Struct)]
                        object transformationMatrix);
        
        /// <summary>
        /// The getter yields the color object from the interface declared below; the setter passes
        /// that object's interface pointer back to the server.
        /// </summary>
        [DispId(21)]
        ISelrozoAcadAcCmColor TrueColor {
            [DispId(21)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(21)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Counts and spacings go by value, and the new objects come back inside a single VARIANT.
        /// </summary>
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ArrayRectangular(
                        [In()] int NumberOfRows, 
                        [In()] int NumberOfColumns, 
                        [In()] int NumberOfLevels, 
                        [In()] double DistBetweenRows, 
                        [In()] double DistBetweenCols, 
                        [In()] double DistBetweenLevels);
        
        /// <summary>
        /// In COM interop a bool defaults to VARIANT_BOOL, a 16-bit value where true is -1, rather
        /// than a 4-byte Win32 BOOL.
        /// </summary>
        [DispId(23)]
        bool Closed {
            [DispId(23)]
            get;
            [DispId(23)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Coordinates are read and written as one VARIANT, typically a SAFEARRAY of doubles, in
        /// both directions.
        /// </summary>
        [DispId(24)]
        object Coordinates {
            [DispId(24)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(24)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// These polyline members follow all the redeclared entity members, so their vtable slots
        /// come after the 22 inherited ones.
        /// </summary>
        [DispId(25)]
        void AppendVertex(
                        [In()]
                        [MarshalAs(UnmanagedType.Struct)]
                        object vertex);
        
        [DispId(26)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Explode();
    }
    
    /// <summary>
    /// This interface has no base interface, so its first slot comes right after IDispatch; member
    /// order must stay as declared.
    /// </summary>
    [Guid("7D923BA5-D278-4D13-84A8-4E1DA88E1D9F")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface ISelrozoAcadAcCmColor {
        
        /// <summary>
        /// The color travels as a 32-bit integer with no conversion on the managed side.
        /// </summary>
        [DispId(1)]
        int EntityColor {
            [DispId(1)]
            get;
            [DispId(1)]
            [param: In()]
            set;
        }
        
        [DispId(2)]
        string ColorName {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(3)]
        string BookName {
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The parameter order here is ColorName, BookName, while SetColorBookColor takes BookName
        /// first; callers must match each signature.
        /// </summary>
        [DispId(4)]
        void SetNames(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string ColorName, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string BookName);
        
        [DispId(5)]
        void Delete();
        
        /// <summary>
        /// The declaration order is Red, Blue, Green, with DispIds 6, 7 and 8. Moving these into
        /// RGB order would shift the vtable slots and misroute calls.
        /// </summary>
        [DispId(6)]
        int Red {
            [DispId(6)]
            get;
        }
        
        [DispId(7)]
        int Blue {
            [DispId(7)]
            get;
        }
        
        [DispId(8)]
        int Green {
            [DispId(8)]
            get;
        }
        
        /// <summary>
        /// Unlike the getters above, this method takes its components in Red, Green, Blue order.
        /// </summary>
        [DispId(9)]
        void SetRGB(
                        [In()] int Red, 
                        [In()] int Green, 
                        [In()] int Blue);
        
        /// <summary>
        /// The setter's enum value is passed as its integer, so a value outside the defined members
        /// is not rejected here.
        /// </summary>
        [DispId(10)]
        [ComAliasName("DrasaRex.ESelrozoAcColorMethod")]
        ESelrozoAcColorMethod ColorMethod {
            [DispId(10)]
            [return: ComAliasName("DrasaRex.ESelrozoAcColorMethod")]
            get;
            [DispId(10)]
            [param: In()]
            [param: ComAliasName("DrasaRex.ESelrozoAcColorMethod")]
            set;
        }
        
        [DispId(11)]
        [ComAliasName("DrasaRex.ESelrozoAcadColor")]
        ESelrozoAcadColor ColorIndex {
            [DispId(11)]
            [return: ComAliasName("DrasaRex.ESelrozoAcadColor")]
            get;
            [DispId(11)]
            [param: In()]
            [param: ComAliasName("DrasaRex.ESelrozoAcadColor")]
            set;
        }
        
        [DispId(12)]
        void SetColorBookColor(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string BookName, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string ColorName);
    }
    
    /// <summary>
    /// Each factory returns an interface pointer wrapped for managed use; the vector, point and
    /// matrix interfaces must be declared with matching Guids.
    /// </summary>
    [Guid("7F438CB7-0E23-4AD1-9A10-8826313BB558")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface ISelrozoAcGeService {
        
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAcGeVector3d CreateVector3d();
        
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAcGeVector2d CreateVector2d();
        
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAcGePoint3d CreatePoint3d();
        
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAcGeMatrix3d CreateMatrix3d();
    }
}
