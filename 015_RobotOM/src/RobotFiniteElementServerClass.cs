/*
 * Wraps the COM server that manages finite elements by number. Single-element calls take an
 * element number, while GetMany, DeleteMany, the label calls and the two mesh calls act on a
 * RobotSelection. Create builds an element from a number and a node-number array and takes an
 * _update_model flag; Update is a separate call with no arguments.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("78AFC7B7-C43A-11D4-B88D-0050DA76755E")]
    public class RobotFiniteElementServerClass : IRobotFiniteElementServer, RobotFiniteElementServer
    {
        /// <summary>
        /// Exist returns an int, so callers test it against zero rather than as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
        public virtual extern int Exist([In] int obj_num);

        /// <summary>
        /// Returns a general data object that callers cast to the finite element interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotDataObject Get([In] int obj_num);

        /// <summary>
        /// Returns an IRobotCollection, read with Count and Get like GetAll's result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotCollection GetMany([In, MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotCollection GetAll();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        public virtual extern void Delete([In] int obj_num);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
        public virtual extern void DeleteMany([In, MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel);

        /// <summary>
        /// Applies a label to a whole selection in one call, rather than element by element through
        /// RobotFiniteElement.SetLabel.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        public virtual extern void SetLabel([In, MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel, [In] IRobotLabelType lab_type, [In, MarshalAs(UnmanagedType.BStr)] string lab_name);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
        public virtual extern void RemoveLabel([In, MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel, [In] IRobotLabelType lab_type);

        /// <summary>
        /// _auto_freeze defaults to true when omitted, so MeshConsolidate(c, sel) sends true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        public virtual extern void MeshConsolidate([In] double _coeff, [In, MarshalAs(UnmanagedType.Interface)] RobotSelection _sel, [In] bool _auto_freeze = true);

        /// <summary>
        /// Takes a refinement type where MeshConsolidate takes a coefficient; _auto_freeze has the
        /// same default of true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        public virtual extern void MeshConcentrate([In] IRobotMeshRefinementType _type, [In, MarshalAs(UnmanagedType.Interface)] RobotSelection _sel, [In] bool _auto_freeze = true);

        /// <summary>
        /// _update_model defaults to true, so Create(n, nodes) sends true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        public virtual extern void Create([In] int _number, [In, MarshalAs(UnmanagedType.Interface)] IRobotNumbersArray _nodes, [In] bool _update_model = true);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        public virtual extern void Update();

        /// <summary>
        /// Takes an element number, unlike RobotFiniteElement.CalcArea, which acts on an element
        /// already fetched.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        public virtual extern double CalcArea([In] int _ele_num);
    }
}
