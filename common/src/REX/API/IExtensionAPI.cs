namespace REX.API
{
    /// <summary>
    /// The automation interface an extension hands out: automation and reinforcement definition.
    /// </summary>
    public interface IExtensionAPI
    {
        IAutomation Automation { get; }
        IReinforcement Reinforcement { get; }
    }
}
