/*
 * Declares the base dual COM interface for axis grids, exposing only Save, which the grid
 * manager's Create, Get and GetByName return.
 */
namespace RobotOM
{
	using System.Runtime.InteropServices;

	[ComImport, Guid("28862C54-A723-45E0-AAB7-C97876FBD619"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRobotStructuralAxisGrid
	{
		[DispId(1610743811)]
		void Save();
	}
}
