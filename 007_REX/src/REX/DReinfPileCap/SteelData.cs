using ErrorData;

namespace REX.DReinfPileCap
{
    /// <summary>
    /// The bars of one run: per bar its diameter (Scale), bend diameters (Spacing, Offset), hook
    /// angles in degrees (RowCount, ColumnCount), steel name (Label) and the CAD host's bar and
    /// hook types (Payload, Owner, Source).
    /// </summary>
    internal struct SteelData
    {
        public ReportData[] Bars;
    }
}
