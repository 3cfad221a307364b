/*
 * Groups two labels with a RobotReinfSettings instance created alongside the object.
 */
namespace RobotSettings
{
    using REX.Common.Robot;

    internal class RobotReinfData
    {
        public string PrimaryLabel;
        public string SecondaryLabel;
        public RobotReinfSettings RobotSettings = new RobotReinfSettings();
    }
}
