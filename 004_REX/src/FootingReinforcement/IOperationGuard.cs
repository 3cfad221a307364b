namespace FootingReinforcement
{
    /// <summary>
    /// Asked before bars are placed: false when the host document cannot take new bars.
    /// </summary>
    internal interface IOperationGuard
    {
        bool CanProceed();
    }
}
