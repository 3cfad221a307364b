/*
 * Declares the COM interface of a single element object. It extends IRobotDataObject with label
 * operations keyed by IRobotLabelType and with an area query, and the runtime forwards every call
 * to the native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
  /// <summary>
  /// The Guid is the interface id used when a COM object is cast to this type, and late-bound
  /// callers invoke members by their DispId, so neither value may change.
  /// </summary>
  [ComImport]
  [TypeLibType(0x1040)]
  [Guid("78AFC7B2-C43A-11D4-B88D-0050DA76755E")]
  public interface IRobotFiniteElement : IRobotDataObject
  {
    /// <summary>
    /// A failing HRESULT from any of these calls reaches managed code as an exception rather than
    /// as a return value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020001)]
    void SetLabel([In] IRobotLabelType lab_type, [In] [MarshalAs(UnmanagedType.BStr)] string lab_name);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020002)]
    int HasLabel([In] IRobotLabelType lab_type);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020003)]
    void RemoveLabel([In] IRobotLabelType lab_type);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020004)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetLabelName([In] IRobotLabelType lab_type);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020005)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IRobotLabel GetLabel([In] IRobotLabelType lab_type);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020006)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IRobotCollection GetLabels();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60030008)]
    double CalcArea();
  }
}
