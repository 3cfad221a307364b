/*
 * Builds chained aligned dimensions from the POINTS and DISTANCE entries of the constructor's
 * list. DrawEntities converts the points through the preferences, puts one shared text position
 * beside the span from first to last point, and adds one dimension per consecutive pair. It
 * records each dimension's ID and registers it with the trash under the area name. SetTextMovement
 * must be called before DrawEntities to take effect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Rcad.Common;
using Rcad.Common.Acad;
using DrasaRex;


namespace AcadDimensioning
{
    internal class AlignedDimensionEntity : RCADAcadEntityMultiple
    {
        private RCADPointArray points;
        private double distance;
        private ESelrozoAcDimTextMovement textMovement;

        internal AlignedDimensionEntity(RCADSystem _sys, string _sAreaName, SortedList listpar)
            : base(_sys, _sAreaName)
        {
            if (listpar.ContainsKey("POINTS"))
                points = new RCADPointArray((RCADPointArray)listpar["POINTS"]);
            if (listpar.ContainsKey("DISTANCE"))
                distance = (double)listpar["DISTANCE"];
        }

        internal ESelrozoAcDimTextMovement GetTextMovement()
        {
            return textMovement;
        }

        internal void SetTextMovement(ESelrozoAcDimTextMovement movement)
        {
            textMovement = movement;
        }

        internal override long[] DrawEntities()
        {
            try
            {
                RCADPointArray converted = rcSys.Pref.Convert(points);
                RCADVector direction = new RCADVector(converted[0], converted[converted.Count - 1]);
                RCADPoint textPosition = direction.Start + 0.5 * direction;
                // The midpoint of the first-to-last span is shifted along the span's normal by the
                // converted distance. For points (0,0), (4,0) and (10,0), the base is (5,0) and
                // every dimension's text sits there.
                textPosition += rcSys.Pref.Convert(distance) * direction.Normal;
                // n points give n−1 dimensions.
                for (int i = 0; i < converted.Count - 1; i++)
                {
                    ISelrozoAcadDimAligned dimension = Model.AddDimAligned(converted[i].ToArray(), converted[i + 1].ToArray(), textPosition.ToArray());
                    dimension.Layer = rcSys.SELROZOService.GetLayerName((ESelrozoRCADLayerType)1);
                    dimension.Color = (ESelrozoAcadColor)256;
                    dimension.TextMovement = textMovement;
                    dimension.Update();
                    objID.Add((long)dimension.ObjectID);
                    rcSys.Trash.AddAcadObject(sAreaName, dimension.ObjectID, EAcadObjectType.DIMALIGNED);
                }
                SetBoundary();
                bIsDrawn = true;
                return ID;
            }
            catch
            {
                // Any failure yields null, including fewer than one point or a missing POINTS
                // entry.
                return null;
            }
        }
    }
}
