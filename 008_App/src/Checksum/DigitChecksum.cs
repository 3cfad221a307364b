/*
 * Turns a number into a numeric string. Each decimal digit of the number selects an entry in
 * digitCodes, and the digits of those entries drive a running index into alphabet. The characters
 * chosen this way are then folded into a cubic sum.
 */
using System;
namespace Checksum
{
	internal class DigitChecksum
	{
		public DigitChecksum()
		{
			this.digitCodes = new long[] { 1111L, 2222L, 3333L, 4444L, 5555L, 6666L, 7777L, 8888L, 9999L, 1010L };
		}

		public string ComputeChecksum(long number, string alphabet)
		{
			string text = number.ToString();
			string text2 = null;
			for (int i = 0; i < text.Length; i++)
			{
				// A negative number throws FormatException here, because int.Parse gets the minus
				// sign.
				int num = int.Parse(text.Substring(i, 1));
				text2 += this.digitCodes[num].ToString();
			}
			int[] array = new int[text2.Length];
			for (int i = 0; i < text2.Length; i++)
			{
				array[i] = int.Parse(text2.Substring(i, 1));
			}
			string text3 = null;
			int num2 = 0;
			for (int i = 0; i < text2.Length; i++)
			{
				// With alphabet "AB" and number 5, the code digits 6,6,6,6 give the characters
				// "BABA", and the final sum is 11 + 7 + 0 + 7 + 0 = 25.
				int num3 = 1;
				for (int j = 0; j <= i; j++)
				{
					num3 += num3 * array[j] % alphabet.Length;
				}
				num3 += num2;
				// An empty alphabet fails here with a division by zero.
				num2 = Math.Abs(num3) % alphabet.Length;
				text3 += alphabet[num2];
			}
			int num4 = 11;
			char c = alphabet[0];
			for (int i = 0; i < text3.Length; i++)
			{
				char c2 = text3[i];
				// The distance is measured between character codes, not between positions in
				// alphabet.
				int num5 = Math.Abs((int)(c2 - c));
				num4 += num5 * num5 * num5 + alphabet.Length * (num5 * num5) + text3.Length * num5;
			}
			return num4.ToString();
		}

		private long[] digitCodes;
	}
}
