/*
 * Declares the COM server interface for elements. Single-object calls take an element number and
 * bulk calls take a RobotSelection, and it adds mesh refinement, creation from an
 * IRobotNumbersArray of nodes, an Update call and area queries by number.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RobotOM
{
  [ComImport]
  [TypeLibType(0x1040)]
  [Guid("78AFC7B6-C43A-11D4-B88D-0050DA76755E")]
  public interface IRobotFiniteElementServer : IRobotDataObjectServer
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020000)]
    int Exist([In] int obj_num);

    /// <summary>
    /// The result is typed as IRobotDataObject. To use element members it must be cast, and that
    /// cast performs a QueryInterface for the target interface's Guid.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020001)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IRobotDataObject Get([In] int obj_num);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020002)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IRobotCollection GetMany([In] [MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020003)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IRobotCollection GetAll();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020004)]
    void Delete([In] int obj_num);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020005)]
    void DeleteMany([In] [MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020006)]
    void SetLabel([In] [MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel, [In] IRobotLabelType lab_type, [In] [MarshalAs(UnmanagedType.BStr)] string lab_name);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60020007)]
    void RemoveLabel([In] [MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel, [In] IRobotLabelType lab_type);

    /// <summary>
    /// The optional-parameter defaults here are compiled into each calling assembly. Changing a
    /// default therefore reaches callers only after they are rebuilt, and omitting _auto_freeze
    /// passes true.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60030001)]
    void MeshConsolidate([In] double _coeff, [In] [MarshalAs(UnmanagedType.Interface)] RobotSelection _sel, [In] bool _auto_freeze = true);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60030002)]
    void MeshConcentrate([In] IRobotMeshRefinementType _type, [In] [MarshalAs(UnmanagedType.Interface)] RobotSelection _sel, [In] bool _auto_freeze = true);

    /// <summary>
    /// If _update_model is omitted, true is passed. Update takes no arguments and can be called
    /// separately.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60030003)]
    void Create([In] int _number, [In] [MarshalAs(UnmanagedType.Interface)] IRobotNumbersArray _nodes, [In] bool _update_model = true);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60030004)]
    void Update();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x60030005)]
    double CalcArea([In] int _ele_num);
  }
}
