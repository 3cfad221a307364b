/*
 * Deflection directions Y and Z, valued 3 and 4; displacement uses 1 and 2.
 */
namespace RobotOM
{
	public enum IRDimMembDefDeflDataType
	{
		I_DMDDDT_DEFL_Y = 3,
		I_DMDDDT_DEFL_Z
	}
}
