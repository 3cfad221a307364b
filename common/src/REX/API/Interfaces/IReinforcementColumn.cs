using REX.API.Reinforcement.Column;

namespace REX.API.Interfaces
{
    /// <summary>
    /// Reinforcement definition of a column.
    /// </summary>
    public interface IReinforcementColumn
    {
        Geometry Geometry { get; }
        Bars Bars { get; }
        Stirrup Stirrup { get; }
    }
}
