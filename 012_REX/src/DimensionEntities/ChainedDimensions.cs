/*
 * Draws a chain of aligned dimensions between consecutive points taken from a parameter list, with
 * every dimension line passing through one shared point that is offset from the chord between the
 * first and last point. The constructor captures the points and the offset. The text-movement
 * setting is read only at draw time, so SetTextMovement must be called before DrawEntities.
 */
using Rcad.Common;
using Rcad.Common.Acad;
using DrasaRex;
using System;
using System.Collections;

namespace DimensionEntities {
  internal class ChainedDimensions : RCADAcadEntityMultiple {
    private RCADPointArray points;
    private double distance;
    private ESelrozoAcDimTextMovement textMovement;

    /// <summary>
    /// A missing POINTS key leaves points null, which makes DrawEntities fail and return null. A
    /// missing DISTANCE key leaves the offset at zero.
    /// </summary>
    internal ChainedDimensions(RCADSystem _sys, string _sAreaName, SortedList listpar) : base(_sys, _sAreaName) {
      if (listpar.ContainsKey((object)"POINTS")) {
        points = new RCADPointArray((RCADPointArray)listpar[(object)"POINTS"]);
      }
      if (listpar.ContainsKey((object)"DISTANCE")) {
        distance = (double)listpar[(object)"DISTANCE"];
      }
    }

    internal ESelrozoAcDimTextMovement GetTextMovement() {
      return textMovement;
    }

    internal void SetTextMovement(ESelrozoAcDimTextMovement a) {
      textMovement = a;
    }

    internal override long[] DrawEntities() {
      try {
        RCADPointArray pointArray = rcSys.Pref.Convert(points);
        RCADVector vector = new RCADVector(pointArray[0], pointArray[pointArray.Count - 1]);
        // This is the midpoint of the first-to-last chord, moved along its normal by the converted
        // distance. For example, points at x=0, 2 and 5 give a midpoint at x=2.5, and a distance
        // of 0 leaves pt on the chord.
        RCADPoint pt = vector.Start + 0.5 * vector;
        pt += rcSys.Pref.Convert(distance) * vector.Normal;
        // N points give N-1 dimensions. Each one is recorded in objID and registered with the
        // trash under this area name.
        for (int i = 0; i < pointArray.Count - 1; i++) {
          ISelrozoAcadDimAligned val = Model.AddDimAligned((object)pointArray[i].ToArray(), (object)pointArray[i + 1].ToArray(), (object)pt.ToArray());
          val.Layer = rcSys.SELROZOService.GetLayerName((ESelrozoRCADLayerType)1);
          val.Color = (ESelrozoAcadColor)256;
          val.TextMovement = textMovement;
          val.Update();
          objID.Add((object)(long)val.ObjectID);
          rcSys.Trash.AddAcadObject(sAreaName, val.ObjectID, EAcadObjectType.DIMALIGNED);
        }
        SetBoundary();
        bIsDrawn = true;
        return ID;
      } catch {
        return null;
      }
    }
  }
}
