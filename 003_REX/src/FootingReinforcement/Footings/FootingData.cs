using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Symbols;
using REX.Common;
using REX.Common.Revit.Geometry;
using Element = Autodesk.Revit.Element;

namespace FootingReinforcement
{
    /// <summary>
    /// The footings of one run: the elements, their analysed sections (in metres) and the walls
    /// standing on them, their cover types, and the problems found while reading them.
    /// </summary>
    internal class FootingData : REXExtensionObject
    {
        /// <summary>A wall stands on a footing when its bottom is this close (metres) to the footing top.</summary>
        private const double Touch = 0.01;

        private readonly ElementCategory category;
        private readonly Document document;
        private readonly REXAnalyseElement analyser;
        private readonly List<Element> footings = new List<Element>();
        private readonly List<ElementSectionInfo> geometries = new List<ElementSectionInfo>();
        private readonly List<ErrorRecord> errors = new List<ErrorRecord>();
        private readonly Dictionary<int, Analysis.LayerList> layers = new Dictionary<int, Analysis.LayerList>();

        public FootingData(REXExtension Extension, ElementCategory category)
            : base(Extension)
        {
            this.category = category;
            ExternalCommandData commandData = Extension.Revit.CommandData();
            document = commandData.Application.ActiveDocument;
            analyser = new REXAnalyseElement(commandData, true);
        }

        /// <summary>Adds the footing once; false for null or for one already added.</summary>
        public bool AddFooting(Element element)
        {
            if (element == null)
                return false;
            foreach (Element e in footings)
                if (e.Id.Value == element.Id.Value)
                    return false;
            footings.Add(element);
            return true;
        }

        public void Clear()
        {
            footings.Clear();
            geometries.Clear();
            errors.Clear();
            layers.Clear();
        }

        public int FootingCount() { return footings.Count; }

        public Element GetFooting(int index) { return footings[index]; }

        public List<ErrorRecord> GetErrors() { return errors; }

        /// <summary>
        /// Analyses every footing; with findDependences and the full mode also the walls standing
        /// on it. False when a footing cannot be read or its section or length differs from the first one.
        /// </summary>
        public bool LoadGeometry(bool findDependences, SectionLoadMode mode)
        {
            geometries.Clear();
            errors.Clear();
            bool ok = footings.Count > 0;
            foreach (Element footing in footings)
            {
                REXElement element = analyser.GetElem(footing);
                if (element == null || element.sectionBase == null || element.sectionWidth == null)
                {
                    errors.Add(new ErrorRecord(element == null ? ErrorCode.ElementNotSupported : ErrorCode.SectionIncomplete, footing.Name));
                    geometries.Add(null);
                    ok = false;
                    continue;
                }
                List<REXElement> walls = findDependences && mode == SectionLoadMode.Full ? FindWalls(footing) : new List<REXElement>();
                int kind = footing is ContFooting ? 2 : (walls.Count > 0 ? 3 : 1);
                geometries.Add(new ElementSectionInfo(element, walls, kind));
            }
            // Bars are laid out once for all footings, so every footing must have the section and length of the first.
            for (int i = 1; ok && i < geometries.Count; i++)
            {
                if (!SameSection(geometries[0].Element, geometries[i].Element))
                {
                    errors.Add(new ErrorRecord(ErrorCode.GeometryCheckFailed, footings[i].Name));
                    ok = false;
                }
            }
            return ok;
        }

        public ElementSectionInfo GetFootingGeometry()
        {
            return geometries.Count > 0 ? geometries[0] : null;
        }

        public REXElement GetFootingElement()
        {
            ElementSectionInfo info = GetFootingGeometry();
            return info == null ? null : info.Element;
        }

        public ParamSection GetSection(REXSectionTypeCut cut)
        {
            return SectionOf(GetFootingElement(), cut);
        }

        /// <summary>The frame of the footing: its own axes and origin in model metres.</summary>
        public TransformDbl GetFootingFrame(int index)
        {
            if (index < 0 || index >= geometries.Count || geometries[index] == null)
                return null;
            return geometries[index].Element.dblTransform;
        }

        internal static ParamSection SectionOf(REXElement element, REXSectionTypeCut cut)
        {
            if (element == null)
                return null;
            switch (cut)
            {
                case REXSectionTypeCut.BASE: return element.sectionBase;
                case REXSectionTypeCut.TOP: return element.sectionTop;
                case REXSectionTypeCut.ALONG: return element.sectionLong;
                case REXSectionTypeCut.WIDTH: return element.sectionWidth;
                default: return null;
            }
        }

        /// <summary>Thickness of the wall on the first footing; 0 without a wall.</summary>
        public double GetWallThickness()
        {
            ElementSectionInfo info = GetFootingGeometry();
            ParamSection wall = info == null ? null : info.GetDependenceSection(1, REXSectionTypeCut.BASE);
            return wall == null ? 0.0 : wall.Dimens.b;
        }

        public ReadOnlyCollection<RebarCoverType> GetCoverTypes()
        {
            List<RebarCoverType> list = new List<RebarCoverType>();
            foreach (RebarCoverType t in document.RebarCoverTypes)
                list.Add(t);
            return list.AsReadOnly();
        }

        /// <summary>Name of the cover type on the element's bottom face (a footing) or exterior face (a wall).</summary>
        public string GetCoverName(REXElement element)
        {
            if (element == null || element.familyInst == null)
                return "";
            BuiltInParameter face = element.typeElement == REXElementType.WALL ? BuiltInParameter.CLEAR_COVER_EXTERIOR : BuiltInParameter.CLEAR_COVER_BOTTOM;
            ElementId id = App.Geometry.GeometryMath.GetParameterElementId(element.familyInst, face);
            RebarCoverType cover = document.get_Element(ref id) as RebarCoverType;
            return cover == null ? "" : cover.Name;
        }

        /// <summary>Sets the footings' bottom, top and other faces to these covers; a null cover leaves its face.</summary>
        public void SetFootingCovers(DowelCustomValue bottom, DowelCustomValue top, DowelCustomValue other, DowelCustomValue exterior, DowelCustomValue interior)
        {
            foreach (Element footing in footings)
                SetElementCovers(footing, exterior, interior, other, top, bottom);
        }

        /// <summary>
        /// Sets the element's faces to the cover types of those names, making a type (a copy of an
        /// existing one) for a cover the document lacks. A null cover leaves its face.
        /// </summary>
        public void SetElementCovers(Element element, DowelCustomValue exterior, DowelCustomValue interior, DowelCustomValue other,
            DowelCustomValue top, DowelCustomValue bottom)
        {
            if (element == null)
                return;
            SetCover(element, BuiltInParameter.CLEAR_COVER_EXTERIOR, exterior);
            SetCover(element, BuiltInParameter.CLEAR_COVER_INTERIOR, interior);
            SetCover(element, BuiltInParameter.CLEAR_COVER_OTHER, other);
            SetCover(element, BuiltInParameter.CLEAR_COVER_TOP, top);
            SetCover(element, BuiltInParameter.CLEAR_COVER_BOTTOM, bottom);
        }

        public void SetLayers(int index, Analysis.LayerList list)
        {
            layers[index] = list;
        }

        /// <summary>The type name shared by all footings; empty when they differ.</summary>
        public string GetName()
        {
            string name = null;
            foreach (Element footing in footings)
            {
                if (name == null)
                    name = footing.Name ?? "";
                else if (name != footing.Name)
                    return "";
            }
            return name ?? "";
        }

        /// <summary>The level name shared by all footings; empty when they differ.</summary>
        public string GetUnit()
        {
            string name = null;
            foreach (Element footing in footings)
            {
                string level = LevelOf(footing);
                if (name == null)
                    name = level;
                else if (name != level)
                    return "";
            }
            return name ?? "";
        }

        /// <summary>The comment of the first footing.</summary>
        public string GetRemark()
        {
            if (footings.Count == 0)
                return "";
            foreach (Parameter p in footings[0].Parameters)
                if (p.Definition != null && p.Definition.Name == "Comments")
                    return p.AsString() ?? "";
            return "";
        }

        /// <summary>Length of the first footing in metres.</summary>
        public double GetWidth()
        {
            REXElement element = GetFootingElement();
            return element == null ? 0.0 : element.Length;
        }

        /// <summary>True when all footings are of one type.</summary>
        public bool GetIsDefault()
        {
            return footings.Count > 0 && GetName() != "";
        }

        /// <summary>True when all footings stand on one level.</summary>
        public bool GetIsLocked()
        {
            return footings.Count > 0 && GetUnit() != "";
        }

        private string LevelOf(Element element)
        {
            ElementId id = App.Geometry.GeometryMath.GetParameterElementId(element, BuiltInParameter.FAMILY_LEVEL_PARAM);
            Element level = document.get_Element(ref id);
            return level == null ? "" : level.Name;
        }

        private void SetCover(Element element, BuiltInParameter face, DowelCustomValue cover)
        {
            if (cover == null)
                return;
            Parameter p = element.get_Parameter(face);
            if (p == null || p.IsReadOnly)
                return;
            RebarCoverType type = FindOrAddCover(cover);
            if (type == null)
                return;
            ElementId id = type.Id;
            p.Set(ref id);
        }

        private RebarCoverType FindOrAddCover(DowelCustomValue cover)
        {
            RebarCoverType any = null;
            foreach (RebarCoverType t in document.RebarCoverTypes)
            {
                if (t.Name == cover.GetName())
                    return t;
                any = t;
            }
            if (any == null)
                return null;
            RebarCoverType copy = any.Duplicate(cover.GetName()) as RebarCoverType;
            if (copy != null)
                copy.CoverDistance = UnitConverter.ToHostLength(cover.Value);
            return copy;
        }

        /// <summary>The walls whose bottom lies on the footing's top, within its plan.</summary>
        private List<REXElement> FindWalls(Element footing)
        {
            List<REXElement> walls = new List<REXElement>();
            double[] box = ModelBox(footing);
            if (box == null)
                return walls;
            ElementIterator iterator = document.get_Elements(typeof(Wall));
            while (iterator.MoveNext())
            {
                Element e = iterator.Current as Element;
                double[] w = ModelBox(e);
                if (w == null)
                    continue;
                bool onTop = System.Math.Abs(w[2] - box[5]) < Touch;
                bool inside = w[0] < box[3] - Touch && w[3] > box[0] + Touch && w[1] < box[4] - Touch && w[4] > box[1] + Touch;
                if (onTop && inside)
                {
                    REXElement element = analyser.GetElem(e);
                    if (element != null)
                        walls.Add(element);
                }
            }
            return walls;
        }

        /// <summary>Box of the element's geometry in model metres: min x, y, z then max x, y, z; null without geometry.</summary>
        private static double[] ModelBox(Element element)
        {
            Autodesk.Revit.Geometry.Element geometry = element.get_Geometry(new Options());
            if (geometry == null)
                return null;
            double[] box = null;
            foreach (GeometryObject o in geometry.Objects)
                AddToBox(o, null, ref box);
            return box;
        }

        private static void AddToBox(GeometryObject o, Transform t, ref double[] box)
        {
            Instance instance = o as Instance;
            if (instance != null)
            {
                foreach (GeometryObject inner in instance.SymbolGeometry.Objects)
                    AddToBox(inner, instance.Transform, ref box);
                return;
            }
            Solid solid = o as Solid;
            if (solid == null)
                return;
            foreach (Edge edge in solid.Edges)
            {
                foreach (XYZ p in edge.Tessellate())
                {
                    XYZ q = t == null ? p : new XYZ(t.Origin.X + p.X * t.BasisX.X + p.Y * t.BasisY.X + p.Z * t.BasisZ.X,
                        t.Origin.Y + p.X * t.BasisX.Y + p.Y * t.BasisY.Y + p.Z * t.BasisZ.Y, t.Origin.Z + p.X * t.BasisX.Z + p.Y * t.BasisY.Z + p.Z * t.BasisZ.Z);
                    double[] m = { q.X * UnitConverter.MetresPerFoot, q.Y * UnitConverter.MetresPerFoot, q.Z * UnitConverter.MetresPerFoot };
                    if (box == null)
                        box = new double[] { m[0], m[1], m[2], m[0], m[1], m[2] };
                    for (int k = 0; k < 3; k++)
                    {
                        box[k] = System.Math.Min(box[k], m[k]);
                        box[k + 3] = System.Math.Max(box[k + 3], m[k]);
                    }
                }
            }
        }

        private static bool SameSection(REXElement a, REXElement b)
        {
            ParamSection sa = a.sectionWidth, sb = b.sectionWidth;
            return sa.type == sb.type && System.Math.Abs(sa.Dimens.b - sb.Dimens.b) < 0.00001 && System.Math.Abs(sa.Dimens.h - sb.Dimens.h) < 0.00001
                && System.Math.Abs(a.sectionBase.Dimens.b - b.sectionBase.Dimens.b) < 0.00001;
        }
    }
}
