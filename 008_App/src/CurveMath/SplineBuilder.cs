namespace CurveMath
{
	/// <summary>
	/// Spreads stations over a range at no more than the given spacing: both ends of the range
	/// carry a station and the spacing between them is equal.
	/// </summary>
	internal class SplineBuilder
	{
		private readonly double[] range;

		private readonly double[] spacing;

		public SplineBuilder(double[] range, double[] spacing)
		{
			this.range = range;
			this.spacing = spacing;
		}

		/// <summary>
		/// For example, range 0.05 to 0.95 with spacing 0.2 gives five intervals of 0.18. A range
		/// without length, or a spacing not above zero, gives the start station alone.
		/// </summary>
		public double[] Build()
		{
			double start = range[0];
			double length = range[1] - range[0];
			double step = (spacing != null && spacing.Length > 0) ? spacing[0] : 0.0;
			if (length < 1E-09 || step <= 0.0)
			{
				return new double[] { start };
			}
			int count = (int)System.Math.Ceiling(length / step - 1E-09);
			if (count < 1)
			{
				count = 1;
			}
			double[] stations = new double[count + 1];
			for (int i = 0; i <= count; i++)
			{
				stations[i] = start + length * i / count;
			}
			return stations;
		}
	}
}
