/*
 * Declares a COM interface for group objects. Groups are created from the current selection or
 * from three selection strings, iterated with FindFirst and FindNext, broken up with Explode, and
 * read back as three selection strings by GetContents.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
  [ComImport]
  [TypeLibType(0x1040)]
  [Guid("2574657F-483A-4513-B4D8-79DAC2CCBB56")]
  public interface IRobotGroupObjectServer
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020000)]
    int GroupSelected();

    /// <summary>
    /// If _auto_include is omitted, true is passed, and that default is compiled into each caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020001)]
    int GroupGiven([In] [MarshalAs(UnmanagedType.BStr)] string _object_sel, [In] [MarshalAs(UnmanagedType.BStr)] string _fe_sel, [In] [MarshalAs(UnmanagedType.BStr)] string _node_sel, [In] bool _auto_include = true);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020002)]
    int FindFirst();

    /// <summary>
    /// FindNext takes the previous group object number, so a walk starts with FindFirst and feeds
    /// each result back into FindNext.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020003)]
    int FindNext([In] int _prev_group_obj);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020004)]
    void Explode([In] int _group_obj);

    /// <summary>
    /// The marshaler converts each out BSTR into a managed string and frees the native copy.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020005)]
    void GetContents([In] int _group_obj, [MarshalAs(UnmanagedType.BStr)] out string _object_sel, [MarshalAs(UnmanagedType.BStr)] out string _fe_sel, [MarshalAs(UnmanagedType.BStr)] out string _node_sel);
  }
}
