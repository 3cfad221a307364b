/*
 * Extends BarsShape with arrays of segments, bars, orientations and shapes, plus an
 * automatic-orientation flag. GetHookOrientation turns one stored orientation into a hook side.
 */
namespace RebarHookHelpers
{
    using System;

    using Autodesk.Revit.Structural.Enums;
    using aItttYkuLKcBVGUWPOQ;

    internal class RebarBarShape : BarsShape
    {
        public ColumnContour[] Segments;
        
        public Geometry2.PolarSegment[] Bars;

        public SortOrder[] Orientations;
        
        public BarBending.BarBendingSpec[] Shapes;

        public bool IsAutoOrientation;

        public RebarBarShape()
            : base()
        {
            // New shapes start with automatic orientation turned on.
            this.IsAutoOrientation = true;
        }

        /// <summary>
        /// SortOrder.None and SortOrder.Random map to Left, and every other value maps to Right.
        /// The index must be within Orientations, or the array access throws.
        /// </summary>
        public RebarHookOrientation GetHookOrientation(int i)
        {
            if (this.Orientations[i] == SortOrder.None ||
                this.Orientations[i] == SortOrder.Random)
            {
                return RebarHookOrientation.Left;
            }
            else
            {
                return RebarHookOrientation.Right;
            }
        }     
    }
}
