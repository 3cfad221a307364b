namespace RobotReinforcementExtension
{
    using System.Collections.Generic;
    using RobotSettings;

    /// <summary>
    /// Settings of the design link kept for each CAD host project, by the project's id, for the
    /// time the program runs.
    /// </summary>
    internal static class SnapshotStore
    {
        static readonly Dictionary<string, RobotReinfData> snapshots = new Dictionary<string, RobotReinfData>();

        /// <summary>The settings kept for the project, or null when there are none.</summary>
        public static RobotReinfData jd(string projectId)
        {
            RobotReinfData data;
            return snapshots.TryGetValue(projectId, out data) ? data : null;
        }
    }
}
