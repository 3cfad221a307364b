namespace Telemetry
{
    /// <summary>
    /// The bars the design uses, in slot order: each data block refers to its bars by slot.
    /// </summary>
    internal class SteelData
    {
        public SingleReinforceData[] array;
    }
}
