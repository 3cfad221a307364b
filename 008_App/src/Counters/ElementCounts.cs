/*
 * Groups twelve public integer fields in one mutable class. The constructor sets nothing, so every
 * field starts at zero.
 */
namespace Counters
{
	internal class ElementCounts
	{
		public ElementCounts()
		{
		}

		public int TypeCode;

		public int FlagsValue;

		public int Ordinal;

		public int Offset;

		public int Length;

		public int Start;

		public int End;

		public int Step;

		public int Repeat;

		public int Total;

		public int Weight;

		public int Priority;
	}
}
