/*
 * Stores 3D points as flat double arrays, three entries per point, and reads, writes, copies,
 * reorders and bounds them by 1-based point index. Point k occupies entries (k - 1) * 3 to (k - 1)
 * * 3 + 2. The copy and reorder helpers are built on CopyVector and GetVector, so they work triple
 * by triple. The min and max helpers scan one coordinate across all points. The class holds no
 * state, and no method checks index bounds, so callers must pass indices between 1 and Length / 3.
 */
using System;

internal class TripleArrayMath
{
	public TripleArrayMath()
	{
	}
	static TripleArrayMath()
	{
	}
	/// <summary>
	/// When the values are equal, first is returned.
	/// </summary>
	public double Max(double first, double second)
	{
		if (second > first)
		{
			return second;
		}
		return first;
	}
	public double Min(double first, double second)
	{
		if (second < first)
		{
			return second;
		}
		return first;
	}
	/// <summary>
	/// Example: index 2 writes entries 3, 4 and 5.
	/// </summary>
	public void SetVector(double[] values, int index, double x, double y, double z)
	{
		values[(index - 1) * 3] = x;
		values[(index - 1) * 3 + 1] = y;
		values[(index - 1) * 3 + 2] = z;
	}
	public void CopyVector(double[] target, int targetIndex, double[] source, int sourceIndex)
	{
		for (int i = 0; i < 3; i++)
		{
			target[(targetIndex - 1) * 3 + i] = source[(sourceIndex - 1) * 3 + i];
		}
	}
	public double GetX(double[] values, int index)
	{
		return values[(index - 1) * 3];
	}
	public double GetY(double[] values, int index)
	{
		return values[(index - 1) * 3 + 1];
	}
	public double GetZ(double[] values, int index)
	{
		return values[(index - 1) * 3 + 2];
	}
	public double[] GetVector(double[] values, int index)
	{
		double[] array = new double[3];
		for (int i = 0; i < 3; i++)
		{
			array[i] = values[(index - 1) * 3 + i];
		}
		return array;
	}
	/// <summary>
	/// Copies points first through last inclusive. For example, first 2 and last 3 copy entries 3
	/// to 8 into a 6-entry array; last equal to first - 1 gives an empty array.
	/// </summary>
	public double[] GetRange(double[] values, int first, int last)
	{
		double[] array = new double[3 * (last - first + 1)];
		for (int i = 0; i < 3 * (last - first + 1); i++)
		{
			array[i] = values[3 * (first - 1) + i];
		}
		return array;
	}
	/// <summary>
	/// Copies the first count points into a new array of exactly 3 * count entries; any later
	/// entries of values are dropped.
	/// </summary>
	public double[] CloneVectors(double[] values, int count)
	{
		double[] array = new double[3 * count];
		for (int i = 0; i < count; i++)
		{
			this.CopyVector(array, i + 1, values, i + 1);
		}
		return array;
	}
	/// <summary>
	/// Reverses through a temporary array and copies back into the same array. Other references to
	/// it see the new order, and the ref is not reassigned.
	/// </summary>
	public void ReverseInPlace(ref int[] values)
	{
		int[] array = new int[values.Length];
		for (int i = 0; i < values.Length; i++)
		{
			array[i] = values[values.Length - 1 - i];
		}
		array.CopyTo(values, 0);
	}
	public void SwapVectors(double[] values, int first, int second)
	{
		// Both points live in one array, so the first is saved to a separate copy before it is
		// overwritten. That copy is then read back as its point 1.
		double[] temp = this.GetVector(values, first);
		this.CopyVector(values, first, values, second);
		this.CopyVector(values, second, temp, 1);
	}
	/// <summary>
	/// Trace with 5 points: 1 swaps with 5, then i = 2 swaps with 4, and the loop stops before the
	/// middle point 3. With 4 points, 1 swaps with 4 and 2 with 3. Fewer than two points are left
	/// as they are.
	/// </summary>
	public void ReverseVectors(double[] values)
	{
		int num = values.Length / 3;
		if (num >= 2)
		{
			this.SwapVectors(values, 1, num);
			for (int i = 2; i < num / 2 + 1; i++)
			{
				this.SwapVectors(values, i, num - (i - 1));
			}
		}
	}
	/// <summary>
	/// Rotates toward the front: point i takes old point i + shift, wrapping past the end. Example:
	/// 4 points and shift 1 give old points 2, 3, 4, 1. The shift must be zero or more.
	/// </summary>
	public void RotateVectors(double[] values, int shift)
	{
		int num = values.Length / 3;
		double[] array = new double[3 * num];
		values.CopyTo(array, 0);
		// A shift larger than the count is reduced modulo the count, so 6 over 4 points becomes 2.
		// A shift equal to the count is kept and wraps to the original order.
		if (shift > num)
		{
			shift -= shift / num * num;
		}
		for (int i = 1; i <= num; i++)
		{
			int num2 = i + shift;
			if (num2 > num)
			{
				num2 -= num;
			}
			this.CopyVector(values, i, array, num2);
		}
	}
	public double[] Concatenate(double[] first, double[] second)
	{
		// A null array counts as empty, so two nulls give a zero-length result rather than null.
		int num = (first == null) ? 0 : first.Length;
		int num2 = (second == null) ? 0 : second.Length;
		double[] array = new double[num + num2];
		if (num > 0)
		{
			first.CopyTo(array, 0);
		}
		if (num2 > 0)
		{
			for (int i = num; i < array.Length; i++)
			{
				array[i] = second[i - num];
			}
		}
		return array;
	}
	public double MaxX(double[] values)
	{
		if (values == null)
		{
			// A null array yields tan(-π/2) computed in doubles, a huge negative finite number
			// that falls below ordinary coordinates. A non-null array must hold at least one
			// point, since point 1 is read before the loop.
			return Math.Tan(-1.5707963267948966);
		}
		double num = this.GetX(values, 1);
		// Loop index i reads point i + 1, so the scan covers points 2 to Length / 3; a trailing
		// partial triple is ignored.
		for (int i = 1; i < values.Length / 3; i++)
		{
			num = Math.Max(num, this.GetX(values, i + 1));
		}
		return num;
	}
	public double MaxY(double[] values)
	{
		if (values == null)
		{
			return Math.Tan(-1.5707963267948966);
		}
		double num = this.GetY(values, 1);
		for (int i = 1; i < values.Length / 3; i++)
		{
			num = Math.Max(num, this.GetY(values, i + 1));
		}
		return num;
	}
	public double MaxZ(double[] values)
	{
		if (values == null)
		{
			return Math.Tan(-1.5707963267948966);
		}
		double num = this.GetZ(values, 1);
		for (int i = 1; i < values.Length / 3; i++)
		{
			num = Math.Max(num, this.GetZ(values, i + 1));
		}
		return num;
	}
	public double MinX(double[] values)
	{
		if (values == null)
		{
			// Mirrors the max case: a null array yields a huge positive value.
			return Math.Tan(1.5707963267948966);
		}
		double num = this.GetX(values, 1);
		for (int i = 1; i < values.Length / 3; i++)
		{
			num = Math.Min(num, this.GetX(values, i + 1));
		}
		return num;
	}
	public double MinY(double[] values)
	{
		if (values == null)
		{
			return Math.Tan(1.5707963267948966);
		}
		double num = this.GetY(values, 1);
		for (int i = 1; i < values.Length / 3; i++)
		{
			num = Math.Min(num, this.GetY(values, i + 1));
		}
		return num;
	}
	public double MinZ(double[] values)
	{
		if (values == null)
		{
			return Math.Tan(1.5707963267948966);
		}
		double num = this.GetZ(values, 1);
		for (int i = 1; i < values.Length / 3; i++)
		{
			num = Math.Min(num, this.GetZ(values, i + 1));
		}
		return num;
	}
}
