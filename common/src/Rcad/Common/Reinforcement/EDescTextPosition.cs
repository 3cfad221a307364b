namespace Rcad.Common.Reinforcement
{
    /// <summary>
    /// Position of the text in a description tablet; Auto leaves it to the detailing program.
    /// </summary>
    public enum EDescTextPosition
    {
        Auto = 0
    }
}
