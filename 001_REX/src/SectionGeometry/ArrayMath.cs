using System;

namespace SectionGeometry
{
    /// <summary>
    /// Access to points stored as flat x,y,z triples. Point numbers are 1-based.
    /// </summary>
    internal class ArrayMath
    {
        public double GetX(double[] points, int number)
        {
            return points[3 * (number - 1)];
        }

        public double GetY(double[] points, int number)
        {
            return points[3 * (number - 1) + 1];
        }

        public double GetZ(double[] points, int number)
        {
            return points[3 * (number - 1) + 2];
        }

        public double[] GetPoint(double[] points, int number)
        {
            return new double[] { GetX(points, number), GetY(points, number), GetZ(points, number) };
        }

        public void SetPoint(double[] points, int number, double x, double y, double z)
        {
            points[3 * (number - 1)] = x;
            points[3 * (number - 1) + 1] = y;
            points[3 * (number - 1) + 2] = z;
        }

        public void CopyPoint(double[] target, int targetNumber, double[] source, int sourceNumber)
        {
            SetPoint(target, targetNumber, GetX(source, sourceNumber), GetY(source, sourceNumber), GetZ(source, sourceNumber));
        }

        public void Reverse(ref int[] values)
        {
            Array.Reverse(values);
        }
    }
}
