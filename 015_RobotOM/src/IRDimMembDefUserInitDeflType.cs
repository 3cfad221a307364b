/*
 * Keys Y and Z, valued 1 and 2, for SetUserInitDefl and GetUserInitDefl.
 */
namespace RobotOM
{
	public enum IRDimMembDefUserInitDeflType
	{
		I_DMDUIDT_Y = 1,
		I_DMDUIDT_Z
	}
}
