/*
 * Builds RebarGroup lists from an RC reinforcing bar collection and folds together groups that
 * match. Each Create method wraps each bar in its own group through Load, walking the collection
 * with 1-based indices. It then passes the list to one of two merge routines: MergeEqualGroups
 * matches by the == operator and MergeEquivalentGroups by RebarGroup.AreEquivalent. Merging moves
 * the bars and their bar data from the matched group into the first group and removes the matched
 * group, in place on the caller's list. The progress variants skip bars whose Load throws.
 */
namespace RebarGrouping
{
  internal class RebarConverter
  {
    public RebarConverter()
    {
    }

    /// <summary>
    /// Returns null for a null bar; otherwise a group holding just that bar, with no merging.
    /// </summary>
    public RebarModel.RebarGroup CreateGroup(butl.RCReinforcingBar bar)
    {
      if (bar == null)
        return (RebarModel.RebarGroup) null;
      RebarModel.RebarGroup group = new RebarModel.RebarGroup();
      group.Load(bar);
      return group;
    }

    /// <summary>
    /// Returns null for a null or empty collection. A Load failure is not caught here and
    /// propagates to the caller.
    /// </summary>
    public System.Collections.Generic.List<RebarModel.RebarGroup> CreateEqualGroups(butl.RCReinforcingBars bars)
    {
      if (bars == null)
        return (System.Collections.Generic.List<RebarModel.RebarGroup>) null;
      if (((butl.IRCReinforcingBars) bars).Count > 0)
      {
        System.Collections.Generic.List<RebarModel.RebarGroup> list = new System.Collections.Generic.List<RebarModel.RebarGroup>();
        // The collection is indexed from 1 to Count inclusive.
        for (int index = 1; index <= ((butl.IRCReinforcingBars) bars).Count; ++index)
        {
          RebarModel.RebarGroup group = new RebarModel.RebarGroup();
          group.Load(((butl.IRCReinforcingBars) bars)[index]);
          list.Add(group);
        }
        if (list.Count > 0)
          this.MergeEqualGroups(ref list);
        return list;
      }
      return (System.Collections.Generic.List<RebarModel.RebarGroup>) null;
    }

    /// <summary>
    /// Returns an empty list, not null, when every bar fails to load, because the merge is skipped
    /// and the list is still returned.
    /// </summary>
    public System.Collections.Generic.List<RebarModel.RebarGroup> CreateEqualGroupsWithProgress(butl.RCReinforcingBars bars, Autodesk.REX.Common.IREXProgress progress)
    {
      if (bars == null)
        return (System.Collections.Generic.List<RebarModel.RebarGroup>) null;
      if (((butl.IRCReinforcingBars) bars).Count > 0)
      {
        System.Collections.Generic.List<RebarModel.RebarGroup> list = new System.Collections.Generic.List<RebarModel.RebarGroup>();
        bool flag = true;
        for (int index = 1; index <= ((butl.IRCReinforcingBars) bars).Count; ++index)
        {
          RebarModel.RebarGroup group = new RebarModel.RebarGroup();
          flag = true;
          try
          {
            group.Load(((butl.IRCReinforcingBars) bars)[index]);
          }
          catch (System.Exception)
          {
            flag = false;
          }
          if (flag)
            list.Add(group);
          // Stepped for failed bars too, so a non-null progress advances exactly Count times.
          if (progress != null)
            progress.Step();
        }
        if (list.Count > 0)
          this.MergeEqualGroups(ref list);
        return list;
      }
      return (System.Collections.Generic.List<RebarModel.RebarGroup>) null;
    }

    /// <summary>
    /// Returns false without changes when there are fewer than two groups, and true otherwise,
    /// whether or not anything merged. For example, with [A, B, C] and A == C, the first pass
    /// matches C at index 2, appends its bars to A and removes C, leaving [A, B]; the next pass
    /// finds no match and the loop ends.
    /// </summary>
    public bool MergeEqualGroups(ref System.Collections.Generic.List<RebarModel.RebarGroup> groups)
    {
      if (groups.Count > 1)
      {
        bool flag1 = true;
        while (flag1)
        {
          flag1 = false;
          foreach (RebarModel.RebarGroup group1 in groups)
          {
            int index1 = -1;
            bool flag2 = false;
            foreach (RebarModel.RebarGroup group2 in groups)
            {
              ++index1;
              // The reference check stops a group from matching itself, since group1 == group2
              // alone decides the match.
              if (!object.ReferenceEquals((object) group1, (object) group2) && group1 == group2)
              {
                int index2 = -1;
                foreach (RebarCommon.BarItem barItem in group2.Bars)
                {
                  ++index2;
                  group1.Bars.Add(barItem);
                  // Bar data is read by the 0-based position in group2 and stored under group1's
                  // new bar count, which is the 1-based position of the bar just added.
                  group1.AddBarData(group1.Bars.Count, group2.GetBarData(index2));
                }
                // index1 tracks group2's position because foreach gives none. After the removal
                // both loops break and the scan restarts, since changing the list would invalidate
                // the running enumerators.
                groups.RemoveAt(index1);
                flag1 = true;
                flag2 = true;
                break;
              }
            }
            if (flag2)
              break;
          }
        }
        return true;
      }
      return false;
    }

    /// <summary>
    /// Works like CreateEqualGroupsWithProgress, but merges groups that AreEquivalent rather than
    /// those that compare equal with ==.
    /// </summary>
    public System.Collections.Generic.List<RebarModel.RebarGroup> CreateMergedGroupsWithProgress(butl.RCReinforcingBars bars, Autodesk.REX.Common.IREXProgress progress)
    {
      if (bars == null)
        return (System.Collections.Generic.List<RebarModel.RebarGroup>) null;
      if (((butl.IRCReinforcingBars) bars).Count > 0)
      {
        System.Collections.Generic.List<RebarModel.RebarGroup> list = new System.Collections.Generic.List<RebarModel.RebarGroup>();
        bool flag = true;
        for (int index = 1; index <= ((butl.IRCReinforcingBars) bars).Count; ++index)
        {
          RebarModel.RebarGroup group = new RebarModel.RebarGroup();
          flag = true;
          try
          {
            group.Load(((butl.IRCReinforcingBars) bars)[index]);
          }
          catch (System.Exception)
          {
            flag = false;
          }
          if (flag)
            list.Add(group);
          if (progress != null)
            progress.Step();
        }
        if (list.Count > 0)
          this.MergeEquivalentGroups(ref list);
        return list;
      }
      return (System.Collections.Generic.List<RebarModel.RebarGroup>) null;
    }

    /// <summary>
    /// Uses the same pass-and-restart scheme as MergeEqualGroups, with RebarGroup.AreEquivalent as
    /// the match test. Each merge restarts the scan from the first group, so a pass can compare
    /// every pair of groups.
    /// </summary>
    public bool MergeEquivalentGroups(ref System.Collections.Generic.List<RebarModel.RebarGroup> groups)
    {
      if (groups.Count > 1)
      {
        bool flag1 = true;
        while (flag1)
        {
          flag1 = false;
          foreach (RebarModel.RebarGroup group1 in groups)
          {
            int index1 = -1;
            bool flag2 = false;
            foreach (RebarModel.RebarGroup group2 in groups)
            {
              ++index1;
              if (!object.ReferenceEquals((object) group1, (object) group2) && RebarModel.RebarGroup.AreEquivalent(group1, group2))
              {
                int index2 = -1;
                foreach (RebarCommon.BarItem barItem in group2.Bars)
                {
                  ++index2;
                  group1.Bars.Add(barItem);
                  group1.AddBarData(group1.Bars.Count, group2.GetBarData(index2));
                }
                groups.RemoveAt(index1);
                flag1 = true;
                flag2 = true;
                break;
              }
            }
            if (flag2)
              break;
          }
        }
        return true;
      }
      return false;
    }
  }
}
