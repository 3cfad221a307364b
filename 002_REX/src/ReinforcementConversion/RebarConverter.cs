/*
 * Turns reinforcing bars from a butl.RCReinforcingBars collection into RebarModel objects, each
 * filled by rE1TvZOMC, and then folds matching models together. ConvertBars lets a failing bar
 * throw. The two progress variants instead skip a bar whose conversion throws and still step the
 * progress object once per bar. MergeEqualBars joins models that are equal under RebarModel's ==
 * operator, and MergeSimilarBars joins those accepted by RebarModel.v63Y6c1GK. In both, the
 * surviving model takes the other's segments and the other is removed from the list.
 */
namespace ReinforcementConversion {
	using System;
	using System.Collections.Generic;
	
	using System.Windows.Forms;
	
	using Autodesk.Revit;
	using Autodesk.Revit.Structural;
	
	using QE9Hppc1JE5oPprCsnJ;
	
	internal class RebarConverter {
		
		// Methods
		public RebarConverter() {}
		
		/// <summary>
		/// Converts a single bar without any merging; a null bar gives null.
		/// </summary>
		public RebarModel ConvertBar(butl.RCReinforcingBar pRCReinforcingBar)
		{
			if (pRCReinforcingBar == null)
			{
				return null;
			}
			RebarModel rebarF;
            rebarF = new RebarModel();
			rebarF.rE1TvZOMC(pRCReinforcingBar);
            return rebarF;
		}
        /// <summary>
        /// Returns null both for a null collection and for an empty one, never an empty list.
        /// </summary>
        public System.Collections.Generic.List<QE9Hppc1JE5oPprCsnJ.RebarModel> ConvertBars(butl.RCReinforcingBars rCReinforcingBars)
		{
			if (rCReinforcingBars == null)
			{
				return null;
			}

            if (rCReinforcingBars.Count > 0)
            {
                System.Collections.Generic.List<QE9Hppc1JE5oPprCsnJ.RebarModel> rebarsF;
                rebarsF = new System.Collections.Generic.List<QE9Hppc1JE5oPprCsnJ.RebarModel>();

                // The collection is read with indices 1 through Count, so a collection of 3 bars
                // is read at 1, 2 and 3.
                for (System.Int32 Index = 1; Index <= rCReinforcingBars.Count; Index++)
                {
                    QE9Hppc1JE5oPprCsnJ.RebarModel rebarF;
                    rebarF = new QE9Hppc1JE5oPprCsnJ.RebarModel();

                    rebarF.rE1TvZOMC(rCReinforcingBars[Index]);
                    rebarsF.Add(rebarF);
                }

                if (rebarsF.Count > 0)	// so dam bao rol chi chua 1 lan BF giong nhau
                {
                    MergeEqualBars(ref rebarsF);
                }

                return rebarsF;
            }

            return null;
		}
		/// <summary>
		/// A bar whose conversion throws is left out, so the result can be an empty list even
		/// though the input had bars. Null still means the input was null or empty.
		/// </summary>
		public System.Collections.Generic.List<QE9Hppc1JE5oPprCsnJ.RebarModel> ConvertBarsWithProgressMergeEqual(butl.RCReinforcingBars rCReinforcingBars, Autodesk.REX.Common.IREXProgress irtn)
		{
			if (rCReinforcingBars == null)
			{
				return null;
			}
			if (rCReinforcingBars.Count > 0)
			{
				System.Collections.Generic.List<QE9Hppc1JE5oPprCsnJ.RebarModel> list;
				list = new System.Collections.Generic.List<QE9Hppc1JE5oPprCsnJ.RebarModel>();
				bool flag = true;
				for (System.Int32 Index = 1; Index <= rCReinforcingBars.Count ; Index++)
				{
					RebarModel rebarModel;
					rebarModel = new RebarModel();
					flag  = true;
				    try
				    {
				       rebarModel.rE1TvZOMC(rCReinforcingBars[Index]);
					}
					catch (System.Exception)
					{
						flag = false;
					}
					if (flag)
					{
						list.Add(rebarModel);
					}
					// Step is called for every bar, failed or not, so a progress range set to the
					// bar count ends full.
					if (irtn != (Autodesk.REX.Common.IREXProgress)null)
					{
						irtn.Step();
					}
				}
				if (list.Count > 0) // so dam bao rol chi chua 1 lan BF giong nhau
				{
					MergeEqualBars(ref list);
				}
				return list;
			}
			return null;
		}
		/// <summary>
		/// Repeatedly finds the first pair of distinct models that compare equal. It moves every
		/// segment of the second model into the first, calling nd with the new segment count and
		/// the second model's nc value, then removes the second and starts the scan over. The
		/// restart is needed because removing from a list inside foreach would throw. For [A, B, C]
		/// with A == C, C's segments go to A and C is removed, leaving [A, B]. Returns true for any
		/// list of two or more models, whether or not anything merged.
		/// </summary>
		public bool MergeEqualBars(ref System.Collections.Generic.List<RebarModel> rebars)
		{
			if (rebars.Count > 1)
			{
				bool flag = true;
				while (flag)
				{
					flag = false;
					foreach (RebarModel refrebar in rebars)
					{
						// index follows the inner loop's position so that RemoveAt removes exactly
						// the matched model.
						int index = -1;
						foreach (RebarModel rebar in rebars)
						{
							index++;
							// The reference check stops a model from being merged into itself.
							if (!object.ReferenceEquals(refrebar, rebar))
							{
								if (refrebar == rebar) //!! dam bao chi co 1 thanh giong voi so luong fbarinfos
								{
									int icount = -1;
									foreach (ZcvkSMcH508DPlPSKmX.RebarShapeSegment item in rebar.AalPcYuDF4) //fbarinfos
									{
										icount++;
										refrebar.AalPcYuDF4.Add(item);
										refrebar.nd(refrebar.AalPcYuDF4.Count, rebar.nc(icount));
									}
									rebars.RemoveAt(index);
									flag = true;
									break;
								}
							}
						}
						if (flag)
						{
							break;
						}
					}
				}
				return true;
			}
			return false;
		}
		/// <summary>
		/// Follows the same flow as ConvertBarsWithProgressMergeEqual but merges through
		/// MergeSimilarBars.
		/// </summary>
		public System.Collections.Generic.List<RebarModel> ConvertBarsWithProgressMergeSimilar(butl.RCReinforcingBars rCReinforcingBars, Autodesk.REX.Common.IREXProgress irtn)
		{
			if (rCReinforcingBars == null)
			{
				return null;
			}

			if (rCReinforcingBars.Count > 0)
			{
				System.Collections.Generic.List<QE9Hppc1JE5oPprCsnJ.RebarModel> rebarsF;
				rebarsF = new System.Collections.Generic.List<QE9Hppc1JE5oPprCsnJ.RebarModel>();
				bool flag = true;
				for (System.Int32 Index = 1; Index <= rCReinforcingBars.Count ; Index++)
				{
					QE9Hppc1JE5oPprCsnJ.RebarModel rebarF;
					rebarF = new QE9Hppc1JE5oPprCsnJ.RebarModel();
					flag = true;
				    try
				    {
                        rebarF.rE1TvZOMC(rCReinforcingBars[Index]);
					}
					catch (System.Exception)
					{
						flag = false;
					}
					if (flag)
					{
						rebarsF.Add(rebarF);
					}
					if (irtn != (Autodesk.REX.Common.IREXProgress)null)
					{
						irtn.Step();
					}
				}

                if (rebarsF.Count > 0) 	// so dam bao rol chi chua 1 lan BF giong nhau
				{
					MergeSimilarBars(ref rebarsF);
				}
                return rebarsF;
			}

            return null;
		}

		/// <summary>
		/// Runs the same restart-and-merge loop as MergeEqualBars, with
		/// RebarModel.v63Y6c1GK(refrebar, rebar) in place of ==. Because each merge restarts the
		/// scan from the beginning, n models can take on the order of n³ comparisons.
		/// </summary>
		public bool MergeSimilarBars(ref System.Collections.Generic.List<QE9Hppc1JE5oPprCsnJ.RebarModel> rebars)
		{
            if (rebars.Count > 1)
            {
                bool flag = true;		
                while (flag)
                {
                    flag = false;
                    foreach (QE9Hppc1JE5oPprCsnJ.RebarModel refrebar in rebars)
                    {
                        int index = -1;/// dam bao Index convert vao List<> va Index cua 'for' la khac nhau
                        foreach (QE9Hppc1JE5oPprCsnJ.RebarModel rebar in rebars)
                        {
                            index++;
							if (!object.ReferenceEquals(refrebar, rebar))
                            {
								if (QE9Hppc1JE5oPprCsnJ.RebarModel.v63Y6c1GK(refrebar, rebar))
                                {
									int icount = -1;
                                    foreach (ZcvkSMcH508DPlPSKmX.RebarShapeSegment item in rebar.AalPcYuDF4)//fbarinfos
                                    {
                                        icount++;   // dam bao Index convert vao List<> va Index cua 'for' la khac nhau
										refrebar.AalPcYuDF4.Add(item);
                                        refrebar.nd(refrebar.AalPcYuDF4.Count, rebar.nc(icount));
                                    }
									rebars.RemoveAt(index);
									flag = true;
									break;
                                }
                            }
	                    }
						if (flag)
                        {
                            break;
                        }
					}
				}
				return true;
			}
				return false;
		}
	}
}
