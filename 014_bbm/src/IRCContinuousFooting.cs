/*
 * Declares the dual COM interface that managed code calls to drive a continuous-footing object: it
 * runs calculations, imports and exports data files, imports from the structure, saves, activates,
 * verifies and calculates. No method has a managed body, so each call is passed through to the COM
 * server and all state lives there.
 */
namespace bbm {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  /// <summary>
  /// The Guid is the interface ID the server must report. FDual allows calls either through the
  /// vtable or through IDispatch by DispId.
  /// </summary>
  [Guid("FAB85E56-505B-43FB-A22C-AE1A6A2F04CE")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
  [ComImport()]
  public interface IRCContinuousFooting {
    /// <summary>
    /// FHidden keeps this method out of type-library browsers. The file path string is marshaled as
    /// a BSTR.
    /// </summary>
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    void RunCalculations([In] int nMode, [In, MarshalAs(UnmanagedType.BStr)] string strOutputFile, 
                         [In] bool bMakeNote);
    
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ImportDDC([In, MarshalAs(UnmanagedType.BStr)] string file);
    
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ExportDDC([In, MarshalAs(UnmanagedType.BStr)] string file);
    
    [DispId(12)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ImportFromStructure();
    
    [DispId(17)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Save();
    
    [DispId(18)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Activate();
    
    /// <summary>
    /// The int returned is passed back from the server as is. showErrors is forwarded unchanged.
    /// </summary>
    [DispId(20)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int Verify([In] bool showErrors);
    
    [DispId(21)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool Calculate([In] bool createReinforcement);
  }
}
