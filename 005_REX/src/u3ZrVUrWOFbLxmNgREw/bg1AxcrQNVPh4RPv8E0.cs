using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Element = Autodesk.Revit.Element;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Symbols;
using App.Geometry;
using Extension;
using REX.Common;
using REX.Common.Revit.Geometry;
using iXTG9B0DGRkxe6ihncn;

namespace u3ZrVUrWOFbLxmNgREw
{
    /// <summary>
    /// The selected parapets, each analysed in base units (metres) in its own frame (X along it,
    /// Y across, Z up), with the slabs it stands on given in that frame. An element is taken when
    /// it can be analysed and stands on a slab; the findings are kept as results. Covers are read
    /// from and set on the elements' cover parameters.
    /// </summary>
    internal class bg1AxcrQNVPh4RPv8E0 : REXExtensionObject
    {
        private const double FeetToMetres = 0.3048;
        private const double Tolerance = 1e-03;

        private readonly vMIKQVr9UqE0W8swfoD.ymhuovrMy2f8ChcKfco kind;
        private readonly Document document;
        private readonly REXAnalyseElement analyser;
        private readonly List<Element> elements = new List<Element>();
        private readonly List<REXElement> geometries = new List<REXElement>();
        private readonly List<f.qEtkDBr6daQOa4Rds6c> slabs = new List<f.qEtkDBr6daQOa4Rds6c>();
        private readonly List<ResultItem> results = new List<ResultItem>();

        public bg1AxcrQNVPh4RPv8E0(REXExtension extension, vMIKQVr9UqE0W8swfoD.ymhuovrMy2f8ChcKfco kind)
            : base(extension)
        {
            this.kind = kind;
            ExternalCommandData commandData = extension.Revit.CommandData();
            document = commandData.Application.ActiveDocument;
            analyser = new REXAnalyseElement(commandData, true);
        }

        /// <summary>
        /// Takes a wall or a family instance that can be analysed and stands on a slab; false (with
        /// a finding) otherwise, or when it is already taken.
        /// </summary>
        public bool Add(Element element)
        {
            if (!(element is Wall) && !(element is FamilyInstance))
                return false;
            foreach (Element taken in elements)
            {
                if (taken.Id.Value == element.Id.Value)
                    return false;
            }
            REXElement geometry = analyser.GetElem(element);
            if (geometry == null)
            {
                results.Add(new ResultItem(ValidationIssueKind.LIAUkmJUR, element.Name));
                return false;
            }
            f.qEtkDBr6daQOa4Rds6c supports = FindSlabs(geometry);
            if (supports.w65YLZdaM() == 0)
            {
                results.Add(new ResultItem(ValidationIssueKind.s5SNkgusT, element.Name));
                return false;
            }
            elements.Add(element);
            geometries.Add(geometry);
            slabs.Add(supports);
            return true;
        }

        public void Clear()
        {
            elements.Clear();
            geometries.Clear();
            slabs.Clear();
            results.Clear();
        }

        public int GetCount()
        {
            return elements.Count;
        }

        public Element GetElement(int index)
        {
            return elements[index];
        }

        public REXElement GetRexElement(int index)
        {
            return geometries[index];
        }

        public List<ResultItem> GetResults()
        {
            return results;
        }

        /// <summary>
        /// True when the framework grants a licence level for the feature; otherwise every element
        /// gets a finding (when asked to) and false is returned.
        /// </summary>
        public bool CheckLicense(bool report, t6vNnQrnJPAF4J5ZYIM.LicenseFeature feature)
        {
            if (ThisExtension.System.Level != REXLevel.Cood)
                return true;
            if (report)
            {
                foreach (Element element in elements)
                    results.Add(new ResultItem(ValidationIssueKind.a39SwJJap, element.Name));
            }
            return false;
        }

        /// <summary>The first element analysed (in its own frame).</summary>
        public REXElement Hf2MafemC()
        {
            return geometries.Count > 0 ? geometries[0] : null;
        }

        /// <summary>The slabs the first element stands on.</summary>
        public f.qEtkDBr6daQOa4Rds6c kTvRHEk2E()
        {
            return slabs.Count > 0 ? slabs[0] : null;
        }

        /// <summary>The slabs element index stands on.</summary>
        public f.qEtkDBr6daQOa4Rds6c vr(int index)
        {
            return slabs[index];
        }

        /// <summary>Length of the first element along its axis (metres).</summary>
        public double Vt4EfSPNS()
        {
            REXElement geometry = Hf2MafemC();
            return geometry != null ? geometry.Length : 0.0;
        }

        /// <summary>Family name of the first element.</summary>
        public string Z7M4QbRlV()
        {
            Parameter parameter = elements.Count > 0 && elements[0].ObjectType != null ? elements[0].ObjectType.get_Parameter(BuiltInParameter.SYMBOL_FAMILY_NAME_PARAM) : null;
            return parameter != null ? parameter.AsString() ?? "" : "";
        }

        /// <summary>Type name of the first element.</summary>
        public string fFShLlLOC()
        {
            return elements.Count > 0 && elements[0].ObjectType != null ? elements[0].ObjectType.Name ?? "" : "";
        }

        /// <summary>Name of the level of the first element.</summary>
        public string YpxH7RXD6()
        {
            if (elements.Count == 0)
                return "";
            foreach (BuiltInParameter id in new[] { BuiltInParameter.WALL_BASE_CONSTRAINT, BuiltInParameter.FAMILY_LEVEL_PARAM, BuiltInParameter.FAMILY_BASE_LEVEL_PARAM })
            {
                Parameter parameter = elements[0].get_Parameter(id);
                if (parameter == null)
                    continue;
                ElementId levelId = parameter.AsElementId();
                Element level = document.get_Element(ref levelId);
                if (level != null)
                    return level.Name ?? "";
            }
            return "";
        }

        /// <summary>Section outline of element index (its frame) added to the list.</summary>
        public void eUYwDhOdl(int index, Ipp7CJ09R6Ya325gt2G.TtpGGU0MPdhogNQoJcl outlines)
        {
            REXElement geometry = geometries[index];
            ParamSection section = geometry.typeElement == REXElementType.BEAM ? geometry.sectionBase : geometry.sectionWidth;
            if (section != null)
                outlines.Add(section.rvtContourFaceCoord);
        }

        /// <summary>The cover types of the document.</summary>
        public ReadOnlyCollection<RebarCoverType> XHHqznw5rC()
        {
            List<RebarCoverType> covers = new List<RebarCoverType>();
            foreach (RebarCoverType cover in document.RebarCoverTypes)
                covers.Add(cover);
            return covers.AsReadOnly();
        }

        /// <summary>Name of the cover type the element's other faces have.</summary>
        public string ANrZBaxtQ(REXElement geometry)
        {
            if (geometry == null || geometry.familyInst == null)
                return "";
            Parameter parameter = geometry.familyInst.get_Parameter(BuiltInParameter.CLEAR_COVER_OTHER);
            if (parameter == null)
                return "";
            ElementId id = parameter.AsElementId();
            Element cover = document.get_Element(ref id);
            return cover != null ? cover.Name ?? "" : "";
        }

        /// <summary>Gives the faces of the element the given covers (null leaves a face as it
        /// is): other, top, bottom, exterior, interior.</summary>
        public void duGUUJRJC(Element element, CoverDescriptor other, CoverDescriptor top, CoverDescriptor bottom, CoverDescriptor exterior, CoverDescriptor interior)
        {
            SetCover(element, BuiltInParameter.CLEAR_COVER_OTHER, other);
            SetCover(element, BuiltInParameter.CLEAR_COVER_TOP, top);
            SetCover(element, BuiltInParameter.CLEAR_COVER_BOTTOM, bottom);
            SetCover(element, BuiltInParameter.CLEAR_COVER_EXTERIOR, exterior);
            SetCover(element, BuiltInParameter.CLEAR_COVER_INTERIOR, interior);
        }

        /// <summary>The covers given to every selected element.</summary>
        public void mJSNfc3rl(CoverDescriptor other, CoverDescriptor top, CoverDescriptor bottom, CoverDescriptor exterior, CoverDescriptor interior)
        {
            foreach (Element element in elements)
                duGUUJRJC(element, other, top, bottom, exterior, interior);
        }

        /// <summary>
        /// The cover type of the descriptor (by name, else by distance) set on the element's cover
        /// parameter.
        /// </summary>
        private void SetCover(Element element, BuiltInParameter id, CoverDescriptor cover)
        {
            Parameter parameter = cover != null ? element.get_Parameter(id) : null;
            if (parameter == null)
                return;
            RebarCoverType found = null;
            foreach (RebarCoverType type in document.RebarCoverTypes)
            {
                if (type.Name == cover.GetName())
                {
                    found = type;
                    break;
                }
                if (found == null && Math.Abs(type.CoverDistance * FeetToMetres - cover.Distance) < 1e-06)
                    found = type;
            }
            if (found == null)
                return;
            ElementId coverId = found.Id;
            parameter.Set(ref coverId);
        }

        /// <summary>
        /// The floors under the element: their top meets its bottom and their outline holds the
        /// middle of its foot; each is given in the element's frame.
        /// </summary>
        private f.qEtkDBr6daQOa4Rds6c FindSlabs(REXElement geometry)
        {
            f.qEtkDBr6daQOa4Rds6c found = new f.qEtkDBr6daQOa4Rds6c();
            XYZArray box = geometry.rvtBox;
            XYZ foot = new XYZ((box[0].X + box[1].X) / 2.0, (box[0].Y + box[1].Y) / 2.0, Math.Min(box[0].Z, box[1].Z));
            ElementIterator iterator = document.get_Elements(typeof(Floor));
            iterator.Reset();
            while (iterator.MoveNext())
            {
                Floor floor = iterator.Current as Floor;
                REXElement slab = floor != null ? analyser.GetElem(floor) : null;
                if (slab == null || slab.sectionBase == null)
                    continue;
                slab = analyser.TransformElem(slab, geometry.rvtTransform);
                double top = Math.Max(slab.rvtBox[0].Z, slab.rvtBox[1].Z);
                double bottom = Math.Min(slab.rvtBox[0].Z, slab.rvtBox[1].Z);
                if (foot.Z > top + Tolerance || foot.Z < bottom - Tolerance)
                    continue;
                if (GeometryMath.IsPointInPolygon(slab.sectionBase.rvtContourFaceCoord, foot))
                    found.Add(slab);
            }
            return found;
        }
    }
}
