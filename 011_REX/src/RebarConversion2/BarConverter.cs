/*
 * Converts reinforcement data between representations: unit-bearing zone arrays become
 * distribution zones, a rebar spec with optional hooks becomes a snapshot of bend diameters and
 * hook angles, and snapshots become database bar records. FlattenAndConvertZones merges jagged
 * input and hands off to ConvertToZones. Each method is stateless and reads units and norm data
 * through the passed RCADSystem.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using RebarData;
using RebarSpecs;
using DrasaRex;
using Rcad.Common;
using Rcad.Common.Reinforcement;
using App.Geometry2;


using RebarHooks;

namespace RebarConversion2
{
	internal static class BarConverter
	{
		internal static RCADDistrZone[] ConvertToZones(object Arr, RCADSystem RS, double dPointSection, EUnit eFromUnit, EUnit eToUnit)
		{
			// Any runtime type other than a Dimensions array throws InvalidCastException here.
			Dimensions[] array = (Dimensions[])Arr;
			RCADDistrZone[] array2 = new RCADDistrZone[array.Length];
			// num carries the previous zone's end, so each begin offset is relative to it; (Width
			// 0, Height 2) then (Width 3, Height 1) give offsets 0 and 1 and ends 2 and 4.
			double num = 0.0;
			for (int i = 0; i < array2.Length; i++)
			{
				double num2 = RS.Pref.Convert(array[i].Width, eFromUnit, eToUnit);
				double num3 = RS.Pref.Convert(array[i].Height, eFromUnit, eToUnit);
				array2[i].dOffsetBeg = num2 - num;
				array2[i].dEnd = num2 + num3;
				array2[i].dOffsetEnd = 0.0;
				array2[i].dSpace = RS.Pref.Convert(array[i].Depth, eFromUnit, eToUnit);
				array2[i].nBar = array[i].Index;
				num = array2[i].dEnd;
			}
			return array2;
		}

		internal static RCADDistrZone[] FlattenAndConvertZones(object Arr, RCADSystem RS, double dPointSection, EUnit eFromUnit, EUnit eToUnit)
		{
			Dimensions[][] array = (Dimensions[][])Arr;
			// Sizes the flat array from non-null rows only; null rows are skipped again in the
			// copy, and row order is kept.
			int num = 0;
			for (int i = 0; i < array.Length; i++)
			{
				if (array[i] != null)
				{
					num += array[i].Length;
				}
			}
			Dimensions[] array2 = new Dimensions[num];
			int num2 = 0;
			int num3 = 0;
			while (num2 < array.Length)
			{
				if (array[num2] != null)
				{
					for (int j = 0; j < array[num2].Length; j++)
					{
						ref Dimensions ptr = ref array2[num3++];
						ptr = array[num2][j];
					}
				}
				num2++;
			}
			return ConvertToZones(array2, RS, dPointSection, eFromUnit, eToUnit);
		}

		internal static RebarSnapshot CreateBarBendInfo(RCADSystem RS, string AcierProfil, RebarSpec FEDConstraintStirrup, RebarHook FuStirrupBorder, RebarHook FcStirrupBorder, bool bISStirrup)
		{
			RebarSnapshot result = default(RebarSnapshot);
			if (null == FEDConstraintStirrup)
			{
				return result;
			}
			// The spec diameter is in metres; the norm record is looked up with it in the working
			// unit.
			double num = RS.Pref.Convert(FEDConstraintStirrup.GetDiameter(), EUnit.M, RS.Pref.Unit.Work);
			IRbcrBarNormRecordData iRbcrBarNormRecordData = RS.Database.GetStore().GetRecordData(AcierProfil, num);
			if (iRbcrBarNormRecordData == null)
			{
				// A missing record, like a null spec, returns the snapshot at default values.
				return result;
			}
			result.Scale = FEDConstraintStirrup.GetDiameter();
			result.Title = AcierProfil;
			if (bISStirrup)
			{
				result.OffsetX = RS.Pref.Convert(iRbcrBarNormRecordData.StirrupBendDiam, RS.Pref.Unit.Work, EUnit.M);
				result.OffsetY = RS.Pref.Convert(iRbcrBarNormRecordData.StirrupHookBendDiam, RS.Pref.Unit.Work, EUnit.M);
			}
			else
			{
				result.OffsetX = RS.Pref.Convert(iRbcrBarNormRecordData.BarBendDiam, RS.Pref.Unit.Work, EUnit.M);
				result.OffsetY = RS.Pref.Convert(iRbcrBarNormRecordData.BarHookBendDiam, RS.Pref.Unit.Work, EUnit.M);
			}
			if (null != FuStirrupBorder)
			{
				// Radians become whole degrees, e.g. PI/2 gives 90; an absent hook leaves zero.
				result.Rows = (int)Math.Round(180.0 * FuStirrupBorder.GetAngle() / Math.PI);
			}
			if (null != FcStirrupBorder)
			{
				result.Columns = (int)Math.Round(180.0 * FcStirrupBorder.GetAngle() / Math.PI);
			}
			result.Source = FEDConstraintStirrup;
			result.Target = FuStirrupBorder;
			result.Owner = FcStirrupBorder;
			return result;
		}


		internal static RCAD_DB_Bar[] ToRcadBars(RebarSnapshot[] Arr)
		{
			if (null == Arr)
			{
				return null;
			}
			RCAD_DB_Bar[] array = new RCAD_DB_Bar[Arr.Length];
			for (int i = 0; i < array.Length; i++)
			{
				// CreateBarBendInfo stores Scale in metres, so 0.012 becomes 12 millimetres.
				array[i].Diameter = Arr[i].Scale * 1000.0;
				array[i].Steel = Arr[i].Title;
			}
			return array;
		}
	}
}
