/*
 * Holds four small, independent types. One draws a chain of aligned dimensions from a parameter
 * list. One loads a bar norm database control when it is built. One is a cover value with tolerant
 * equality, and one is a flat record with six entry slots. None of them calls another, and only
 * the dimension entity keeps drawing state: the ObjectIDs it adds and its drawn flag.
 */
using System;
using System.Collections;
using Rcad.Common;
using DrasaRex;

namespace AlignedDimensions
{
	/// <summary>
	/// Draws one aligned dimension for each pair of neighbouring points, and every dimension shares
	/// a single text point.
	/// </summary>
	internal class AlignedDimensionEntity : Rcad.Common.Acad.RCADAcadEntityMultiple
	{
		private RCADPointArray points;
		private double distance;
		/// <summary>
		/// Stays at the enum's default value unless TextMovement is set before DrawEntities runs;
		/// it is then applied to every dimension drawn.
		/// </summary>
		private ESelrozoAcDimTextMovement textMovement;

		/// <summary>
		/// A missing key leaves points null or distance 0. The DISTANCE value must be a boxed
		/// double, since unboxing a boxed int throws InvalidCastException.
		/// </summary>
		internal AlignedDimensionEntity(RCADSystem _sys, string _sAreaName, SortedList listpar)
			: base(_sys, _sAreaName)
		{
			if (listpar.ContainsKey("POINTS"))
				points = new RCADPointArray((RCADPointArray)listpar["POINTS"]);
			if (listpar.ContainsKey("DISTANCE"))
				distance = (double)listpar["DISTANCE"];
		}

		internal ESelrozoAcDimTextMovement TextMovement
		{
			get { return textMovement; }
			set { textMovement = value; }
		}

		internal override long[] DrawEntities()
		{
			try
			{
				RCADPointArray converted = rcSys.Pref.Convert(points);
				// The baseline for the text runs from the first converted point to the last and
				// ignores any points in between.
				RCADVector line = new RCADVector(converted[0], converted[converted.Count - 1]);
				// For converted points (0,0) and (10,0), the baseline midpoint is (5,0).
				RCADPoint textPoint = line.Start + 0.5 * line;
				// Shifts the text off the baseline along line.Normal by the converted distance, so
				// with a Normal of (0,1) and a distance of 2 the point becomes (5,2).
				textPoint += rcSys.Pref.Convert(distance) * line.Normal;
				// Three points give two dimensions, 0–1 and 1–2. A single point gives none.
				for (int i = 0; i < converted.Count - 1; i++)
				{
					ISelrozoAcadDimAligned dim = Model.AddDimAligned(converted[i].ToArray(), converted[i + 1].ToArray(), textPoint.ToArray());
					dim.Layer = rcSys.SELROZOService.GetLayerName(ESelrozoRCADLayerType.RCAD_LAYER_DIMENSION);
					dim.Color = ESelrozoAcadColor.acByLayer;
					dim.TextMovement = textMovement;
					dim.Update();
					objID.Add((long)dim.ObjectID);
					// Each dimension is recorded both in objID and with rcSys.Trash under this
					// entity's area name and the DIMALIGNED type.
					rcSys.Trash.AddAcadObject(sAreaName, dim.ObjectID, Rcad.Common.Acad.EAcadObjectType.DIMALIGNED);
				}
				SetBoundary();
				bIsDrawn = true;
				return ID;
			}
			catch
			{
				return null;
			}
		}
	}
}

namespace BarNormModels
{
	internal class BarNormBase
	{
		protected RCADSystem system;
		protected IRbcrBarNormDbCtrl barNormDb;

		/// <summary>
		/// barNormDb stays null when RBCRService is null or returns no control, so code that uses
		/// it has to allow for null. Reload is called only on a control that was actually created.
		/// </summary>
		protected BarNormBase(RCADSystem _sys)
		{
			system = _sys;
			if (system.RBCRService != null)
				barNormDb = system.RBCRService.CreateBarNormDbCtrl();
			if (barNormDb != null)
				barNormDb.Reload();
		}
	}
}

namespace CoverSpecs
{
	internal class CoverSpec : Text.PrefixText
	{
		public double Distance;

		public CoverSpec()
		{
			Clear();
		}

		/// <summary>
		/// Copies the text through Value and SetValue, then copies Distance; passing a null cover
		/// throws.
		/// </summary>
		public CoverSpec(CoverSpec cover)
		{
			SetValue(cover.Value());
			Distance = cover.Distance;
		}

		public CoverSpec(string name, double distance)
		{
			SetValue(name);
			Distance = distance;
		}

		public override void Clear()
		{
			base.Clear();
			Distance = 0;
		}

		/// <summary>
		/// Two nulls are equal, and exactly one null is unequal. Two instances are equal when their
		/// distances differ by at most 1e-05 and their PrefixText parts compare equal, so 25.0 and
		/// 25.000005 match but 25.0 and 25.0001 do not. The object casts keep the null checks from
		/// calling this operator again.
		/// </summary>
		public static bool operator ==(CoverSpec a, CoverSpec b)
		{
			if ((object)a != null && (object)b != null)
			{
				if (Math.Abs(a.Distance - b.Distance) > 1e-05)
					return false;
				if ((Text.PrefixText)a != (Text.PrefixText)b)
					return false;
			}
			if ((object)a == null && (object)b != null)
				return false;
			if ((object)a != null && (object)b == null)
				return false;
			return true;
		}

		public static bool operator !=(CoverSpec a, CoverSpec b)
		{
			return !(a == b);
		}
	}
}

namespace BarTablets
{
	/// <summary>
	/// Holds a fixed six entry slots, each with an index, a name, a comment and a size.
	/// </summary>
	internal class BarTabletRecord
	{
		public int Entry1Index;
		public string Entry1Name;
		public string Entry1Comment;
		public double Entry1Size;
		public int Entry2Index;
		public string Entry2Name;
		public string Entry2Comment;
		public double Entry2Size;
		public int Entry3Index;
		public string Entry3Name;
		public string Entry3Comment;
		public double Entry3Size;
		public int Entry4Index;
		public string Entry4Name;
		public string Entry4Comment;
		public double Entry4Size;
		public int Entry5Index;
		public string Entry5Name;
		public string Entry5Comment;
		public double Entry5Size;
		public int Entry6Index;
		public string Entry6Name;
		public string Entry6Comment;
		public double Entry6Size;
	}
}
