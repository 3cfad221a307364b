/*
 * Defines the option sets for mesh settings as plain enums with no COM interface of their own.
 * Every one of them starts at 1, so a zeroed or default value matches none of their named members.
 */
namespace RobotOM
{
	public enum IRobotMeshAccessType
	{
		I_MAT_SURFACE_AND_VOLUMETRIC = 1,
		I_MAT_SURFACE_ONLY = 2,
		I_MAT_VOLUMETRIC_ONLY = 3
	}

	public enum IRobotMeshDelaunayType
	{
		/// <summary>
		/// I_MDT_DELAUNAY_AND_KANG is 3, which equals the bitwise OR of the other two values, but
		/// the enum has no Flags attribute.
		/// </summary>
		I_MDT_DELAUNAY = 1,
		I_MDT_KANG = 2,
		I_MDT_DELAUNAY_AND_KANG = 3
	}

	/// <summary>
	/// Mesh Forcing Ratio
	/// </summary>
	public enum IRobotMeshForcingRatio
	{
		I_MFR_NONE = 1,
		I_MFR_ANY = 2,
		I_MFR_PROPOSED = 3,
		I_MFR_RECOMMENDED = 4,
		I_MFR_FORCED = 5
	}

	/// <summary>
	/// Mesh genearation type
	/// </summary>
	public enum IRobotMeshGenerationType
	{
		I_MGT_AUTOMATIC = 1,
		I_MGT_USER = 2,
		I_MGT_ELEMENT_SIZE = 3
	}

	public enum IRobotMeshImplementDegree
	{
		I_MID_OFTEN = 1,
		I_MID_RARELY = 2,
		I_MID_NEVER = 3
	}

	/// <summary>
	/// Meshing Method
	/// </summary>
	public enum IRobotMeshMethodType
	{
		I_MMT_DELAUNAY = 1,
		I_MMT_COONS = 2
	}

	public enum IRobotMeshPanelDivType
	{
		I_MPDT_TRIANG_IN_TRIANG = 1,
		I_MPDT_TRIANG_AND_SQUARE_IN_TRIANG = 2,
		I_MPDT_TRIANG_AND_TRAPEZ_IN_TRIANG = 3,
		I_MPDT_SQUARE_IN_RECT = 4,
		I_MPDT_TRIANG_IN_RECT = 5
	}
}
