/*
 * Four definition types, from user to column, valued 1 to 4.
 */
namespace RobotOM
{
	public enum IRDimMembDefType
	{
		I_DMDT_USER = 1,
		I_DMDT_MEMBER,
		I_DMDT_BEAM,
		I_DMDT_COLUMN
	}
}
