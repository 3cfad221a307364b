namespace SteelModels
{
    /// <summary>
    /// The bar records of one run; bar layouts refer to them by index.
    /// </summary>
    internal class SectionCatalog
    {
        public SectionRecords.SectionRecord[] Records;
    }
}
