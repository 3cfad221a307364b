/*
 * Declares a dual COM interface whose three methods each take a storey index and a case index and
 * return a separate result object for that pair.
 */
namespace RobotOM
{
	using System.Runtime.InteropServices;

	[ComImport, Guid("903278F0-7DE7-4800-BFBB-71B2241D32C2"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRobotStoreyResultServer
	{
		[DispId(1610743808)]
		RobotStoreyValues Values([In] int _storey, [In] int _case);
		[DispId(1610743809)]
		RobotStoreyDisplacements Displacements([In] int _storey, [In] int _case);
		[DispId(1610743810)]
		RobotStoreyReducedForces ReducedForces([In] int _storey, [In] int _case);
	}
}
