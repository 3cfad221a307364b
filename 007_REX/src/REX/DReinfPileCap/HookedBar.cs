using System.Collections.Generic;

namespace REX.DReinfPileCap
{
    /// <summary>
    /// A group of open bars (straight, hooked or bent up).
    /// </summary>
    internal class HookedBar : ReinfItem
    {
        public List<HookedSegment> Segments = new List<HookedSegment>();
    }
}
