namespace REX.API.Reinforcement.Design
{
    /// <summary>
    /// Settings handed with an exchange of reinforcement with the analysis program.
    /// </summary>
    public class DesignSettings
    {
    }
}
