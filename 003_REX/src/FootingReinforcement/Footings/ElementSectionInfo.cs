using System.Collections.Generic;
using REX.Common.Revit.Geometry;

namespace FootingReinforcement
{
    /// <summary>
    /// One analysed footing: its sections and the elements (walls) standing on it. The section
    /// kind tells a continuous footing (2) from an isolated footing family (1), and an isolated
    /// footing family with a wall on it (3).
    /// </summary>
    internal class ElementSectionInfo
    {
        private readonly REXElement element;
        private readonly List<REXElement> dependences;
        private readonly int sectionKind;

        public ElementSectionInfo(REXElement element, List<REXElement> dependences, int sectionKind)
        {
            this.element = element;
            this.dependences = dependences ?? new List<REXElement>();
            this.sectionKind = sectionKind;
        }

        public REXElement Element { get { return element; } }

        public int GetSectionKind() { return sectionKind; }

        public int DependenceCount() { return dependences.Count; }

        /// <summary>The n-th element standing on the footing (1-based); null when there is none.</summary>
        public REXElement GetDependence(int n)
        {
            return n >= 1 && n <= dependences.Count ? dependences[n - 1] : null;
        }

        public ParamSection GetDependenceSection(int n, REXSectionTypeCut cut)
        {
            return FootingData.SectionOf(GetDependence(n), cut);
        }
    }
}
