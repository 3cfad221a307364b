using Counting;
using REX.DReinfWallCorner;
using WallCornerReinforcement4;

namespace WallJointRebar
{
    internal class WallJointRebarBuilder
    {
        private readonly WallCornerData data;
        private readonly Counters counters;
        private readonly BarCatalog catalog;

        public WallJointRebarBuilder(WallCornerData data, Counters counters, BarCatalog catalog)
        {
            this.data = data;
            this.counters = counters;
            this.catalog = catalog;
        }

        public BarPlacementSet BuildReinforcement()
        {
            return new BarPlacementSet();
        }
    }
}
