/*
 * Creates drawing entities (polylines, circles, dimensions, texts, hatches, zigzags and lean
 * concrete) through one RCADSystem. The constructor first makes sure two linetypes exist in the
 * current drawing. Each factory then builds the matching RCAD object from the system, an area name
 * and the shape data. Every factory has an overload without an area name that takes one from
 * sys.Trash.NewString() and forwards to the overload that takes it.
 */
using Rcad.Common;

namespace Rcad.Common.Acad
{   
    public class RCADAcadDraw
    {
        private RCADSystem sys;
        private DrasaRex.ISelrozoAcadModelSpace space;
        public RCADAcadDraw(RCADSystem _sys)
        {
            sys = _sys;
            // The cast to ISelrozoAutoCAD happens outside the try block, so an
            // InvalidCastException or a failure reading the active document reaches the caller.
            space = ((DrasaRex.ISelrozoAutoCAD)sys.ObjAcad).ActiveDocument.ModelSpace;
            try
            {
                // A linetype is loaded from acad.lin only when IsDefined does not find it, so a
                // drawing that already has it is left as is; any exception from the lookup or the
                // load is swallowed, and the drawing then lacks that linetype.
                if (!IsDefined(ELineType.ACAD_ISO10W100))
                    sys.ThisDrawing.LineTypes.Load(ELineType.ACAD_ISO10W100.ToString(), "acad.lin");
                if (!IsDefined(ELineType.ACAD_ISO03W100))
                    sys.ThisDrawing.LineTypes.Load(ELineType.ACAD_ISO03W100.ToString(), "acad.lin");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Scans the linetype collection with indexes 1 to Count inclusive and compares each name
        /// with the enum member's name exactly, case included, returning true on the first match.
        /// </summary>
        private bool IsDefined(ELineType _line)
        {
            for (int i = 1; i <= sys.ThisDrawing.LineTypes.Count; i++)
            {
                if (sys.ThisDrawing.LineTypes[i].name == _line.ToString())
                    return true;
            }
            return false;
        }

        public RCADPolyline Polyline(RCADPointArray _points)
        {
            // With no area given, the area name is whatever sys.Trash.NewString() returns for this
            // call.
            return Polyline(_points, sys.Trash.NewString());
        }

        public RCADPolyline Polyline(RCADPointArray _points, string _area)
        {
            return new RCADPolyline(sys, _area, _points);
        }

        public RCADPolyline Polyline(RCADPointArray _points, ELineType _line)
        {
            return Polyline(_points, _line, sys.Trash.NewString());
        }

        public RCADPolyline Polyline(RCADPointArray _points, ELineType _line, string _area)
        {
            return new RCADPolyline(sys, _area, _points, _line);
        }

        public RCADCircle Circle(RCADPoint _center, double _radius)
        {
            return Circle(_center, _radius, sys.Trash.NewString());
        }

        public RCADCircle Circle(RCADPoint _center, double _radius, string _area)
        {
            return new RCADCircle(sys, _area, _center, _radius);
        }
        
        /// <summary>
        /// param is passed unchanged to RCADDimension; this class neither reads nor checks its
        /// keys.
        /// </summary>
        public RCADDimension Dimension(System.Collections.SortedList param)
        {
            return Dimension(param, sys.Trash.NewString());
        }

        public RCADDimension Dimension(System.Collections.SortedList param, string _area)
        {
            return new RCADDimension(sys, _area, param);
        }

        public RCADText Text(System.Collections.SortedList param)
        {
            return Text(param, sys.Trash.NewString());
        }

        public RCADText Text(System.Collections.SortedList param, string _area)
        {
            return new RCADText(sys, _area, param);
        }

        public RCADHatch Hatch(RCADPointArray points)
        {
            return Hatch(points, sys.Trash.NewString());
        }

        public RCADHatch Hatch(RCADPointArray points, string area)
        {
            // A hatch made without a scale is given scale 0.
            return new RCADHatch(sys, area, points, 0);
        }

        public RCADHatch Hatch(RCADPointArray points, double scale)
        {
            return Hatch(points, scale, sys.Trash.NewString());
        }

        public RCADHatch Hatch(RCADPointArray points, double scale, string area)
        {
            return new RCADHatch(sys, area, points, scale);
        }

        public RCADZigZag ZigZag(RCADPointArray points, double ziglen)
        {
            return ZigZag(points, ziglen, sys.Trash.NewString());
        }

        public RCADZigZag ZigZag(RCADPointArray points, double ziglen, string area)
        {
            return new RCADZigZag(sys, area, points, ziglen);
        }

        public RCADLeanConcrete LeanConcrete(RCADPointArray points, double thick)
        {
            return LeanConcrete(points, thick, sys.Trash.NewString());
        }

        public RCADLeanConcrete LeanConcrete(RCADPointArray points, double thick, string area)
        {
            return new RCADLeanConcrete(sys, area, points, thick);
        }
    }
}
