/*
 * Declares a dual COM manager that creates grids of a chosen kind, finds them by name as integer
 * indexes, and gets, activates, deletes or clears them by index. Get and GetByName both return the
 * base grid interface.
 */
namespace RobotOM
{
	using System.Runtime.InteropServices;

	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("F2893C2A-7E5E-4DAF-A9AA-766A907D99DA")]
	public interface IRobotStructuralAxisGridMngr
	{
		/// <summary>
		/// The _type enum selects the grid kind, while the declared result is the base
		/// IRobotStructuralAxisGrid, which callers may cast to the derived interface.
		/// </summary>
		[DispId(1610743809)]
		IRobotStructuralAxisGrid Create([In] IRobotStructuralAxisGridType _type, [In, MarshalAs(UnmanagedType.BStr)] string _name);
		[DispId(1610743810)]
		int FindByName([In, MarshalAs(UnmanagedType.BStr)] string _name);
		/// <summary>
		/// Omitting _activate passes true.
		/// </summary>
		[DispId(1610743811)]
		void Activate([In] int _idx, [In, Optional, DefaultParameterValue(true)] bool _activate);
		[DispId(1610743812)]
		void Delete([In] int _idx);
		[DispId(1610743813)]
		void Clear();
		[DispId(1610743814)]
		IRobotStructuralAxisGrid Get([In] int _idx);
		[DispId(1610743815)]
		IRobotStructuralAxisGrid GetByName([In, MarshalAs(UnmanagedType.BStr)] string _name);
		[DispId(1610743816)]
		bool IsActive([In] int _idx);
	}

	/// <summary>
	/// Values start at 1, so a zero value of this enum matches no named member.
	/// </summary>
	public enum IRobotStructuralAxisGridType
	{
		I_SAGT_CARTESIAN = 1,
		I_SAGT_CYLINDRICAL = 2,
		I_SAGT_ARBITRARY = 3
	}
}
