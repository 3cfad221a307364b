using System;
using System.Collections.Generic;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Element = Autodesk.Revit.Element;
using REX.Common.Revit.Geometry;
using REX.DReinfFootingSpread;

namespace FootingReinforcement
{
    /// <summary>
    /// The spread footings of a run, each with the column standing on it, read from the host
    /// document. Sizes come from the footing's and the column's parameters (instance first, then
    /// type) and are kept in metres; the host works in feet.
    /// </summary>
    internal class FootingModel
    {
        public const double FeetToMeters = 0.3048;

        private Document document;

        private List<FamilyInstance> footings = new List<FamilyInstance>();

        private List<FamilyInstance> columns = new List<FamilyInstance>();

        private List<ExtensionRecord> records = new List<ExtensionRecord>();

        private ElementSelection selection;

        public FootingModel(Document document)
        {
            this.document = document;
        }

        /// <summary>
        /// Takes a footing (a structural foundation family instance) once; anything else is
        /// refused.
        /// </summary>
        public bool AddElement(Element element)
        {
            FamilyInstance footing = element as FamilyInstance;
            if (footing == null || !IsFooting(footing))
            {
                return false;
            }
            foreach (FamilyInstance known in footings)
            {
                if (known.Id.Value == footing.Id.Value)
                {
                    return false;
                }
            }
            footings.Add(footing);
            columns.Add(FindColumn(footing));
            return true;
        }

        public static bool IsFooting(FamilyInstance instance)
        {
            if (instance.StructuralType == Autodesk.Revit.Structural.Enums.StructuralType.Footing)
            {
                return true;
            }
            return instance.Category != null && instance.Category.Id.Value == (int)BuiltInCategory.OST_StructuralFoundation;
        }

        public static bool IsColumn(FamilyInstance instance)
        {
            if (instance.StructuralType == Autodesk.Revit.Structural.Enums.StructuralType.Column)
            {
                return true;
            }
            return instance.Category != null && instance.Category.Id.Value == (int)BuiltInCategory.OST_StructuralColumns;
        }

        /// <summary>
        /// Each footing must have a length, width and thickness. In Footing mode the footings are
        /// checked alone; in FootingAndColumn mode each must also carry a column. Every failure
        /// is kept as a record.
        /// </summary>
        public bool Validate(bool keepRecords, ValidationMode mode)
        {
            records.Clear();
            selection = new ElementSelection();
            for (int i = 0; i < footings.Count; i++)
            {
                DataGeometry geometry = ReadGeometry(i);
                if (geometry.L_Bottom <= 0.0 || geometry.B_Bottom <= 0.0 || geometry.H <= 0.0)
                {
                    records.Add(new ExtensionRecord(ValidationCode.GeometryCheckFailed, footings[i].Name));
                    continue;
                }
                if (mode == ValidationMode.FootingAndColumn && columns[i] == null)
                {
                    records.Add(new ExtensionRecord(ValidationCode.InvalidElementSpan, footings[i].Name));
                    continue;
                }
                selection.Add(new REXElement(footings[i]));
            }
            if (!keepRecords)
            {
                records.Clear();
            }
            return selection.Count() > 0 && selection.Count() == footings.Count;
        }

        public ElementSelection GetSelection()
        {
            return selection;
        }

        public int GetElementCount()
        {
            return footings.Count;
        }

        public Element GetElement(int index)
        {
            return footings[index];
        }

        public FamilyInstance GetFooting(int index)
        {
            return footings[index];
        }

        public FamilyInstance GetColumn(int index)
        {
            return columns[index];
        }

        public List<ExtensionRecord> GetRecords()
        {
            return records;
        }

        public void Clear()
        {
            footings.Clear();
            columns.Clear();
            records.Clear();
            selection = null;
        }

        /// <summary>
        /// The column standing on the footing: a column whose location lies inside the footing's
        /// plan; null when there is none.
        /// </summary>
        private FamilyInstance FindColumn(FamilyInstance footing)
        {
            LocationPoint place = footing.Location as LocationPoint;
            if (place == null || document == null)
            {
                return null;
            }
            double length = Size(footing, "Width") / FeetToMeters;
            double width = Size(footing, "Length") / FeetToMeters;
            ElementIterator iterator = document.get_Elements(typeof(FamilyInstance));
            iterator.Reset();
            while (iterator.MoveNext())
            {
                FamilyInstance column = iterator.Current as FamilyInstance;
                if (column == null || !IsColumn(column))
                {
                    continue;
                }
                LocationPoint at = column.Location as LocationPoint;
                if (at == null)
                {
                    continue;
                }
                double[] local = ToLocal(place, at.Point);
                if (Math.Abs(local[0]) <= 0.5 * length && Math.Abs(local[1]) <= 0.5 * width)
                {
                    return column;
                }
            }
            return null;
        }

        /// <summary>
        /// A point relative to the footing's location point (feet); the footing's axes are the
        /// document's.
        /// </summary>
        public static double[] ToLocal(LocationPoint place, XYZ point)
        {
            return new double[] { point.X - place.Point.X, point.Y - place.Point.Y, point.Z - place.Point.Z };
        }

        /// <summary>
        /// A length parameter in metres, from the instance or else its type; 0 when neither has it.
        /// </summary>
        public static double Size(FamilyInstance instance, string name)
        {
            Parameter parameter = Named(instance, name);
            if (parameter == null && instance.Symbol != null)
            {
                parameter = Named(instance.Symbol, name);
            }
            if (parameter == null)
            {
                return 0.0;
            }
            return parameter.AsDouble() * FeetToMeters;
        }

        private static Parameter Named(Element element, string name)
        {
            foreach (Parameter parameter in element.Parameters)
            {
                if (parameter.Definition != null && parameter.Definition.Name == name)
                {
                    return parameter;
                }
            }
            return null;
        }

        /// <summary>
        /// The footing of index as the extension sees it: its "Width" runs along the plan x axis
        /// (the extension's length L), its "Length" along y (the extension's width B). A footing
        /// with a pier ("Pier Length", "Pier Width", "Pier Height") is a T section, one with a
        /// smaller top ("Top Length", "Top Width", "Edge Thickness") a trapezoid, any other a
        /// rectangle. The column is rectangular ("b" along x, "h" along y), round ("d", or "b"
        /// alone), or of another section when it has neither.
        /// </summary>
        public DataGeometry ReadGeometry(int index)
        {
            FamilyInstance footing = footings[index];
            DataGeometry geometry = new DataGeometry();
            geometry.L_Bottom = Size(footing, "Width");
            geometry.B_Bottom = Size(footing, "Length");
            double thickness = Size(footing, "Foundation Thickness");
            double pierLength = Size(footing, "Pier Length");
            double pierWidth = Size(footing, "Pier Width");
            double pierHeight = Size(footing, "Pier Height");
            double topLength = Size(footing, "Top Length");
            double topWidth = Size(footing, "Top Width");
            double edge = Size(footing, "Edge Thickness");
            if (pierLength > 0.0 && pierWidth > 0.0 && pierHeight > 0.0)
            {
                geometry.typeFooting = TypeFooting.T_SECTION;
                geometry.L_Top = pierLength;
                geometry.B_Top = pierWidth;
                geometry.H = thickness + pierHeight;
                geometry.Hadd = thickness;
            }
            else if (topLength > 0.0 && topWidth > 0.0 && edge > 0.0)
            {
                geometry.typeFooting = TypeFooting.TRAPEZOID;
                geometry.L_Top = topLength;
                geometry.B_Top = topWidth;
                geometry.H = thickness;
                geometry.Hadd = edge;
                geometry.HTrap = thickness;
                geometry.HaddTrap = edge;
            }
            else
            {
                geometry.typeFooting = TypeFooting.RECTANGLE;
                geometry.L_Top = geometry.L_Bottom;
                geometry.B_Top = geometry.B_Bottom;
                geometry.H = thickness;
                geometry.Hadd = thickness;
            }
            FamilyInstance column = columns[index];
            LocationPoint place = footing.Location as LocationPoint;
            // Without a column the pier is taken as centred.
            double cx = 0.0;
            double cy = 0.0;
            if (column == null)
            {
                geometry.typeColumn = TypeColumn.NULL;
            }
            else
            {
                LocationPoint at = column.Location as LocationPoint;
                if (place != null && at != null)
                {
                    double[] local = ToLocal(place, at.Point);
                    cx = local[0] * FeetToMeters;
                    cy = local[1] * FeetToMeters;
                }
                double b = Size(column, "b");
                double h = Size(column, "h");
                double d = Size(column, "d");
                if (d <= 0.0 && b > 0.0 && h <= 0.0)
                {
                    d = b;
                }
                if (d > 0.0)
                {
                    geometry.typeColumn = TypeColumn.CIRCLE;
                    geometry.Rad = 0.5 * d;
                    geometry.L_Column = d;
                    geometry.B_Column = d;
                }
                else if (b > 0.0 && h > 0.0)
                {
                    geometry.typeColumn = TypeColumn.RECTANGLE;
                    geometry.L_Column = b;
                    geometry.B_Column = h;
                }
                else
                {
                    geometry.typeColumn = TypeColumn.OTHER;
                }
            }
            // The column (or the pier centre) is placed by its distances to the footing edges:
            // Xt from its +x face to the footing's +x edge, Yt from the footing's -y edge to its
            // -y face; Xc and Yc are the pier margins on the -x and +y sides, a pier being centred
            // on its column.
            double lc = geometry.L_Column;
            double bc = geometry.B_Column;
            geometry.Xt = 0.5 * geometry.L_Bottom - (cx + 0.5 * lc);
            geometry.Yt = (cy - 0.5 * bc) + 0.5 * geometry.B_Bottom;
            if (geometry.typeFooting == TypeFooting.RECTANGLE)
            {
                // The "pier" of a plain footing is the footing itself.
                geometry.Xc = (cx - 0.5 * lc) + 0.5 * geometry.L_Bottom;
                geometry.Yc = 0.5 * geometry.B_Bottom - (cy + 0.5 * bc);
            }
            else
            {
                geometry.Xc = 0.5 * (geometry.L_Top - lc);
                geometry.Yc = 0.5 * (geometry.B_Top - bc);
            }
            // The column's section: x, y of its corners about its centre; none for a round column or without one.
            geometry.secionColumn = geometry.typeColumn == TypeColumn.RECTANGLE
                ? new double[] { -0.5 * lc, -0.5 * bc, 0.5 * lc, -0.5 * bc, 0.5 * lc, 0.5 * bc, -0.5 * lc, 0.5 * bc } : new double[0];
            return geometry;
        }
    }
}
