namespace Execution
{
    /// <summary>
    /// Gate asked before rebars are created: true when the extension may run its rebar creation.
    /// </summary>
    internal interface IExecutionGate
    {
        bool IsFree();
    }
}
