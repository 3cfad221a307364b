/*
 * Displacement directions X and Y, valued 1 and 2; deflection uses 3 and 4.
 */
namespace RobotOM
{
	public enum IRDimMembDefDispDataType
	{
		I_DMDDDT_DISP_X = 1,
		I_DMDDDT_DISP_Y
	}
}
