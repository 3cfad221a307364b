/*
 * Describes a cross-section cover as a name, set through the inherited SetName, plus a Distance.
 * The parameterless constructor calls Reset, which zeroes Distance after the base reset.
 */
using System;

namespace Covers
{
  /// <summary>
  /// Покрытие поперечного сечения
  /// </summary>
  internal class CoverItem: j.CoverBase
  {
    public double Distance;

    public CoverItem()
    {
      Reset();
    }
    public CoverItem(CoverItem cover)
    {
      SetName(cover.GetName());
      Distance = cover.Distance;
    }
    public CoverItem(string name, double distance)
    {
      SetName(name);
      Distance = distance;
    }

    public override void Reset()
    {
      base.Reset();
      Distance = 0;
    }

    public static bool operator ==(CoverItem a, CoverItem b)
    {
      // Two non-null items differ when their distances differ by more than 0.00001, so 0.1 and
      // 0.100005 still match, or when the j.CoverBase comparison says they differ. Two nulls are
      // equal, and one null is not.
      if ((object)a != null && (object)b != null)
      {
        if (Math.Abs(a.Distance - b.Distance) > 0.00001)
          return false;
        if ((j.CoverBase)a != (j.CoverBase)b)
          return false;
      }
      if ((object)a == null && (object)b != null)
        return false;
      if ((object)a != null && (object)b == null)
        return false;
      return true;
    }
    public static bool operator !=(CoverItem a, CoverItem b)
    {
      if (a == b)
        return false;
      return true;
    }
  }
}
