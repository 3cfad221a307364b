/*
 * Declares a dual COM cache for nodes and bars, where bars refer to nodes by number and to section
 * and material by name. SetBarLabel and SetBarName then act on a bar by its number.
 */
namespace RobotOM
{
	using System.Runtime.InteropServices;

	[ComImport, Guid("B4BD2F67-C09D-4F38-83B7-FF261369E38D"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRobotStructureCache
	{
		[DispId(1610743808)]
		void AddNode([In] int _number, [In] double _x, [In] double _y, [In] double _z);
		/// <summary>
		/// If _gamma is omitted, the compiler passes 0.0.
		/// </summary>
		[DispId(1610743809)]
		void AddBar([In] int _number, [In] int _start_node, [In] int _end_node, [In, MarshalAs(UnmanagedType.BStr)] string _sect_name, [In, MarshalAs(UnmanagedType.BStr)] string _mater_name, [In, Optional, DefaultParameterValue(0.0)] double _gamma);
		[DispId(1610743810)]
		void SetBarLabel([In] int _bar, [In] IRobotLabelType _lab_type, [In, MarshalAs(UnmanagedType.BStr)] string _lab_name, [In, Optional, DefaultParameterValue(0)] int _ext_par);
		/// <summary>
		/// Takes coordinates instead of a number and returns an int, unlike AddNode, which takes
		/// the number from the caller.
		/// </summary>
		[DispId(1610743811)]
		int EnsureNodeExist([In] double _x, [In] double _y, [In] double _z);
		[DispId(1610743812)]
		void SetBarName([In] int _bar_num, [In, MarshalAs(UnmanagedType.BStr)] string _name_tmpl);
	}
}
