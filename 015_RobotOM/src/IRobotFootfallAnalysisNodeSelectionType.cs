/*
 * Starts at 1, so a default value of 0 matches no named member.
 */
namespace RobotOM
{
  public enum IRobotFootfallAnalysisNodeSelectionType : int
  {
    I_FANST_ALL_NODES = 1,
    I_FANST_SELECTED_NODES = 2,
    I_FANST_NODES_BELONGING_TO_SELECTED_PANELS = 3,
  }
}
