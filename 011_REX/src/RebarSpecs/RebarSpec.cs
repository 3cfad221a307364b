/*
 * Bar specification holding a family name from its FamilyName base, a diameter and an ordered list
 * of BarParameters sets. Constructors build empty, single-set or copied specs; accessors read the
 * list by 0-based index, and the equality operators compare name, diameter within a tolerance and
 * each parameter set in order.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.REX.Common;
using System.Linq;


using Rcad.Common;

namespace RebarSpecs
{
	/// <summary>
	/// Class for reinforcing bar
	/// </summary>

	class RebarSpec : FamilyNaming.FamilyName
	{
		/// <summary>
		/// Sets of parameters
		/// </summary>

		private List<RebarData2.BarParameters> barParameters;

		/// <summary>
		/// Bar diameter
		/// </summary>

		private double diameter;

		public RebarSpec()  {

			barParameters = new List<RebarData2.BarParameters>();

			// Reset clears the list, so the list must exist before this call.
			Reset();

		}
		/// <summary>
		/// </summary>
		/// <param name="Bar"></param>

		public RebarSpec(RebarSpec Bar)  {
			SetFamilyName(Bar.GetFamilyName());
			barParameters = new List<RebarData2.BarParameters>();
			diameter = Bar.GetDiameter();

			for (int i = 0;i < Bar.GetItemCount();i++) {
				// A new BarParameters object is made per entry, so the source list itself is not
				// shared.
				RebarData2.BarParameters copy = new RebarData2.BarParameters(Bar.GetItem(i));
				barParameters.Add(copy);
			}
		}
		/// <summary>
		/// </summary>
		/// <param name="name"></param>
		/// <param name="Diam"></param>

		public RebarSpec(
			string name
			, double Diam
		)  {
			SetFamilyName(name);
			diameter = Diam;
			barParameters = new List<RebarData2.BarParameters>();
		}
		/// <summary>
		/// </summary>
		/// <param name="name"></param>
		/// <param name="Diam"></param>
		/// <param name="parameter"></param>

		public RebarSpec(
			string name
			, double Diam
			, RebarData2.BarParameters parameter
		)  {
			SetFamilyName(name);
			diameter = Diam;
			barParameters = new List<RebarData2.BarParameters>();
			// A null parameter leaves the list empty.
			if (null != parameter) {
				barParameters.Add(parameter);
			}
		}
		/// <summary>
		/// </summary>
		/// <param name="name"></param>
		/// <param name="Diam"></param>
		/// <param name="bendDiam"></param>
		/// <param name="bendHookDiam"></param>
		/// <param name="bendStirrupDiameter"></param>
		/// <param name="material"></param>

		public RebarSpec(
			string name
			, double Diam
			, double bendDiam
			, double bendHookDiam
			, double bendStirrupDiameter
			, MaterialData.Material2 material
		)  {
			SetFamilyName(name);
			diameter = Diam;
			barParameters = new List<RebarData2.BarParameters>();
			// The bend diameters and material form the single initial parameter set.
			RebarData2.BarParameters defaultParameter = new RebarData2.BarParameters(bendDiam
				, bendHookDiam
				, bendStirrupDiameter
				, material);
			barParameters.Add(defaultParameter);
		}

		static RebarSpec() { }
		/// <summary>
		/// </summary>

		public override void Reset(
		) {

			base.Reset();

			barParameters.Clear();
			diameter = 0;
		}

		/// <summary>
		/// </summary>
		/// <param name="param"></param>

		public void AddItem(
			RebarData2.BarParameters param
		) {

			barParameters.Add(param);
		}

		/// <summary>
		/// </summary>
		/// <returns></returns>

		public int GetItemCount(
		) {

			return barParameters.Count;
		}

		/// <summary>
		/// </summary>
		/// <param name="i"></param>
		/// <returns></returns>

		public RebarData2.BarParameters GetItem(
			int i
		) {

			// An out-of-range index gives a new default BarParameters instead of throwing; that
			// object is not in the list.
			if (i < 0 || i >= barParameters.Count) {
				return new RebarData2.BarParameters();
			}

			return barParameters[i];
		}

		/// <summary>
		/// </summary>
		/// <param name="param"></param>
		/// <returns></returns>

		public int IndexOf(
			RebarData2.BarParameters param
		) {

			for ( int i = 0; i < barParameters.Count; i++ ) {
				// Matching goes by the BarParameters == operator; the first match wins and -1
				// means none.
				if (barParameters[i] == param) {
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// </summary>
		/// <returns></returns>

		public ReadOnlyCollection<RebarData2.BarParameters> GetItems(
		) {

			// The wrapper is a read-only view over the live list, so later AddItem calls show
			// through it.
			ReadOnlyCollection<RebarData2.BarParameters> items = new ReadOnlyCollection<RebarData2.BarParameters>(barParameters);

			return items;
		}

		/// <summary>
		/// </summary>
		/// <returns></returns>

		public double GetDiameter(
		) {

			return diameter;
		}
		public void SetDiameter(
			double value
		) {

			diameter = value;
		}

		public static bool operator ==(
			RebarSpec left
			, RebarSpec right
		) {

			if (!ReferenceEquals(left, null) && !ReferenceEquals(right, null)) {
				// The casts select the FamilyName operator to compare name data; comparing as
				// RebarSpec would call this operator again.
				if ((FamilyNaming.FamilyName) left != (FamilyNaming.FamilyName) right) {
					return false;
				}
				// Diameters within 1e-05 count as equal, for example 12.0 and 12.000004.
				if (Math.Abs(left.GetDiameter() - right.GetDiameter()) > 1e-05) {
					return false;
				}
				if (left.GetItemCount() != right.GetItemCount()) {
					return false;
				}
				// Parameter sets are compared pairwise in order, so the same sets in another order
				// are unequal.
				for ( int i = 0; i < left.GetItemCount(); i++ ) {
					if (left.GetItem(i) != right.GetItem(i)) {
						return false;
					}
				}
			}

			//
			// Check if both values are null
			//
			if (ReferenceEquals(left, null) && !ReferenceEquals(right, null)) {
				return false;
			}

			if (!ReferenceEquals(left, null) && ReferenceEquals(right, null)) {
				return false;
			}

			// Reached when both are null or when both are non-null and every check passed.
			return true;
		}
		public static bool operator !=(
			RebarSpec left
			, RebarSpec right
		) {

			// Defined as the negation of ==, so the null rules and tolerance are the same.
			if (left == right) {
				return false;
			}

			return true;
		}
	}
}
