/*
 * Names five ways of calculating adjoining-member data, with explicit values 1 through 5.
 */
namespace RobotOM
{
	public enum IRDimMembDefAdjoinHowCalcul
	{
		I_DMDAHC_LOCAL_USING_CALCULBUCKLING = 1,
		I_DMDAHC_LIKE_EU3_CODE = 2,
		I_DMDAHC_LIKE_BS5950_CODE = 3,
		I_DMDAHC_LIKE_USA_CODE = 4,
		I_DMDAHC_LIKE_CM66_CODE = 5
	}
}
