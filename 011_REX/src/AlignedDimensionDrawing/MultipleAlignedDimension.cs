/*
 * Builds a chain of aligned dimensions between consecutive points taken from a parameter list. The
 * constructor stores the points and offset, and SetTextMovement can set the text placement.
 * DrawEntities converts the stored values and places every dimension line at one shared offset
 * position. It registers each created object and returns the collected IDs, or null if any step
 * throws.
 */
using System;
namespace AlignedDimensionDrawing
{
  /// <summary>
  /// Вставка линейной размерной линии.
  /// </summary>
  internal class MultipleAlignedDimension : Rcad.Common.Acad.RCADAcadEntityMultiple
  {
    /// <summary>
    /// Точки.
    /// </summary>
    private Rcad.Common.RCADPointArray dimPoints;
    /// <summary>
    /// Расстояние выноса.
    /// </summary>
    private double offsetDistance;

    /// <summary>
    /// Положение текста.
    /// </summary>
    private DrasaRex.ESelrozoAcDimTextMovement textMovement;

    /// <summary>
    /// Положение текста.
    /// </summary>
    internal new DrasaRex.ESelrozoAcDimTextMovement GetBoundary()
    {
      // Returns the value stored by SetTextMovement, which DrawEntities applies to each dimension.
      return textMovement;
    }

    /// <summary>
    /// Положение текста.
    /// </summary>
    internal void SetTextMovement(DrasaRex.ESelrozoAcDimTextMovement value)
    {
      textMovement = value;
    }
    /// <summary>
    /// Конструктор.
    /// </summary>
    /// <param name="_sys">Система.</param>
    /// <param name="_sAreaName">Имя арматурной позиции.</param>
    /// <param name="listpar">Параметры.</param>
    internal MultipleAlignedDimension(Rcad.Common.RCADSystem _sys, string _sAreaName, System.Collections.SortedList listpar) : base(_sys, _sAreaName)
    {
      //Паарметры
      if (listpar.ContainsKey("POINTS"))
      {
        // When a key is absent, its field keeps its default value: null points or zero offset.
        dimPoints = new Rcad.Common.RCADPointArray((Rcad.Common.RCADPointArray)listpar["POINTS"]);
      }
      if (listpar.ContainsKey("DISTANCE"))
      {
        offsetDistance = (double)listpar["DISTANCE"];
      }
    }
    /// <summary>
    /// Вставка.
    /// </summary>
    internal override long[] DrawEntities()
    {
      try
      {
        Rcad.Common.RCADPointArray points = rcSys.Pref.Convert(dimPoints);

        Rcad.Common.RCADVector vector = new Rcad.Common.RCADVector(points[0], points[points.Count - 1]);
        // All dimensions share this line position. For example, a first point (0,0) and last point
        // (10,0) give the midpoint (5,0), which is then shifted by the converted offset along the
        // normal so that the chain lines up.
        Rcad.Common.RCADPoint lineStartPoint = vector.Start + 0.5 * vector;
        lineStartPoint += rcSys.Pref.Convert(offsetDistance) * vector.Normal;

        // Four points yield three dimensions, and a single point yields none.
        for (int i = 0; i < points.Count - 1; i++)
        {
          DrasaRex.ISelrozoAcadDimAligned dimension = Model.AddDimAligned(points[i].ToArray(), points[i + 1].ToArray(), lineStartPoint.ToArray());
          dimension.Layer = rcSys.SELROZOService.GetLayerName(DrasaRex.ESelrozoRCADLayerType.RBCTRCADLayerInit);
          dimension.Color = DrasaRex.ESelrozoAcadColor.acByLayer;
          dimension.TextMovement = textMovement;
          dimension.Update();
          // Each ID is kept for the returned result and is also registered in the trash under this
          // area name.
          objID.Add((long)dimension.ObjectID);
          rcSys.Trash.AddAcadObject(sAreaName, dimension.ObjectID, Rcad.Common.Acad.EAcadObjectType.DIMALIGNED);
        }
        SetBoundary();
        // The drawn flag is set only after every dimension in the loop has been created without an
        // exception.
        bIsDrawn = true;
        return ID;
      }
      catch
      { return null; }
    }
  }
}
