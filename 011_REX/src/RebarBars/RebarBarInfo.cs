/*
 * Carries the inputs for one bar in a host element: shape kind, scale, cover, spacing, a position,
 * a point list and arrays of bar types, hook types and hook kinds. The constructor zeroes the
 * numbers, sets the shape kind to Disabled and leaves all three arrays null, so callers must fill
 * HookKinds before asking for a hook orientation.
 */
using System.Windows.Forms;
using Autodesk.Revit.Structural.Enums;

namespace RebarBars
{
    /// <summary>
    /// Коллекция параметров
    /// компонент 
    /// </summary>
    internal class RebarBarInfo
    {
        public Autodesk.Revit.Element HostElement;
        public App.States.StateKind ShapeKind;
        public double Scale, Cover, Spacing;
        public Autodesk.Revit.Geometry.XYZ Position;
        public Autodesk.Revit.Geometry.XYZArray Points;
        public Autodesk.Revit.Symbols.RebarBarType[] BarTypes;
        public Autodesk.Revit.Symbols.RebarHookType[] HookTypes;
        public RebarFields.RebarField[] HookKinds;

        /// <summary>
        /// Reads HookKinds at the given index: the default value or Position gives Left, and any
        /// other kind gives Right. The array must be set and the index in range, or the lookup
        /// throws.
        /// </summary>
        public RebarHookOrientation GetHookOrientation(int index)
        {
            if (HookKinds[index] == default(RebarFields.RebarField) ||
                HookKinds[index] == RebarFields.RebarField.Position)
                return Autodesk.Revit.Structural.Enums.RebarHookOrientation.Left;
            return Autodesk.Revit.Structural.Enums.RebarHookOrientation.Right;
        }

        public RebarBarInfo()
        {
            Spacing = 0.0;
            ShapeKind = App.States.StateKind.Disabled;
            Position = new Autodesk.Revit.Geometry.XYZ();
            Points = new Autodesk.Revit.Geometry.XYZArray();
            BarTypes = null;
            HookTypes = null;
            HookKinds = null;
            Scale = 0.0;
            Cover = 0.0;
        }
    }
}
