using System.Collections.Generic;
using Autodesk.Revit;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Symbols;
using App.Geometry;
using App.Settings.Flags;
using Measurements;
using REX.Common;
using REX.Common.Revit.Geometry;
using REX.DReinfWallCorner;
using REX.DReinfWallCorner.Resources.Strings;
using Robotics.Materials;
using WallCornerReinforcement;

namespace WallCornerReinforcement3
{
    /// <summary>Kinds of CAD host elements a layout reads.</summary>
    internal enum ElementKind
    {
        Wall
    }

    /// <summary>Which hook of a bar is placed at one of its ends.</summary>
    internal enum HookEnd
    {
        None,
        Start,
        End
    }

    /// <summary>
    /// One CAD host element the extension reinforces, read into the extension's geometry (metres):
    /// its box, frame and sections, its level and base, and the covers of its faces.
    /// </summary>
    internal class ElementLayout : ExtensionBase
    {
        /// <summary>An element and its geometry as the analysis read it.</summary>
        public class LayoutItem
        {
            public Element RevitElement;

            public REXElement Element;
        }

        public readonly List<LayoutItem> Items = new List<LayoutItem>();

        private readonly ElementKind kind;
        private Material2 material;

        public ElementLayout(REXExtension Extension, ElementKind ElementType)
            : base(Extension)
        {
            kind = ElementType;
        }

        /// <summary>Takes the element in (an element of another kind is left out).</summary>
        public void AttachElement(Element element)
        {
            if (element != null && kind == ElementKind.Wall && element is Autodesk.Revit.Elements.Wall)
                Items.Add(new LayoutItem { RevitElement = element });
        }

        public int GetLayoutCount()
        {
            return Items.Count;
        }

        /// <summary>
        /// Reads the geometry of every element (lengths in metres). An element that can't be read,
        /// or has no width section, is an error; true when all were read.
        /// </summary>
        public bool Analyze(bool keepExisting, ViewFlags flags)
        {
            ClearErrors();
            REXAnalyseElement analyzer = new REXAnalyseElement(ThisExtension.Revit.CommandData(), true);
            bool ok = Items.Count > 0;
            foreach (LayoutItem item in Items)
            {
                if (keepExisting && item.Element != null)
                    continue;
                item.Element = analyzer.GetElem(item.RevitElement);
                if (item.Element == null || item.Element.sectionWidth == null)
                {
                    AddError(ErrorKind.FatalError, Texts.ErrorElementGeom());
                    ok = false;
                }
            }
            return ok;
        }

        public REXElement GetRexElement()
        {
            return Items.Count > 0 ? Items[0].Element : null;
        }

        public Element GetRevitElement()
        {
            return Items.Count > 0 ? Items[0].RevitElement : null;
        }

        /// <summary>The section of the first element (null when it has none of that kind).</summary>
        public ParamSection GetSection(REXSectionTypeCut cut)
        {
            REXElement element = GetRexElement();
            if (element == null)
                return null;
            switch (cut)
            {
                case REXSectionTypeCut.WIDTH:
                    return element.sectionWidth;
                case REXSectionTypeCut.BASE:
                    return element.sectionBase;
                case REXSectionTypeCut.TOP:
                    return element.sectionTop;
                default:
                    return element.sectionLong;
            }
        }

        /// <summary>The element's type name (family and type).</summary>
        public string GetTitle()
        {
            Element element = GetRevitElement();
            return element == null ? "" : element.Name;
        }

        /// <summary>The element's type name with its id, as the pages list the walls.</summary>
        public string GetElementName()
        {
            Element element = GetRevitElement();
            return element == null ? "" : element.Name + " [" + element.Id.Value + "]";
        }

        /// <summary>Name of the level the element stands on ("" without one).</summary>
        public string GetLevelName()
        {
            Element level = GetLevel();
            return level == null ? "" : level.Name;
        }

        /// <summary>Elevation of the element's level (metres).</summary>
        public double GetBaseHeight()
        {
            Autodesk.Revit.Elements.Level level = GetLevel() as Autodesk.Revit.Elements.Level;
            return level == null ? 0.0 : UnitConverter.FromRevit(ThisContext, level.Elevation);
        }

        /// <summary>Offset of the element's base from its level (metres).</summary>
        public double GetStoreyOffset()
        {
            Element element = GetRevitElement();
            Parameter offset = element == null ? null : element.get_Parameter(BuiltInParameter.WALL_BASE_OFFSET);
            return offset == null ? 0.0 : UnitConverter.FromRevit(ThisContext, offset.AsDouble());
        }

        /// <summary>
        /// Gives the element's faces the covers (a null cover leaves that face as it is): each
        /// cover is a cover type of the document of that name and distance, made when missing.
        /// </summary>
        public void SetCovers(Element element, LabeledDistance other, LabeledDistance top, LabeledDistance bottom, LabeledDistance exterior, LabeledDistance interior)
        {
            if (element == null)
                return;
            SetCover(element, BuiltInParameter.CLEAR_COVER_OTHER, other);
            SetCover(element, BuiltInParameter.CLEAR_COVER_TOP, top);
            SetCover(element, BuiltInParameter.CLEAR_COVER_BOTTOM, bottom);
            SetCover(element, BuiltInParameter.CLEAR_COVER_EXTERIOR, exterior);
            SetCover(element, BuiltInParameter.CLEAR_COVER_INTERIOR, interior);
        }

        /// <summary>The material the layout's bars are made of.</summary>
        public void ApplyMaterial(Material2 value)
        {
            material = value;
        }

        public Material2 GetMaterial()
        {
            return material;
        }

        private Element GetLevel()
        {
            Element element = GetRevitElement();
            if (element == null)
                return null;
            ElementId id = GeometryMath.GetParameterElementId(element, BuiltInParameter.WALL_BASE_CONSTRAINT);
            return element.Document.get_Element(ref id);
        }

        private void SetCover(Element element, BuiltInParameter face, LabeledDistance cover)
        {
            Parameter parameter = element.get_Parameter(face);
            if (cover == null || parameter == null)
                return;
            RebarCoverType type = FindCoverType(element.Document, cover);
            if (type == null)
                return;
            ElementId id = type.Id;
            parameter.Set(ref id);
        }

        private static RebarCoverType FindCoverType(Document document, LabeledDistance cover)
        {
            double distance = UnitConverter.ToRevit(cover.Distance);
            RebarCoverType any = null;
            foreach (RebarCoverType type in document.RebarCoverTypes)
            {
                if (type.Name == cover.Text && System.Math.Abs(type.CoverDistance - distance) < 1e-6)
                    return type;
                any = any ?? type;
            }
            if (any == null)
                return null;
            RebarCoverType made = (RebarCoverType)any.Duplicate(cover.Text);
            made.CoverDistance = distance;
            return made;
        }
    }
}
