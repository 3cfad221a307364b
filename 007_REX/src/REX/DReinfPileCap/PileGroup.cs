using System.Collections.Generic;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using REX.Common.Revit.Geometry;
using Element = Autodesk.Revit.Element;

namespace REX.DReinfPileCap
{
    /// <summary>
    /// The piles nested in a pile cap (its sub-components), each analysed by the shared element
    /// analysis and expressed in the frame of the cap, with open outlines. Piles whose section
    /// cannot be read are left out.
    /// </summary>
    internal class PileGroup : IPileGroup
    {
        private readonly List<REXElement> piles = new List<REXElement>();

        public PileGroup(REXAnalyseElement analyser, FamilyInstance cap, REXElement capGeometry)
        {
            ElementSet nested = cap != null ? cap.SubComponents : null;
            if (nested == null)
            {
                return;
            }
            foreach (Element element in nested)
            {
                FamilyInstance pile = element as FamilyInstance;
                if (pile == null)
                {
                    continue;
                }
                REXElement geometry = analyser.GetElem(pile);
                if (geometry == null || geometry.sectionBase == null)
                {
                    continue;
                }
                if (capGeometry != null && capGeometry.rvtTransform != null && geometry.rvtTransform != null)
                {
                    geometry = analyser.TransformElem(geometry, capGeometry.rvtTransform) ?? geometry;
                }
                PileHostSet.OpenContour(geometry.sectionBase);
                PileHostSet.OpenContour(geometry.sectionTop);
                piles.Add(geometry);
            }
        }

        public int PileCount()
        {
            return piles.Count;
        }

        public REXElement GetPile(int index)
        {
            return index >= 0 && index < piles.Count ? piles[index] : null;
        }

        public ParamSection GetSection(int index, REXSectionTypeCut cut)
        {
            REXElement pile = GetPile(index);
            if (pile == null)
            {
                return new ParamSection();
            }
            if (cut == REXSectionTypeCut.TOP && pile.sectionTop != null)
            {
                return pile.sectionTop;
            }
            return pile.sectionBase;
        }
    }
}
