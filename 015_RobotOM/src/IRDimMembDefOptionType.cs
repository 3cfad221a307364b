/*
 * Holds a single value, I_DMDOT_NOTHING, fixed at 1.
 */
namespace RobotOM
{
	public enum IRDimMembDefOptionType
	{
		I_DMDOT_NOTHING = 1
	}
}
