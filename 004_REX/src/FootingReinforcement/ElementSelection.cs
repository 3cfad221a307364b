using System.Collections.Generic;
using REX.Common.Revit.Geometry;

namespace FootingReinforcement
{
    /// <summary>
    /// Host elements taken together (the footings of a run, or the bars along a line), in order.
    /// </summary>
    internal class ElementSelection
    {
        private List<REXElement> elements = new List<REXElement>();

        public ElementSelection()
        {
        }

        public ElementSelection(REXElement element)
        {
            Add(element);
        }

        public void Add(REXElement element)
        {
            if (element != null)
            {
                elements.Add(element);
            }
        }

        public int Count()
        {
            return elements.Count;
        }

        public REXElement GetElement(int index)
        {
            return elements[index];
        }

        /// <summary>
        /// Marks the elements that close a group; none does here.
        /// </summary>
        public virtual bool IsEdgeIndex(int index)
        {
            return false;
        }

        /// <summary>
        /// The bar diameter of the element at index, or 0 for an element that is not a bar.
        /// </summary>
        public double GetDiameter(int index)
        {
            Autodesk.Revit.Elements.Rebar rebar = elements[index].familyInst as Autodesk.Revit.Elements.Rebar;
            if (rebar == null || rebar.BarType == null)
            {
                return 0.0;
            }
            return rebar.BarType.BarDiameter * FootingModel.FeetToMeters;
        }
    }
}
