/*
 * Declares a Cartesian axis grid that derives from the base grid and adds an optional reference
 * point.
 */
namespace RobotOM
{
	using System.Runtime.InteropServices;

	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("85FFB964-BA73-43A9-9063-47318C0CC06B")]
	public interface IRobotStructuralAxisGridCartesian : IRobotStructuralAxisGrid
	{
		/// <summary>
		/// Save is declared again with the base DispId because a .NET COM interface that inherits
		/// must repeat the base members to keep vtable slots in order.
		/// </summary>
		[DispId(1610743811)]
		void Save();
		[DispId(1610809351)]
		void SetRelativeToPoint([In] bool _set, [In, Optional, DefaultParameterValue(0.0)] double _x, [In, Optional, DefaultParameterValue(0.0)] double _y, [In, Optional, DefaultParameterValue(0.0)] double _z);
		/// <summary>
		/// The bool result comes back alongside the three coordinates filled through out
		/// parameters.
		/// </summary>
		[DispId(1610809352)]
		bool GetRelativeToPoint(out double _x, out double _y, out double _z);
	}
}
