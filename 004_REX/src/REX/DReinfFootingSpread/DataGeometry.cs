/*
 * Holds the geometry of one spread footing and its column as public fields, and moves them through
 * a binary stream. The constructor calls Clear, so every field starts at zero, NULL, empty or
 * null, and the two-argument SetDefault can then fill starting values. Save writes the fields in a
 * fixed order and Load reads them back in that order, scaling lengths and skipping blocks that
 * older streams lack. The static SpreadFootingData.LoadedVersion gates both Load and the
 * field-by-field == comparison.
 */
using System.IO;
using REX.API;
using SpreadFootingRebar;

namespace REX.DReinfFootingSpread
{
	public class DataGeometry : REXElementData
	{
		/// <summary>
		/// Same value as the absolute tolerance written out in each comparison inside operator ==.
		/// </summary>
		private const double Tolerance = 1E-05;

		/// <summary>
		/// Set only through the write-only SetShortDescription and returned by GetShortDescription;
		/// Clear does not touch it, so it stays null until first set.
		/// </summary>
		private string shortDescription;

		public TypeFooting typeFooting;

		public TypeColumn typeColumn;

		/// <summary>
		/// Clear resets these three arrays to null, but Save, Load and == never use them.
		/// </summary>
		public double[] secionBot;

		public double[] secionTop;

		public double[] secionColumn;

		public double H;

		public double Hadd;

		public double Xt;

		public double Xc;

		public double Yt;

		public double Yc;

		public double B_Bottom;

		public double L_Bottom;

		public double B_Top;

		public double L_Top;

		public double B_Column;

		public double L_Column;

		public double Rad;

		public double Ang;

		public double Htc;

		public double Hs;

		public string SteelSection;

		public bool DrawSteelColumn;

		public double BottomLevel;

		public string AxisX;

		public string AxisY;

		public double HTrap;

		public double HaddTrap;

		public string SetShortDescription
		{
			set
			{
				shortDescription = value;
			}
		}

		public DataGeometry()
		{
			Clear();
		}

		public void Clear()
		{
			typeColumn = TypeColumn.NULL;
			typeFooting = TypeFooting.NULL;
			H = 0.0;
			Hadd = 0.0;
			Xt = 0.0;
			Xc = 0.0;
			Yt = 0.0;
			Yc = 0.0;
			B_Bottom = 0.0;
			L_Bottom = 0.0;
			B_Top = 0.0;
			L_Top = 0.0;
			B_Column = 0.0;
			L_Column = 0.0;
			Rad = 0.0;
			Ang = 0.0;
			secionBot = null;
			secionTop = null;
			secionColumn = null;
			Htc = 0.0;
			Hs = 0.0;
			SteelSection = "";
			DrawSteelColumn = false;
			BottomLevel = 0.0;
			AxisX = "";
			AxisY = "";
			HTrap = 0.0;
			HaddTrap = 0.0;
		}

		/// <summary>
		/// Does nothing; the defaults live in the overload that takes an interface type and a unit
		/// system.
		/// </summary>
		public void SetDefault()
		{
		}

		/// <summary>
		/// Only REX_IT_REX fills defaults; other interface types, and unit systems other than MKS
		/// and BE, leave the fields as they were. Both branches pick a rectangular column on a
		/// T_SECTION footing, turn DrawSteelColumn on and name the axes "X" and "Y".
		/// </summary>
		public void SetDefault(Autodesk.REX.Common.REXInterfaceType ItfType, Autodesk.REX.Common.REXUnitsSystemType UnitSystem)
		{
			if (ItfType != Autodesk.REX.Common.REXInterfaceType.REX_IT_REX)
			{
				return;
			}
			if (UnitSystem == Autodesk.REX.Common.REXUnitsSystemType.REX_US_MKS)
			{
				typeColumn = TypeColumn.RECTANGLE;
				typeFooting = TypeFooting.T_SECTION;
				H = 1.2;
				Hadd = 0.8;
				Xt = 0.9;
				Xc = 0.3;
				Yt = 0.6;
				Yc = 0.3;
				B_Bottom = 1.6;
				L_Bottom = 2.4;
				B_Top = 1.0;
				L_Top = 1.2;
				B_Column = 0.4;
				L_Column = 0.6;
				Rad = 0.3;
				Ang = 0.0;
				Htc = 0.05;
				Hs = 1.0;
				SteelSection = "";
				DrawSteelColumn = true;
				BottomLevel = 0.0;
				AxisX = "X";
				AxisY = "Y";
				HTrap = 0.8;
				HaddTrap = 0.2;
			}
			else if (UnitSystem == Autodesk.REX.Common.REXUnitsSystemType.REX_US_BE)
			{
				typeColumn = TypeColumn.RECTANGLE;
				typeFooting = TypeFooting.T_SECTION;
				H = 1.2192;
				Hadd = 0.8128;
				Xt = 0.9144;
				Xc = 0.3048;
				Yt = 0.6096;
				Yc = 0.3048;
				B_Bottom = 1.6256;
				L_Bottom = 2.4384;
				B_Top = 1.016;
				L_Top = 1.2192;
				B_Column = 0.4064;
				L_Column = 0.6096;
				Rad = 0.3048;
				Ang = 0.0;
				Htc = 0.0508;
				Hs = 1.016;
				SteelSection = "";
				DrawSteelColumn = true;
				BottomLevel = 0.0;
				AxisX = "X";
				AxisY = "Y";
				HTrap = 0.8128;
				HaddTrap = 0.2032;
			}
		}

		/// <summary>
		/// Version is ignored, so the full current layout is always written.
		/// </summary>
		public void Save(BinaryWriter Data, double Version)
		{
			Save(Data);
		}

		/// <summary>
		/// Writes values as held, without the UnitScale factor Load applies. The stream has no
		/// field tags, so this order must match Load exactly.
		/// </summary>
		public void Save(BinaryWriter Data)
		{
			Data.Write((int)typeFooting);
			Data.Write((int)typeColumn);
			Data.Write(H);
			Data.Write(Hadd);
			Data.Write(Xt);
			Data.Write(Xc);
			Data.Write(Yt);
			Data.Write(Yc);
			Data.Write(B_Bottom);
			Data.Write(L_Bottom);
			Data.Write(B_Top);
			Data.Write(L_Top);
			Data.Write(B_Column);
			Data.Write(L_Column);
			Data.Write(Rad);
			Data.Write(Ang);
			Data.Write(Htc);
			Data.Write(Hs);
			Data.Write(SteelSection);
			Data.Write(DrawSteelColumn);
			Data.Write(BottomLevel);
			Data.Write(AxisX);
			Data.Write(AxisY);
			Data.Write(HTrap);
			Data.Write(HaddTrap);
		}

		/// <summary>
		/// Version is ignored; the format gates inside come from SpreadFootingData.LoadedVersion.
		/// </summary>
		public void Load(BinaryReader Data, double Version)
		{
			Load(Data);
		}

		/// <summary>
		/// Reads in Save's order and multiplies each length by UnitScale; the enums, Ang, the
		/// strings and the flag are not scaled. For example, with UnitScale 2 a stored H of 0.6
		/// loads as 1.2. LoadedVersion must already describe this stream.
		/// </summary>
		public void Load(BinaryReader Data)
		{
			typeFooting = (TypeFooting)Data.ReadInt32();
			typeColumn = (TypeColumn)Data.ReadInt32();
			H = Data.ReadDouble() * SpreadFootingData.UnitScale;
			Hadd = Data.ReadDouble() * SpreadFootingData.UnitScale;
			Xt = Data.ReadDouble() * SpreadFootingData.UnitScale;
			Xc = Data.ReadDouble() * SpreadFootingData.UnitScale;
			Yt = Data.ReadDouble() * SpreadFootingData.UnitScale;
			Yc = Data.ReadDouble() * SpreadFootingData.UnitScale;
			B_Bottom = Data.ReadDouble() * SpreadFootingData.UnitScale;
			L_Bottom = Data.ReadDouble() * SpreadFootingData.UnitScale;
			B_Top = Data.ReadDouble() * SpreadFootingData.UnitScale;
			L_Top = Data.ReadDouble() * SpreadFootingData.UnitScale;
			B_Column = Data.ReadDouble() * SpreadFootingData.UnitScale;
			L_Column = Data.ReadDouble() * SpreadFootingData.UnitScale;
			Rad = Data.ReadDouble() * SpreadFootingData.UnitScale;
			Ang = Data.ReadDouble();
			// Streams below 5.0 lack this block, so Htc through AxisY keep their prior values,
			// such as Clear's zeros. A 5.0 stream fills this block but leaves HTrap and HaddTrap
			// untouched.
			if (SpreadFootingData.LoadedVersion >= 5.0)
			{
				Htc = Data.ReadDouble() * SpreadFootingData.UnitScale;
				Hs = Data.ReadDouble() * SpreadFootingData.UnitScale;
				SteelSection = Data.ReadString();
				DrawSteelColumn = Data.ReadBoolean();
				BottomLevel = Data.ReadDouble() * SpreadFootingData.UnitScale;
				AxisX = Data.ReadString();
				AxisY = Data.ReadString();
			}
			if (SpreadFootingData.LoadedVersion >= 6.0)
			{
				HTrap = Data.ReadDouble() * SpreadFootingData.UnitScale;
				HaddTrap = Data.ReadDouble() * SpreadFootingData.UnitScale;
			}
		}

		/// <summary>
		/// Two nulls are equal and a single null is unequal. Two instances match when lengths and
		/// Ang differ by at most 1E-05: 1.2 and 1.200005 match, while 1.2 and 1.20002 do not. Htc,
		/// DrawSteelColumn, BottomLevel, AxisX and AxisY take no part at any version.
		/// </summary>
		public static bool operator ==(DataGeometry cntr1, DataGeometry cntr2)
		{
			if ((object)cntr1 != null && (object)cntr2 != null)
			{
				// From 3.0 on, both enums, the angle and every base length are checked; Hs and
				// SteelSection are added from 5.0, and HTrap and HaddTrap from 6.0.
				if (SpreadFootingData.LoadedVersion >= 3.0)
				{
					if (cntr1.typeColumn != cntr2.typeColumn)
					{
						return false;
					}
					if (cntr1.typeFooting != cntr2.typeFooting)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.Ang - cntr2.Ang) > 1E-05)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.B_Bottom - cntr2.B_Bottom) > 1E-05)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.B_Column - cntr2.B_Column) > 1E-05)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.B_Top - cntr2.B_Top) > 1E-05)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.H - cntr2.H) > 1E-05)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.Hadd - cntr2.Hadd) > 1E-05)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.L_Bottom - cntr2.L_Bottom) > 1E-05)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.L_Column - cntr2.L_Column) > 1E-05)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.L_Top - cntr2.L_Top) > 1E-05)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.Rad - cntr2.Rad) > 1E-05)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.Xc - cntr2.Xc) > 1E-05)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.Xt - cntr2.Xt) > 1E-05)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.Yc - cntr2.Yc) > 1E-05)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.Yt - cntr2.Yt) > 1E-05)
					{
						return false;
					}
					if (SpreadFootingData.LoadedVersion >= 5.0)
					{
						if (System.Math.Abs(cntr1.Hs - cntr2.Hs) > 1E-05)
						{
							return false;
						}
						if (!cntr1.SteelSection.Equals(cntr2.SteelSection))
						{
							return false;
						}
					}
					if (SpreadFootingData.LoadedVersion >= 6.0)
					{
						if (System.Math.Abs(cntr1.HTrap - cntr2.HTrap) > 1E-05)
						{
							return false;
						}
						if (System.Math.Abs(cntr1.HaddTrap - cntr2.HaddTrap) > 1E-05)
						{
							return false;
						}
					}
				}
				else
				{
					// Below 3.0, only the column type and the bottom and top plan sizes decide the
					// result.
					if (cntr1.typeColumn != cntr2.typeColumn)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.B_Bottom - cntr2.B_Bottom) > 1E-05)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.B_Top - cntr2.B_Top) > 1E-05)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.L_Bottom - cntr2.L_Bottom) > 1E-05)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.L_Top - cntr2.L_Top) > 1E-05)
					{
						return false;
					}
				}
			}
			// Here only a single null returns false; both non-null after passing every check, or
			// both null, reach true.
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

		/// <summary>
		/// Negates ==, so it uses the same tolerance and version gates.
		/// </summary>
		public static bool operator !=(DataGeometry cntr1, DataGeometry cntr2)
		{
			if (cntr1 == cntr2)
			{
				return false;
			}
			return true;
		}

		public override string GetShortDescription()
		{
			return shortDescription;
		}
	}
}
