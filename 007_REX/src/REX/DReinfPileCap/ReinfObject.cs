using System.Collections.Generic;

namespace REX.DReinfPileCap
{
    /// <summary>
    /// The bar groups the section builder makes: bottom and top bars, stirrups and the strips
    /// between the piles.
    /// </summary>
    internal struct ReinfObject
    {
        public List<ReinfItem> MainBars;
        public List<ReinfItem> Stirrups;
        public List<ReinfItem> PileBars;
    }
}
