using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using am;

namespace RebarShapes
{
    /// <summary>
    /// A bar size of the catalogue: name, diameter and the bend shapes (one per material) it comes
    /// in.
    /// </summary>
    internal class BarSize : Common2.NamedBase
    {
        private double diameter;

        private List<BarBendShape> shapes;

        public BarSize()
        {
            Reset();
        }

        public BarSize(string name, double diameter)
        {
            Reset();
            SetName(name);
            this.diameter = diameter;
        }

        public BarSize(string name, double diameter, BarBendShape shape)
            : this(name, diameter)
        {
            AddShape(shape);
        }

        public override void Reset()
        {
            base.Reset();
            diameter = 0.0;
            shapes = new List<BarBendShape>();
        }

        public double GetDiameter()
        {
            return diameter;
        }

        public void SetDiameter(double value)
        {
            diameter = value;
        }

        public void AddShape(BarBendShape shape)
        {
            shapes.Add(shape);
        }

        public ReadOnlyCollection<BarBendShape> GetShapes()
        {
            return new ReadOnlyCollection<BarBendShape>(shapes);
        }

        public int ShapeCount()
        {
            return shapes.Count;
        }

        /// <summary>
        /// An index outside the list gives a new empty shape, never null.
        /// </summary>
        public BarBendShape GetShapeAt(int index)
        {
            if (index < 0 || index >= shapes.Count)
            {
                return new BarBendShape();
            }
            return shapes[index];
        }

        public int IndexOfShape(BarBendShape shape)
        {
            for (int i = 0; i < shapes.Count; i++)
            {
                if (shapes[i] == shape)
                {
                    return i;
                }
            }
            return -1;
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Equal when the names match and the diameters agree within 1e-05.
        /// </summary>
        public static bool operator ==(BarSize a, BarSize b)
        {
            if ((object)a == null || (object)b == null)
            {
                return (object)a == (object)b;
            }
            if ((Common2.NamedBase)a != (Common2.NamedBase)b)
            {
                return false;
            }
            return Math.Abs(a.diameter - b.diameter) <= 1E-05;
        }

        public static bool operator !=(BarSize a, BarSize b)
        {
            return !(a == b);
        }
    }
}
