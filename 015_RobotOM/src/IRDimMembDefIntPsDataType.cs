/*
 * Five intermediate-point set selectors, 1 to 5, taken by IRDimMembDefData's IntPs methods.
 */
namespace RobotOM
{
	public enum IRDimMembDefIntPsDataType
	{
		I_DMDIPDT_BUCKLING_Y = 1,
		I_DMDIPDT_BUCKLING_Z,
		I_DMDIPDT_LBUCKLING_U,
		I_DMDIPDT_LBUCKLING_L,
		I_DMDIPDT_BUCKLING_X
	}
}
