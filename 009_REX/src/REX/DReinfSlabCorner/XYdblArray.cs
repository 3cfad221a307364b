using System.Collections;
using System.Collections.Generic;
using REX.Common.Engine.Controls;

namespace REX.DReinfSlabCorner
{
    /// <summary>
    /// A list of plan points (a polyline or a polygon's corners) in model units.
    /// </summary>
    public class XYdblArray : IEnumerable<XYdbl>
    {
        public List<XYdbl> list = new List<XYdbl>();

        public int Count
        {
            get { return list.Count; }
        }

        public XYdbl this[int index]
        {
            get { return list[index]; }
        }

        public void Append(XYdbl point)
        {
            list.Add(point);
        }

        public IEnumerator<XYdbl> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
