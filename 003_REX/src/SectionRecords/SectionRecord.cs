/*
 * Plain value record of a section's bar dimensions and counts, plus untyped material, shape and
 * tag slots.
 */
namespace SectionRecords
{
    struct SectionRecord
    {
        public string Offset;
        public double Thickness;
        public double Spacing;
        public double Count;
        public int BarCount;
        public int BarDiameter;
        public object Material;
        public object Shape;
        public object Tag;
    }
}
