using System;
using System.Collections;
using Rcad.Common;
using Rcad.Common.Reinforcement;

namespace RebarDrawing
{
    internal partial class RebarDrawingCommand
    {
        /// <summary>
        /// One point distribution in the plan per U-shaped dowel bar drawn in the sections: the
        /// plan positions of both legs of every loop running the way that bar runs (the loops are
        /// split into the two directions as CreateUShapedDowelBars splits them).
        /// </summary>
        private void DistributeUShapedDowels()
        {
            RCADPointArray[] points = new RCADPointArray[dowelBars.Length];
            for (int j = 0; j < points.Length; j++)
            {
                points[j] = new RCADPointArray();
            }
            RCADVector firstDirection = null;
            for (int i = 0; i < result.Dowels.Length; i++)
            {
                RCADPointArray shape = new RCADPointArray(rcadSystem.Pref.Convert(result.Dowels[i].Points, userUnit, drawingUnit));
                RCADVector direction = new RCADVector(shape[1], shape[2]).Unitary;
                if (i == 0)
                {
                    firstDirection = new RCADVector(direction);
                }
                int group = (Math.Abs(Math.Abs(firstDirection.ProductScalar(direction)) - 1.0) > 0.01) ? 1 : 0;
                if (group >= points.Length)
                {
                    group = points.Length - 1;
                }
                points[group].Add(new RCADPoint(shape[1].X, shape[1].Y, 0.0));
                points[group].Add(new RCADPoint(shape[2].X, shape[2].Y, 0.0));
            }
            dowelPointDistributions = new RCADRnfDistrPtFreeBar[2];
            for (int j = 0; j < dowelPointDistributions.Length; j++)
            {
                int bar = Math.Min(j, dowelBars.Length - 1);
                RCADPointArray groupPoints = points[bar];
                groupPoints += planShift.ToPoint();
                SortedList parameters = new SortedList();
                parameters.Add("POINTS", groupPoints);
                parameters.Add("BARID", dowelBars[bar].ID);
                dowelPointDistributions[j] = rcadSystem.Rcad.PointDistrFreeBar(parameters, "PLAN");
                dowelPointDistributions[j].DrawEntity();
            }
        }
    }
}
