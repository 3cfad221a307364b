using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Symbols;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Revit.Geometry;
using REX.DReinfPileCap.Resources.Strings;
using Element = Autodesk.Revit.Element;

namespace REX.DReinfPileCap
{
    /// <summary>
    /// The pile caps of a run and their piles. The first cap (the main element) gives the
    /// geometry the bars are laid out in; every cap must be like it. Each cap is analysed by the
    /// shared element analysis in base units (metres); findings are kept as records. Covers are
    /// read from and written to the caps' cover parameters.
    /// </summary>
    internal class PileHostSet : REXExtensionObject
    {
        private const double Tolerance = 1E-05;

        private readonly HostCategory category;
        private readonly Document document;
        private readonly REXAnalyseElement analyser;
        private readonly List<FamilyInstance> hosts = new List<FamilyInstance>();
        private readonly List<REXElement> elements = new List<REXElement>();
        private readonly List<SteelModel> steelModels = new List<SteelModel>();
        private readonly List<RebarRecord> records = new List<RebarRecord>();
        private readonly List<RebarCoverType> coverTypes = new List<RebarCoverType>();
        private PileGroup piles;

        public PileHostSet(REXExtension extension, HostCategory category)
            : base(extension)
        {
            this.category = category;
            ExternalCommandData commandData = extension.Revit.CommandData();
            document = commandData.Application.ActiveDocument;
            analyser = new REXAnalyseElement(commandData, true);
        }

        /// <summary>
        /// Adds a pile cap (a family instance not added yet); anything else is refused.
        /// </summary>
        public bool AddHost(Element element)
        {
            FamilyInstance instance = element as FamilyInstance;
            if (instance == null)
            {
                return false;
            }
            foreach (FamilyInstance host in hosts)
            {
                if (host.Id.Value == instance.Id.Value)
                {
                    return false;
                }
            }
            hosts.Add(instance);
            steelModels.Add(null);
            return true;
        }

        public void Clear()
        {
            hosts.Clear();
            elements.Clear();
            steelModels.Clear();
            records.Clear();
            piles = null;
        }

        public int HostCount()
        {
            return hosts.Count;
        }

        public Element GetHost(int index)
        {
            return index >= 0 && index < hosts.Count ? hosts[index] : null;
        }

        /// <summary>
        /// Analyses every cap and the piles of the first one; false (with a record) when a cap
        /// cannot be read, has no section of a cap's shape or differs from the first cap.
        /// </summary>
        public bool LoadGeometry(bool withPiles, GeometryWorkerRoute route)
        {
            elements.Clear();
            records.Clear();
            LoadCoverTypes();
            piles = null;
            for (int i = 0; i < hosts.Count; i++)
            {
                REXElement element = analyser.GetElem(hosts[i]);
                if (element == null || element.sectionBase == null || element.sectionBase.type == REXSectionType.IS_NULL)
                {
                    records.Add(new RebarRecord(Texts.ErrorElementGeomText() + " " + hosts[i].Name, true));
                    elements.Clear();
                    return false;
                }
                if (element.sectionBase.type != REXSectionType.IS_RECT && element.sectionBase.type != REXSectionType.IS_POLYGON)
                {
                    records.Add(new RebarRecord(Texts.ErrorSectionInCompleteText() + " " + hosts[i].Name, true));
                    elements.Clear();
                    return false;
                }
                if (i > 0 && !IsLike(elements[0], element))
                {
                    records.Add(new RebarRecord(Texts.ErrorCompareParmeterText() + " " + hosts[i].Name, true));
                    elements.Clear();
                    return false;
                }
                OpenContour(element.sectionBase);
                OpenContour(element.sectionTop);
                elements.Add(element);
            }
            if (withPiles && hosts.Count > 0)
            {
                piles = new PileGroup(analyser, hosts[0], elements[0]);
                if (piles.PileCount() == 0)
                {
                    records.Add(new RebarRecord(Texts.ErrorPilesText() + " " + hosts[0].Name, false));
                }
            }
            return elements.Count > 0;
        }

        /// <summary>
        /// True when every cap was analysed.
        /// </summary>
        public bool IsValid()
        {
            return hosts.Count > 0 && elements.Count == hosts.Count;
        }

        public List<RebarRecord> GetErrors()
        {
            return records;
        }

        /// <summary>The analysed geometry of cap i (null before LoadGeometry).</summary>
        public REXElement GetElement(int index)
        {
            return index >= 0 && index < elements.Count ? elements[index] : null;
        }

        public REXElement GetMainElement()
        {
            return elements.Count > 0 ? elements[0] : null;
        }

        public ParamSection GetSection(REXSectionTypeCut cut)
        {
            REXElement main = GetMainElement();
            if (main == null)
            {
                return new ParamSection();
            }
            if (cut == REXSectionTypeCut.TOP && main.sectionTop != null)
            {
                return main.sectionTop;
            }
            return main.sectionBase;
        }

        public IPileGroup GetPiles()
        {
            if (piles == null)
            {
                piles = new PileGroup(analyser, hosts.Count > 0 ? hosts[0] : null, GetMainElement());
            }
            return piles;
        }

        /// <summary>
        /// Thickness of the cap: the distance between the levels of its base and its top.
        /// </summary>
        public double GetHeight()
        {
            REXElement main = GetMainElement();
            return main != null ? Math.Abs(main.rvtEndPoint.Z - main.rvtStartPoint.Z) : 0.0;
        }

        public ReadOnlyCollection<RebarCoverType> GetCoverTypes()
        {
            return new ReadOnlyCollection<RebarCoverType>(coverTypes);
        }

        /// <summary>
        /// Name of the cover type set on the given faces of the cap the element was read from.
        /// </summary>
        public string GetCoverName(REXElement element, CoverSide side)
        {
            Element host = element != null ? element.familyInst : null;
            Parameter parameter = host != null ? host.get_Parameter(CoverParameter(side)) : null;
            if (parameter == null)
            {
                return "";
            }
            ElementId id = parameter.AsElementId();
            Element cover = document.get_Element(ref id);
            return cover != null ? cover.Name ?? "" : "";
        }

        /// <summary>
        /// Sets the cover types of all caps: the bottom, top and side faces get the cover type
        /// named like the given cover, or else the one of its distance. A null cover leaves its
        /// faces as they are.
        /// </summary>
        public void SetCovers(CoverDefinition bottom, CoverDefinition opposite, CoverDefinition current, CoverDefinition exterior, CoverDefinition interior)
        {
            foreach (FamilyInstance host in hosts)
            {
                SetCover(host, BuiltInParameter.CLEAR_COVER_BOTTOM, bottom);
                SetCover(host, BuiltInParameter.CLEAR_COVER_TOP, opposite);
                SetCover(host, BuiltInParameter.CLEAR_COVER_OTHER, current);
                SetCover(host, BuiltInParameter.CLEAR_COVER_EXTERIOR, exterior);
                SetCover(host, BuiltInParameter.CLEAR_COVER_INTERIOR, interior);
            }
        }

        public void SetSteelModel(int index, SteelModel steelModel)
        {
            if (index >= 0 && index < steelModels.Count)
            {
                steelModels[index] = steelModel;
            }
        }

        /// <summary>Type name of the first cap.</summary>
        public string GetName()
        {
            return hosts.Count > 0 ? hosts[0].Name ?? "" : "";
        }

        /// <summary>Family name of the first cap.</summary>
        public string GetDetail()
        {
            FamilySymbol symbol = hosts.Count > 0 ? hosts[0].Symbol : null;
            return symbol != null && symbol.Family != null ? symbol.Family.Name ?? "" : "";
        }

        /// <summary>Structural material of the first cap.</summary>
        public string GetMaterial()
        {
            return hosts.Count > 0 ? hosts[0].Material.ToString() : "";
        }

        /// <summary>Level of the soffit of the first cap (base units).</summary>
        public double GetSpacing()
        {
            REXElement main = GetMainElement();
            if (main == null)
            {
                return 0.0;
            }
            Autodesk.Revit.Geometry.XYZ start = App.Geometry.GeometryMath.TransformPoint(main.rvtStartPoint, main.rvtTransform);
            Autodesk.Revit.Geometry.XYZ end = App.Geometry.GeometryMath.TransformPoint(main.rvtEndPoint, main.rvtTransform);
            return Math.Min(start.Z, end.Z);
        }

        /// <summary>True when the first cap has a material to show.</summary>
        public bool IsActive()
        {
            return GetMaterial() != "";
        }

        /// <summary>True when the caps were analysed, so their level can be shown.</summary>
        public bool IsDefault()
        {
            return IsValid();
        }

        private bool IsLike(REXElement first, REXElement other)
        {
            REXSectionDimens a = first.sectionBase.Dimens;
            REXSectionDimens b = other.sectionBase.Dimens;
            return first.sectionBase.type == other.sectionBase.type && Math.Abs(a.b - b.b) < Tolerance && Math.Abs(a.h - b.h) < Tolerance
                && Math.Abs(Math.Abs(first.rvtEndPoint.Z - first.rvtStartPoint.Z) - Math.Abs(other.rvtEndPoint.Z - other.rvtStartPoint.Z)) < Tolerance;
        }

        /// <summary>
        /// The outlines are used open (the drawing and the section builder close them): a last
        /// point repeating the first is dropped.
        /// </summary>
        internal static void OpenContour(ParamSection section)
        {
            if (section == null || section.Contour == null || section.Contour.Count < 2)
            {
                return;
            }
            REXxyz first = section.Contour[0];
            REXxyz last = section.Contour[section.Contour.Count - 1];
            if (Math.Abs(first.x - last.x) < Tolerance && Math.Abs(first.y - last.y) < Tolerance && Math.Abs(first.z - last.z) < Tolerance)
            {
                section.Contour.RemoveAt(section.Contour.Count - 1);
            }
        }

        private void LoadCoverTypes()
        {
            coverTypes.Clear();
            foreach (RebarCoverType coverType in document.RebarCoverTypes)
            {
                coverTypes.Add(coverType);
            }
        }

        private void SetCover(FamilyInstance host, BuiltInParameter id, CoverDefinition cover)
        {
            if (cover == null)
            {
                return;
            }
            RebarCoverType found = null;
            foreach (RebarCoverType coverType in coverTypes)
            {
                if (coverType.Name == cover.GetName())
                {
                    found = coverType;
                    break;
                }
            }
            if (found == null)
            {
                foreach (RebarCoverType coverType in coverTypes)
                {
                    if (Math.Abs(UnitConverter.ToBaseLength(ThisContext, coverType.CoverDistance) - cover.Cover) < Tolerance)
                    {
                        found = coverType;
                        break;
                    }
                }
            }
            Parameter parameter = host.get_Parameter(id);
            if (found != null && parameter != null)
            {
                ElementId coverId = found.Id;
                parameter.Set(ref coverId);
            }
        }

        private static BuiltInParameter CoverParameter(CoverSide side)
        {
            switch (side)
            {
                case CoverSide.Opposite:
                    return BuiltInParameter.CLEAR_COVER_TOP;
                case CoverSide.Bottom:
                    return BuiltInParameter.CLEAR_COVER_BOTTOM;
                default:
                    return BuiltInParameter.CLEAR_COVER_OTHER;
            }
        }
    }
}
