/*
 * Formwork object whose boundary queries combine the bounding boxes of entities in its ID array.
 * Both queries return null while ID is null, and they need at least two entries.
 */
using Rcad.Common;
using Rcad.Common.Acad;

namespace FormworkBoundaries
{
  internal class FormworkBoundaryForm : RCADFormwork
  {
    internal FormworkBoundaryForm(RCADSystem rcSys) : this(rcSys, rcSys.Trash.DefaultAreaName())
    {
    }

    internal FormworkBoundaryForm(RCADSystem rcSys, string sArea)
      : base(rcSys, sArea)
    {
    }

    public RCADBoundary GetOuterBoundary()
    {
      if (ID == null)
      {
        return null;
      }
      RCADBoundary b = rcSys.Tool.Boundary(ID[1]);
      RCADBoundary bb = rcSys.Tool.Boundary(ID[0]);
      // The minimum corner takes X and Z from the first entity's box but Y from that box's
      // maximum; the maximum corner is the second entity's maximum.
      return new RCADBoundary(new RCADPoint(bb.Min.X, bb.Max.Y, bb.Min.Z), b.Max);
    }

    public RCADBoundary GetExtendedBoundary()
    {
      if (ID == null)
      {
        return null;
      }
      RCADBoundary b = GetOuterBoundary();
      RCADBoundary a = new RCADBoundary(b.Min, b.Max);
      // If a third entity is present, its box minimum replaces the outer minimum.
      if (ID.Length > 2)
      {
        a = rcSys.Tool.Boundary(ID[2]);
      }
      return new RCADBoundary(a.Min, b.Max);
    }

    }
}
