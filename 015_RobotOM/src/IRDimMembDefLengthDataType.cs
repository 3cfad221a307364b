/*
 * Selects which of the four lengths LengthYZUV reads or writes, valued 1 to 4.
 */
namespace RobotOM
{
	public enum IRDimMembDefLengthDataType
	{
		I_DMDLDT_LENGTH_Y = 1,
		I_DMDLDT_LENGTH_Z,
		I_DMDLDT_LENGTH_U,
		I_DMDLDT_LENGTH_V
	}
}
