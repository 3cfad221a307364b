using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Symbols;
using Covers;
using FlagSets;
using GeometryOps;
using Phases;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Revit.Geometry;
using Selections;
using Sequences;
using wcgp7j709H3hcm8NJyV;

namespace HostTools
{
    /// <summary>
    /// The host elements of a run (piles, or a pile cap): each is analysed into its geometry in
    /// base units (metres). Check accepts the group when every element has a rectangular or
    /// circular section and the same section and length as the first one; the findings are kept as
    /// validation messages: an unsupported section stops the run (Member3), a pile unlike the first
    /// one is reported with its name (Member2). Covers are read from and written to the hosts' cover parameters.
    /// </summary>
    internal class HostCollector : REXExtensionObject
    {
        private const double FeetToMetres = 0.3048;
        private const double Tolerance = 1e-05;

        private readonly SequenceKind kind;
        private readonly Document document;
        private readonly REXAnalyseElement analyser;
        private readonly List<REXElement> entries = new List<REXElement>();
        private readonly List<ValidationMessage> messages = new List<ValidationMessage>();
        private readonly List<RebarCoverType> coverTypes = new List<RebarCoverType>();

        public HostCollector(REXExtension extension, SequenceKind kind)
            : base(extension)
        {
            this.kind = kind;
            ExternalCommandData commandData = extension.Revit.CommandData();
            document = commandData.Application.ActiveDocument;
            analyser = new REXAnalyseElement(commandData, true);
        }

        /// <summary>
        /// Adds a family instance the analysis can read; anything else is refused.
        /// </summary>
        public bool Add(Element element)
        {
            FamilyInstance instance = element as FamilyInstance;
            if (instance == null)
            {
                return false;
            }
            REXElement geometry = analyser.GetElem(instance);
            if (geometry == null || geometry.sectionBase == null)
            {
                return false;
            }
            entries.Add(geometry);
            return true;
        }

        public void Clear()
        {
            entries.Clear();
            messages.Clear();
        }

        public int GetCount()
        {
            return entries.Count;
        }

        public Element GetElement(int index)
        {
            return index >= 0 && index < entries.Count ? entries[index].familyInst : null;
        }

        public Element GetFirstElement()
        {
            return GetElement(0);
        }

        public REXElement GetRexElement()
        {
            return entries.Count > 0 ? entries[0] : null;
        }

        public REXElement GetRexElement(int index)
        {
            return entries[index];
        }

        /// <summary>
        /// True when no finding was made. The cover types of the document are read again first.
        /// </summary>
        public bool Check(bool collect, FlagKind flags)
        {
            messages.Clear();
            LoadCoverTypes();
            for (int i = 0; i < entries.Count; i++)
            {
                ParamSection section = entries[i].sectionBase;
                if (section.type != REXSectionType.IS_RECT && section.type != REXSectionType.IS_CIRCLE)
                {
                    messages.Add(new ValidationMessage(PhaseKind.Member3, entries[i].familyInst.Name));
                }
                else if (GetLength(i) < Tolerance)
                {
                    messages.Add(new ValidationMessage(PhaseKind.Member2, entries[i].familyInst.Name));
                }
                else if (i > 0 && !SameAsFirst(i))
                {
                    messages.Add(new ValidationMessage(PhaseKind.Member2, entries[i].familyInst.Name));
                }
            }
            return messages.Count == 0;
        }

        public List<ValidationMessage> GetErrors()
        {
            return messages;
        }

        public ParamSection GetSection(REXSectionTypeCut cut)
        {
            REXElement first = GetRexElement();
            if (first == null)
            {
                return new ParamSection();
            }
            switch (cut)
            {
                case REXSectionTypeCut.TOP:
                    return first.sectionTop ?? first.sectionBase;
                case REXSectionTypeCut.ALONG:
                    return first.sectionLong ?? first.sectionBase;
                case REXSectionTypeCut.WIDTH:
                    return first.sectionWidth ?? first.sectionBase;
                default:
                    return first.sectionBase;
            }
        }

        public double GetLength()
        {
            return entries.Count > 0 ? GetLength(0) : 0.0;
        }

        /// <summary>
        /// Height of the first pile's top above (positive) or below (negative) the top of the
        /// element it is nested in, or of its level when it stands alone.
        /// </summary>
        public double GetOffset()
        {
            REXElement first = GetRexElement();
            if (first == null)
            {
                return 0.0;
            }
            double top = Math.Max(PointMath.ToGlobal(first.rvtStartPoint, first.rvtTransform).Z, PointMath.ToGlobal(first.rvtEndPoint, first.rvtTransform).Z);
            FamilyInstance instance = (FamilyInstance)first.familyInst;
            if (instance.SuperComponent != null)
            {
                REXElement cap = analyser.GetElem(instance.SuperComponent);
                if (cap != null)
                {
                    return top - Math.Max(PointMath.ToGlobal(cap.rvtStartPoint, cap.rvtTransform).Z, PointMath.ToGlobal(cap.rvtEndPoint, cap.rvtTransform).Z);
                }
            }
            Level level = LevelOf(instance);
            return top - (level != null ? level.Elevation * FeetToMetres : 0.0);
        }

        public string GetLabel()
        {
            Element element = GetFirstElement();
            return element != null ? element.Name ?? "" : "";
        }

        public string GetDescription()
        {
            Element element = GetFirstElement();
            return element != null && element.ObjectType != null ? element.ObjectType.Name ?? "" : "";
        }

        public string GetUnit()
        {
            Level level = LevelOf(GetFirstElement());
            return level != null ? level.Name ?? "" : "";
        }

        /// <summary>
        /// True when the first pile is nested in another element (a pile cap).
        /// </summary>
        public bool GetIsHidden()
        {
            FamilyInstance instance = GetFirstElement() as FamilyInstance;
            return instance != null && instance.SuperComponent != null;
        }

        /// <summary>
        /// True when the first pile's head is fixed: nested in a pile cap with its top inside it.
        /// </summary>
        public bool GetIsFixed()
        {
            return GetIsHidden() && GetOffset() < 0.0;
        }

        public ReadOnlyCollection<RebarCoverType> GetCoverTypes()
        {
            if (coverTypes.Count == 0)
            {
                LoadCoverTypes();
            }
            return new ReadOnlyCollection<RebarCoverType>(coverTypes);
        }

        /// <summary>
        /// Name of the cover type set on the host for one side (Member1 top, Member2 bottom,
        /// Member4 other, Member8 exterior, Member16 interior, Member32 all); empty when none.
        /// </summary>
        public string GetCoverName(Element host, SelectionKind side)
        {
            if (host == null || side == SelectionKind.Member0)
            {
                return "";
            }
            Parameter parameter = host.get_Parameter(CoverParameter(side));
            if (parameter == null)
            {
                return "";
            }
            ElementId id = parameter.AsElementId();
            RebarCoverType cover = document.get_Element(ref id) as RebarCoverType;
            return cover != null ? cover.Name : "";
        }

        /// <summary>
        /// Sets the top, bottom, other, exterior and interior covers of every host; a null cover
        /// leaves that side as it is. A cover type of the same distance (and name prefix, when
        /// named) is reused, or one is made from the last cover type of the document.
        /// </summary>
        public void SetCovers(CoverItem top, CoverItem bottom, CoverItem other, CoverItem exterior, CoverItem interior)
        {
            CoverItem[] covers = new CoverItem[] { top, bottom, other, exterior, interior };
            SelectionKind[] sides = new SelectionKind[] { SelectionKind.Member1, SelectionKind.Member2, SelectionKind.Member4, SelectionKind.Member8, SelectionKind.Member16 };
            for (int c = 0; c < covers.Length; c++)
            {
                RebarCoverType type = FindOrCreateCoverType(covers[c]);
                if (type == null)
                {
                    continue;
                }
                ElementId id = type.Id;
                foreach (REXElement entry in entries)
                {
                    Parameter parameter = entry.familyInst.get_Parameter(CoverParameter(sides[c]));
                    if (parameter != null)
                    {
                        parameter.Set(ref id);
                    }
                }
            }
        }

        private RebarCoverType FindOrCreateCoverType(CoverItem cover)
        {
            if ((object)cover == null || coverTypes.Count == 0 && LoadCoverTypes() == 0)
            {
                return null;
            }
            double distance = cover.Distance / FeetToMetres;
            foreach (RebarCoverType type in coverTypes)
            {
                if (Math.Abs(type.CoverDistance - distance) < Tolerance && (cover.GetName() == "" || type.Name.StartsWith(cover.GetName())))
                {
                    return type;
                }
            }
            if (cover.GetName() == "")
            {
                return null;
            }
            string name = cover.GetName();
            for (int n = 1; coverTypes.Exists(t => t.Name == name); n++)
            {
                name = cover.GetName() + "(" + n + ")";
            }
            RebarCoverType created = coverTypes[coverTypes.Count - 1].Duplicate(name) as RebarCoverType;
            if (created != null)
            {
                created.CoverDistance = distance;
                coverTypes.Add(created);
            }
            return created;
        }

        private int LoadCoverTypes()
        {
            coverTypes.Clear();
            foreach (RebarCoverType type in document.RebarCoverTypes)
            {
                if (type != null)
                {
                    coverTypes.Add(type);
                }
            }
            return coverTypes.Count;
        }

        private Level LevelOf(Element element)
        {
            Parameter parameter = element != null ? element.get_Parameter(BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM) : null;
            if (parameter == null)
            {
                return null;
            }
            ElementId id = parameter.AsElementId();
            return document.get_Element(ref id) as Level;
        }

        private static BuiltInParameter CoverParameter(SelectionKind side)
        {
            switch (side)
            {
                case SelectionKind.Member2:
                    return BuiltInParameter.CLEAR_COVER_BOTTOM;
                case SelectionKind.Member4:
                    return BuiltInParameter.CLEAR_COVER_OTHER;
                case SelectionKind.Member8:
                    return BuiltInParameter.CLEAR_COVER_EXTERIOR;
                case SelectionKind.Member16:
                    return BuiltInParameter.CLEAR_COVER_INTERIOR;
                case SelectionKind.Member32:
                    return BuiltInParameter.CLEAR_COVER;
                default:
                    return BuiltInParameter.CLEAR_COVER_TOP;
            }
        }

        private double GetLength(int index)
        {
            return GeometryOps.PointMath.Distance(entries[index].rvtStartPoint, entries[index].rvtEndPoint);
        }

        private bool SameAsFirst(int index)
        {
            ParamSection first = entries[0].sectionBase;
            ParamSection other = entries[index].sectionBase;
            return first.type == other.type
                && Math.Abs(first.Dimens.b - other.Dimens.b) < Tolerance
                && Math.Abs(first.Dimens.h - other.Dimens.h) < Tolerance
                && Math.Abs(first.Dimens.rad - other.Dimens.rad) < Tolerance
                && Math.Abs(GetLength(0) - GetLength(index)) < Tolerance;
        }
    }
}
