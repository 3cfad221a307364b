namespace REX.Common.Engine.Controls
{
    /// <summary>
    /// A point or vector of the 2D viewer in model units (the drawing elements' real coordinates).
    /// </summary>
    public class XYdbl
    {
        public double X;
        public double Y;

        public XYdbl()
        {
        }

        public XYdbl(double x, double y)
        {
            X = x;
            Y = y;
        }

        public XYdbl(XYdbl point)
        {
            X = point.X;
            Y = point.Y;
        }

        /// <summary>The point as the three coordinates the geometry helpers take (z = 0).</summary>
        public double[] getDblArray()
        {
            return new double[] { X, Y, 0.0 };
        }

        public XYdbl getMyCopy()
        {
            return new XYdbl(X, Y);
        }

        /// <summary>This vector less the given one.</summary>
        public XYdbl SubstractVector(XYdbl vector)
        {
            return new XYdbl(X - vector.X, Y - vector.Y);
        }

        public double GetLength()
        {
            return System.Math.Sqrt(X * X + Y * Y);
        }

        /// <summary>The vector scaled to length 1 (the zero vector stays zero).</summary>
        public XYdbl GetUnitVector()
        {
            double length = GetLength();
            return length == 0 ? new XYdbl(0, 0) : new XYdbl(X / length, Y / length);
        }
    }

    /// <summary>
    /// A point or vector of the 2D viewer in screen pixels.
    /// </summary>
    public class XYint
    {
        public int X;
        public int Y;

        public XYint()
        {
        }

        public XYint(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
