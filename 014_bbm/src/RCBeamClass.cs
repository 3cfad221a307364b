/*
 * Binds a creatable COM class for a beam. It exposes calculation and data-exchange calls, indexed
 * point and linear loads, per-span verification, splice-bar generation, and material,
 * reinforcement and geometry objects. Every member is extern, so the managed side holds no state
 * and each call crosses into the COM server. Server events reach managed handlers through the
 * _IRCBeamEvents source interface.
 */
namespace bbm {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  /// <summary>
  /// With ClassInterfaceType.None the runtime exposes no class interface, so members are reached
  /// through the implemented interfaces. The Guid is the class ID that `new` uses to create the COM
  /// object.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("CEE36F92-885D-11D2-AF83-0080C86BDF8D")]
  [ComSourceInterfaces("bbm._IRCBeamEvents\0\0")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [ComImport()]
  public class RCBeamClass : IRCBeam, RCBeam, _IRCBeamEvents_Event {
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    public virtual extern void RunCalculations([In] int nMode, [In, MarshalAs(UnmanagedType.BStr)] string strOutputFile, 
                                        [In] bool bMakeNote);
    
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void ImportDDC([In, MarshalAs(UnmanagedType.BStr)] string file);
    
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void ExportDDC([In, MarshalAs(UnmanagedType.BStr)] string file);
    
    [DispId(13)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void ImportFromStructure();
    
    [DispId(17)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Save();
    
    /// <summary>
    /// Looks up a load by the 16-bit index nNo and returns it as a COM interface. The server
    /// decides how indexes are numbered.
    /// </summary>
    [DispId(18)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern RCBeamPointLoad get_PointLoad([In] short nNo);
    
    [DispId(19)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern RCBeamLinearLoad get_LinearLoad([In] short nNo);
    
    [DispId(23)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Activate();
    
    [DispId(25)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int Verify([In] bool showErrors);
    
    [DispId(26)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool Calculate([In] bool createReinforcement);
    
    [DispId(27)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool GenerateSpliceBars();
    
    /// <summary>
    /// Unlike Verify, this checks only the single span chosen by nSpanNo.
    /// </summary>
    [DispId(28)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int VerifySpan([In] bool showErrors, [In] short nSpanNo);
    
    [DispId(29)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool CreateFromBars([In, MarshalAs(UnmanagedType.BStr)] string selText);

    public virtual extern bool IsActive { get; }

    /// <summary>
    /// Steel, Concrete and Reinforcement come back as untyped IDispatch objects, so callers need
    /// late binding or a cast. Geometry alone is typed.
    /// </summary>
    public virtual extern object Steel { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    public virtual extern object Concrete { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    public virtual extern object Reinforcement { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

    public virtual extern IRCBeamGeometry Geometry { [return: MarshalAs(UnmanagedType.Interface)] get; }
  }
}
