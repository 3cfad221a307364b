/*
 * Has no explicit values, so I_DMDGT_LACK is 0, CLSID 1 and PROGID 2.
 */
namespace RobotOM
{
	public enum IRDimMembDefGuidType
	{
		I_DMDGT_LACK,
		I_DMDGT_CLSID,
		I_DMDGT_PROGID
	}
}
