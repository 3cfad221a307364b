/*
 * Starts at 1, so an uninitialized value of 0 matches no named member.
 */
namespace RobotOM
{
  public enum IRobotFootfallAnalysisExcitationForces : int
  {
    I_FAEF_CONCRETE_CENTRE = 1,
    I_FAEF_SCI_P354 = 2,
  }
}
