/*
 * Three option keys for SetIntPtAddOption and IntPtAddOption, valued 1 to 3.
 */
namespace RobotOM
{
	public enum IRDimMembDefIntPsOptionType
	{
		I_DMDIPOT_MANUAL_COORDS = 1,
		I_DMDIPOT_IN_ADJ_MEMBER,
		I_DMDIPOT_IN_ZERO_MOMENT
	}
}
