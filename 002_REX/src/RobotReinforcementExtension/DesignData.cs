namespace RobotReinforcementExtension
{
    using REX.Common;
    using RobotSettings;

    /// <summary>
    /// Data of the design link: the labels and the reinforcement settings that go to the
    /// analysis program and to the module that brings the reinforcement back.
    /// </summary>
    internal class DesignData : REXData
    {
        public RobotReinfData RobotData = new RobotReinfData();

        public DesignData(REXExtension Ext) : base(Ext)
        {
        }
    }
}
