/*
 * Binds a COM collection of 16-bit span numbers. Add fills it, RemoveAll clears it, and foreach
 * walks it.
 */
namespace bbm {
  using System;
  using System.Collections;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("38134366-A67C-429F-94CB-C9CBD697F699")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [ComImport()]
  public class RCBeamSpanNumbersClass : IRCBeamSpanNumbers, RCBeamSpanNumbers, IEnumerable {
    /// <summary>
    /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the server's
    /// IEnumVARIANT as a .NET IEnumerator, which is what lets foreach work.
    /// </summary>
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, V" +
        "ersion=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();
    
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Add([In] short newVal);
    
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void RemoveAll();
  }
}
