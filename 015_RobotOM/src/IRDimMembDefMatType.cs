/*
 * Material kinds steel, timber and concrete, valued 1 to 3 in that order.
 */
namespace RobotOM
{
	public enum IRDimMembDefMatType
	{
		I_DMDMT_STEEL = 1,
		I_DMDMT_TIMBER,
		I_DMDMT_CONCRETE
	}
}
