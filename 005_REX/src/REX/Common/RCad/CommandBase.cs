namespace REX.Common.RCad
{
    /// <summary>A command run in the detailing program; the result is handed to the handler by reference.</summary>
    public delegate void CommandEventHandler(object sender, ref RCadCommandEventArgs args);

    /// <summary>Base of the commands run in the detailing program.</summary>
    public abstract class CommandBase
    {
    }
}
