using System.Collections.Generic;
using REX.Common.Revit.Geometry;

namespace SectionCutting
{
    /// <summary>
    /// The elements crossing a linear element, grouped by station, with the spacings between the
    /// stations along it.
    /// </summary>
    internal class LinearGeometryGroup : SectionSet
    {
        private readonly List<double> spacings = new List<double>();

        public LinearGeometryGroup(REXElement element)
            : base(element)
        {
        }

        public void AddSpacing(double spacing)
        {
            spacings.Add(spacing);
        }

        public int GetSpacingCount()
        {
            return spacings.Count;
        }

        public double GetSpacing(int index)
        {
            return spacings[index];
        }
    }
}
