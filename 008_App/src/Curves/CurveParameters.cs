/*
 * Groups curve inputs and results as public fields of a value type; copying it copies the array
 * references, not the arrays.
 */
namespace Curves
{
    internal struct CurveParameters
    {
        public double[] Xs;
        /// <summary>
        /// XCount and YCount are separate from the arrays, so nothing keeps them equal to Xs.Length
        /// or Ys.Length.
        /// </summary>
        public int XCount;
        public double[] Ys;
        public int YCount;
        public string Label;
        public double MinValue;
        public int Order;
        public int Steps;
        public double Start;
        public double End;
        public double[] Coefficients;
        public double[] Knots;
        public double[] Weights;
        public double[] Residuals;
        public double Tolerance;
        public double Scale;
        public double Offset;
        public double Step;
        public int Iterations;
    }
}
