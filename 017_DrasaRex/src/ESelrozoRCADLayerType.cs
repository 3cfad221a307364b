namespace DrasaRex
{
    public enum ESelrozoRCADLayerType
    {
        RLT_FORMWORK = 0,
        RLT_DIMENSIONS = 1,
        RLT_SYMBOLS = 2,
        /// <summary>
        /// Sentinel count of the three layer types.
        /// </summary>
        RLT_MAX = 3,
    }
}
