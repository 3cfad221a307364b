/*
 * Declares COM interop definitions: structs mirroring the Windows FILETIME, LARGE_INTEGER,
 * ULARGE_INTEGER and STATSTG layouts, a dispatch event interface with one parameterless delegate
 * type per event, a utility interface that loads from an IStream or opens a library file by name,
 * and enums for footing dimensions, shapes and kinds. None of these types hold logic. Their field
 * order, packing, DispIds and numeric values must match the native type library, because the
 * marshaller maps them by position and id rather than by name.
 */
namespace bsf {
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Pack=4 keeps the two 32-bit halves adjacent without 8-byte alignment. The full 64-bit value
    /// is (dwHighDateTime &lt;&lt; 32) | dwLowDateTime; for example, a high part of 1 and a low
    /// part of 0 give 4294967296.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct _FILETIME {
        
        public uint dwLowDateTime;
        
        public uint dwHighDateTime;
    }


    /// <summary>
    /// Because the interface is InterfaceIsIDispatch, the native side raises these events through
    /// IDispatch::Invoke with DispIds 1 to 4. Those ids, not the declaration order, decide which
    /// method is called.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("700AA217-7B3F-4C9F-A7F0-91A95CDBFF5B")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _IRCFootEvents {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        void GeometryModified();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        void LoadsModified();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        void ReinforcementModified();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        void ResultsModified();
    }


    /// <summary>
    /// This delegate has the same empty signature as its event method. ComVisible(false) keeps it
    /// out of any exported type library.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRCFootEvents_GeometryModifiedEventHandler();


    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRCFootEvents_LoadsModifiedEventHandler();


    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRCFootEvents_ReinforcementModifiedEventHandler();


    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRCFootEvents_ResultsModifiedEventHandler();


    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("A9257DF5-5FE7-467B-86B1-0D0358BF15DC")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface _IRCRWallRnfUtil {
        
        /// <summary>
        /// The interface has no InterfaceType attribute, so it defaults to dual, and the
        /// declaration order of its methods must match the native vtable order. The stream is
        /// passed as a COM interface pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
        void InitFromStream([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IStream pSource);
        
        /// <summary>
        /// The file name is marshalled as a BSTR, which the marshaller allocates and frees around
        /// the call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        void OpenShapeLibrary([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string fileName);
    }


    /// <summary>
    /// Pack=8 puts the 64-bit QuadPart on an 8-byte boundary when this struct is embedded in
    /// others, such as tagSTATSTG.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct _LARGE_INTEGER {
        
        public long QuadPart;
    }


    [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct _ULARGE_INTEGER {
        
        public ulong QuadPart;
    }


    /// <summary>
    /// Values start at 1, so default(tagIRConcrFootingDimType) is 0 and is not a named member. An
    /// integer cast from native code can also produce unnamed values.
    /// </summary>
    public enum tagIRConcrFootingDimType : int {

        I_CFDT_FOOT_DIM_A = 1,

        I_CFDT_FOOT_DIM_B = 2,

        I_CFDT_FOOT_DIM_H1 = 3,

        I_CFDT_FOOT_DIM_H2 = 4,

        I_CFDT_FOOT_DIM_H3 = 5,

        I_CFDT_FOOT_DIM_H4 = 6,

        I_CFDT_FOOT_DIM_EX = 7,

        I_CFDT_FOOT_DIM_EY = 8,

        I_CFDT_FOOT_DIM_AP = 9,

        I_CFDT_FOOT_DIM_BP = 10,

        I_CFDT_FOOT_DIM_L = 11,

        I_CFDT_FOOT_DIM_COL_A = 12,

        I_CFDT_FOOT_DIM_COL_B = 13,
    }


    /// <summary>
    /// This enum also starts at 1, so a zero value names no shape.
    /// </summary>
    public enum tagIRConcrFootingShapeType : int {

        I_CFST_FOOT_SHAPE_RECT = 1,

        I_CFST_FOOT_SHAPE_TRAPEZOIDAL = 2,
    }


    public enum tagIRConcrFootingType : int {

        I_CFT_FOOT_TYPE_FOOTING = 1,

        I_CFT_FOOT_TYPE_WALL = 2,
    }


    /// <summary>
    /// Mirrors the STATSTG record that IStream.Stat fills in. With sequential layout and Pack=8,
    /// cbSize is aligned to 8 bytes after the name pointer and Type.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct tagSTATSTG {
        
        /// <summary>
        /// The marshaller converts the native wide-character name pointer into a managed string.
        /// </summary>
        [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        public string pwcsName;
        
        public uint Type;
        
        public _ULARGE_INTEGER cbSize;
        
        public _FILETIME mtime;
        
        public _FILETIME ctime;
        
        public _FILETIME atime;
        
        public uint grfMode;
        
        public uint grfLocksSupported;
        
        /// <summary>
        /// The class id is a 16-byte GUID laid out in native order.
        /// </summary>
        public System.Guid clsid;
        
        public uint grfStateBits;
        
        public uint reserved;
    }
}
