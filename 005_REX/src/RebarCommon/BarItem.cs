using System;

namespace RebarCommon
{
    /// <summary>
    /// A point of a bar group (a bar's position or a direction): equal to another when each
    /// coordinate differs by less than 0.001.
    /// </summary>
    internal class BarItem
    {
        private const double Tolerance = 0.001;

        public double X;
        public double Y;
        public double Z;

        public BarItem(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static bool operator ==(BarItem a, BarItem b)
        {
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                return ReferenceEquals(a, b);
            return Math.Abs(a.X - b.X) < Tolerance && Math.Abs(a.Y - b.Y) < Tolerance && Math.Abs(a.Z - b.Z) < Tolerance;
        }

        public static bool operator !=(BarItem a, BarItem b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == obj as BarItem;
        }

        public override int GetHashCode()
        {
            return 0;
        }
    }
}
