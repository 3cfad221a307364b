namespace RobotReinforcementExtension
{
    /// <summary>
    /// What a caller of the automation interface asks for in the analysis program's run context.
    /// The interface records its requests under the exchange names (export to the analysis
    /// program, import from it, check of an element); the run reads the same requests under the
    /// names of what it does for them.
    /// </summary>
    internal enum ReinforcementRequest
    {
        None,
        Standard,
        CheckReinforced,
        Calculate,
        CalculateFromRobot,
        CheckElement = CheckReinforced,
        Export = Calculate,
        Import = CalculateFromRobot
    }
}
