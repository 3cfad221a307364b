/*
 * Starts at 1, so a default value of 0 matches no named member.
 */
namespace RobotOM
{
  public enum IRobotFootfallAnalysisExcitationMethod : int
  {
    I_FAEM_SELF_EXCITATION = 1,
    I_FAEM_FULL_EXCITATION = 2,
  }
}
