/*
 * Gives managed callers a COM-backed parameter store in which double, int and string values are
 * read, written, cleared and tested under an integer param_id. The class has the same members as
 * RBestMemberDataClass, in the same order and with the same dispatch ids. It binds to its own GUID
 * and implements its own interfaces, so neither type can be cast to the other. Each extern member
 * is forwarded through COM interop, and any state lives on the COM object.
 */
namespace RobotOM
{
  /// <summary>
  /// Creating an instance creates the COM class with the GUID below, so that class must be
  /// registered, or construction throws a COMException.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.ClassInterface((short) 0)]
  [System.Runtime.InteropServices.TypeLibType((short) 2)]
  [System.Runtime.InteropServices.Guid("7B7EAC71-B395-11D3-9978-0080C86BE4DF")]
  public class RBestParamSetClass : IRBestParamSet, RBestParamSet
  {
    /// <summary>
    /// The DispId ties this method to its dispatch member on the COM object, and that object writes
    /// the double into _value.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743808)]
    public virtual extern int GetDouble([System.Runtime.InteropServices.In] int param_id, [System.Runtime.InteropServices.Out] out double _value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743809)]
    public virtual extern int SetDouble([System.Runtime.InteropServices.In] int param_id, [System.Runtime.InteropServices.In] double _value);

    /// <summary>
    /// Reads an integer under param_id; the returned int is separate from _value and is not checked
    /// here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743810)]
    public virtual extern int GetInteger([System.Runtime.InteropServices.In] int param_id, [System.Runtime.InteropServices.Out] out int _value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743811)]
    public virtual extern int SetInteger([System.Runtime.InteropServices.In] int param_id, [System.Runtime.InteropServices.In] int _value);

    /// <summary>
    /// The interop marshaller converts the returned BSTR to a managed string and releases it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743812)]
    public virtual extern int GetString([System.Runtime.InteropServices.In] int param_id, [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string _value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743813)]
    public virtual extern int SetString([System.Runtime.InteropServices.In] int param_id, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _value);

    /// <summary>
    /// The only member that takes no arguments and returns nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743814)]
    public virtual extern void Clear();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743815)]
    public virtual extern void ClearInteger([System.Runtime.InteropServices.In] int param_id);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743816)]
    public virtual extern void ClearDouble([System.Runtime.InteropServices.In] int param_id);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743817)]
    public virtual extern void ClearString([System.Runtime.InteropServices.In] int param_id);

    /// <summary>
    /// IsValidDouble, IsValidInteger and IsValidString take the three dispatch ids after the clear
    /// methods and mirror the Set signatures.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743818)]
    public virtual extern int IsValidDouble([System.Runtime.InteropServices.In] int param_id, [System.Runtime.InteropServices.In] double _value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743819)]
    public virtual extern int IsValidInteger([System.Runtime.InteropServices.In] int param_id, [System.Runtime.InteropServices.In] int _value);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743820)]
    public virtual extern int IsValidString([System.Runtime.InteropServices.In] int param_id, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _value);
  }
}
