/*
 * Lists five label formats numbered from 1 to 5, which SetLabelFormat on the axis sequence list
 * accepts.
 */
namespace RobotOM
{
	public enum IRobotStructuralAxisLabelType
	{
		I_SALT_123 = 1,
		I_SALT_ABC = 2,
		I_SALT_VALUE = 3,
		I_SALT_DEFINE = 4,
		I_SALT_VARIOUS = 5
	}
}
