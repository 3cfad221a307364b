/*
 * Holds the sizes and types of one pile cap and its piles as element data, with binary persistence
 * and an equality test that tolerates small differences. The constructor calls Clear, so a new
 * object starts with zero sizes, Null types, a null cap outline and an empty pile outline list.
 * Save and Load must stay in step: both use the order pile count, reinforcement type, pile type,
 * then twelve doubles from SectH to SectHc. BottomLevel and both outlines are not part of the
 * stream.
 */
using Autodesk.Revit;
using Autodesk.Revit.Geometry;
using REX.API;
using REX.API.Reinforcement.PileCap;
using System;
using System.Collections.Generic;
using System.IO;
namespace REX.DReinfPileCap
{
	public class DataGeometry : REXElementData
	{
		private const double Tolerance = 1E-05;

		public int PileCount;

		public TypePileCap ReinfType;

		public TypePile PileType;

		public double SectH;

		public double SectB;

		public double SectL;

		public double SectLx;

		public double SectSx;

		public double SectRx;

		public double SectLy;

		public double SectSy;

		public double SectRy;

		public double SectRc;

		public double SectBc;

		public double SectHc;

		public double BottomLevel;

		public double[] OutlineCap;

		public List<double[]> OutlinePile;

		private string shortDescription;

		/// <summary>
		/// Write-only; GetShortDescription reads the stored text back. It stays null until set,
		/// because Clear does not touch it.
		/// </summary>
		public string SetShortDescription
		{
			set
			{
				shortDescription = value;
			}
		}

		public DataGeometry()
		{
			this.Clear();
		}

		public void Clear()
		{
			this.PileCount = 0;
			this.ReinfType = TypePileCap.Null;
			this.PileType = TypePile.Null;
			this.SectH = 0.0;
			this.SectB = 0.0;
			this.SectL = 0.0;
			this.SectLx = 0.0;
			this.SectSx = 0.0;
			this.SectRx = 0.0;
			this.SectLy = 0.0;
			this.SectSy = 0.0;
			this.SectRy = 0.0;
			this.SectRc = 0.0;
			this.SectBc = 0.0;
			this.SectHc = 0.0;
			this.BottomLevel = 0.0;
			this.OutlineCap = null;
			this.OutlinePile = new List<double[]>();
		}

		public void SetDefault()
		{
		}

		public void Save(BinaryWriter Data)
		{
			Data.Write(this.PileCount);
			Data.Write((int)this.ReinfType);
			Data.Write((int)this.PileType);
			Data.Write(this.SectH);
			Data.Write(this.SectB);
			Data.Write(this.SectL);
			Data.Write(this.SectLx);
			Data.Write(this.SectSx);
			Data.Write(this.SectRx);
			Data.Write(this.SectLy);
			Data.Write(this.SectSy);
			Data.Write(this.SectRy);
			Data.Write(this.SectRc);
			Data.Write(this.SectBc);
			Data.Write(this.SectHc);
		}

		/// <summary>
		/// Reads in Save's order and divides each double by UnitScale; with a scale of 1000, a
		/// stored 600 becomes 0.6. Load does not call Clear, so BottomLevel and the outlines keep
		/// their earlier values. A short stream throws EndOfStreamException partway, and the fields
		/// already read stay changed.
		/// </summary>
		public void Load(BinaryReader Data)
		{
			this.PileCount = Data.ReadInt32();
			this.ReinfType = (TypePileCap)Data.ReadInt32();
			this.PileType = (TypePile)Data.ReadInt32();
			this.SectH = Data.ReadDouble() / PileCapReinforcement4.PileCapReinforcementData.UnitScale;
			this.SectB = Data.ReadDouble() / PileCapReinforcement4.PileCapReinforcementData.UnitScale;
			this.SectL = Data.ReadDouble() / PileCapReinforcement4.PileCapReinforcementData.UnitScale;
			this.SectLx = Data.ReadDouble() / PileCapReinforcement4.PileCapReinforcementData.UnitScale;
			this.SectSx = Data.ReadDouble() / PileCapReinforcement4.PileCapReinforcementData.UnitScale;
			this.SectRx = Data.ReadDouble() / PileCapReinforcement4.PileCapReinforcementData.UnitScale;
			this.SectLy = Data.ReadDouble() / PileCapReinforcement4.PileCapReinforcementData.UnitScale;
			this.SectSy = Data.ReadDouble() / PileCapReinforcement4.PileCapReinforcementData.UnitScale;
			this.SectRy = Data.ReadDouble() / PileCapReinforcement4.PileCapReinforcementData.UnitScale;
			this.SectRc = Data.ReadDouble() / PileCapReinforcement4.PileCapReinforcementData.UnitScale;
			this.SectBc = Data.ReadDouble() / PileCapReinforcement4.PileCapReinforcementData.UnitScale;
			this.SectHc = Data.ReadDouble() / PileCapReinforcement4.PileCapReinforcementData.UnitScale;
		}

		/// <summary>
		/// Two non-null objects are equal when every compared field differs by at most 1E-05.
		/// Unequal integer and enum fields differ by at least 1, so for them this is an exact
		/// match. BottomLevel, the outlines and the description are not compared.
		/// </summary>
		public static bool operator ==(DataGeometry cntr1, DataGeometry cntr2)
		{
			if ((object)cntr1 != null && (object)cntr2 != null)
			{
				if (Math.Abs((double)(cntr1.PileCount - cntr2.PileCount)) > 1E-05)
				{
					return false;
				}
				if (Math.Abs((double)(cntr1.PileType - cntr2.PileType)) > 1E-05)
				{
					return false;
				}
				if (Math.Abs((double)(cntr1.ReinfType - cntr2.ReinfType)) > 1E-05)
				{
					return false;
				}
				if (Math.Abs(cntr1.SectB - cntr2.SectB) > 1E-05)
				{
					return false;
				}
				if (Math.Abs(cntr1.SectBc - cntr2.SectBc) > 1E-05)
				{
					return false;
				}
				if (Math.Abs(cntr1.SectH - cntr2.SectH) > 1E-05)
				{
					return false;
				}
				if (Math.Abs(cntr1.SectHc - cntr2.SectHc) > 1E-05)
				{
					return false;
				}
				if (Math.Abs(cntr1.SectL - cntr2.SectL) > 1E-05)
				{
					return false;
				}
				if (Math.Abs(cntr1.SectLx - cntr2.SectLx) > 1E-05)
				{
					return false;
				}
				if (Math.Abs(cntr1.SectLy - cntr2.SectLy) > 1E-05)
				{
					return false;
				}
				if (Math.Abs(cntr1.SectRc - cntr2.SectRc) > 1E-05)
				{
					return false;
				}
				if (Math.Abs(cntr1.SectRx - cntr2.SectRx) > 1E-05)
				{
					return false;
				}
				if (Math.Abs(cntr1.SectRy - cntr2.SectRy) > 1E-05)
				{
					return false;
				}
				// SectSx and SectSy are checked only when the left operand's value is above the
				// tolerance. A left value of 0 therefore matches any right value, and swapping the
				// operands can change the result.
				if (cntr1.SectSx > 1E-05 && Math.Abs(cntr1.SectSx - cntr2.SectSx) > 1E-05)
				{
					return false;
				}
				if (cntr1.SectSy > 1E-05 && Math.Abs(cntr1.SectSy - cntr2.SectSy) > 1E-05)
				{
					return false;
				}
			}
			// With both operands non-null, this line is reached only after every check passed. It
			// gives true for two nulls or two non-nulls, and false when just one side is null.
			return ((object)cntr1 == null || (object)cntr2 != null) && ((object)cntr2 == null || (object)cntr1 != null);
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
