/*
 * Binds the creatable COM class for beam geometry. It has left and right cantilever flags, a
 * span-number property, and indexed span access, all held by the COM server.
 */
namespace bbm {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("514F80B9-FCB9-4CE6-93BF-20CBC06472A7")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [ComImport()]
  public class RCBeamGeometryClass : IRCBeamGeometry, RCBeamGeometry {
    [DispId(9)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void UpdateInternalGeometryData();

    public virtual extern bool LeftCantilever { get; set; }

    public virtual extern bool RightCantilever { get; set; }

    public virtual extern short SpanNumber { get; set; }

    /// <summary>
    /// Returns the span as an untyped IDispatch object, indexed by a 16-bit number.
    /// </summary>
    [return: MarshalAs(UnmanagedType.IDispatch)]
    public virtual extern object get_Span([In] short nSpanNo);
  }
}
