/*
 * Declares a dual COM interface with two bool-returning methods, one taking a project type and one
 * taking a file path as a BSTR.
 */
namespace RobotOM
{
	using System.Runtime.InteropServices;

	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("39D37C34-DDFD-4405-BD42-4457F14E20AC"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRobotStructureMergeData
	{
		[DispId(1610743809)]
		bool CreateStructure([In] IRobotProjectType _type);
		[DispId(1610743810)]
		bool LoadStructure([In, MarshalAs(UnmanagedType.BStr)] string _rtd_fpath);
	}
}
