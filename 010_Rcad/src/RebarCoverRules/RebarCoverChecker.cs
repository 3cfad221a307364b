/*
 * Checks a set of host elements of one category for consistent surroundings, and writes rebar
 * cover types and concrete materials back onto them. Elements enter through AddElement, which
 * analyses each one into geometry and keeps only those that pass the category's shape rules.
 * Evaluate then reloads the document's concrete materials and cover types, optionally scans the
 * document for candidate elements, classifies how each candidate meets each entry, and stores
 * those contacts in a section group per entry. Each entry's length, sections and group are
 * compared with the first entry, and every failure becomes an IssueRecord. The Check methods
 * resolve requested coverages and concrete parameters to existing or newly created document types,
 * so they depend on the caches that Evaluate loads.
 */
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Symbols;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Revit.Geometry;
using App.Geometry;
using REX.DReinfSlabOpening;
using SectionCutting;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace RebarCoverRules
{
    /// <summary>
    /// Every category-dependent rule here is a switch or if-chain on ElementKind. Adding a category
    /// therefore means touching the validity, candidate, depth, naming, value and comparison
    /// dispatchers together.
    /// </summary>
    class RebarCoverChecker : REXExtensionObject
    {
        /// <summary>
        /// Pairs an analysed element with the contacts found around it. TryAddElement gives
        /// GeometryGroup an empty SectionSet, and BuildGeometry replaces it with a SectionSet or a
        /// LinearGeometryGroup depending on the category.
        /// </summary>
        protected class ElementEntry
        {
            public REXElement RevitElementGeometry;

            public SectionCutting.SectionSet GeometryGroup;
        }

        /// <summary>
        /// Tolerance for parameter values, section angles and dimensions, range ends in
        /// IsWithinRange, and cover distances in FindCoverType.
        /// </summary>
        protected const double LengthTolerance = 1E-05;

        /// <summary>
        /// Tolerance for positions along an entry, spacings, element lengths and vertical
        /// clearances in the depth tests; MatchesReference and the group comparisons use it too.
        /// </summary>
        protected const double DistanceTolerance = 0.0001;

        /// <summary>
        /// The entry every other entry is compared with during one Evaluate. Evaluate sets it to
        /// null and the first MatchesReference call fills it, so the first entry in EntryList
        /// becomes the reference.
        /// </summary>
        private ElementEntry referenceEntry;

        /// <summary>
        /// One record per failed check, named after the element. The same element can appear twice:
        /// once for a failed geometry build and once for a mismatch with the reference.
        /// </summary>
        protected List<IssueRecord> Issues;

        /// <summary>
        /// Entries in the order they were added. That order fixes the reference entry and the index
        /// used by every Get and Check method.
        /// </summary>
        protected List<ElementEntry> EntryList;

        /// <summary>
        /// Elements that may touch the entries. CollectCandidates fills it and BuildGeometry reads
        /// it; it survives an Evaluate called without collection until ClearResults empties it.
        /// </summary>
        protected List<Autodesk.Revit.Element> CandidateElements;

        /// <summary>
        /// Cache of the document's concrete materials, rebuilt by each Evaluate;
        /// FindOrCreateMaterial appends what it creates.
        /// </summary>
        protected List<MaterialConcrete> ConcreteMaterialList;

        /// <summary>
        /// Cache of the document's rebar cover types, rebuilt by each Evaluate. FindCoverType
        /// searches it, appends what it creates, and needs it to be non-empty.
        /// </summary>
        protected List<RebarCoverType> CoverTypeList;

        /// <summary>
        /// Turns document elements into analysed geometry: for entries in TryAddElement, and for
        /// candidates in BuildGeometry, where it also moves candidates into the entry's transform.
        /// </summary>
        protected REXAnalyseElement analyser;

        protected Document document;

        /// <summary>
        /// Category chosen at construction; it selects which validity rule, candidate filter, depth
        /// test, parameter reader and group type every other method uses.
        /// </summary>
        protected Categories.Category ElementKind;

        protected ExternalCommandData commandData;

        protected Autodesk.Revit.Creation.Application creator;

        /// <summary>
        /// Takes the command data, the creation application and the active document from the
        /// extension once. Materials, cover types and concrete reads go through the stored
        /// document, while candidate scans and level lookups ask the application for its active
        /// document each time.
        /// </summary>
        public RebarCoverChecker(REX.Common.REXExtension Extension, Categories.Category ElementType)
            : base(Extension)
        {
            ElementKind = ElementType;
            commandData = Extension.Revit.CommandData();
            creator = commandData.Application.Create;
            document = commandData.Application.ActiveDocument;
            ConcreteMaterialList = new List<MaterialConcrete>();
            CoverTypeList = new List<RebarCoverType>();
            Issues = new List<IssueRecord>();
            EntryList = new List<ElementEntry>();
            CandidateElements = new List<Autodesk.Revit.Element>();
            analyser = new REXAnalyseElement(commandData, true);
        }

        public Categories.Category ElementKindValue()
        {
            return ElementKind;
        }

        /// <summary>
        /// Leaves the material and cover caches and referenceEntry alone; Evaluate rebuilds both
        /// caches and resets the reference anyway.
        /// </summary>
        public void ClearResults()
        {
            if (EntryList != null)
            {
                EntryList.Clear();
            }
            if (Issues != null)
            {
                Issues.Clear();
            }
            if (CandidateElements != null)
            {
                CandidateElements.Clear();
            }
        }

        public int EntryCount()
        {
            if (EntryList != null)
            {
                return EntryList.Count;
            }
            return 0;
        }

        /// <summary>
        /// Returns false and adds nothing when the element cannot be analysed or fails the
        /// category's shape rules. No duplicate check is made, so the same element can be added
        /// more than once.
        /// </summary>
        public bool AddElement(Autodesk.Revit.Element element)
        {
            return TryAddElement(element);
        }

        /// <summary>
        /// Runs the whole check in a fixed order: caches first, candidates next, geometry for every
        /// entry, and then the comparisons, which read the groups the geometry pass stored. Returns
        /// true only when no issue was recorded, which includes the case of an empty EntryList.
        /// </summary>
        public virtual bool Evaluate(bool collectCandidates, Scales.Scale scale)
        {
            // Clearing issues and the reference first makes each run independent of the previous
            // one.
            Issues.Clear();
            referenceEntry = null;
            int count = EntryList.Count;
            // Reloading each run lets FindCoverType and FindOrCreateMaterial see types that now
            // exist in the document.
            LoadMaterialsAndCoverTypes();
            // Passing false reuses CandidateElements from the last collection. That list is empty
            // after ClearResults, in which case every entry gets a group with no contacts.
            if (collectCandidates)
            {
                CollectCandidates();
            }
            // Geometry is built for all entries before any comparison, because MatchesReference
            // reads each entry's GeometryGroup.
            for (int i = 0; i <= count - 1; i++)
            {
                REXElement element = EntryList[i].RevitElementGeometry;
                Autodesk.Revit.Element familyInst = element.familyInst;
                // A failed build is a Low issue. Only BuildLinearGroup can fail, and it does so
                // when no spacing along the entry exceeds DistanceTolerance.
                if (!BuildGeometry(EntryList[i], scale))
                {
                    Issues.Add(new IssueRecord(familyInst.Name, Priorities.Priority.Low));
                }
            }
            // Entry 0 becomes the reference and passes. Each later entry that differs from it is a
            // Normal issue, so a single odd first entry flags all the others.
            for (int i = 0; i <= EntryList.Count - 1; i++)
            {
                REXElement element = EntryList[i].RevitElementGeometry;
                Autodesk.Revit.Element familyInst = element.familyInst;
                if (!MatchesReference(EntryList[i]))
                {
                    Issues.Add(new IssueRecord(familyInst.Name, Priorities.Priority.Normal));
                }
            }
            if (Issues.Count <= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Results for individual entries are ignored, so this returns true even when the helper
        /// refuses some entries; use CheckEntry to see each result.
        /// </summary>
        public bool CheckAllEntries(App.Coverage.Coverage2 first, App.Coverage.Coverage2 second, App.Coverage.Coverage2 third, App.Coverage.Coverage2 fourth, App.Coverage.Coverage2 fifth)
        {
            for (int i = 0; i < EntryList.Count; i++)
            {
                CheckEntry(i, first, second, third, fourth, fifth);
            }
            return true;
        }

        /// <summary>
        /// Resolves each of the five coverages through FindCoverType, creating document cover types
        /// when none match, then hands them to the helper for the entry's element. Before any
        /// Evaluate the cover cache is empty, so every lookup yields null. An index outside
        /// EntryList returns false.
        /// </summary>
        public bool CheckEntry(int index, App.Coverage.Coverage2 first, App.Coverage.Coverage2 second, App.Coverage.Coverage2 third, App.Coverage.Coverage2 fourth, App.Coverage.Coverage2 fifth)
        {
            if (IsValidIndex(index))
            {
                Autodesk.Revit.Element familyInst = EntryList[index].RevitElementGeometry.familyInst;
                RebarCoverType firstCover = FindCoverType(first);
                RebarCoverType secondCover = FindCoverType(second);
                RebarCoverType thirdCover = FindCoverType(third);
                RebarCoverType fourthCover = FindCoverType(fourth);
                RebarCoverType fifthCover = FindCoverType(fifth);
                return RevitValueHelper.SetCoverTypes(familyInst, firstCover, secondCover, thirdCover, fourthCover, fifthCover);
            }
            return false;
        }

        /// <summary>
        /// Same as CheckEntry but for any element, including ones never added. A null element
        /// returns false before any cover type is created.
        /// </summary>
        public bool CheckElement(Autodesk.Revit.Element element, App.Coverage.Coverage2 first, App.Coverage.Coverage2 second, App.Coverage.Coverage2 third, App.Coverage.Coverage2 fourth, App.Coverage.Coverage2 fifth)
        {
            if (element != null)
            {
                RebarCoverType firstCover = FindCoverType(first);
                RebarCoverType secondCover = FindCoverType(second);
                RebarCoverType thirdCover = FindCoverType(third);
                RebarCoverType fourthCover = FindCoverType(fourth);
                RebarCoverType fifthCover = FindCoverType(fifth);
                return RevitValueHelper.SetCoverTypes(element, firstCover, secondCover, thirdCover, fourthCover, fifthCover);
            }
            return false;
        }

        /// <summary>
        /// Applies one concrete definition to every entry, ignores each result and returns true.
        /// </summary>
        public bool CheckAllConcrete(ConcreteParams concrete)
        {
            for (int i = 0; i < EntryList.Count; i++)
            {
                CheckConcreteEntry(i, concrete);
            }
            return true;
        }

        /// <summary>
        /// A null definition or a bad index returns false. Otherwise the concrete is matched
        /// against cached materials, or created as a new one, before it is assigned.
        /// </summary>
        public bool CheckConcreteEntry(int index, ConcreteParams concrete)
        {
            if (IsValidIndex(index) && null != concrete)
            {
                Autodesk.Revit.Element familyInst = EntryList[index].RevitElementGeometry.familyInst;
                MaterialConcrete materialConcrete = FindOrCreateMaterial(concrete);
                return RevitValueHelper.SetMaterial(familyInst, materialConcrete);
            }
            return false;
        }

        /// <summary>
        /// Wraps the live cache rather than copying it, so cover types created later by
        /// FindCoverType show up in the view.
        /// </summary>
        public ReadOnlyCollection<RebarCoverType> CoverTypes()
        {
            return new ReadOnlyCollection<RebarCoverType>(CoverTypeList);
        }

        public ReadOnlyCollection<MaterialConcrete> ConcreteMaterials()
        {
            return new ReadOnlyCollection<MaterialConcrete>(ConcreteMaterialList);
        }

        /// <summary>
        /// Returns the live list; the next Evaluate or ClearResults empties it while the caller
        /// still holds it.
        /// </summary>
        public List<IssueRecord> Issues2()
        {
            return Issues;
        }

        /// <summary>
        /// The First methods all read index 0 and, when EntryList is empty, fall back the same way
        /// as their indexed forms.
        /// </summary>
        public REXElement FirstElement()
        {
            return GetElement(0);
        }

        public REXElement GetElement(int index)
        {
            if (IsValidIndex(index))
            {
                return EntryList[index].RevitElementGeometry;
            }
            return null;
        }

        public SectionCutting.SectionSet FirstGeometry()
        {
            return GetGeometry(0);
        }

        public SectionCutting.SectionSet GetGeometry(int index)
        {
            if (IsValidIndex(index))
            {
                return EntryList[index].GeometryGroup;
            }
            return null;
        }

        public ConcreteParams FirstConcrete()
        {
            return GetConcrete(0);
        }

        /// <summary>
        /// Reads the element's concrete through the helper and converts it to display units.
        /// Returns null when the helper's result is not a ConcreteParams.
        /// </summary>
        public ConcreteParams GetConcrete(int index)
        {
            if (IsValidIndex(index))
            {
                Autodesk.Revit.Element familyInst = EntryList[index].RevitElementGeometry.familyInst;
                ConcreteParams concrete = RevitValueHelper.GetConcreteParams(document, familyInst) as ConcreteParams;
                if (null != concrete)
                {
                    ConvertToDisplayUnits(concrete);
                    return concrete;
                }
            }
            return null;
        }

        public ParamSection FirstSection(REXSectionTypeCut cut)
        {
            return GetSection(0, cut);
        }

        /// <summary>
        /// Cut codes 1 to 4 select the base, top, long and width sections. Any other code, or a bad
        /// index, gives a new ParamSection instead of null, while a stored null section is returned
        /// as null.
        /// </summary>
        public ParamSection GetSection(int index, REXSectionTypeCut cut)
        {
            if (IsValidIndex(index))
            {
                if ((int)cut == 1)
                {
                    return EntryList[index].RevitElementGeometry.sectionBase;
                }
                if ((int)cut == 2)
                {
                    return EntryList[index].RevitElementGeometry.sectionTop;
                }
                if ((int)cut == 3)
                {
                    return EntryList[index].RevitElementGeometry.sectionLong;
                }
                if ((int)cut == 4)
                {
                    return EntryList[index].RevitElementGeometry.sectionWidth;
                }
            }
            return new ParamSection();
        }

        public Autodesk.Revit.Element FirstFamilyInstance()
        {
            return GetFamilyInstance(0);
        }

        public Autodesk.Revit.Element GetFamilyInstance(int index)
        {
            if (IsValidIndex(index))
            {
                return EntryList[index].RevitElementGeometry.familyInst;
            }
            return null;
        }

        public double FirstEffectiveLength()
        {
            return GetEffectiveLength(0);
        }

        /// <summary>
        /// Extends the entry's length by half the width of the first and last matched groups of a
        /// LinearGeometryGroup; an end whose cut type carries Write, Delete or Admin adds nothing.
        /// Example: length 5.0, first width 0.4, and last width 0.3 flagged Delete give 5.0 + 0.2 +
        /// 0 = 5.2. Categories that build a plain SectionSet get the unextended length.
        /// </summary>
        public double GetEffectiveLength(int index)
        {
            if (IsValidIndex(index))
            {
                double length = EntryList[index].RevitElementGeometry.Length;
                LinearGeometryGroup group = GetGeometry(index) as LinearGeometryGroup;
                if (group != null)
                {
                    double width = group.GetWidth(0);
                    Permissions.Permission cutType = ((SectionCutting.SectionSet)group).GetCutType(0);
                    // Any one of the three bits zeroes the width, so the order of these tests does
                    // not matter.
                    if ((cutType & Permissions.Permission.Write) != 0)
                    {
                        width = 0;
                    }
                    if ((cutType & Permissions.Permission.Delete) != 0)
                    {
                        width = 0;
                    }
                    if ((cutType & Permissions.Permission.Admin) != 0)
                    {
                        width = 0;
                    }
                    length += width / 2;
                    // The last matched group sits at GetMatchCount - 1; BuildLinearGroup adds one
                    // group per distinct position, including the entry's end.
                    int lastIndex = group.GetMatchCount() - 1;
                    width = group.GetWidth(lastIndex);
                    cutType = ((SectionCutting.SectionSet)group).GetCutType(lastIndex);
                    if ((cutType & Permissions.Permission.Write) != 0)
                    {
                        width = 0;
                    }
                    if ((cutType & Permissions.Permission.Delete) != 0)
                    {
                        width = 0;
                    }
                    if ((cutType & Permissions.Permission.Admin) != 0)
                    {
                        width = 0;
                    }
                    length += width / 2;
                }
                return length;
            }
            return 0;
        }

        public bool HasFlaggedFirst()
        {
            return HasFlaggedGeometry(0);
        }

        /// <summary>
        /// True when any matched slot carries nonzero flags; a bad index or an empty group gives
        /// false.
        /// </summary>
        public bool HasFlaggedGeometry(int index)
        {
            SectionCutting.SectionSet group = GetGeometry(index);
            if (group != null)
            {
                for (int i = 0; i < group.GetMatchCount(); i++)
                {
                    if (group.IsMatch(i) && (int)group.GetFlags(i) != 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public MaterialConcrete GetConcreteOf(Autodesk.Revit.Element element)
        {
            if (element != null)
            {
                return RevitValueHelper.GetMaterial(document, element) as MaterialConcrete;
            }
            return null;
        }

        /// <summary>
        /// Compares each entry's value, then each entry's offset, with entry 0's within
        /// LengthTolerance. An empty list gives true, because both readers return 0 and the loops
        /// do not run.
        /// </summary>
        public bool AllSameDimensions()
        {
            double value = GetValue(0);
            for (int i = 1; i < EntryList.Count; i++)
            {
                if (Math.Abs(value - GetValue(i)) > LengthTolerance)
                {
                    return false;
                }
            }
            value = GetOffset(0);
            for (int i = 0; i < EntryList.Count; i++)
            {
                if (Math.Abs(value - GetOffset(i)) > LengthTolerance)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares primary names, then secondary names, exactly. An empty list reads "" for index
        /// 0 and returns true.
        /// </summary>
        public bool AllSameNames()
        {
            string text = GetPrimaryName(0);
            for (int i = 1; i < EntryList.Count; i++)
            {
                if (text != GetPrimaryName(i))
                {
                    return false;
                }
            }
            text = GetSecondaryName(0);
            for (int i = 1; i < EntryList.Count; i++)
            {
                if (text != GetSecondaryName(i))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// "" stands for both disagreement and a shared empty name, so callers cannot tell the two
        /// apart.
        /// </summary>
        public string CommonName()
        {
            string text = GetPrimaryName(0);
            for (int i = 1; i < EntryList.Count; i++)
            {
                if (text != GetPrimaryName(i))
                {
                    return "";
                }
            }
            return text;
        }

        public string GetPrimaryName(int index)
        {
            if (IsValidIndex(index))
            {
                return GetPrimaryNameOf(EntryList[index].RevitElementGeometry);
            }
            return "";
        }

        /// <summary>
        /// Picks which level parameter names the entry's level. Telecom and unlisted categories
        /// have no level and give "".
        /// </summary>
        public string GetPrimaryNameOf(REXElement element)
        {
            switch (ElementKind)
            {
                case Categories.Category.Mechanical:
                    return GetReferenceLevelName(element.familyInst);
                case Categories.Category.Electrical:
                    return GetBaseLevelName(element.familyInst);
                case Categories.Category.Civil:
                    return GetHostLevelName(element.familyInst);
                case Categories.Category.Telecom:
                    return "";
                case Categories.Category.Plumbing:
                    return GetHostLevelName(element.familyInst);
                case Categories.Category.Exterior:
                    return GetFamilyLevelName(element.familyInst);
                case Categories.Category.Landscape:
                    return GetHostLevelName(element.familyInst);
                case Categories.Category.Interior:
                    return GetHostLevelName(element.familyInst);
                case Categories.Category.FireProtection:
                    return GetFamilyLevelName(element.familyInst);
                case Categories.Category.Survey:
                    return GetHostLevelName(element.familyInst);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Only Electrical entries have a base-level elevation. Every other category gives 0, which
        /// reads the same as a level at zero.
        /// </summary>
        public double GetLevelElevation(REXElement element)
        {
            if (ElementKind == Categories.Category.Electrical)
            {
                return GetBaseLevelElevation(element.familyInst);
            }
            return 0;
        }

        public string CommonSecondaryName()
        {
            string text = GetSecondaryName(0);
            for (int i = 1; i < EntryList.Count; i++)
            {
                if (text != GetSecondaryName(i))
                {
                    return "";
                }
            }
            return text;
        }

        public string GetSecondaryName(int index)
        {
            if (IsValidIndex(index))
            {
                return GetSecondaryNameOf(EntryList[index].RevitElementGeometry);
            }
            return "";
        }

        /// <summary>
        /// Differs from the primary name only for Electrical, which reads the top level, and for
        /// Exterior and FireProtection, which read a second level parameter; the rest repeat the
        /// primary choice.
        /// </summary>
        public string GetSecondaryNameOf(REXElement element)
        {
            switch (ElementKind)
            {
                case Categories.Category.Mechanical:
                    return GetReferenceLevelName(element.familyInst);
                case Categories.Category.Electrical:
                    return GetTopLevelName(element.familyInst);
                case Categories.Category.Civil:
                    return GetHostLevelName(element.familyInst);
                case Categories.Category.Telecom:
                    return "";
                case Categories.Category.Plumbing:
                    return GetHostLevelName(element.familyInst);
                case Categories.Category.Exterior:
                    return GetScheduleLevelName(element.familyInst);
                case Categories.Category.Landscape:
                    return GetHostLevelName(element.familyInst);
                case Categories.Category.Interior:
                    return GetHostLevelName(element.familyInst);
                case Categories.Category.FireProtection:
                    return GetScheduleLevelName(element.familyInst);
                case Categories.Category.Survey:
                    return GetHostLevelName(element.familyInst);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Top-level elevation for Electrical entries in display units; 0 for every other category.
        /// </summary>
        public double GetLevelElevationOf(REXElement element)
        {
            if (ElementKind == Categories.Category.Electrical)
            {
                return GetTopLevelElevation(element.familyInst);
            }
            return 0;
        }

        /// <summary>
        /// Returns 0 when the values differ, which is the same result as when they all equal 0.
        /// </summary>
        public double CommonValue()
        {
            double value = GetValue(0);
            for (int i = 1; i < EntryList.Count; i++)
            {
                if (Math.Abs(value - GetValue(i)) > LengthTolerance)
                {
                    return 0;
                }
            }
            return value;
        }

        public double GetValue(int index)
        {
            if (IsValidIndex(index))
            {
                return GetValueOf(EntryList[index].RevitElementGeometry);
            }
            return 0;
        }

        /// <summary>
        /// Maps each category to one parameter reader; every reader converts its result to display
        /// length.
        /// </summary>
        public double GetValueOf(REXElement element)
        {
            switch (ElementKind)
            {
                case Categories.Category.Mechanical:
                    return ReadMechanicalValue(element.familyInst);
                case Categories.Category.Electrical:
                    return ReadElectricalValue(element.familyInst);
                case Categories.Category.Civil:
                    return ReadGeneralValue(element.familyInst);
                case Categories.Category.Telecom:
                    return 0;
                case Categories.Category.Plumbing:
                    return ReadGeneralValue(element.familyInst);
                case Categories.Category.Exterior:
                    return ReadExteriorValue(element.familyInst);
                case Categories.Category.Landscape:
                    return ReadGeneralValue(element.familyInst);
                case Categories.Category.Interior:
                    return ReadGeneralValue(element.familyInst);
                case Categories.Category.FireProtection:
                    return ReadExteriorValue(element.familyInst);
                case Categories.Category.Survey:
                    return ReadGeneralValue(element.familyInst);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// As in CommonValue, 0 marks both disagreement and a shared zero offset.
        /// </summary>
        public double CommonOffset()
        {
            double value = GetOffset(0);
            for (int i = 1; i < EntryList.Count; i++)
            {
                if (Math.Abs(value - GetOffset(i)) > LengthTolerance)
                {
                    return 0;
                }
            }
            return value;
        }

        public double GetOffset(int index)
        {
            if (IsValidIndex(index))
            {
                return GetOffsetOf(EntryList[index].RevitElementGeometry);
            }
            return 0;
        }

        /// <summary>
        /// Civil, Plumbing, Landscape, Interior and Survey read the same parameter here as in
        /// GetValueOf, so for them value and offset always agree.
        /// </summary>
        public double GetOffsetOf(REXElement element)
        {
            switch (ElementKind)
            {
                case Categories.Category.Mechanical:
                    return ReadMechanicalOffset(element.familyInst);
                case Categories.Category.Electrical:
                    return ReadElectricalOffset(element.familyInst);
                case Categories.Category.Civil:
                    return ReadGeneralValue(element.familyInst);
                case Categories.Category.Telecom:
                    return 0;
                case Categories.Category.Plumbing:
                    return ReadGeneralValue(element.familyInst);
                case Categories.Category.Exterior:
                    return ReadExteriorOffset(element.familyInst);
                case Categories.Category.Landscape:
                    return ReadGeneralValue(element.familyInst);
                case Categories.Category.Interior:
                    return ReadGeneralValue(element.familyInst);
                case Categories.Category.FireProtection:
                    return ReadExteriorOffset(element.familyInst);
                case Categories.Category.Survey:
                    return ReadGeneralValue(element.familyInst);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Every listed category reads the Detailed cover parameter. Only a null element, or an
        /// ElementKind outside the listed values, gives "".
        /// </summary>
        public string GetCoverTypeName(REXElement element)
        {
            if (element != null)
            {
                switch (ElementKind)
                {
                    case Categories.Category.Mechanical:
                    case Categories.Category.Electrical:
                    case Categories.Category.Plumbing:
                    case Categories.Category.Civil:
                    case Categories.Category.FireProtection:
                    case Categories.Category.Landscape:
                    case Categories.Category.Interior:
                    case Categories.Category.Exterior:
                    case Categories.Category.Telecom:
                    case Categories.Category.Survey:
                    case Categories.Category.Other:
                        return ReadCoverTypeName(element.familyInst, Preferences.Preference.Detailed);
                }
            }
            return "";
        }

        /// <summary>
        /// Same dispatch as GetCoverTypeName, but with the caller's preference choosing the
        /// parameter.
        /// </summary>
        public string GetCoverTypeNameFor(REXElement element, Preferences.Preference preference)
        {
            if (element != null)
            {
                switch (ElementKind)
                {
                    case Categories.Category.Mechanical:
                    case Categories.Category.Electrical:
                    case Categories.Category.Plumbing:
                    case Categories.Category.Civil:
                    case Categories.Category.FireProtection:
                    case Categories.Category.Landscape:
                    case Categories.Category.Interior:
                    case Categories.Category.Exterior:
                    case Categories.Category.Telecom:
                    case Categories.Category.Survey:
                    case Categories.Category.Other:
                        return ReadCoverTypeName(element.familyInst, preference);
                }
            }
            return "";
        }

        public int[] GetIndexRangeFromValues(double[] values)
        {
            XYZArray points = GeometryMath.ToXYZArray(values);
            return GetIndexRangeFromPoints(points);
        }

        /// <summary>
        /// Takes the index found by FindAxisAlignedAngle, discarding its second output, and pairs
        /// it with the index two places later, wrapped around the point count. With four points and
        /// index 3 the result is 3 and 1.
        /// </summary>
        public int[] GetIndexRangeFromPoints(XYZArray points)
        {
            int index = 0;
            int start = 0;
            GeometryMath.FindAxisAlignedAngle(points, ref index, ref start);
            int[] result = new int[2]
            {
                index,
                GeometryMath.PositiveModulo(points.Size, index + 2)
            };
            return result;
        }

        public int[] GetNeighbourIndicesFromValues(double[] values)
        {
            XYZArray points = GeometryMath.ToXYZArray(values);
            return GetNeighbourIndices(points);
        }

        /// <summary>
        /// Returns the points just before and just after the found index, wrapped around. With four
        /// points and index 0 that is 3 and 1.
        /// </summary>
        public int[] GetNeighbourIndices(XYZArray points)
        {
            int index = 0;
            int start = 0;
            GeometryMath.FindAxisAlignedAngle(points, ref index, ref start);
            int[] result = new int[2]
            {
                GeometryMath.PositiveModulo(points.Size, index - 1),
                GeometryMath.PositiveModulo(points.Size, index + 1)
            };
            return result;
        }

        public int[] GetSortedNeighbourIndicesFromValues(double[] values)
        {
            XYZArray points = GeometryMath.ToXYZArray(values);
            return GetSortedNeighbourIndices(points);
        }

        /// <summary>
        /// With four or more points, the pair is swapped so the neighbour with the lower Y comes
        /// first; equal Y keeps the order. Fewer than four points are returned unsorted.
        /// </summary>
        public int[] GetSortedNeighbourIndices(XYZArray points)
        {
            int[] indices = GetNeighbourIndices(points);
            if (points.Size >= 4)
            {
                XYZ first = points[indices[0]];
                XYZ second = points[indices[1]];
                if (first.Y > second.Y)
                {
                    int swap = indices[0];
                    indices[0] = indices[1];
                    indices[1] = swap;
                }
            }
            return indices;
        }

        public string GetCategoryName()
        {
            return GetCategoryNameAt(0);
        }

        /// <summary>
        /// Name of the entry element's document category; "" for a bad index.
        /// </summary>
        public string GetCategoryNameAt(int index)
        {
            if (IsValidIndex(index))
            {
                return EntryList[index].RevitElementGeometry.familyInst.Category.Name;
            }
            return "";
        }

        public string GetFirstTypeName()
        {
            return GetTypeName(0);
        }

        /// <summary>
        /// Gives the family name for family-symbol types and a wall-type parameter text for wall
        /// types. Any other type, or a bad index, gives "".
        /// </summary>
        public string GetTypeName(int index)
        {
            string result = "";
            if (IsValidIndex(index))
            {
                Autodesk.Revit.Element familyInst = EntryList[index].RevitElementGeometry.familyInst;
                FamilySymbol familySymbol = familyInst.ObjectType as FamilySymbol;
                if (familySymbol != null)
                {
                    return familySymbol.Family.Name;
                }
                WallType wallType = familyInst.ObjectType as WallType;
                if (wallType != null)
                {
                    return GeometryMath.GetParameterText(wallType, (BuiltInParameter)(-1002002));
                }
            }
            return result;
        }

        public string GetFirstInstanceName()
        {
            return GetInstanceName(0);
        }

        public string GetInstanceName(int index)
        {
            if (IsValidIndex(index))
            {
                Autodesk.Revit.Element familyInst = EntryList[index].RevitElementGeometry.familyInst;
                return familyInst.Name;
            }
            return "";
        }

        public string GetFirstLabel()
        {
            return GetLabel(0);
        }

        /// <summary>
        /// Joins the type and instance names with " : "; a bad index gives just " : ".
        /// </summary>
        public string GetLabel(int index)
        {
            string[] parts = new string[3];

            parts[0] = GetTypeName(index);

            parts[1] = " : ";

            parts[2] = GetInstanceName(index);
            return GeometryMath.ConcatAll(parts);
        }

        /// <summary>
        /// Telecom and Exterior have no rule here, so AddElement rejects every element for those
        /// categories.
        /// </summary>
        private bool IsSupportedElement(REXElement element)
        {
            if (ElementKind == Categories.Category.Mechanical)
            {
                return IsValidMechanical(element);
            }
            if (ElementKind == Categories.Category.Electrical)
            {
                return IsValidElectrical(element);
            }
            if (ElementKind == Categories.Category.Civil)
            {
                return IsValidCivil(element);
            }
            if (ElementKind == Categories.Category.Plumbing)
            {
                return IsValidPlumbing(element);
            }
            if (ElementKind == Categories.Category.FireProtection)
            {
                return IsValidFireProtection(element);
            }
            if (ElementKind == Categories.Category.Interior)
            {
                return IsValidInterior(element);
            }
            if (ElementKind == Categories.Category.Landscape)
            {
                return IsValidLandscape(element);
            }
            if (ElementKind == Categories.Category.Survey)
            {
                return IsValidSurvey(element);
            }
            return ElementKind == Categories.Category.Other && IsValidOther(element);
        }

        /// <summary>
        /// Needs curve code 1, element code 2 and a base section of type 2.
        /// </summary>
        private bool IsValidMechanical(REXElement element)
        {
            if ((int)element.typeCurveObj == 1 && (int)element.typeElement == 2 && element.sectionBase != null && (int)((REXSectionParams)element.sectionBase).type == 2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Needs curve code 1, element code 3 and a base section of type 2, 3, 4 or 7.
        /// </summary>
        private bool IsValidElectrical(REXElement element)
        {
            if ((int)element.typeCurveObj == 1 && (int)element.typeElement == 3 && element.sectionBase != null)
            {
                if ((int)((REXSectionParams)element.sectionBase).type == 2)
                {
                    return true;
                }
                if ((int)((REXSectionParams)element.sectionBase).type == 7)
                {
                    return true;
                }
                if ((int)((REXSectionParams)element.sectionBase).type == 4)
                {
                    return true;
                }
                if ((int)((REXSectionParams)element.sectionBase).type == 3)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Needs curve code 1 and element code 4, plus base and top sections of type 2 with equal
        /// angles. The long and width sections must each be of type 2, 3 or 4, or of type 6 when
        /// hadd and hadd2 agree within LengthTolerance. A missing section leaves its flag false and
        /// rejects the element.
        /// </summary>
        private bool IsValidPlumbing(REXElement element)
        {
            bool baseValid = false;
            bool topValid = false;
            bool longValid = false;
            bool widthValid = false;
            double baseAngle = 0;
            double topAngle = 0;
            if ((int)element.typeCurveObj == 1 && (int)element.typeElement == 4)
            {
                if (element.sectionBase != null)
                {
                    baseAngle = ((REXSectionParams)element.sectionBase).angle;
                    if ((int)((REXSectionParams)element.sectionBase).type == 2)
                    {
                        baseValid = true;
                    }
                }
                if (element.sectionTop != null)
                {
                    topAngle = ((REXSectionParams)element.sectionTop).angle;
                    if ((int)((REXSectionParams)element.sectionTop).type == 2)
                    {
                        topValid = true;
                    }
                }
                if (element.sectionLong != null)
                {
                    if ((int)((REXSectionParams)element.sectionLong).type == 2)
                    {
                        longValid = true;
                    }
                    if ((int)((REXSectionParams)element.sectionLong).type == 4)
                    {
                        longValid = true;
                    }
                    if ((int)((REXSectionParams)element.sectionLong).type == 6 && Math.Abs(((REXSectionParams)element.sectionLong).Dimens.hadd - ((REXSectionParams)element.sectionLong).Dimens.hadd2) < LengthTolerance)
                    {
                        longValid = true;
                    }
                    if ((int)((REXSectionParams)element.sectionLong).type == 3)
                    {
                        longValid = true;
                    }
                }
                if (element.sectionWidth != null)
                {
                    if ((int)((REXSectionParams)element.sectionWidth).type == 2)
                    {
                        widthValid = true;
                    }
                    if ((int)((REXSectionParams)element.sectionWidth).type == 4)
                    {
                        widthValid = true;
                    }
                    if ((int)((REXSectionParams)element.sectionWidth).type == 6 && Math.Abs(((REXSectionParams)element.sectionWidth).Dimens.hadd - ((REXSectionParams)element.sectionWidth).Dimens.hadd2) < LengthTolerance)
                    {
                        widthValid = true;
                    }
                    if ((int)((REXSectionParams)element.sectionWidth).type == 3)
                    {
                        widthValid = true;
                    }
                }
            }
            // Runs outside the code check; for other codes both angles stay 0, and those elements
            // are rejected anyway.
            if (Math.Abs(baseAngle - topAngle) > LengthTolerance)
            {
                baseValid = false;
            }
            if (baseValid && topValid && longValid)
            {
                return widthValid;
            }
            return false;
        }

        /// <summary>
        /// Needs a curve code other than 0 and 3, element code 4, and base and top sections of type
        /// 2 or 10. The width section must be of type 2, 3 or 4, or type 6 with hadd equal to
        /// hadd2, and the axis must not be vertical. The long section is not examined, and
        /// alwaysValid never changes.
        /// </summary>
        private bool IsValidCivil(REXElement element)
        {
            bool baseValid = false;
            bool topValid = false;
            bool alwaysValid = true;
            bool widthValid = false;
            bool notVertical = false;
            if ((int)element.typeCurveObj != 3 && (int)element.typeCurveObj != 0 && (int)element.typeElement == 4)
            {
                if (element.sectionBase != null && ((int)((REXSectionParams)element.sectionBase).type == 2 || (int)((REXSectionParams)element.sectionBase).type == 10))
                {
                    baseValid = true;
                }
                if (element.sectionTop != null && ((int)((REXSectionParams)element.sectionTop).type == 2 || (int)((REXSectionParams)element.sectionTop).type == 10))
                {
                    topValid = true;
                }
                if (element.sectionWidth != null)
                {
                    if ((int)((REXSectionParams)element.sectionWidth).type == 2)
                    {
                        widthValid = true;
                    }
                    if ((int)((REXSectionParams)element.sectionWidth).type == 4)
                    {
                        widthValid = true;
                    }
                    if ((int)((REXSectionParams)element.sectionWidth).type == 6 && Math.Abs(((REXSectionParams)element.sectionWidth).Dimens.hadd - ((REXSectionParams)element.sectionWidth).Dimens.hadd2) < LengthTolerance)
                    {
                        widthValid = true;
                    }
                    if ((int)((REXSectionParams)element.sectionWidth).type == 3)
                    {
                        widthValid = true;
                    }
                }
                // The axis counts as not vertical when start and end differ in X or Y, so a purely
                // vertical element is rejected.
                if (!GeometryMath.AreEqual(element.dblStartPoint[0], element.dblEndPoint[0]) || !GeometryMath.AreEqual(element.dblStartPoint[1], element.dblEndPoint[1]))
                {
                    notVertical = true;
                }
            }
            if (baseValid && topValid && alwaysValid && widthValid)
            {
                return notVertical;
            }
            return false;
        }

        /// <summary>
        /// Needs curve code 1 and element code 4, plus base and top sections of the same type with
        /// equal angles. Each must be type 2, or type 6 with w equal to w2, w nonzero and hadd
        /// equal to hadd2. The long and width sections must be type 2.
        /// </summary>
        private bool IsValidInterior(REXElement element)
        {
            double baseAngle = 0;
            double topAngle = 0;
            bool baseValid = false;
            bool topValid = false;
            bool longValid = false;
            bool widthValid = false;
            REXSectionType baseType = (REXSectionType)0;
            REXSectionType topType = (REXSectionType)0;
            if ((int)element.typeCurveObj == 1 && (int)element.typeElement == 4)
            {
                if (element.sectionBase != null)
                {
                    baseAngle = ((REXSectionParams)element.sectionBase).angle;
                    baseType = ((REXSectionParams)element.sectionBase).type;
                    if ((int)baseType == 6)
                    {
                        REXSectionDimens dimens = ((REXSectionParams)element.sectionBase).Dimens;
                        if (Math.Abs(dimens.w - dimens.w2) < LengthTolerance && Math.Abs(dimens.w) > LengthTolerance && Math.Abs(dimens.hadd - dimens.hadd2) < LengthTolerance)
                        {
                            baseValid = true;
                        }
                    }
                    if ((int)baseType == 2)
                    {
                        baseValid = true;
                    }
                }
                if (element.sectionTop != null)
                {
                    topAngle = ((REXSectionParams)element.sectionTop).angle;
                    topType = ((REXSectionParams)element.sectionTop).type;
                    if ((int)topType == 6)
                    {
                        REXSectionDimens topDimens = ((REXSectionParams)element.sectionTop).Dimens;
                        if (Math.Abs(topDimens.w - topDimens.w2) < LengthTolerance && Math.Abs(topDimens.w) > LengthTolerance && Math.Abs(topDimens.hadd - topDimens.hadd2) < LengthTolerance)
                        {
                            topValid = true;
                        }
                    }
                    if ((int)topType == 2)
                    {
                        topValid = true;
                    }
                }
                if (element.sectionLong != null && (int)((REXSectionParams)element.sectionLong).type == 2)
                {
                    longValid = true;
                }
                if (element.sectionWidth != null && (int)((REXSectionParams)element.sectionWidth).type == 2)
                {
                    widthValid = true;
                }
                // Mismatched types or angles clear only baseValid, which is enough to reject the
                // element.
                if (baseType != topType)
                {
                    baseValid = false;
                }
                if (Math.Abs(baseAngle - topAngle) > LengthTolerance)
                {
                    baseValid = false;
                }
            }
            if (baseValid && topValid && longValid)
            {
                return widthValid;
            }
            return false;
        }

        /// <summary>
        /// Needs base and top sections of type 7. The long and width sections may be absent, but if
        /// present they must be type 2.
        /// </summary>
        private bool IsValidLandscape(REXElement element)
        {
            bool baseValid = false;
            bool topValid = false;
            bool longValid = false;
            bool widthValid = false;
            if ((int)element.typeCurveObj == 1 && (int)element.typeElement == 4)
            {
                if (element.sectionBase != null && (int)((REXSectionParams)element.sectionBase).type == 7)
                {
                    baseValid = true;
                }
                if (element.sectionTop != null && (int)((REXSectionParams)element.sectionTop).type == 7)
                {
                    topValid = true;
                }
                if (element.sectionLong != null)
                {
                    if ((int)((REXSectionParams)element.sectionLong).type == 2)
                    {
                        longValid = true;
                    }
                }
                else if (element.sectionLong == null)
                {
                    longValid = true;
                }
                if (element.sectionWidth != null)
                {
                    if ((int)((REXSectionParams)element.sectionWidth).type == 2)
                    {
                        widthValid = true;
                    }
                }
                else if (element.sectionWidth == null)
                {
                    widthValid = true;
                }
            }
            if (baseValid && topValid && longValid)
            {
                return widthValid;
            }
            return false;
        }

        /// <summary>
        /// Needs element code 5 and all four sections present and of type 2.
        /// </summary>
        private bool IsValidFireProtection(REXElement element)
        {
            bool baseValid = false;
            bool topValid = false;
            bool longValid = false;
            bool widthValid = false;
            if ((int)element.typeCurveObj == 1 && (int)element.typeElement == 5)
            {
                if (element.sectionBase != null && (int)((REXSectionParams)element.sectionBase).type == 2)
                {
                    baseValid = true;
                }
                if (element.sectionTop != null && (int)((REXSectionParams)element.sectionTop).type == 2)
                {
                    topValid = true;
                }
                if (element.sectionLong != null && (int)((REXSectionParams)element.sectionLong).type == 2)
                {
                    longValid = true;
                }
                if (element.sectionWidth != null && (int)((REXSectionParams)element.sectionWidth).type == 2)
                {
                    widthValid = true;
                }
            }
            if (baseValid && topValid && longValid)
            {
                return widthValid;
            }
            return false;
        }

        /// <summary>
        /// Needs base and top sections of type 2 or 10, plus one side section of type 2, 6 or 10.
        /// The width section is used when present; the long section is used only when width is
        /// absent.
        /// </summary>
        private bool IsValidSurvey(REXElement element)
        {
            bool baseValid = false;
            bool topValid = false;
            bool alwaysValid = true;
            bool sideValid = false;
            if ((int)element.typeCurveObj != 3 && (int)element.typeCurveObj != 0 && (int)element.typeElement == 4)
            {
                REXElementType elementType = element.typeElement;
                // Always true here, because the enclosing test already required element code 4.
                if ((int)elementType == 4)
                {
                    if (element.sectionBase != null && ((int)((REXSectionParams)element.sectionBase).type == 2 || (int)((REXSectionParams)element.sectionBase).type == 10))
                    {
                        baseValid = true;
                    }
                    if (element.sectionTop != null && ((int)((REXSectionParams)element.sectionTop).type == 2 || (int)((REXSectionParams)element.sectionTop).type == 10))
                    {
                        topValid = true;
                    }
                    if (element.sectionWidth != null)
                    {
                        if ((int)((REXSectionParams)element.sectionWidth).type == 2)
                        {
                            sideValid = true;
                        }
                        if ((int)((REXSectionParams)element.sectionWidth).type == 6)
                        {
                            sideValid = true;
                        }
                        if ((int)((REXSectionParams)element.sectionWidth).type == 10)
                        {
                            sideValid = true;
                        }
                    }
                    if (element.sectionWidth == null && element.sectionLong != null)
                    {
                        if ((int)((REXSectionParams)element.sectionLong).type == 2)
                        {
                            sideValid = true;
                        }
                        if ((int)((REXSectionParams)element.sectionLong).type == 6)
                        {
                            sideValid = true;
                        }
                        if ((int)((REXSectionParams)element.sectionLong).type == 10)
                        {
                            sideValid = true;
                        }
                    }
                }
            }
            if (baseValid && topValid && alwaysValid)
            {
                return sideValid;
            }
            return false;
        }

        /// <summary>
        /// Element code 2 passes with any base section, and code 5 passes only with a base section
        /// of type 2. Every other element code or curve code is rejected; the remaining flags are
        /// constant true.
        /// </summary>
        private bool IsValidOther(REXElement element)
        {
            bool baseValid = false;
            bool secondValid = true;
            bool thirdValid = true;
            bool fourthValid = true;
            if ((int)element.typeCurveObj == 1)
            {
                REXElementType elementType = element.typeElement;
                switch ((int)elementType)
                {
                    default:
                        return false;
                    case 2:
                        if (element.sectionBase == null)
                        {
                            return false;
                        }
                        baseValid = true;
                        break;
                    case 5:
                        break;
                }
                if (element.sectionBase != null && (int)((REXSectionParams)element.sectionBase).type == 2)
                {
                    baseValid = true;
                }
            }
            if (baseValid && secondValid && thirdValid)
            {
                return fourthValid;
            }
            return false;
        }

        /// <summary>
        /// Scans every element of the active document, skips entry elements, and keeps the kinds
        /// each category can meet. Mechanical takes family instances of structural type 3 or 4,
        /// walls and floors. Plumbing takes type 3; Interior type 4; Electrical type 4 or 1 plus
        /// floors; Civil and Survey take walls; FireProtection takes openings; Other takes floors.
        /// Landscape collects nothing.
        /// </summary>
        private void CollectCandidates()
        {
            CandidateElements.Clear();
            // Uses the application's current active document, not the stored document field.
            ElementIterator elements = commandData.Application.ActiveDocument.Elements;
            elements.Reset();
            while (elements.MoveNext())
            {
                if (IsEntryElement((Autodesk.Revit.Element)elements.Current))
                {
                    // Entries never become their own candidates.
                    continue;
                }
                FamilyInstance familyInstance = elements.Current as FamilyInstance;
                if (familyInstance != null)
                {
                    if (ElementKind == Categories.Category.Mechanical)
                    {
                        if ((int)familyInstance.StructuralType == 3 || (int)familyInstance.StructuralType == 4)
                        {
                            CandidateElements.Add(familyInstance);
                        }
                    }
                    else if (ElementKind == Categories.Category.Plumbing)
                    {
                        if ((int)familyInstance.StructuralType == 3)
                        {
                            CandidateElements.Add(familyInstance);
                        }
                    }
                    else if (ElementKind != Categories.Category.Civil)
                    {
                        if (ElementKind == Categories.Category.Interior)
                        {
                            if ((int)familyInstance.StructuralType == 4)
                            {
                                CandidateElements.Add(familyInstance);
                            }
                        }
                        else if (ElementKind == Categories.Category.Electrical)
                        {
                            if ((int)familyInstance.StructuralType == 4 || (int)familyInstance.StructuralType == 1)
                            {
                                CandidateElements.Add(familyInstance);
                            }
                        }
                    }
                }
                // Walls are tested independently of the family-instance branch above.
                Wall wall = elements.Current as Wall;
                if (wall != null)
                {
                    if (ElementKind == Categories.Category.Mechanical)
                    {
                        CandidateElements.Add(wall);
                    }
                    else if (ElementKind == Categories.Category.Civil)
                    {
                        CandidateElements.Add(wall);
                    }
                    else if (ElementKind == Categories.Category.Survey)
                    {
                        CandidateElements.Add(wall);
                    }
                }
                Opening opening = elements.Current as Opening;
                if (opening != null && ElementKind == Categories.Category.FireProtection)
                {
                    CandidateElements.Add(opening);
                }
                Floor floor = elements.Current as Floor;
                if (floor != null)
                {
                    if (ElementKind == Categories.Category.Electrical)
                    {
                        CandidateElements.Add(floor);
                    }
                    if (ElementKind == Categories.Category.Other)
                    {
                        CandidateElements.Add(floor);
                    }
                    if (ElementKind == Categories.Category.Mechanical)
                    {
                        CandidateElements.Add(floor);
                    }
                }
            }
        }

        /// <summary>
        /// Matches by id value with a linear scan, so a full document scan costs the number of
        /// entries times the number of elements.
        /// </summary>
        private bool IsEntryElement(Autodesk.Revit.Element element)
        {
            for (int i = 0; i < EntryList.Count; i++)
            {
                if (element.Id.Value == EntryList[i].RevitElementGeometry.familyInst.Id.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For each candidate, the analyser builds geometry and moves it into the entry's
        /// transform, and the category's depth test decides whether and how it meets the entry.
        /// Surface means no contact and drops the candidate, so origins, elements and depths stay
        /// index-aligned for the group builders. Landscape has no depth test, so all its candidates
        /// stay Surface and its set is empty.
        /// </summary>
        private bool BuildGeometry(ElementEntry entry, Scales.Scale scale)
        {
            List<XYZ> origins = new List<XYZ>();
            List<REXElement> elements = new List<REXElement>();
            List<Levels.Depth> depths = new List<Levels.Depth>();
            REXElement element = entry.RevitElementGeometry;
            for (int i = 0; i < CandidateElements.Count; i++)
            {
                // Candidates that the analyser cannot convert or transform are skipped without any
                // issue.
                REXElement other = analyser.GetElemConcrete(CandidateElements[i]);
                if (other != null)
                {
                    other = analyser.TransformElem(other, element.rvtTransform);
                    if (other != null)
                    {
                        XYZ origin = new XYZ();
                        // Depth starts at Surface, so a category without a branch below keeps no
                        // contacts.
                        Levels.Depth depth = Levels.Depth.Surface;
                        if (ElementKind == Categories.Category.Mechanical)
                        {
                            depth = GetDepthForMechanical(element, other, ref origin);
                        }
                        else if (ElementKind == Categories.Category.Electrical)
                        {
                            depth = GetDepthForElectrical(element, other, ref origin);
                        }
                        else if (ElementKind == Categories.Category.Plumbing)
                        {
                            depth = GetDepthByBox(element, other, ref origin);
                            // For family instances whose material code is not 2 or 5, this
                            // rewrites the candidate's base type to 10 and keeps the contact. A
                            // concrete-coded instance already typed 10 is dropped.
                            if (!CheckConcreteSection(other))
                            {
                                depth = Levels.Depth.Surface;
                            }
                        }
                        else if (ElementKind == Categories.Category.Civil)
                        {
                            depth = GetDepthByContour(element, other, ref origin);
                            if (!CheckConcreteSection(other))
                            {
                                depth = Levels.Depth.Surface;
                            }
                        }
                        else if (ElementKind == Categories.Category.Survey)
                        {
                            depth = GetDepthByContour(element, other, ref origin);
                            if (!CheckConcreteSection(other))
                            {
                                depth = Levels.Depth.Surface;
                            }
                        }
                        else if (ElementKind == Categories.Category.Interior)
                        {
                            depth = GetDepthByBox(element, other, ref origin);
                            // Interior drops any candidate whose base or top section is type 10.
                            if (!HasNoMarkedSection(other))
                            {
                                depth = Levels.Depth.Surface;
                            }
                        }
                        else if (ElementKind == Categories.Category.FireProtection)
                        {
                            depth = GetDepthForOpening(element, other);
                        }
                        else if (ElementKind == Categories.Category.Other)
                        {
                            depth = GetDepthForOther(element, other);
                        }
                        if (depth != Levels.Depth.Surface)
                        {
                            origins.Add(origin);
                            elements.Add(other);
                            depths.Add(depth);
                        }
                    }
                }
            }

            // Telecom falls through to the linear builder here, but Telecom entries are never
            // admitted.
            switch (ElementKind)
            {
                case Categories.Category.Plumbing:
                case Categories.Category.FireProtection:
                case Categories.Category.Landscape:
                case Categories.Category.Interior:
                case Categories.Category.Other:
                    return BuildSectionSet(entry, elements, depths, scale);
                default:
                    return BuildLinearGroup(entry, origins, elements, depths, scale);
            }
        }

        /// <summary>
        /// Adds one group per contact in candidate order, and returns true even when there are no
        /// contacts.
        /// </summary>
        private bool BuildSectionSet(ElementEntry entry, List<REXElement> elements, List<Levels.Depth> depths, Scales.Scale scale)
        {
            SectionCutting.SectionSet sectionSet = new SectionCutting.SectionSet(entry.RevitElementGeometry);
            sectionSet.SetCutMask(scale);
            for (int i = 0; i < elements.Count; i++)
            {
                AddSingleGroup(sectionSet, elements[i], depths[i]);
            }
            entry.GeometryGroup = sectionSet;
            return true;
        }

        /// <summary>
        /// Orders contacts along the entry's dominant axis and records the spacings and groups
        /// between them. The matrix has one column per contact plus the entry's start and end. Row
        /// 0 holds a marker: -1 for an entry end, -2 for a discarded contact, otherwise the
        /// contact's index. Row 1 holds the position along the axis. Returns false when no spacing
        /// was recorded, as when the entry's start and end coincide along the axis.
        /// </summary>
        private bool BuildLinearGroup(ElementEntry entry, List<XYZ> origins, List<REXElement> elements, List<Levels.Depth> depths, Scales.Scale scale)
        {
            REXElement element = entry.RevitElementGeometry;
            List<double> indices = new List<double>();
            double[,] positions = new double[2, elements.Count + 2];
            XYZ rvtStartPoint = element.rvtStartPoint;
            XYZ rvtEndPoint = element.rvtEndPoint;
            int axis = GeometryMath.DominantAxis(rvtStartPoint, rvtEndPoint);
            // The two end columns are never discarded, so the recorded spacings cover the span
            // from start to end.
            positions[0, 0] = -1;
            positions[0, positions.GetUpperBound(1)] = -1;
            if (axis == 0)
            {
                positions[1, 0] = rvtStartPoint.X;
                positions[1, positions.GetUpperBound(1)] = rvtEndPoint.X;
            }
            else if (axis == 1)
            {
                positions[1, 0] = rvtStartPoint.Y;
                positions[1, positions.GetUpperBound(1)] = rvtEndPoint.Y;
            }
            else if (axis == 2)
            {
                positions[1, 0] = rvtStartPoint.Z;
                positions[1, positions.GetUpperBound(1)] = rvtEndPoint.Z;
            }
            int index;
            REXElement other;
            XYZ origin;

            for (index = 0; index < elements.Count; index++)
            {
                other = elements[index];
                origin = origins[index];
                // Contacts of element code 1, and contacts whose origin lies outside the entry's
                // span, are marked -2 and skipped by every later loop.
                if ((int)other.typeElement == 1 || !IsWithinRange(origin, axis, positions))
                {
                    positions[0, index + 1] = -2;
                    positions[1, index + 1] = 0;
                }
                else
                {
                    positions[0, index + 1] = index;
                    if (axis == 0)
                    {
                        positions[1, index + 1] = origin.X;
                    }
                    if (axis == 1)
                    {
                        positions[1, index + 1] = origin.Y;
                    }
                    if (axis == 2)
                    {
                        positions[1, index + 1] = origin.Z;
                    }
                }
            }
            // Columns are reordered by their row 1 positions, so the loops below walk the entry
            // from one end to the other.
            GeometryMath.SortMatrixColumns(ref positions, 1);
            LinearGeometryGroup group = new LinearGeometryGroup(entry.RevitElementGeometry);
            group.SetCutMask(scale);
            double lastPosition = 0;
            // Starts from the first kept column, so the first spacing is measured from it.
            for (int i = 0; i <= positions.GetUpperBound(1); i++)
            {
                if (positions[0, i] != -2)
                {
                    lastPosition = positions[1, i];
                    break;
                }
            }
            // Spacings are the gaps between consecutive kept positions. Gaps within
            // DistanceTolerance are dropped, so coincident contacts add no zero spacings:
            // positions 0, 2.5, 2.5 and 6 give spacings 2.5 and 3.5.
            for (int j = 1; j <= positions.GetUpperBound(1); j++)
            {
                if (positions[0, j] != -2)
                {
                    double spacing = Math.Abs(lastPosition - positions[1, j]);
                    lastPosition = positions[1, j];
                    if (spacing > DistanceTolerance)
                    {
                        group.AddSpacing(spacing);
                    }
                }
            }
            // Merges kept columns that share a position into one group. An entry-end marker is
            // kept only while the group is empty, and is replaced by the first real index.
            // Example: -1 at 0, 3 at 0, 5 at 4 and -1 at 10 give the groups [3], [5] and [-1], the
            // last becoming an empty group.
            for (int k = 0; k <= positions.GetUpperBound(1); k++)
            {
                if (positions[0, k] != -2)
                {
                    lastPosition = positions[1, k];
                    indices.Clear();
                    for (int l = k; l <= positions.GetUpperBound(1); l++)
                    {
                        if (positions[0, l] != -2)
                        {
                            if (!(Math.Abs(lastPosition - positions[1, l]) < DistanceTolerance))
                            {
                                break;
                            }
                            if (positions[0, l] == -1 && indices.Count == 0)
                            {
                                indices.Add(positions[0, l]);
                            }
                            else if (positions[0, l] != -1 && indices.Count != 0)
                            {
                                if (indices[indices.Count - 1] == -1)
                                {
                                    indices[indices.Count - 1] = positions[0, l];
                                }
                                else
                                {
                                    indices.Add(positions[0, l]);
                                }
                            }
                            else if (positions[0, l] != -1)
                            {
                                indices.Add(positions[0, l]);
                            }
                            // Setting k to the last merged column makes the outer loop resume
                            // after this group.
                            k = l;
                        }
                    }
                    AddGroupFromIndices(group, indices, elements, depths);
                }
            }
            // The group is stored even when the method returns false, so GetGeometry still returns
            // it.
            entry.GeometryGroup = group;
            if (group.GetSpacingCount() != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts a value between the two ends in either direction, with the ends included within
        /// LengthTolerance. With ends 10 and 2, the value 5 passes the second test. Any axis other
        /// than 0 or 1 reads Z.
        /// </summary>
        private bool IsWithinRange(XYZ point, int axis, double[,] positions)
        {
            double value = 0;
            double first = positions[1, 0];
            double last = positions[1, positions.GetUpperBound(1)];
            if (axis == 0)
            {
                value = point.X;
            }
            else if (axis == 1)
            {
                value = point.Y;
            }
            else
            {
                value = point.Z;
            }
            if (first < value || Math.Abs(first - value) < LengthTolerance)
            {
                if (last > value || Math.Abs(last - value) < LengthTolerance)
                {
                    return true;
                }
            }
            if (first > value || Math.Abs(first - value) < LengthTolerance)
            {
                if (last < value || Math.Abs(last - value) < LengthTolerance)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For family instances with a base section, a material code other than 2 or 5 rewrites the
        /// base type to 10 and keeps the contact. Code 2 or 5 with a base already typed 10 rejects
        /// it; everything else is kept, and the kept candidate carries any rewritten type into its
        /// group.
        /// </summary>
        private bool CheckConcreteSection(REXElement element)
        {
            FamilyInstance familyInstance = element.familyInst as FamilyInstance;
            if (familyInstance != null && element.sectionBase != null)
            {
                if ((int)familyInstance.Material != 2 && (int)familyInstance.Material != 5)
                {
                    ((REXSectionParams)element.sectionBase).type = (REXSectionType)10;
                }
                else if ((int)((REXSectionParams)element.sectionBase).type == 10)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// False for a family instance with a base section whose base or top section is type 10;
        /// true otherwise.
        /// </summary>
        private bool HasNoMarkedSection(REXElement element)
        {
            FamilyInstance familyInstance = element.familyInst as FamilyInstance;
            if (familyInstance != null && element.sectionBase != null && ((int)((REXSectionParams)element.sectionBase).type == 10 || (int)((REXSectionParams)element.sectionTop).type == 10))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Classifies a candidate against the entry's base contour, whose bounding box gives the
        /// entry's bottom and top heights. A vertical candidate is intersected with the entry's
        /// lines at those heights; any other candidate is intersected in plan and compared by
        /// height band. Core, Deep and Bedrock mean it crosses both faces, only the bottom, or only
        /// the top. Shallow covers element codes 2 and 7 reaching the top. Core and Deep also move
        /// an entry end through AdjustEndPoint.
        /// </summary>
        private Levels.Depth GetDepthForMechanical(REXElement element, REXElement other, ref XYZ origin)
        {
            // The early exit needs both codes to differ, so a candidate goes on with curve code 1
            // or with element code 7.
            if ((int)other.typeCurveObj != 1 && (int)other.typeElement != 7)
            {
                return Levels.Depth.Surface;
            }
            XYZArray box = GeometryMath.BoundingBox(element.sectionBase.rvtContourFaceCoord);
            XYZ lower = new XYZ();
            XYZ upper = new XYZ();
            XYZ start = new XYZ(other.rvtStartPoint);
            XYZ end = new XYZ(other.rvtEndPoint);
            XYZ[] bottomLine = new XYZ[2];
            XYZ[] topLine = new XYZ[2];
            bottomLine[0] = new XYZ(element.rvtStartPoint);
            bottomLine[1] = new XYZ(element.rvtEndPoint);
            topLine[0] = new XYZ(element.rvtStartPoint);
            topLine[1] = new XYZ(element.rvtEndPoint);
            // Subtracting the difference sets each Z to the box value, so bottomLine runs along
            // the entry at its bottom height and topLine at its top height.
            bottomLine[0].Z -= bottomLine[0].Z - box[0].Z;
            bottomLine[1].Z -= bottomLine[1].Z - box[0].Z;
            topLine[0].Z -= topLine[0].Z - box[1].Z;
            topLine[1].Z -= topLine[1].Z - box[1].Z;
            XYZArray contour = other.sectionBase.rvtContour;
            XYZArray baseContour = null;
            XYZArray topContour = null;
            XYZArray widthContour = null;
            XYZArray longContour = null;
            int axis = GeometryMath.DominantAxis(start, end);
            // Vertical candidate: try the bottom line first, then the top line, and take the
            // crossing as the origin.
            if (axis == 2)
            {
                if (GeometryMath.IntersectLines(start, end, bottomLine[0], bottomLine[1], true, out lower))
                {
                    upper = lower;
                    upper.Z -= upper.Z - box[1].Z;
                    origin = lower;
                }
                else if (GeometryMath.IntersectLines(start, end, topLine[0], topLine[1], true, out upper))
                {
                    lower = upper;
                    lower.Z -= upper.Z - box[0].Z;
                    origin = upper;
                }
                else
                {
                    // When neither line is crossed, a candidate whose start and end Y are equal
                    // and which lies within half its own Y extent of the entry line is moved onto
                    // the entry's Y and retried. Any other candidate is Surface.
                    XYZArray otherBox = GeometryMath.BoundingBox(other.sectionBase.rvtContourFaceCoord);
                    double otherHeight = Math.Abs(otherBox[0].Y - otherBox[1].Y);
                    double halfHeight = 0.5 * otherHeight;
                    double offset = Math.Abs(bottomLine[0].Y - end.Y);
                    if (offset <= halfHeight + LengthTolerance && Math.Abs(start.Y - end.Y) < LengthTolerance)
                    {
                        start.Y = bottomLine[0].Y;
                        end.Y = bottomLine[0].Y;
                        if (GeometryMath.IntersectLines(start, end, bottomLine[0], bottomLine[1], true, out lower))
                        {
                            upper = lower;
                            upper.Z -= upper.Z - box[1].Z;
                            origin = lower;
                        }
                        else if (GeometryMath.IntersectLines(start, end, topLine[0], topLine[1], true, out upper))
                        {
                            lower = upper;
                            lower.Z -= upper.Z - box[0].Z;
                            origin = upper;
                        }
                        else
                        {
                            return Levels.Depth.Surface;
                        }
                    }
                    else
                    {
                        return Levels.Depth.Surface;
                    }
                }
                // The candidate's start and end Z are compared with lower and upper beyond
                // DistanceTolerance. Both outside is Core, only the start below is Deep, and only
                // the end above is Bedrock.
                if (start.Z < lower.Z && Math.Abs(start.Z - lower.Z) > DistanceTolerance && end.Z > upper.Z && Math.Abs(end.Z - upper.Z) > DistanceTolerance)
                {
                    AdjustEndPoint(element, contour, origin);
                    return Levels.Depth.Core;
                }
                if (start.Z < lower.Z && Math.Abs(start.Z - lower.Z) > DistanceTolerance)
                {
                    AdjustEndPoint(element, contour, origin);
                    return Levels.Depth.Deep;
                }
                if (end.Z > upper.Z && Math.Abs(end.Z - upper.Z) > DistanceTolerance)
                {
                    return Levels.Depth.Bedrock;
                }
            }
            else
            {
                // Non-vertical candidate: use its base contour, or failing that the first of its
                // top, width and long faces whose normal has zero Z.
                if (other.sectionBase != null)
                {
                    baseContour = other.sectionBase.rvtContourFaceCoord;
                }
                if (other.sectionTop != null)
                {
                    topContour = other.sectionTop.rvtContourFaceCoord;
                }
                if (other.sectionWidth != null)
                {
                    widthContour = other.sectionWidth.rvtContourFaceCoord;
                }
                if (other.sectionLong != null)
                {
                    longContour = other.sectionLong.rvtContourFaceCoord;
                }
                XYZArray faceCoord = null;
                if (baseContour != null)
                {
                    contour = baseContour;
                    faceCoord = other.sectionBase.rvtContourFaceCoord;
                }
                else if (topContour != null && other.sectionTop.transformFace.BasisZ.Z == 0.0)
                {
                    contour = topContour;
                    faceCoord = other.sectionTop.rvtContourFaceCoord;
                }
                else if (widthContour != null && other.sectionWidth.transformFace.BasisZ.Z == 0.0)
                {
                    contour = widthContour;
                    faceCoord = other.sectionWidth.rvtContourFaceCoord;
                }
                else if (longContour != null && other.sectionLong.transformFace.BasisZ.Z == 0.0)
                {
                    contour = longContour;
                    faceCoord = other.sectionLong.rvtContourFaceCoord;
                }
                if (faceCoord != null)
                {
                    // Zeroing Z turns both lines into plan lines, so the crossing is found in
                    // plan.
                    start.Z = 0;
                    bottomLine[0].Z = 0;
                    end.Z = 0;
                    bottomLine[1].Z = 0;
                    if (GeometryMath.IntersectLines(start, end, bottomLine[0], bottomLine[1], true, out lower))
                    {
                        double otherParameter = GeometryMath.RatioAlongEdge(start, end, lower);
                        double elementParameter = GeometryMath.RatioAlongEdge(bottomLine[0], bottomLine[1], lower);
                        faceCoord = GeometryMath.BoundingBox(faceCoord);
                        double otherTop = other.rvtStartPoint.Z + (other.rvtEndPoint.Z - other.rvtStartPoint.Z) * otherParameter;
                        double otherBottom = otherTop;
                        double elementTop = topLine[0].Z + (topLine[1].Z - topLine[0].Z) * elementParameter;
                        double elementBottom = elementTop;
                        // Each height is set to a bounding-box value: the candidate's from its
                        // chosen face, and the entry's from its base contour.
                        otherBottom -= otherBottom - faceCoord[0].Z;
                        otherTop -= otherTop - faceCoord[1].Z;
                        elementBottom -= elementBottom - box[0].Z;
                        elementTop -= elementTop - box[1].Z;
                        // The origin sits at the plan crossing, halfway up the candidate's height.
                        origin = lower;
                        origin.Z = otherBottom + (otherTop - otherBottom) / 2;
                        // Element codes 2 and 7 are Shallow when the entry's top is at or above
                        // the candidate's top and the entry's bottom is below it; otherwise they
                        // end as Surface.
                        if ((int)other.typeElement == 2 || (int)other.typeElement == 7)
                        {
                            if ((elementTop > otherTop || Math.Abs(elementTop - otherTop) < DistanceTolerance) && elementBottom < otherTop)
                            {
                                return Levels.Depth.Shallow;
                            }
                        }
                        else
                        {
                            // Other candidates, tested in this order: spanning the entry's whole
                            // height is Core, crossing or touching the bottom is Deep, and
                            // crossing or touching the top is Bedrock.
                            if (otherBottom < elementBottom && otherTop > elementTop)
                            {
                                AdjustEndPoint(element, contour, origin);
                                return Levels.Depth.Core;
                            }
                            if ((otherBottom < elementBottom && otherTop > elementBottom) || Math.Abs(otherTop - elementBottom) < DistanceTolerance)
                            {
                                AdjustEndPoint(element, contour, origin);
                                return Levels.Depth.Deep;
                            }
                            if ((otherTop > elementTop && otherBottom < elementTop) || Math.Abs(otherBottom - elementTop) < DistanceTolerance)
                            {
                                return Levels.Depth.Bedrock;
                            }
                        }
                    }
                }
            }
            return Levels.Depth.Surface;
        }

        /// <summary>
        /// Tests a candidate against an axis from the entry's start to its end raised by 1 in Z.
        /// When the candidate's line crosses that axis within its own segment, its height at the
        /// crossing plus a band from a face contour decides the result: the entry start inside the
        /// band is Deep, and the end inside it is Bedrock. Without a crossing, a fallback compares
        /// the entry's Z values with the candidate's start and end Z and a face polygon.
        /// </summary>
        private Levels.Depth GetDepthForElectrical(REXElement element, REXElement other, ref XYZ origin)
        {
            double topOffset = 0;
            double bottomOffset = 0;
            XYZArray primaryFace = null;
            XYZArray secondaryFace = null;
            XYZArray widthFace = null;
            XYZArray longFace = null;
            XYZ intersection = new XYZ();
            XYZ start = element.rvtStartPoint;
            XYZ end = element.rvtEndPoint;
            XYZ otherStart = other.rvtStartPoint;
            XYZ otherEnd = other.rvtEndPoint;
            // For element code 7, the candidate's base contour must contain the entry start or the
            // raised end. The candidate is then replaced by a 2-unit line along its own direction,
            // centred at the entry's X and Y and at the candidate's end height, with a band of
            // half its tw on either side.
            if ((int)other.typeElement == 7)
            {
                XYZ raisedEnd = new XYZ(end);
                raisedEnd.Z += 1;
                if (!GeometryMath.IsPointInPolygon(other.sectionBase.rvtContourFaceCoord, start) && !GeometryMath.IsPointInPolygon(other.sectionBase.rvtContourFaceCoord, raisedEnd))
                {
                    return Levels.Depth.Surface;
                }

                XYZ direction = GeometryMath.Subtract(otherEnd, otherStart);

                direction = GeometryMath.Normalize(direction);

                XYZ center = new XYZ(start.X, start.Y, otherEnd.Z);

                XYZ newStart = GeometryMath.Add(center, GeometryMath.Scale(direction, 1.0));

                XYZ newEnd = GeometryMath.Add(center, GeometryMath.Scale(direction, -1.0));

                bottomOffset = -((REXSectionParams)other.sectionBase).Dimens.tw / 2;

                topOffset = ((REXSectionParams)other.sectionBase).Dimens.tw / 2;

                // These setters change the candidate's own geometry; the re-read points feed the
                // intersection below.
                other.Set_EndPoint = newEnd;

                other.Set_StartPoint = newStart;

                otherStart = other.rvtStartPoint;

                otherEnd = other.rvtEndPoint;
            }

            XYZ lineStart = otherStart;

            XYZ lineEnd = otherEnd;

            XYZ axisStart = start;

            XYZ axisEnd = new XYZ(end);

            axisEnd.Z += 1;

            if (other.sectionBase != null)
            {
                primaryFace = other.sectionBase.rvtContourFaceCoord;
            }
            if (other.sectionTop != null)
            {
                secondaryFace = other.sectionTop.rvtContourFaceCoord;
            }
            if (other.sectionWidth != null)
            {
                widthFace = other.sectionWidth.rvtContourFaceCoord;
            }
            if (other.sectionLong != null)
            {
                longFace = other.sectionLong.rvtContourFaceCoord;
            }
            // The crossing must then lie on the candidate's segment with a ratio from 0 to 1
            // before any height is read.
            if (GeometryMath.IntersectLines(lineStart, lineEnd, axisStart, axisEnd, false, out intersection))
            {
                if (GeometryMath.IsPointOnSegment(lineStart, lineEnd, intersection))
                {
                    double parameter = GeometryMath.RatioAlongEdge(lineStart, lineEnd, intersection);
                    if (parameter >= 0.0 && parameter <= 1.0)
                    {
                        XYZArray contour = null;
                        if (primaryFace != null && other.sectionBase.transformFace.BasisZ.Z == 0.0)
                        {
                            contour = other.sectionBase.rvtContour;
                        }
                        else if (secondaryFace != null && other.sectionTop.transformFace.BasisZ.Z == 0.0)
                        {
                            contour = other.sectionTop.rvtContour;
                        }
                        else if (widthFace != null && other.sectionWidth.transformFace.BasisZ.Z == 0.0)
                        {
                            contour = other.sectionWidth.rvtContour;
                        }
                        else if (longFace != null && other.sectionLong.transformFace.BasisZ.Z == 0.0)
                        {
                            contour = other.sectionLong.rvtContour;
                        }
                        // The band edges come from the Y extent of the chosen contour's bounding
                        // box and replace the tw band; with no vertical face found, the earlier
                        // offsets stay.
                        if (contour != null)
                        {
                            contour = GeometryMath.BoundingBox(contour);
                            bottomOffset = contour[0].Y;
                            topOffset = contour[1].Y;
                        }
                        // Interpolated height: start Z 3, end Z 3 and ratio 0.5 give 3. With
                        // offsets -0.25 and 0.25 the band runs from 2.75 to 3.25, so an entry
                        // starting at 3.0 is Deep.
                        double top = other.rvtStartPoint.Z + (other.rvtEndPoint.Z - other.rvtStartPoint.Z) * parameter;
                        double bottom = top;
                        bottom += bottomOffset;
                        top += topOffset;
                        if (start.Z < top || Math.Abs(start.Z - top) < DistanceTolerance)
                        {
                            if (start.Z > bottom || Math.Abs(start.Z - bottom) < DistanceTolerance)
                            {
                                origin = start;
                                return Levels.Depth.Deep;
                            }
                        }
                        // The end passes when it is at or below the top and either the raised end
                        // is above the bottom or the end itself touches the bottom.
                        if ((end.Z < top || Math.Abs(end.Z - top) < DistanceTolerance) && (axisEnd.Z > bottom || Math.Abs(end.Z - bottom) < DistanceTolerance))
                        {
                            origin = end;
                            return Levels.Depth.Bedrock;
                        }
                    }
                }
            }
            else
            {
                // The fallback takes faces only when the base face's X basis is exactly 1;
                // otherwise primaryFace keeps the base contour set above.
                if (other.sectionTop != null && other.sectionBase.transformFace.BasisX.X == 1.0)
                {
                    primaryFace = other.sectionTop.rvtContourFaceCoord;
                }
                if (other.sectionBase != null && other.sectionBase.transformFace.BasisX.X == 1.0)
                {
                    secondaryFace = other.sectionBase.rvtContourFaceCoord;
                }
                if (primaryFace != null)
                {
                    // An entry starting within the candidate's Z range, ending above it, with its
                    // start inside the face, is Deep with the origin at the start.
                    if ((start.Z < otherEnd.Z || Math.Abs(start.Z - otherEnd.Z) < LengthTolerance) && (start.Z > otherStart.Z || Math.Abs(start.Z - otherStart.Z) < LengthTolerance) && end.Z > otherEnd.Z && GeometryMath.IsPointInPolygon(primaryFace, start))
                    {
                        origin = start;
                        return Levels.Depth.Deep;
                    }
                }
                else
                {
                    if (secondaryFace != null)
                    {
                        // An entry ending within the range and starting below it is Bedrock when
                        // its end lies inside the face, and Surface otherwise.
                        if ((end.Z > otherStart.Z || Math.Abs(end.Z - otherStart.Z) < LengthTolerance) && (end.Z < otherEnd.Z || Math.Abs(end.Z - otherEnd.Z) < LengthTolerance) && start.Z < otherStart.Z)
                        {
                            if (!GeometryMath.IsPointInPolygon(secondaryFace, end))
                            {
                                return Levels.Depth.Surface;
                            }
                            origin = end;
                            return Levels.Depth.Bedrock;
                        }
                        // This case is Deep but places the origin at the entry's end.
                        if ((start.Z < otherEnd.Z || Math.Abs(start.Z - otherEnd.Z) < LengthTolerance) && (start.Z > otherStart.Z || Math.Abs(start.Z - otherStart.Z) < LengthTolerance) && end.Z > otherEnd.Z && GeometryMath.IsPointInPolygon(secondaryFace, start))
                        {
                            origin = end;
                            return Levels.Depth.Deep;
                        }
                    }
                }
            }
            return Levels.Depth.Surface;
        }

        /// <summary>
        /// Compares the candidate's Z span with the entry's bounding box, and its base contour with
        /// the entry's top or base contour. A candidate starting at or below the entry top and
        /// ending above it is Bedrock when every point lies inside the top contour, else Surface.
        /// Failing that, one starting below the entry bottom and ending at or above it is Deep when
        /// every point lies inside the base contour. With a box from 0 to 3 and a candidate from 2
        /// to 5, the top test applies.
        /// </summary>
        private Levels.Depth GetDepthByBox(REXElement element, REXElement other, ref XYZ origin)
        {
            XYZ boxMin = element.rvtBox[0];
            XYZ boxMax = element.rvtBox[1];
            XYZ otherStart = other.rvtStartPoint;
            XYZ otherEnd = other.rvtEndPoint;
            double startAboveTop = otherStart.Z - boxMax.Z;
            double endAboveTop = otherEnd.Z - boxMax.Z;
            double bottomAboveEnd = boxMin.Z - otherEnd.Z;
            double bottomAboveStart = boxMin.Z - otherStart.Z;
            // The origin is the candidate's start lifted to the entry's top, whatever depth
            // results.
            origin = new XYZ(other.rvtStartPoint);
            origin.Z = boxMax.Z;
            if (startAboveTop < 0.0 || Math.Abs(startAboveTop) < DistanceTolerance)
            {
                if (endAboveTop > 0.0)
                {
                    XYZArray otherContour = other.sectionBase.rvtContourFaceCoord;
                    XYZArray topContour = element.sectionTop.rvtContourFaceCoord;
                    bool outside = false;
                    for (int i = 0; i < otherContour.Size; i++)
                    {
                        XYZ point = otherContour[i];
                        if (!GeometryMath.IsPointInPolygon(topContour, point))
                        {
                            outside = true;
                            break;
                        }
                    }
                    if (outside)
                    {
                        return Levels.Depth.Surface;
                    }
                    // Once the top test's heights match, the bottom test is never tried.
                    return Levels.Depth.Bedrock;
                }
            }
            if (bottomAboveEnd < 0.0 || Math.Abs(bottomAboveEnd) < DistanceTolerance)
            {
                if (bottomAboveStart > 0.0)
                {
                    XYZArray otherContour = other.sectionBase.rvtContourFaceCoord;
                    XYZArray baseContour = element.sectionBase.rvtContourFaceCoord;
                    bool outside = false;
                    for (int j = 0; j < otherContour.Size; j++)
                    {
                        XYZ point = otherContour[j];
                        if (!GeometryMath.IsPointInPolygon(baseContour, point))
                        {
                            outside = true;
                            break;
                        }
                    }
                    if (!outside)
                    {
                        return Levels.Depth.Deep;
                    }
                }
            }
            return Levels.Depth.Surface;
        }

        /// <summary>
        /// Considers only candidates whose underside, taken as start Z minus half the box height,
        /// meets the entry top within DistanceTolerance: start Z 3.2, height 0.4 and entry top 3.0
        /// give a gap of 0. The candidate's base points are clamped in X to the entry's
        /// base-contour box. They must then all lie inside the entry's top contour for Bedrock, or
        /// inside its base contour for Deep.
        /// </summary>
        private Levels.Depth GetDepthByContour(REXElement element, REXElement other, ref XYZ origin)
        {
            XYZArray elementBox = element.rvtBox;
            XYZArray otherBox = other.rvtBox;
            XYZArray contourBox = GeometryMath.BoundingBox(element.sectionBase.rvtContourFaceCoord);
            XYZ otherStart = other.rvtStartPoint;
            double gap = otherStart.Z - (otherBox[1].Z - otherBox[0].Z) / 2 - elementBox[1].Z;
            // The origin comes from GetProjectedPoint whatever the result.
            origin = GetProjectedPoint(element, other);
            if (Math.Abs(gap) < DistanceTolerance)
            {
                XYZArray otherContour = other.sectionBase.rvtContourFaceCoord;
                XYZArray topContour = element.sectionTop.rvtContourFaceCoord;
                XYZArray baseContour = element.sectionBase.rvtContourFaceCoord;
                int rightCount = 0;
                int leftCount = 0;
                int size = otherContour.Size;
                bool outside = false;
                for (int i = 0; i < size; i++)
                {
                    XYZ point = otherContour[i];
                    if (point.X > contourBox[1].X || Math.Abs(point.X - contourBox[1].X) < DistanceTolerance)
                    {
                        point.X = contourBox[1].X;
                        rightCount++;
                    }
                    if (point.X < contourBox[0].X || Math.Abs(point.X - contourBox[0].X) < DistanceTolerance)
                    {
                        point.X = contourBox[0].X;
                        leftCount++;
                    }
                    // If every point is at or past one X edge, the candidate lies beside the entry
                    // and is Surface. Since the counts only grow, this can first fire on the last
                    // point.
                    if (rightCount == size || leftCount == size)
                    {
                        return Levels.Depth.Surface;
                    }
                    if (!GeometryMath.IsPointInPolygon(topContour, point))
                    {
                        outside = true;

                        break;
                    }
                }
                if (!outside)
                {
                    return Levels.Depth.Bedrock;
                }

                outside = false;
                for (int i = 0; i < size; i++)
                {
                    XYZ point = otherContour[i];
                    if (!GeometryMath.IsPointInPolygon(baseContour, point))
                    {
                        outside = true;
                        break;
                    }
                }
                if (!outside)
                {
                    return Levels.Depth.Deep;
                }
            }
            return Levels.Depth.Surface;
        }

        /// <summary>
        /// Only openings hosted by this entry count. A wall host gets local code 5 and a floor host
        /// 7, and only walls go on. For walls, both long-section contours are flattened to X and Z,
        /// and a single opening point inside the host contour makes the contact Shallow.
        /// Floor-hosted openings and other elements are Surface.
        /// </summary>
        private Levels.Depth GetDepthForOpening(REXElement element, REXElement other)
        {
            int insideCount = 0;
            ElementId hostId = default(ElementId);
            ElementId id = element.familyInst.Id;
            Opening opening = other.familyInst as Opening;
            if (opening != null)
            {
                hostId = opening.Host.Id;
            }
            if (hostId.Value == id.Value)
            {
                REXElementType hostType = (REXElementType)0;
                Wall wall = opening.Host as Wall;
                if (wall != null)
                {
                    hostType = (REXElementType)5;
                }
                Floor floor = opening.Host as Floor;
                if (floor != null)
                {
                    hostType = (REXElementType)7;
                }
                if ((int)hostType == 5)
                {
                    XYZArray openingContour = other.sectionLong.rvtContourFaceCoord;
                    XYZArray hostContour = element.sectionLong.rvtContourFaceCoord;
                    // Flattening turns both vertical faces into polygons that IsPointInPolygon can
                    // test in two dimensions.
                    FlattenToXZ(openingContour);
                    FlattenToXZ(hostContour);
                    for (int i = 0; i < openingContour.Size; i++)
                    {
                        if (GeometryMath.IsPointInPolygon(hostContour, openingContour[i]))
                        {
                            insideCount++;
                        }
                    }
                    if (insideCount >= 1)
                    {
                        return Levels.Depth.Shallow;
                    }
                }
            }
            return Levels.Depth.Surface;
        }

        /// <summary>
        /// Only level candidates qualify, meaning their start and end Z agree within
        /// LengthTolerance, and the entry's footprint from GetFloorContour must lie wholly inside
        /// the candidate's base contour. A candidate straddling the entry top then needs an edge
        /// parallel to the entry direction carrying at least two footprint points for Bedrock; one
        /// straddling the entry bottom needs the same for Deep.
        /// </summary>
        private Levels.Depth GetDepthForOther(REXElement element, REXElement other)
        {
            XYZ boxMin = element.rvtBox[0];
            XYZ boxMax = element.rvtBox[1];
            XYZ otherMin = other.rvtBox[0];
            XYZ otherMax = other.rvtBox[1];
            double minAboveTop = otherMin.Z - boxMax.Z;
            double maxAboveTop = otherMax.Z - boxMax.Z;
            double bottomAboveMax = boxMin.Z - otherMax.Z;
            double bottomAboveMin = boxMin.Z - otherMin.Z;
            double heightDifference = Math.Abs(other.rvtStartPoint.Z - other.rvtEndPoint.Z);
            int count = 0;
            if (heightDifference < LengthTolerance)
            {
                XYZArray contour = GetFloorContour(element);
                XYZArray otherContour = other.sectionBase.rvtContourFaceCoord;
                for (int i = 0; i < contour.Size; i++)
                {
                    if (GeometryMath.IsPointInPolygon(otherContour, contour[i]))
                    {
                        count++;
                    }
                }
                // Every footprint point must be inside the candidate; a partial overlap is
                // Surface.
                if (count == contour.Size)
                {
                    XYZ direction = GeometryMath.Normalize(GeometryMath.Subtract(element.rvtEndPoint, element.rvtStartPoint));
                    if (minAboveTop < 0.0 || Math.Abs(minAboveTop) < DistanceTolerance)
                    {
                        if (maxAboveTop > 0.0)
                        {
                            count = 0;
                            // The hit count is not reset per edge, so two hits spread over several
                            // parallel edges also qualify.
                            for (int j = 0; j < otherContour.Size; j++)
                            {
                                int nextIndex = (j != otherContour.Size - 1) ? (j + 1) : 0;
                                XYZ edgeStart = otherContour[j];
                                XYZ edgeEnd = otherContour[nextIndex];
                                edgeStart.Z = boxMin.Z;
                                edgeEnd.Z = boxMin.Z;
                                XYZ edgeDirection = GeometryMath.Normalize(GeometryMath.Subtract(edgeEnd, edgeStart));
                                double alignment = Math.Abs(GeometryMath.DotProduct(direction, edgeDirection));
                                // An absolute dot product near 1 keeps edges parallel or
                                // antiparallel to the entry direction.
                                if (Math.Abs(alignment - 1.0) < LengthTolerance)
                                {
                                    for (int k = 0; k < contour.Size; k++)
                                    {
                                        XYZ point = contour[k];
                                        if (GeometryMath.IsPointOnSegment(edgeStart, edgeEnd, point))
                                        {
                                            count++;
                                        }
                                    }
                                }
                                if (count >= 2)
                                {
                                    return Levels.Depth.Bedrock;
                                }
                            }
                            // A candidate over the top with no qualifying edge is Surface, without
                            // trying the bottom test.
                            return Levels.Depth.Surface;
                        }
                    }
                    if (bottomAboveMax < 0.0 || Math.Abs(bottomAboveMax) < DistanceTolerance)
                    {
                        if (bottomAboveMin > 0.0)
                        {
                            count = 0;
                            for (int i = 0; i < otherContour.Size; i++)
                            {
                                int nextIndex = (i != otherContour.Size - 1) ? (i + 1) : 0;
                                XYZ edgeStart = otherContour[i];
                                XYZ edgeEnd = otherContour[nextIndex];
                                // For the bottom test, edges and footprint points are both placed
                                // at the entry's top height before the on-segment check.
                                edgeStart.Z = boxMax.Z;
                                edgeEnd.Z = boxMax.Z;
                                XYZ edgeDirection = GeometryMath.Normalize(GeometryMath.Subtract(edgeEnd, edgeStart));
                                double alignment = Math.Abs(GeometryMath.DotProduct(direction, edgeDirection));
                                if (Math.Abs(alignment - 1.0) < LengthTolerance)
                                {
                                    for (int l = 0; l < contour.Size; l++)
                                    {
                                        XYZ point = contour[l];
                                        point.Z = edgeStart.Z;
                                        if (GeometryMath.IsPointOnSegment(edgeStart, edgeEnd, point))
                                        {
                                            count++;
                                        }
                                    }
                                }
                                if (count >= 2)
                                {
                                    return Levels.Depth.Deep;
                                }
                            }
                        }
                    }
                }
            }
            return Levels.Depth.Surface;
        }

        /// <summary>
        /// Projects a candidate's middle onto the entry. When both curve codes are 2, read as arcs,
        /// the candidate's mid-angle measured from the entry's start angle and divided by the
        /// entry's sweep gives a ratio along the entry's chord: entry 0 to π/2 and candidate 0 to
        /// π/4 give π/8 and 0.25. For two lines, the result is the point on the entry at the
        /// distance from its start to the candidate's midpoint: entry (0,0,0) to (10,0,0) and
        /// midpoint (4,3,0) give (5,0,0). Mixed codes give the origin.
        /// </summary>
        private XYZ GetProjectedPoint(REXElement element, REXElement other)
        {
            if ((int)element.typeCurveObj == 2 && (int)other.typeCurveObj == 2)
            {
                REXElementArc otherArc = other as REXElementArc;
                REXElementArc elementArc = element as REXElementArc;
                double otherStartAngle = GeometryMath.AngleOfDirection(otherArc.rvtCenterPoint, ((REXElement)otherArc).rvtStartPoint);
                double otherEndAngle = GeometryMath.AngleOfDirection(otherArc.rvtCenterPoint, ((REXElement)otherArc).rvtEndPoint);
                double elementStartAngle = GeometryMath.AngleOfDirection(elementArc.rvtCenterPoint, ((REXElement)elementArc).rvtStartPoint);
                double elementEndAngle = GeometryMath.AngleOfDirection(elementArc.rvtCenterPoint, ((REXElement)elementArc).rvtEndPoint);
                double ratio = elementEndAngle - elementStartAngle;
                otherStartAngle = otherStartAngle - elementStartAngle + (otherEndAngle - otherStartAngle) / 2;
                // A zero sweep leaves the ratio at 0, so the point is the entry's start.
                if (ratio != 0)
                {
                    ratio = otherStartAngle / ratio;
                }
                XYZ direction = GeometryMath.Subtract(element.rvtEndPoint, element.rvtStartPoint);
                double length = GeometryMath.Length(direction);
                direction = GeometryMath.Normalize(direction);
                XYZ offset = GeometryMath.Scale(direction, length * ratio);
                return GeometryMath.Add(element.rvtStartPoint, offset);
            }
            if ((int)element.typeCurveObj == 1 && (int)other.typeCurveObj == 1)
            {
                XYZ middle = new XYZ(other.rvtStartPoint.X + (other.rvtEndPoint.X - other.rvtStartPoint.X) / 2, other.rvtStartPoint.Y + (other.rvtEndPoint.Y - other.rvtStartPoint.Y) / 2, other.rvtStartPoint.Z + (other.rvtEndPoint.Z - other.rvtStartPoint.Z) / 2);
                XYZ direction = GeometryMath.Subtract(element.rvtEndPoint, element.rvtStartPoint);
                XYZ toMiddle = GeometryMath.Subtract(middle, element.rvtStartPoint);
                double length = GeometryMath.Length(direction);
                double middleLength = GeometryMath.Length(toMiddle);
                direction = GeometryMath.Normalize(direction);
                toMiddle = GeometryMath.Normalize(toMiddle);
                double ratio = 0;
                // A zero-length entry leaves the ratio at 0 and returns the entry's start.
                if (length != 0)
                {
                    ratio = middleLength / length;
                }
                XYZ offset = GeometryMath.Scale(direction, length * ratio);
                return GeometryMath.Add(element.rvtStartPoint, offset);
            }
            return new XYZ(0.0, 0.0, 0.0);
        }

        /// <summary>
        /// For element code 2, builds a plan outline from the base contour's lowest points. Each
        /// point is copied to the entry's minimum and maximum box X, and the outline runs forward
        /// along the first copies and back along the second. Lowest points at Y 1 and 4, with a box
        /// from X 0 to 8, give (0,1), (0,4), (8,4), (8,1). Other codes use the base contour
        /// unchanged.
        /// </summary>
        private XYZArray GetFloorContour(REXElement element)
        {
            if ((int)element.typeElement == 2)
            {
                XYZArray rvtContourFaceCoord = element.sectionBase.rvtContourFaceCoord;
                XYZArray startSide = new XYZArray();
                XYZArray endSide = new XYZArray();
                XYZ start = element.rvtStartPoint;
                XYZ end = element.rvtEndPoint;
                // Only the X of these points is used later, to stretch the outline across the
                // entry's box.
                start.X = element.rvtBox[0].X;
                end.X = element.rvtBox[1].X;
                XYZArray box = GeometryMath.BoundingBox(rvtContourFaceCoord);
                XYZ lowest = box[0];
                for (int i = 0; i < rvtContourFaceCoord.Size; i++)
                {
                    XYZ startPoint = new XYZ(rvtContourFaceCoord[i]);
                    XYZ endPoint = new XYZ(rvtContourFaceCoord[i]);
                    if (Math.Abs(lowest.Z - startPoint.Z) < LengthTolerance)
                    {
                        startPoint.X = start.X;
                        endPoint.X = end.X;
                        startSide.Append(startPoint);
                        endSide.Append(endPoint);
                    }
                }
                XYZArray result = new XYZArray();
                for (int i = 0; i < startSide.Size; i++)
                {
                    result.Append(startSide[i]);
                }
                for (int i = startSide.Size - 1; i >= 0; i--)
                {
                    result.Append(endSide[i]);
                }
                return result;
            }
            return element.sectionBase.rvtContourFaceCoord;
        }

        /// <summary>
        /// Each point becomes (X, Z, 0), so a face standing in the XZ plane becomes a flat polygon
        /// in X and Y.
        /// </summary>
        private void FlattenToXZ(XYZArray points)
        {
            for (int i = 0; i < points.Size; i++)
            {
                XYZ point = new XYZ(points[i].X, points[i].Z, 0);
                points[i] = point;
            }
        }

        /// <summary>
        /// Snaps one entry end to a contact's origin. The contour's half width around the origin's
        /// X forms a span; if it covers the start X, the start and the base face origin move,
        /// otherwise if it covers the end X, the end moves. Origin X 1.0 and width 0.6 give a span
        /// of 0.7 to 1.3, so a start at X 1.0 moves.
        /// </summary>
        private void AdjustEndPoint(REXElement element, XYZArray contour, XYZ origin)
        {
            XYZ start = element.rvtStartPoint;
            XYZ end = element.rvtEndPoint;
            XYZ center = origin;
            XYZArray box = GeometryMath.BoundingBox(contour);
            double halfWidth = (box[1].X - box[0].X) / 2;
            double left = center.X - halfWidth;
            double right = center.X + halfWidth;
            if (left < start.X || Math.Abs(left - start.X) < LengthTolerance)
            {
                if (right > start.X)
                {
                    start.X = center.X;
                    start.Y = center.Y;
                    element.sectionBase.transformFace.Origin.X = start.X;
                    element.Set_StartPoint = start;

                    return;
                }
            }
            if (left < end.X && (right > end.X || Math.Abs(right - end.X) < LengthTolerance))
            {
                end.X = center.X;
                end.Y = center.Y;
                element.Set_EndPoint = end;
            }
        }

        /// <summary>
        /// Markers of -1 are skipped; other values, stored as doubles, index the parallel element
        /// and depth lists. A group holding only -1 is added empty.
        /// </summary>
        private void AddGroupFromIndices(LinearGeometryGroup group, List<double> indices, List<REXElement> elements, List<Levels.Depth> depths)
        {
            List<REXElement> groupElements = new List<REXElement>();
            List<Levels.Depth> groupDepths = new List<Levels.Depth>();
            foreach (double value in indices)
            {
                if (value != -1.0)
                {
                    REXElement element = elements[(int)value];
                    Levels.Depth depth = depths[(int)value];
                    groupElements.Add(element);
                    groupDepths.Add(depth);
                }
            }
            group.AddGroup(groupElements, groupDepths);
        }

        /// <summary>
        /// Wraps one contact in its own group, so the section set has one slot per contact.
        /// </summary>
        private void AddSingleGroup(SectionCutting.SectionSet sectionSet, REXElement element, Levels.Depth depth)
        {
            List<REXElement> groupElements = new List<REXElement>();
            List<Levels.Depth> groupDepths = new List<Levels.Depth>();
            groupElements.Add(element);
            groupDepths.Add(depth);
            sectionSet.AddGroup(groupElements, groupDepths);
        }

        /// <summary>
        /// The valid range is 0 to Count - 1, so an empty list rejects every index.
        /// </summary>
        private bool IsValidIndex(int index)
        {
            int lastIndex = EntryList.Count - 1;
            if (index < 0 || index > lastIndex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The first entry checked becomes the reference and passes. Later entries must match its
        /// length within DistanceTolerance, then its sections by exact contour shape, then its
        /// group: linear groups for Mechanical, Electrical, Civil and Survey, and section sets for
        /// the rest. An unlisted category fails.
        /// </summary>
        private bool MatchesReference(ElementEntry entry)
        {
            if (referenceEntry == null)
            {
                referenceEntry = entry;
                return true;
            }
            REXElement element = entry.RevitElementGeometry;
            REXElement reference = referenceEntry.RevitElementGeometry;
            SectionCutting.SectionSet group = entry.GeometryGroup;
            SectionCutting.SectionSet referenceGroup = referenceEntry.GeometryGroup;
            double length = element.Length;
            double referenceLength = reference.Length;
            if (Math.Abs(length - referenceLength) < DistanceTolerance)
            {
                if (!AreSectionsEqual(element, reference, false))
                {
                    return false;
                }
                switch (ElementKind)
                {
                    case Categories.Category.Mechanical:
                    case Categories.Category.Electrical:
                    case Categories.Category.Civil:
                    case Categories.Category.Survey:
                        return AreLinearGroupsEqual(group, referenceGroup);
                    case Categories.Category.Plumbing:
                    case Categories.Category.Telecom:
                    case Categories.Category.Landscape:
                    case Categories.Category.Interior:
                    case Categories.Category.FireProtection:
                    case Categories.Category.Other:
                        return AreSectionSetsEqual(group, referenceGroup);
                    default:
                        return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Both groups must be linear with equal match and spacing counts. Spacings are compared in
        /// order and, if any differs, in reverse, so a mirrored entry still matches: 1, 2, 3
        /// against 3, 2, 1 fails forwards and passes backwards. Widths with cut types are checked
        /// the same way, independently of the spacings.
        /// </summary>
        private bool AreLinearGroupsEqual(SectionCutting.SectionSet first, SectionCutting.SectionSet second)
        {
            LinearGeometryGroup firstGroup = first as LinearGeometryGroup;
            LinearGeometryGroup secondGroup = second as LinearGeometryGroup;
            if (firstGroup != null && secondGroup != null)
            {
                if (firstGroup.GetMatchCount() != secondGroup.GetMatchCount() || firstGroup.GetSpacingCount() != secondGroup.GetSpacingCount())
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            bool differs = false;
            for (int i = 0; i < firstGroup.GetSpacingCount(); i++)
            {
                if (Math.Abs(firstGroup.GetSpacing(i) - secondGroup.GetSpacing(i)) > DistanceTolerance)
                {
                    differs = true;
                    break;
                }
            }
            if (differs)
            {
                for (int j = 0; j < firstGroup.GetSpacingCount(); j++)
                {
                    int index = secondGroup.GetSpacingCount() - 1 - j;
                    if (Math.Abs(firstGroup.GetSpacing(j) - secondGroup.GetSpacing(index)) > DistanceTolerance)
                    {
                        return false;
                    }
                }
            }
            differs = false;
            for (int k = 0; k < firstGroup.GetMatchCount(); k++)
            {
                if (Math.Abs(firstGroup.GetWidth(k) - secondGroup.GetWidth(k)) > DistanceTolerance || ((SectionCutting.SectionSet)firstGroup).GetCutType(k) != ((SectionCutting.SectionSet)secondGroup).GetCutType(k))
                {
                    differs = true;
                    break;
                }
            }
            if (differs)
            {
                for (int l = 0; l < firstGroup.GetMatchCount(); l++)
                {
                    int index = secondGroup.GetMatchCount() - 1 - l;
                    if (Math.Abs(firstGroup.GetWidth(l) - secondGroup.GetWidth(index)) > DistanceTolerance || ((SectionCutting.SectionSet)firstGroup).GetCutType(l) != ((SectionCutting.SectionSet)secondGroup).GetCutType(index))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Needs equal slot counts. The first slot of the second set whose element matches slot 0
        /// of the first set by bounding boxes gives a shift, and all slots are then compared
        /// cyclically from it. With three slots rotated by one, the shift is 1 and slot j meets
        /// slot (1 + j) mod 3. If no slot matches, the shift stays 0; unflagged slots count as
        /// null, and two nulls match.
        /// </summary>
        private bool AreSectionSetsEqual(SectionCutting.SectionSet first, SectionCutting.SectionSet second)
        {
            if (first != null && second != null)
            {
                if (first.GetMatchCount() != second.GetMatchCount())
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            if (first.GetMatchCount() != 0)
            {
                int shift = 0;
                REXElement firstElement = null;
                REXElement secondElement = null;
                if ((int)first.GetFlags(0) != 0)
                {
                    firstElement = first.GetFirstElement(0);
                }
                for (int i = 0; i < first.GetMatchCount(); i++)
                {
                    secondElement = null;
                    if ((int)second.GetFlags(i) != 0)
                    {
                        secondElement = second.GetFirstElement(i);
                    }
                    if (AreSectionsEqual(firstElement, secondElement, true))
                    {
                        shift = i;
                        break;
                    }
                }
                for (int j = 0; j < first.GetMatchCount(); j++)
                {
                    firstElement = null;
                    secondElement = null;
                    int index = GeometryMath.PositiveModulo(second.GetMatchCount(), shift + j);
                    if ((int)first.GetFlags(j) != 0)
                    {
                        firstElement = first.GetFirstElement(j);
                    }
                    if ((int)second.GetFlags(index) != 0)
                    {
                        secondElement = second.GetFirstElement(index);
                    }
                    if (!AreSectionsEqual(firstElement, secondElement, true))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Both null counts as equal; one null does not. Each section present on the first element
        /// is compared: types must match, then contours by shape or boxes by position. Type 7
        /// sections compare only Dimens.rad. Sections absent on the first element are not checked.
        /// </summary>
        private bool AreSectionsEqual(REXElement first, REXElement second, bool compareBoxes)
        {
            if (first != null && second != null)
            {
                if (first.sectionBase != null && (int)((REXSectionParams)first.sectionBase).type != 7)
                {
                    XYZArray firstContour = first.sectionBase.rvtContourFaceCoord;
                    XYZArray secondContour = second.sectionBase.rvtContourFaceCoord;
                    if ((int)((REXSectionParams)first.sectionBase).type != (int)((REXSectionParams)second.sectionBase).type)
                    {
                        return false;
                    }
                    if (!compareBoxes)
                    {
                        if (!AreContoursEqual(firstContour, secondContour))
                        {
                            return false;
                        }
                    }
                    else if (!AreBoxesEqual(firstContour, secondContour))
                    {
                        return false;
                    }
                }
                else if (first.sectionBase != null && Math.Abs(((REXSectionParams)first.sectionBase).Dimens.rad - ((REXSectionParams)second.sectionBase).Dimens.rad) > DistanceTolerance)
                {
                    return false;
                }
                if (first.sectionLong != null && (int)((REXSectionParams)first.sectionLong).type != 7)
                {
                    XYZArray firstContour = first.sectionLong.rvtContourFaceCoord;
                    XYZArray secondContour = second.sectionLong.rvtContourFaceCoord;
                    if ((int)((REXSectionParams)first.sectionLong).type != (int)((REXSectionParams)second.sectionLong).type)
                    {
                        return false;
                    }
                    if (!compareBoxes)
                    {
                        if (!AreContoursEqual(firstContour, secondContour))
                        {
                            return false;
                        }
                    }
                    else if (!AreBoxesEqual(firstContour, secondContour))
                    {
                        return false;
                    }
                }
                else if (first.sectionLong != null && Math.Abs(((REXSectionParams)first.sectionLong).Dimens.rad - ((REXSectionParams)second.sectionLong).Dimens.rad) > DistanceTolerance)
                {
                    return false;
                }
                if (first.sectionTop != null && (int)((REXSectionParams)first.sectionTop).type != 7)
                {
                    XYZArray firstContour = first.sectionTop.rvtContourFaceCoord;
                    XYZArray secondContour = second.sectionTop.rvtContourFaceCoord;
                    if ((int)((REXSectionParams)first.sectionTop).type != (int)((REXSectionParams)second.sectionTop).type)
                    {
                        return false;
                    }
                    if (!compareBoxes)
                    {
                        if (!AreContoursEqual(firstContour, secondContour))
                        {
                            return false;
                        }
                    }
                    else if (!AreBoxesEqual(firstContour, secondContour))
                    {
                        return false;
                    }
                }
                else if (first.sectionTop != null && Math.Abs(((REXSectionParams)first.sectionTop).Dimens.rad - ((REXSectionParams)second.sectionTop).Dimens.rad) > DistanceTolerance)
                {
                    return false;
                }
                if (first.sectionWidth != null && (int)((REXSectionParams)first.sectionWidth).type != 7)
                {
                    XYZArray firstContour = first.sectionWidth.rvtContourFaceCoord;
                    XYZArray secondContour = second.sectionWidth.rvtContourFaceCoord;
                    if ((int)((REXSectionParams)first.sectionWidth).type != (int)((REXSectionParams)second.sectionWidth).type)
                    {
                        return false;
                    }
                    if (!compareBoxes)
                    {
                        if (!AreContoursEqual(firstContour, secondContour))
                        {
                            return false;
                        }
                    }
                    else if (!AreBoxesEqual(firstContour, secondContour))
                    {
                        return false;
                    }
                }
                else if (first.sectionWidth != null && Math.Abs(((REXSectionParams)first.sectionWidth).Dimens.rad - ((REXSectionParams)second.sectionWidth).Dimens.rad) > DistanceTolerance)
                {
                    return false;
                }
                return true;
            }
            if (first == null && second == null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Centres both contours on their bounding-box centres, finds the point of the second that
        /// equals the first's first point, and walks forwards and then backwards from it, so the
        /// same outline listed in the other direction still matches. Different sizes fail, null or
        /// empty contours count as equal, and with no matching point the walk starts at 0.
        /// </summary>
        private bool AreContoursEqual(XYZArray first, XYZArray second)
        {
            if (first != null && second != null && first.Size != second.Size)
            {
                return false;
            }
            if (first != null && second != null && first.Size != 0)
            {
                int startIndex = 0;
                XYZArray firstBox = GeometryMath.BoundingBox(first);
                XYZArray secondBox = GeometryMath.BoundingBox(second);
                XYZ firstCenter = new XYZ(firstBox[0].X + (firstBox[1].X - firstBox[0].X) / 2, firstBox[0].Y + (firstBox[1].Y - firstBox[0].Y) / 2, firstBox[0].Z + (firstBox[1].Z - firstBox[0].Z) / 2);
                XYZ secondCenter = new XYZ(secondBox[0].X + (secondBox[1].X - secondBox[0].X) / 2, secondBox[0].Y + (secondBox[1].Y - secondBox[0].Y) / 2, secondBox[0].Z + (secondBox[1].Z - secondBox[0].Z) / 2);
                XYZ firstPoint = new XYZ(first[0].X - firstCenter.X, first[0].Y - firstCenter.Y, first[0].Z - firstCenter.Z);
                for (int i = 0; i < second.Size; i++)
                {
                    XYZ secondPoint = new XYZ(second[i].X - secondCenter.X, second[i].Y - secondCenter.Y, second[i].Z - secondCenter.Z);
                    if (GeometryMath.PointsEqual(firstPoint, secondPoint))
                    {
                        startIndex = i;
                        break;
                    }
                }
                if (!CompareContours(first, second, firstCenter, secondCenter, startIndex, 1))
                {
                    return CompareContours(first, second, firstCenter, secondCenter, startIndex, -1);
                }
            }
            return true;
        }

        /// <summary>
        /// Steps through the second contour from startIndex by step, wrapping around, and compares
        /// the centred points pairwise.
        /// </summary>
        private bool CompareContours(XYZArray first, XYZArray second, XYZ firstCenter, XYZ secondCenter, int startIndex, int step)
        {
            for (int j = 0; j < first.Size; j++)
            {
                int index = GeometryMath.PositiveModulo(second.Size, startIndex + j * step);
                XYZ firstPoint = new XYZ(first[j].X - firstCenter.X, first[j].Y - firstCenter.Y, first[j].Z - firstCenter.Z);
                XYZ secondPoint = new XYZ(second[index].X - secondCenter.X, second[index].Y - secondCenter.Y, second[index].Z - secondCenter.Z);
                if (!GeometryMath.PointsEqual(firstPoint, secondPoint))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares absolute box corners, so equal shapes at different places differ, unlike in
        /// AreContoursEqual. A null array counts as equal.
        /// </summary>
        private bool AreBoxesEqual(XYZArray first, XYZArray second)
        {
            if (first != null && second != null)
            {
                XYZArray firstBox = GeometryMath.BoundingBox(first);
                XYZArray secondBox = GeometryMath.BoundingBox(second);
                if (!GeometryMath.PointsEqual(firstBox[0], secondBox[0]))
                {
                    return false;
                }
                if (!GeometryMath.PointsEqual(firstBox[1], secondBox[1]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Support is judged on the analysed element, not the raw one. An element is added as often
        /// as it is passed in.
        /// </summary>
        private bool TryAddElement(Autodesk.Revit.Element element)
        {
            ElementEntry entry = new ElementEntry();
            entry.RevitElementGeometry = analyser.GetElemConcrete(element);
            entry.GeometryGroup = new SectionCutting.SectionSet(entry.RevitElementGeometry);
            if (entry.RevitElementGeometry == null || element == null || !IsSupportedElement(entry.RevitElementGeometry))
            {
                return false;
            }
            EntryList.Add(entry);
            return true;
        }

        /// <summary>
        /// Each reader fetches one length parameter and converts it to display length; a null
        /// element gives 0.
        /// </summary>
        private double ReadElectricalValue(Autodesk.Revit.Element element)
        {
            if (element != null)
            {
                return RevitValueHelper.ToDisplayLength(ThisContext, GeometryMath.GetParameterValue(element, (BuiltInParameter)(-1001357)));
            }
            return 0;
        }

        private double ReadElectricalOffset(Autodesk.Revit.Element element)
        {
            if (element != null)
            {
                return RevitValueHelper.ToDisplayLength(ThisContext, GeometryMath.GetParameterValue(element, (BuiltInParameter)(-1001358)));
            }
            return 0;
        }

        private double ReadMechanicalValue(Autodesk.Revit.Element element)
        {
            if (element != null)
            {
                return RevitValueHelper.ToDisplayLength(ThisContext, GeometryMath.GetParameterValue(element, (BuiltInParameter)(-1001571)));
            }
            return 0;
        }

        private double ReadMechanicalOffset(Autodesk.Revit.Element element)
        {
            if (element != null)
            {
                return RevitValueHelper.ToDisplayLength(ThisContext, GeometryMath.GetParameterValue(element, (BuiltInParameter)(-1001572)));
            }
            return 0;
        }

        private double ReadGeneralValue(Autodesk.Revit.Element element)
        {
            if (element != null)
            {
                return RevitValueHelper.ToDisplayLength(ThisContext, GeometryMath.GetParameterValue(element, (BuiltInParameter)(-1001364)));
            }
            return 0;
        }

        private double ReadExteriorValue(Autodesk.Revit.Element element)
        {
            if (element != null)
            {
                return RevitValueHelper.ToDisplayLength(ThisContext, GeometryMath.GetParameterValue(element, (BuiltInParameter)(-1001108)));
            }
            return 0;
        }

        private double ReadExteriorOffset(Autodesk.Revit.Element element)
        {
            if (element != null)
            {
                return RevitValueHelper.ToDisplayLength(ThisContext, GeometryMath.GetParameterValue(element, (BuiltInParameter)(-1001109)));
            }
            return 0;
        }

        /// <summary>
        /// Each level reader fetches an element id from a level parameter and looks it up in the
        /// active document. A null element, or a target that is not a Level, gives "".
        /// </summary>
        private string GetBaseLevelName(Autodesk.Revit.Element element)
        {
            if (element != null)
            {
                ElementId id = GeometryMath.GetParameterElementId(element, (BuiltInParameter)(-1001350));
                Level level = commandData.Application.ActiveDocument.get_Element(ref id) as Level;
                if (level != null)
                {
                    return level.Name;
                }
            }
            return "";
        }

        /// <summary>
        /// Same lookup as the name reader, returning the level's elevation in display units, or 0.
        /// </summary>
        private double GetBaseLevelElevation(Autodesk.Revit.Element element)
        {
            if (element != null)
            {
                ElementId id = GeometryMath.GetParameterElementId(element, (BuiltInParameter)(-1001350));
                Level level = commandData.Application.ActiveDocument.get_Element(ref id) as Level;
                if (level != null)
                {
                    return RevitValueHelper.ToDisplayLength(ThisContext, level.Elevation);
                }
            }
            return 0;
        }

        private string GetTopLevelName(Autodesk.Revit.Element element)
        {
            if (element != null)
            {
                ElementId id = GeometryMath.GetParameterElementId(element, (BuiltInParameter)(-1001351));
                Level level = commandData.Application.ActiveDocument.get_Element(ref id) as Level;
                if (level != null)
                {
                    return level.Name;
                }
            }
            return "";
        }

        private double GetTopLevelElevation(Autodesk.Revit.Element element)
        {
            if (element != null)
            {
                ElementId id = GeometryMath.GetParameterElementId(element, (BuiltInParameter)(-1001351));
                Level level = commandData.Application.ActiveDocument.get_Element(ref id) as Level;
                if (level != null)
                {
                    return RevitValueHelper.ToDisplayLength(ThisContext, level.Elevation);
                }
            }
            return 0;
        }

        private string GetHostLevelName(Autodesk.Revit.Element element)
        {
            if (element != null)
            {
                ElementId id = GeometryMath.GetParameterElementId(element, (BuiltInParameter)(-1001352));
                Level level = commandData.Application.ActiveDocument.get_Element(ref id) as Level;
                if (level != null)
                {
                    return level.Name;
                }
            }
            return "";
        }

        private string GetFamilyLevelName(Autodesk.Revit.Element element)
        {
            if (element != null)
            {
                ElementId id = GeometryMath.GetParameterElementId(element, (BuiltInParameter)(-1001107));
                Level level = commandData.Application.ActiveDocument.get_Element(ref id) as Level;
                if (level != null)
                {
                    return level.Name;
                }
            }
            return "";
        }

        private string GetScheduleLevelName(Autodesk.Revit.Element element)
        {
            if (element != null)
            {
                ElementId id = GeometryMath.GetParameterElementId(element, (BuiltInParameter)(-1001103));
                Level level = commandData.Application.ActiveDocument.get_Element(ref id) as Level;
                if (level != null)
                {
                    return level.Name;
                }
            }
            return "";
        }

        private string GetReferenceLevelName(Autodesk.Revit.Element element)
        {
            if (element != null)
            {
                ElementId id = GeometryMath.GetParameterElementId(element, (BuiltInParameter)(-1001383));
                Level level = commandData.Application.ActiveDocument.get_Element(ref id) as Level;
                if (level != null)
                {
                    return level.Name;
                }
            }
            return "";
        }

        /// <summary>
        /// Each listed preference reads its own cover parameter, and any other value reads a sixth.
        /// A preference whose numeric value is 0 skips the lookup and gives "".
        /// </summary>
        private string ReadCoverTypeName(Autodesk.Revit.Element element, Preferences.Preference preference)
        {
            if (element != null)
            {
                ElementId id;
                switch (preference)
                {
                    case Preferences.Preference.Detailed:
                        id = GeometryMath.GetParameterElementId(element, (BuiltInParameter)(-1013437));
                        break;
                    case Preferences.Preference.Verbose:
                        id = GeometryMath.GetParameterElementId(element, (BuiltInParameter)(-1013439));
                        break;
                    case Preferences.Preference.Debug:
                        id = GeometryMath.GetParameterElementId(element, (BuiltInParameter)(-1013438));
                        break;
                    case Preferences.Preference.Trace:
                        id = GeometryMath.GetParameterElementId(element, (BuiltInParameter)(-1013435));
                        break;
                    case Preferences.Preference.Hidden:
                        id = GeometryMath.GetParameterElementId(element, (BuiltInParameter)(-1013436));
                        break;
                    default:
                        id = GeometryMath.GetParameterElementId(element, (BuiltInParameter)(-1013440));
                        break;
                }
                RebarCoverType rebarCoverType = null;
                if ((int)preference != 0)
                {
                    rebarCoverType = commandData.Application.ActiveDocument.get_Element(ref id) as RebarCoverType;
                }
                if (rebarCoverType != null)
                {
                    return rebarCoverType.Name;
                }
            }
            return "";
        }

        /// <summary>
        /// Rebuilds both caches from the stored document, keeping only concrete materials and
        /// non-null cover types.
        /// </summary>
        private void LoadMaterialsAndCoverTypes()
        {
            ConcreteMaterialList.Clear();
            CoverTypeList.Clear();
            Materials materials = document.Settings.Materials;
            foreach (Material item in materials)
            {
                MaterialConcrete materialConcrete = item as MaterialConcrete;
                if (materialConcrete != null)
                {
                    ConcreteMaterialList.Add(materialConcrete);
                }
            }

            RebarCoverTypeSet rebarCoverTypes = document.RebarCoverTypes;
            foreach (RebarCoverType coverType in rebarCoverTypes)
            {
                if (coverType != null)
                {
                    CoverTypeList.Add(coverType);
                }
            }
        }

        /// <summary>
        /// Builds a ConcreteParams from the input, converts it to internal units, and compares it
        /// with each cached material's parameters using ==; the first equal material is reused.
        /// Otherwise the name is made unique against the cache, and a new material is created in
        /// the document and cached.
        /// </summary>
        private MaterialConcrete FindOrCreateMaterial(ConcreteParams concrete)
        {
            ConcreteParams internalParams = new ConcreteParams(concrete);
            ConvertToInternalUnits(internalParams);
            foreach (MaterialConcrete item in ConcreteMaterialList)
            {
                ConcreteParams existing = RevitValueHelper.ReadConcreteParams(item) as ConcreteParams;
                if (existing == internalParams)
                {
                    return item;
                }
            }

            internalParams.SetName(GetUniqueMaterialName(internalParams.GetName()));

            MaterialConcrete materialConcrete = RevitValueHelper.CreateMaterial(document, internalParams) as MaterialConcrete;

            ConcreteMaterialList.Add(materialConcrete);

            return materialConcrete;
        }

        /// <summary>
        /// Needs a loaded, non-empty cover cache and a non-null coverage; the object cast keeps any
        /// overloaded == out of the null test. With a name, the first type whose name starts with
        /// it and whose distance matches wins, so "C" finds "C 25". Without a name, the first
        /// matching distance wins. Otherwise a new type is made from the last cached type under a
        /// unique name, and it is cached if created; the result can still be null.
        /// </summary>
        public RebarCoverType FindCoverType(App.Coverage.Coverage2 coverage)
        {
            if (CoverTypeList.Count > 0 && (object)coverage != null)
            {
                App.Coverage.Coverage2 internalCoverage = new App.Coverage.Coverage2(coverage);
                internalCoverage.Distance = RevitValueHelper.ToInternalLength(ThisContext, internalCoverage.Distance);
                if (coverage.GetName() != "")
                {
                    foreach (RebarCoverType item in CoverTypeList)
                    {
                        double coverDistance = item.CoverDistance;
                        string text = item.Name;
                        if (text.StartsWith(coverage.GetName()) && Math.Abs(coverDistance - internalCoverage.Distance) < LengthTolerance)
                        {
                            return item;
                        }
                    }
                }
                else
                {
                    foreach (RebarCoverType item in CoverTypeList)
                    {
                        double coverDistance = item.CoverDistance;
                        if (Math.Abs(coverDistance - internalCoverage.Distance) < LengthTolerance)
                        {
                            return item;
                        }
                    }
                }

                // The last cached type serves as the template that the helper builds the new cover
                // type from.
                RebarCoverType rebarCoverType = CoverTypeList[CoverTypeList.Count - 1];

                internalCoverage.SetName(GetUniqueCoverTypeName(internalCoverage.GetName()));

                rebarCoverType = RevitValueHelper.CreateCoverType(rebarCoverType, internalCoverage);

                if (rebarCoverType != null)
                {
                    CoverTypeList.Add(rebarCoverType);
                }
                return rebarCoverType;
            }
            return null;
        }

        /// <summary>
        /// Each clash bumps the suffix and restarts the scan. With "C30" and "C30(1)" cached, "C30"
        /// becomes "C30(1)", then "C30(2)", which is returned.
        /// </summary>
        private string GetUniqueMaterialName(string name)
        {
            int index = 0;
            int suffix = 0;
            string text = name;
            while (index < ConcreteMaterialList.Count)
            {
                if (ConcreteMaterialList[index].Name == text)
                {
                    suffix++;
                    text = GeometryMath.ConcatAll(new string[] { name, "(", suffix.ToString(), ")" });
                    index = -1;
                }
                index++;
            }
            return text;
        }

        /// <summary>
        /// Same renaming as GetUniqueMaterialName, but the do-while reads index 0 before testing
        /// the count. The cache must therefore hold at least one type, as FindCoverType ensures.
        /// </summary>
        private string GetUniqueCoverTypeName(string name)
        {
            int index = 0;
            int suffix = 0;
            string text = name;
            do
            {
                if (CoverTypeList[index].Name == text)
                {
                    suffix++;
                    text = GeometryMath.ConcatAll(new string[] { name, "(", suffix.ToString(), ")" });
                    index = -1;
                }
                index++;
            }
            while (index < CoverTypeList.Count);
            return text;
        }

        /// <summary>
        /// Strength, shear strength and modulus share one conversion; unit weight and thermal
        /// expansion each use their own.
        /// </summary>
        private void ConvertToInternalUnits(ConcreteParams concrete)
        {
            if (null != concrete)
            {
                concrete.CompressiveStrength = RevitValueHelper.ConvertToInternal(ThisContext, concrete.CompressiveStrength);
                concrete.ShearStrength = RevitValueHelper.ConvertToInternal(ThisContext, concrete.ShearStrength);
                concrete.Modulus = RevitValueHelper.ConvertToInternal(ThisContext, concrete.Modulus);
                concrete.SetUnitWeight(RevitValueHelper.ConvertWeightToInternal(ThisContext, concrete.GetUnitWeight()));
                concrete.SetThermalExpansion(RevitValueHelper.ConvertExpansionToInternal(ThisContext, concrete.GetThermalExpansion()));
            }
        }

        /// <summary>
        /// Mirror of ConvertToInternalUnits, applied to values read from the document before they
        /// reach callers.
        /// </summary>
        private void ConvertToDisplayUnits(ConcreteParams concrete)
        {
            if (null != concrete)
            {
                concrete.CompressiveStrength = RevitValueHelper.ConvertToDisplay(ThisContext, concrete.CompressiveStrength);
                concrete.ShearStrength = RevitValueHelper.ConvertToDisplay(ThisContext, concrete.ShearStrength);
                concrete.Modulus = RevitValueHelper.ConvertToDisplay(ThisContext, concrete.Modulus);
                concrete.SetUnitWeight(RevitValueHelper.ConvertWeightToDisplay(ThisContext, concrete.GetUnitWeight()));
                concrete.SetThermalExpansion(RevitValueHelper.ConvertExpansionToDisplay(ThisContext, concrete.GetThermalExpansion()));
            }
        }
    }
}
