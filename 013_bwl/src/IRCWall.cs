/*
 * Declares the COM interface for a wall object so managed code can call into an unmanaged
 * component. Each method is forwarded by the runtime to the COM object, under the dispatch ID
 * shown on it. The string arguments travel as BSTRs. The interface only declares calls;
 * RCWallClass is the managed class that implements it.
 */
namespace bwl {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// No InterfaceType attribute is given, so the runtime treats this interface as dual. Its
    /// members then map to vtable slots in declaration order, which means reordering or inserting
    /// members changes which native method each call reaches. The DispIds skip numbers and must
    /// stay as declared for late-bound calls.
    /// </summary>
    [ComImport()]
    [Guid("54560DF7-C58B-4039-B18A-253BE553D7B5")]
    [TypeLibType(((short)(4160)))]
    public interface IRCWall {
        
        /// <summary>
        /// In a COM interface signature, bool parameters and returns are marshaled as VARIANT_BOOL
        /// by default. That applies here and to Verify and Calculate below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void RunCalculations([In()] int nMode, [In()] [MarshalAs(UnmanagedType.BStr)] string file, [In()] bool bMakeNote);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void ImportDDC([In()] [MarshalAs(UnmanagedType.BStr)] string file);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void ExportDDC([In()] [MarshalAs(UnmanagedType.BStr)] string file);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void Save();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        bool CreateFromObjects([In()] [MarshalAs(UnmanagedType.BStr)] string selText);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void Activate();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        int Verify([In()] bool showErrors);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        bool Calculate([In()] bool createReinforcement);
    }
}
