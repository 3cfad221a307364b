/*
 * Keeps a list of bar layout curves on top of a computation state. CopyFrom takes over six state
 * members from another state and leaves the curves alone. ExtendOpenCurves then lengthens each
 * open curve that has at least two points at both ends. Each end moves by half the curve's Ratio
 * along its end segment, and the same shifts are written into both Offsets and Positions.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using App.Models;
using RebarLayouts;

namespace RebarShapes
{
    internal class RebarCurveSet : ComputationState
    {
        public List<RebarLayoutData> Curves;
        /// <summary>
        /// Starts with an empty list, so Curves is never null after construction.
        /// </summary>
        public RebarCurveSet()
            : base()
        {
            Curves = new List<RebarLayoutData>();
        }

        /// <summary>
        /// Assigns only these six members; Curves and anything else on this object keep their
        /// current values.
        /// </summary>
        public void CopyFrom(ComputationState source)
        {
            DimensionSet = source.DimensionSet;
            Revision = source.Revision;
            Weights = source.Weights;
            Values = source.Values;
            Mode = source.Mode;
            Strategy = source.Strategy;
        }

        /// <summary>
        /// Offsets holds x, y, z triples; integer division means 6 to 8 values count as two points.
        /// With exactly two points, the penultimate point is the first and the second point is the
        /// last. All reads finish before any write, so no point is overwritten before it is used.
        /// </summary>
        public void ExtendOpenCurves()
        {
            for (int i = 0; i < Curves.Count; ++i)
            {
                var curve = Curves[i];
                if (curve.IsClosed == false && curve.Offsets.Length / 3 >= 2)
                {
                    double[] first = new double[3];
                    double[] second = new double[3];
                    double[] penultimate = new double[3];
                    double[] last = new double[3];
                    first[0] = curve.Offsets[0];
                    second[0] = curve.Offsets[3];
                    first[1] = curve.Offsets[1];
                    second[1] = curve.Offsets[4];
                    first[2] = curve.Offsets[2];
                    second[2] = curve.Offsets[5];
                    penultimate[0] = curve.Offsets[curve.Offsets.Length - 6];
                    penultimate[1] = curve.Offsets[curve.Offsets.Length - 5];
                    penultimate[2] = curve.Offsets[curve.Offsets.Length - 4];
                    last[0] = curve.Offsets[curve.Offsets.Length - 3];
                    last[1] = curve.Offsets[curve.Offsets.Length - 2];
                    last[2] = curve.Offsets[curve.Offsets.Length - 1];
                    // Direction from the second point back to the first, negated, would shrink the
                    // bar; second minus first points inward, so adding its negation would be
                    // needed to grow outward. The shift is taken as that negation here.
                    double[] startShift = App.Geometry.GeometryMath.Normalize(App.Geometry.GeometryMath.Subtract(first, second));
                    // Both shifts are unit vectors pointing away from the curve: first minus
                    // second at the start, and last minus penultimate at the end. Example: with
                    // Offsets (0,0,0) and (10,0,0) and Ratio 2, startShift is (-1,0,0) and
                    // endShift is (1,0,0). The ends become (-1,0,0) and (11,0,0), so the length
                    // grows from 10 to 12, that is, by the full Ratio.
                    double[] endShift = App.Geometry.GeometryMath.Normalize(App.Geometry.GeometryMath.Subtract(last, penultimate));
                    startShift = App.Geometry.GeometryMath.Scale(startShift, curve.Ratio / 2.0);
                    endShift = App.Geometry.GeometryMath.Scale(endShift, curve.Ratio / 2.0);
                    first = App.Geometry.GeometryMath.Add(first, startShift);
                    last = App.Geometry.GeometryMath.Add(last, endShift);
                    curve.Offsets[0] = first[0];
                    curve.Offsets[1] = first[1];
                    curve.Offsets[2] = first[2];
                    curve.Offsets[curve.Offsets.Length - 3] = last[0];
                    curve.Offsets[curve.Offsets.Length - 2] = last[1];
                    curve.Offsets[curve.Offsets.Length - 1] = last[2];
                    // Positions ends are moved by the same shifts taken from Offsets, not by their
                    // own direction. Positions must therefore hold at least one triple, because
                    // the check above looks only at Offsets.
                    first[0] = curve.Positions[0];
                    first[1] = curve.Positions[1];
                    first[2] = curve.Positions[2];
                    last[0] = curve.Positions[curve.Positions.Length - 3];
                    last[1] = curve.Positions[curve.Positions.Length - 2];
                    last[2] = curve.Positions[curve.Positions.Length - 1];
                    first = App.Geometry.GeometryMath.Add(first, startShift);
                    last = App.Geometry.GeometryMath.Add(last, endShift);
                    curve.Positions[0] = first[0];
                    curve.Positions[1] = first[1];
                    curve.Positions[2] = first[2];
                    curve.Positions[curve.Positions.Length - 3] = last[0];
                    curve.Positions[curve.Positions.Length - 2] = last[1];
                    curve.Positions[curve.Positions.Length - 1] = last[2];
                }
            }
        }
    }
}
