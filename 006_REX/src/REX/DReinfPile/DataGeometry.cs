/*
 * Holds a pile section's shape, recognition status and dimensions, and can reset them to an
 * undefined state. It writes and reads them as a fixed binary sequence, and compares two instances
 * by value with a small tolerance on lengths. Load must read the fields in the same order that
 * Save writes them.
 */
using System;
using System.Drawing.Design;
using System.IO;
using REX.API;
using REX.Common;
using PileModel;
namespace REX.DReinfPile
{
	public class DataGeometry : REXElementData
	{
		/// <summary>
		/// Largest difference between two lengths that == still treats as equal.
		/// </summary>
		private const double Tolerance = 1E-05;
		private string shortDescription;
		public TypeShape SectType;
		public TypeStatus Status;
		public double SectH;
		public double SectB;
		public double SectL;
		public double SectD;
		public double PileOffSet;
		public double PileCapHeight;
		public double[] OutlineSect;
		public string SetShortDescription
		{
			set
			{
				this.shortDescription = value;
			}
		}
		public DataGeometry()
		{
			this.Clear();
		}
		public void Clear()
		{
			this.SectType = TypeShape.NotDefined;
			this.Status = TypeStatus.NotRecognized;
			this.SectH = 0.0;
			this.SectB = 0.0;
			this.SectL = 0.0;
			this.SectD = 0.0;
			this.PileOffSet = 0.0;
			this.PileCapHeight = 0.0;
			this.OutlineSect = null;
		}
		public void SetDefault()
		{
		}
		public void Save(BinaryWriter Data)
		{
			Data.Write((int)this.SectType);
			Data.Write((int)this.Status);
			Data.Write(this.SectH);
			Data.Write(this.SectB);
			Data.Write(this.SectL);
			Data.Write(this.SectD);
			Data.Write(this.PileOffSet);
			Data.Write(this.PileCapHeight);
		}
		/// <summary>
		/// Reads two Int32 enum values and then six doubles, in Save's order, and multiplies each
		/// length by PileData2.FeetToUnitScale as it is read. OutlineSect and the short description
		/// are left untouched.
		/// </summary>
		public void Load(BinaryReader Data)
		{
			this.SectType = (TypeShape)Data.ReadInt32();
			this.Status = (TypeStatus)Data.ReadInt32();
			this.SectH = Data.ReadDouble() * PileData2.FeetToUnitScale;
			this.SectB = Data.ReadDouble() * PileData2.FeetToUnitScale;
			this.SectL = Data.ReadDouble() * PileData2.FeetToUnitScale;
			this.SectD = Data.ReadDouble() * PileData2.FeetToUnitScale;
			this.PileOffSet = Data.ReadDouble() * PileData2.FeetToUnitScale;
			this.PileCapHeight = Data.ReadDouble() * PileData2.FeetToUnitScale;
		}
		/// <summary>
		/// Two null references are equal, and one null against a non-null is not. For two
		/// instances, SectType and Status must match exactly and each of the six lengths must agree
		/// within Tolerance. OutlineSect and the short description are not compared.
		/// </summary>
		public static bool operator ==(DataGeometry cntr1, DataGeometry cntr2)
		{
			if ((object)cntr1 != null && (object)cntr2 != null)
			{
				if (cntr1.SectType != cntr2.SectType)
				{
					return false;
				}
				if (cntr1.Status != cntr2.Status)
				{
					return false;
				}
				// Example: SectB values 0.3 and 0.300005 differ by 5E-06, which is below 1E-05, so
				// this check passes.
				if (Math.Abs(cntr1.SectB - cntr2.SectB) > Tolerance)
				{
					return false;
				}
				if (Math.Abs(cntr1.SectD - cntr2.SectD) > Tolerance)
				{
					return false;
				}
				if (Math.Abs(cntr1.SectH - cntr2.SectH) > Tolerance)
				{
					return false;
				}
				if (Math.Abs(cntr1.SectL - cntr2.SectL) > Tolerance)
				{
					return false;
				}
				if (Math.Abs(cntr1.PileCapHeight - cntr2.PileCapHeight) > Tolerance)
				{
					return false;
				}
				if (Math.Abs(cntr1.PileOffSet - cntr2.PileOffSet) > Tolerance)
				{
					return false;
				}
			}
			if ((object)cntr1 != null && (object)cntr2 == null)
			{
				return false;
			}
			if ((object)cntr2 != null && (object)cntr1 == null)
			{
				return false;
			}
			return true;
		}
		public static bool operator !=(DataGeometry cntr1, DataGeometry cntr2)
		{
			return !(cntr1 == cntr2);
		}
		public override string GetShortDescription()
		{
			return this.shortDescription;
		}
	}
}
