/*
 * Three initial-deflection modes valued 1 to 3, so I_DMDIDT_AUTO equals 3.
 */
namespace RobotOM
{
	public enum IRDimMembDefInitDeflType
	{
		I_DMDIDT_LACK = 1,
		I_DMDIDT_USER,
		I_DMDIDT_AUTO
	}
}
