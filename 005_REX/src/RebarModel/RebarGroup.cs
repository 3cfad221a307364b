using System;
using System.Collections.Generic;
using RebarCommon;

namespace RebarModel
{
    /// <summary>
    /// Bars of the analysis program that differ only by their position: the kind of bar (shape code,
    /// type, subtype, steel, diameter, span and directions) once, and each bar's position with its
    /// weight, keyed by its 1-based number in the group.
    /// </summary>
    internal class RebarGroup
    {
        private const double Tolerance = 0.00001;

        private short shapeCode;
        private butl.IRCBarType barType;
        private butl.IRCBarSubType subType;
        private butl.IRCSteelType steelType;
        private double diameter;
        private short span;
        private BarItem directionX;
        private BarItem directionY;
        private readonly Dictionary<int, double> barData = new Dictionary<int, double>();

        public List<BarItem> Bars = new List<BarItem>();

        /// <summary>Takes the kind of the bar and the bar itself as the group's first.</summary>
        public void Load(butl.RCReinforcingBar bar)
        {
            shapeCode = bar.ShapeCode;
            barType = bar.Type;
            subType = bar.SubType;
            steelType = bar.SteelType;
            diameter = bar.Diameter;
            span = bar.Span;
            directionX = Item(bar.DirectionX);
            directionY = Item(bar.DirectionY);
            Bars.Clear();
            barData.Clear();
            Bars.Add(Item(bar.Position));
            AddBarData(Bars.Count, bar.Weight);
        }

        public void AddBarData(int number, double weight)
        {
            barData[number] = weight;
        }

        /// <summary>The weight of the bar at the 0-based index.</summary>
        public double GetBarData(int index)
        {
            double weight;
            return barData.TryGetValue(index + 1, out weight) ? weight : 0.0;
        }

        /// <summary>Same bars: shape, type, subtype, steel, diameter, span and directions.</summary>
        public static bool operator ==(RebarGroup a, RebarGroup b)
        {
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                return ReferenceEquals(a, b);
            return AreEquivalent(a, b) && a.span == b.span && a.directionX == b.directionX && a.directionY == b.directionY;
        }

        public static bool operator !=(RebarGroup a, RebarGroup b)
        {
            return !(a == b);
        }

        /// <summary>Bars of the same kind whatever their span and directions.</summary>
        public static bool AreEquivalent(RebarGroup a, RebarGroup b)
        {
            return a.shapeCode == b.shapeCode && a.barType == b.barType && a.subType == b.subType && a.steelType == b.steelType
                && Math.Abs(a.diameter - b.diameter) < Tolerance;
        }

        public override bool Equals(object obj)
        {
            return this == obj as RebarGroup;
        }

        public override int GetHashCode()
        {
            return shapeCode;
        }

        private static BarItem Item(butl.IRCVector vector)
        {
            return vector != null ? new BarItem(vector.X, vector.Y, vector.Z) : new BarItem(0.0, 0.0, 0.0);
        }
    }
}
