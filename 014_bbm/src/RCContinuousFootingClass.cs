/*
 * Binds the creatable COM class for a continuous footing. It implements the same eight calls as
 * IRCContinuousFooting with identical DispIds, so dispatch through either type reaches the same
 * server method. Its four events arrive through the _IRCContinuousFootingEvents source interface.
 */
namespace bbm {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  /// <summary>
  /// ClassInterfaceType.None means callers reach these members only through the implemented
  /// interfaces.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("C3325BD5-7F9C-4122-9B52-CC612583EC74")]
  [ComSourceInterfaces("bbm._IRCContinuousFootingEvents\0\0")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [ComImport()]
  public class RCContinuousFootingClass : IRCContinuousFooting, RCContinuousFooting, _IRCContinuousFootingEvents_Event {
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
    
    [DispId(12)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void ImportFromStructure();
    
    [DispId(17)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Save();
    
    [DispId(18)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Activate();
    
    [DispId(20)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int Verify([In] bool showErrors);
    
    [DispId(21)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool Calculate([In] bool createReinforcement);
  }
}
