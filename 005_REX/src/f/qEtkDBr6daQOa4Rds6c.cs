using System.Collections.Generic;
using REX.Common.Revit.Geometry;

namespace f
{
    /// <summary>
    /// Analysed elements in the frame of the element they belong to (the slabs a parapet stands
    /// on).
    /// </summary>
    internal class qEtkDBr6daQOa4Rds6c
    {
        private readonly List<REXElement> elements = new List<REXElement>();

        public void Add(REXElement element)
        {
            elements.Add(element);
        }

        public int w65YLZdaM()
        {
            return elements.Count;
        }

        public REXElement a39SwJJap(int index)
        {
            return elements[index];
        }
    }
}
