/*
 * Groups a coefficient, exponent, offset and two record arrays in public fields.
 */
namespace Conversions
{
	internal struct ConversionData
	{
		public double Coefficient;
		public int Exponent;
		public XC58NfrctA3kQd6Tq5B.StirrupInfo[] Terms;
		public double Offset;
		public omoPmDrqnjjwLv7VyfO.DistributionInfo[] Units;
	}
}
