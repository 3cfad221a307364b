/*
 * Groups ten kinds of layout data, each as an element count paired with an array. Groups 1, 4 and
 * 5 hold Slot arrays, group 2 holds jagged Cell arrays, and the rest hold PileData.PileGeometry
 * arrays.
 */
namespace App.Layout
{
    struct LayoutBlock
    {
        /// <summary>
        /// Each count is a separate field, and nothing in the struct ties it to the length of its
        /// array.
        /// </summary>
        public int Group1Count;
        public Slot[] Group1Slots;
        public int Group2Count;
        public Cell[][] Group2Cells;
        public int Group3Count;
        public PileData.PileGeometry[] Group3Links;
        public int Group4Count;
        public Slot[] Group4Slots;
        public int Group5Count;
        public Slot[] Group5Slots;
        public int Group6Count;
        public PileData.PileGeometry[] Group6Links;
        public int Group7Count;
        public PileData.PileGeometry[] Group7Links;
        public int Group8Count;
        public PileData.PileGeometry[] Group8Links;
        public int Group9Count;
        public PileData.PileGeometry[] Group9Links;
        public int Group10Count;
        public PileData.PileGeometry[] Group10Links;
    }
}
