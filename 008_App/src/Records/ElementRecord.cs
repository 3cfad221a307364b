/*
 * Groups the fields for one element: names, label and symbol, scale, factor, shift, exponent and
 * bias, a value range, flags and ordering numbers. The empty constructor leaves numbers at zero,
 * flags false and strings null.
 */
namespace Records
{
	internal class ElementRecord
	{
		public ElementRecord()
		{
		}

		public double Scale;

		public bool IsEnabled;

		public int Kind;

		public string Label;

		public string Symbol;

		public bool IsBase;

		public double Factor;

		public double Shift;

		public double Exponent;

		public int Category;

		public bool IsDefault;

		public int Order;

		public string Name;

		public string DisplayName;

		public bool IsReversible;

		public double MinValue;

		public double MaxValue;

		public double Bias;

		public int Group;
	}
}
