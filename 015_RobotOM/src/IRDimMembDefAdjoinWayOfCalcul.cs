/*
 * Six adjoining-calculation choices numbered implicitly from 1, so I_DMDAWOC_AUTO equals 6.
 */
namespace RobotOM
{
	public enum IRDimMembDefAdjoinWayOfCalcul
	{
		I_DMDAWOC_1_K1 = 1,
		I_DMDAWOC_1_K0,
		I_DMDAWOC_3_K1,
		I_DMDAWOC_3_K0,
		I_DMDAWOC_6,
		I_DMDAWOC_AUTO
	}
}
