/*
 * Declares the COM interface for a polyline entity in the same automation server. Callers use it
 * to edit its vertices, Closed flag, normal, elevation and bulges, and to obtain offset or
 * exploded results. The first 22 members repeat the entity contract with DispIds 1 to 22, with the
 * same signatures as the polygon mesh interface. The ten polyline members follow with DispIds 23
 * to 32. Every call is forwarded by the runtime to the COM object. Vertex data, normals and
 * results cross as VARIANTs whose shape the type system cannot check.
 */
namespace DrasaRex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is this interface's own identifier. A cast to it succeeds only on objects that
    /// answer QueryInterface for this GUID, whether or not they also implement the mesh interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("19A725E3-FB7C-4137-BBDF-10FD868A756F")]
    public interface ISelrozoAcadPolyline : ISelrozoAcadEntity {
        
        /// <summary>
        /// Read-only BSTR name, in the same slot and under the same DispId as on the mesh
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string ObjectName {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returned as a string converted from a BSTR; there is no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string Handle {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only 32-bit value; each access calls the server again.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        System.Int32 ObjectID {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The setter is marked In, so the BSTR is sent to the server in one direction only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        string Linetype {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Enum-typed color. ComAliasName records its type-library alias on the property, on the
        /// getter's return value and on the setter's parameter.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcadColor")]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        ESelrozoAcadColor Color {
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcadColor")]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcadColor")]
            set;
        }
        
        /// <summary>
        /// String property whose getter and setter share DispId 6, the number late-bound callers
        /// use to address both.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        string Layer {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// No arguments and no result, so any failure reaches the caller only as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Update();
        
        /// <summary>
        /// The other object is passed as an interface pointer, so any ISelrozoAcadObject wrapper
        /// can be given, not only a polyline. The VARIANT result must be type-checked before use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object IntersectWith(
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
            ISelrozoAcadObject pObj, 
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.ComAliasNameAttribute("DrasaRex.ESelrozoAcExtendOption")]
            ESelrozoAcExtendOption option);
        
        /// <summary>
        /// Declared with no parameters and no result. The managed variable still refers to the
        /// wrapper after the call returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
        
        /// <summary>
        /// The int flag is forwarded unchanged; no value is validated here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Highlight(
            [System.Runtime.InteropServices.In()] 
            int highlightFlag);
        
        /// <summary>
        /// The source and destination points each cross as a VARIANT built from the caller's
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Move(
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object fromPoint, 
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object toPoint);
        
        /// <summary>
        /// Both corners come back through out VARIANT parameters, which is why the method itself
        /// returns void.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetBoundingBox(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            out object pMinPoint, 
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            out object pMaxPoint);
        
        /// <summary>
        /// A plain double, passed by value in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        double LinetypeScale {
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// The returned pointer is wrapped as ISelrozoAcadObject. Using polyline members on the
        /// copy needs a cast to this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ISelrozoAcadObject Copy();
        
        /// <summary>
        /// One VARIANT point and one double, both In-only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Rotate(
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object basePoint, 
            [System.Runtime.InteropServices.In()] 
            double rotationAngle);
        
        /// <summary>
        /// Two VARIANT points followed by a double, passed positionally.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Rotate3D(
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object point1, 
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object point2, 
            [System.Runtime.InteropServices.In()] 
            double rotationAngle);
        
        /// <summary>
        /// Two VARIANT points go in and one interface pointer comes out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ISelrozoAcadObject Mirror(
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object point1, 
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object point2);
        
        /// <summary>
        /// Three VARIANT points go in and one interface pointer comes out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ISelrozoAcadObject Mirror3D(
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object point1, 
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object point2, 
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object point3);
        
        /// <summary>
        /// A VARIANT base point and a double factor. The signature itself rejects no factor value,
        /// including zero or a negative number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ScaleEntity(
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object basePoint, 
            [System.Runtime.InteropServices.In()] 
            double scaleFactor);
        
        /// <summary>
        /// Accepts any object as the matrix VARIANT. Its shape is checked only by the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TransformBy(
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object transformationMatrix);
        
        /// <summary>
        /// The getter returns a wrapped color interface, and the setter passes the caller's
        /// interface pointer to the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        ISelrozoAcadAcCmColor TrueColor {
            [System.Runtime.InteropServices.DispIdAttribute(21)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(21)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Three int counts and three double spacings, all passed by value. The whole result is a
        /// single VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object ArrayRectangular(
            [System.Runtime.InteropServices.In()] 
            int NumberOfRows, 
            [System.Runtime.InteropServices.In()] 
            int NumberOfColumns, 
            [System.Runtime.InteropServices.In()] 
            int NumberOfLevels, 
            [System.Runtime.InteropServices.In()] 
            double DistBetweenRows, 
            [System.Runtime.InteropServices.In()] 
            double DistBetweenCols, 
            [System.Runtime.InteropServices.In()] 
            double DistBetweenLevels);
        
        /// <summary>
        /// Declared as bool with no MarshalAs, so in this COM interface it crosses as the runtime's
        /// COM default, VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        bool Closed {
            [System.Runtime.InteropServices.DispIdAttribute(23)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(23)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// The whole vertex list is read or written as one VARIANT. Each read is a separate round
        /// trip to the server, so reading it repeatedly inside a loop repeats that cost.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        object Coordinates {
            [System.Runtime.InteropServices.DispIdAttribute(24)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(24)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Read and written as a VARIANT, so the type system cannot check what a caller assigns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        object Normal {
            [System.Runtime.InteropServices.DispIdAttribute(25)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(25)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// A plain double in both directions, with no range check on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        double Elevation {
            [System.Runtime.InteropServices.DispIdAttribute(26)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(26)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Sends a single VARIANT, In-only, and returns nothing. Failure surfaces only as an
        /// exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AppendVertex(
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object vertex);
        
        /// <summary>
        /// Read-only double computed and returned by the server on each access; there is no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        double Area {
            [System.Runtime.InteropServices.DispIdAttribute(28)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The index is a 32-bit int passed by value and the bulge comes back as a double. No range
        /// check exists on the managed side, so what an out-of-range index does is up to the
        /// server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double GetBulge(
            [System.Runtime.InteropServices.In()] 
            int index);
        
        /// <summary>
        /// Pairs with GetBulge through the same int index, sending the new double value In-only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetBulge(
            [System.Runtime.InteropServices.In()] 
            int index, 
            [System.Runtime.InteropServices.In()] 
            double bulge);
        
        /// <summary>
        /// The distance goes as a double and the result returns as one VARIANT, which must be
        /// inspected before use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Offset(
            [System.Runtime.InteropServices.In()] 
            double Distance);
        
        /// <summary>
        /// Takes no arguments and returns the server's result as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Explode();
    }
}
