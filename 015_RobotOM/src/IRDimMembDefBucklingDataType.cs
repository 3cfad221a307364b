/*
 * Buckling directions Y, Z, U and V, valued 1 to 4; IRDimMembDefData's sway and adjoin methods
 * take one.
 */
namespace RobotOM
{
	public enum IRDimMembDefBucklingDataType
	{
		I_DMDBDT_BUCKLING_Y = 1,
		I_DMDBDT_BUCKLING_Z,
		I_DMDBDT_BUCKLING_U,
		I_DMDBDT_BUCKLING_V
	}
}
