/*
 * Declares a COM interface through which managed code drives an entity object held by an unmanaged
 * automation server. Through it, callers read identity strings, set display attributes, transform
 * geometry and obtain derived objects. No member runs managed logic: each one is a slot that the
 * runtime forwards to the COM object. Strings cross as BSTR, points and matrices as VARIANT, and
 * related objects as interface pointers. A cast of a runtime-callable wrapper to this type
 * succeeds only if the object answers QueryInterface for the GUID below. Declaration order and
 * DispIds together form the contract, so members must not be reordered or renumbered.
 */
namespace DrasaRex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport tells the runtime that the implementation lives in the COM object, so the
    /// InternalCall members never get managed bodies. The GUID is the interface identifier
    /// requested on every cast to this type. Changing it makes those casts fail with
    /// InvalidCastException.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E1FD2018-9AB8-476B-B29B-0015D4A85F99")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface ISelrozoAcadPolygonMesh : ISelrozoAcadEntity {
        
        /// <summary>
        /// Read-only name, returned as a BSTR and converted to a managed string. There is no
        /// setter, so assigning to it does not compile.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string ObjectName {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only, and the value arrives as a BSTR string, so comparing two handles compares
        /// text.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string Handle {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// 32-bit integer identifier. Each read is a separate call to the server, because the
        /// interface holds no managed state to cache it in.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        System.Int32 ObjectID {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Readable and writable. The setter's In attribute sends the BSTR to the server in one
        /// direction only.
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
        /// Typed with the ESelrozoAcadColor enum. ComAliasName records the type-library alias on
        /// the property, on the getter's return value and on the setter's parameter. The value
        /// crosses as the enum's integer, so a number the enum does not define is passed through
        /// without a check.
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
        /// Takes no arguments and returns nothing. No member here uses PreserveSig, so a failing
        /// HRESULT from the server always reaches the caller as an exception, here and on every
        /// other call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Update();
        
        /// <summary>
        /// The other object goes as an interface pointer and the extend option as its enum value.
        /// The result comes back as a VARIANT unwrapped into object, so callers must inspect its
        /// runtime type before using it.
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
        /// No parameters and no result. The managed reference remains a usable variable after the
        /// call; what later calls through it do is decided by the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
        
        /// <summary>
        /// The flag is a plain 32-bit int passed by value, with no enum or range check on the
        /// managed side, so any value reaches the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Highlight(
            [System.Runtime.InteropServices.In()] 
            int highlightFlag);
        
        /// <summary>
        /// Both points cross as VARIANTs built from whatever objects the caller passes. The
        /// signature accepts any type, so a wrongly shaped value is rejected only by the server, as
        /// an exception.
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
        /// Both results come back through out VARIANT parameters rather than a return value. C#
        /// requires the caller to supply variables for both, and each then holds whatever the
        /// server wrote.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetBoundingBox(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            out object pMinPoint, 
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            out object pMaxPoint);
        
        /// <summary>
        /// A double passed by value in both directions; no range is enforced here.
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
        /// Returns an interface pointer that the runtime wraps as ISelrozoAcadObject. Reaching the
        /// mesh members on the result needs a cast, which issues a fresh QueryInterface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ISelrozoAcadObject Copy();
        
        /// <summary>
        /// The base point travels as a VARIANT and the angle as a double. Both are In-only, so
        /// nothing is written back to the caller's arguments.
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
        /// Takes two VARIANT points and then the angle, passed positionally. Swapping point1 and
        /// point2 changes what the server receives.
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
        /// Unlike Move and Rotate, this returns the server's result, wrapped as an
        /// ISelrozoAcadObject.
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
        /// Takes three VARIANT points in positional order and returns one interface pointer.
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
        /// Early-bound calls reach this member by its vtable slot, and late-bound callers reach it
        /// by DispId 19. Neither depends on the managed name ScaleEntity.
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
        /// The matrix is a single VARIANT, so its dimensions and element type are never checked on
        /// the managed side. A mismatch shows up only as an exception from the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TransformBy(
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
            object transformationMatrix);
        
        /// <summary>
        /// The value of this property is itself a COM interface. Reading it returns a wrapper for
        /// the server's color object, and the setter sends a caller-supplied ISelrozoAcadAcCmColor
        /// as an interface pointer.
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
        /// The three counts are 32-bit ints and the three spacings are doubles, all In-only, in the
        /// order rows, columns, levels and then the distances. The result is one VARIANT whose
        /// runtime type must be checked before use.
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
    }
}
