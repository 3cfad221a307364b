/*
 * Turns bars from a 1-based RCReinforcingBars collection into RebarShapeBuilder objects through
 * LoadFromBar, then folds matching builders together. ConvertBars lets a load failure propagate,
 * while ConvertBarsWithProgress and ConvertBarsAndMerge skip bars that throw and step the optional
 * progress once per bar. Both merge methods append the second builder's positions and bar paths to
 * the first and drop the second; they differ only in the match test, builder equality or equal
 * segment lengths.
 */
using System;
using System.Collections.Generic;





using Autodesk.REX.Common;
using butl;

namespace RebarConversion4
{
	/// <summary>
	/// Converts reinforcing bars into shape builders.
	/// </summary>

	class RebarConverter
	{

		public RebarConverter()
		{

		}
		static RebarConverter() {

		}
		/// <summary>
		/// Create one bar.
		/// </summary>
		/// <param name="inBar"></param>
		/// <returns></returns>

		public RebarModels.RebarShapeBuilder ConvertBar(RCReinforcingBar inBar) {

			if (inBar == null)
				return null;

			RebarModels.RebarShapeBuilder builder = new RebarModels.RebarShapeBuilder();
			builder.LoadFromBar(inBar);
			return builder;
		}

		/// <summary>
		/// Transform all bars from RCReinforcingBars to list.
		/// Equal bars are found and merged.
		/// </summary>
		/// <param name="inBars"></param>
		/// <returns></returns>
		public List<RebarModels.RebarShapeBuilder> ConvertBars(RCReinforcingBars inBars) {

			if (inBars == null)
				return null;
			// An empty collection returns null, not an empty list, so callers must check for null
			// in both cases.
			if (inBars.Count > 0) {
				List<RebarModels.RebarShapeBuilder> builders = new List<RebarModels.RebarShapeBuilder>();
				// The source collection is indexed from 1 to Count inclusive.
				for (int index = 1; index <= inBars.Count; index++) {
					RebarModels.RebarShapeBuilder builder = new RebarModels.RebarShapeBuilder();
					builder.LoadFromBar(inBars[index]);
					builders.Add(builder);
				}
				if (builders.Count > 0) {
					MergeEqualBars(ref builders);
				}
				return builders;
			} else {
				return null;
			}
		}

		/// <summary>
		/// Same as ConvertBars, except that bars which cannot be loaded are skipped
		/// and the progress is stepped for each bar.
		/// Merges equal bars.
		/// </summary>
		/// <param name="inBars"></param>
		/// <param name="inProgress"></param>
		/// <returns></returns>
		public List<RebarModels.RebarShapeBuilder> ConvertBarsWithProgress(RCReinforcingBars inBars, IREXProgress inProgress) {

			if (inBars == null)
				return null;

			if (inBars.Count > 0) {
				List<RebarModels.RebarShapeBuilder> builders = new List<RebarModels.RebarShapeBuilder>();
				bool loaded = true;
				for (int index = 1; index <= inBars.Count; index++) {
					RebarModels.RebarShapeBuilder builder = new RebarModels.RebarShapeBuilder();
					loaded = true;
					// A bar whose load throws is left out and the exception is swallowed.
					try {
						builder.LoadFromBar(inBars[index]);
					}
					catch (Exception) {
						loaded = false;
					}
					if (loaded) {
						builders.Add(builder);
					}
					if (inProgress != null) {
						// Stepped for skipped bars too, so the step count always equals
						// inBars.Count.
						inProgress.Step();
					}
				}
				if (builders.Count > 0) {
					MergeEqualBars(ref builders);
				}
				return builders;
			} else {
				return null;
			}
		}
		public bool MergeEqualBars(
			ref List<RebarModels.RebarShapeBuilder> bars
		) {

			if (bars.Count > 1) {
				bool merged = true;
				while (merged) {
					merged = false;
					foreach (RebarModels.RebarShapeBuilder first in bars) {
						int index = -1;
						foreach (RebarModels.RebarShapeBuilder second in bars) {
							index++;
							// ReferenceEquals keeps a builder from matching itself; first ==
							// second uses the builder type's equality operator.
							if (!ReferenceEquals(first, second) && (first == second)) {
								int pointIndex = -1;
								foreach (LinkModels.RobotPoint position in second.Positions) {
									pointIndex++;
									first.Positions.Add(position);
									// Each appended position gets the second builder's bar path at
									// the same index, stored under the new position count.
									first.SetBarPath(first.Positions.Count, second.GetBarPath(pointIndex));
								}
								// The list changes here, so both foreach loops are left at once
								// and the scan restarts; a List enumerator throws if it moves on
								// after RemoveAt. Example: for [A, B, C] with A equal to C, C's
								// positions go to A, C is removed, and the next pass finds no
								// pair, leaving [A, B].
								bars.RemoveAt(index);
								merged = true;
								break;
							}
						}
						if (merged) {
							break;
						}
					}
				}
				// True means the list had at least two bars, not that anything was merged; fewer
				// bars give false.
				return true;
			} else {
				return false;
			}
		}
		/// <summary>
		/// Same as ConvertBarsWithProgress, except that bars with the same
		/// segment lengths are merged.
		/// </summary>
		/// <param name="inBars"></param>
		/// <param name="inProgress"></param>
		/// <returns></returns>
		public List<RebarModels.RebarShapeBuilder> ConvertBarsAndMerge(RCReinforcingBars inBars, IREXProgress inProgress) {

			if (inBars == null)
				return null;

			if (inBars.Count > 0) {
				List<RebarModels.RebarShapeBuilder> builders = new List<RebarModels.RebarShapeBuilder>();
				bool loaded = true;
				for (int index = 1; index <= inBars.Count; index++) {
					RebarModels.RebarShapeBuilder builder = new RebarModels.RebarShapeBuilder();
					loaded = true;
					try {
						builder.LoadFromBar(inBars[index]);
					}
					catch (Exception) {
						loaded = false;
					}
					if (loaded) {
						builders.Add(builder);
					}
					if (inProgress != null) {
						inProgress.Step();
					}
				}
				if (builders.Count > 0) {
					MergeBarsByEquality(ref builders);
				}
				return builders;
			} else {
				return null;
			}
		}
		public bool MergeBarsByEquality(
			ref List<RebarModels.RebarShapeBuilder> bars
		) {

			if (bars.Count > 1) {
				bool merged = true;
				while (merged) {
					merged = false;
					foreach (RebarModels.RebarShapeBuilder first in bars) {
						int index = -1;
						foreach (RebarModels.RebarShapeBuilder second in bars) {
							index++;
							// Same scheme as MergeEqualBars, but the match test is equal segment
							// lengths only.
							if (!ReferenceEquals(first, second) && (RebarModels.RebarShapeBuilder.HasSameSegmentLengths(first, second))) {
								int pointIndex = -1;
								foreach (LinkModels.RobotPoint position in second.Positions) {
									pointIndex++;
									first.Positions.Add(position);
									first.SetBarPath(first.Positions.Count, second.GetBarPath(pointIndex));
								}
								bars.RemoveAt(index);
								merged = true;
								break;
							}
						}
						if (merged) {
							break;
						}
					}
				}
				return true;
			} else {
				return false;
			}
		}
	}
}
