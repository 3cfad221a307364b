/*
 * Collects Revit elements of one bar shape kind, checks that each has the curve type, element type
 * and section shapes that kind accepts, and on Validate finds the document elements touching each
 * one to build either a segmented span layout or one group per connection. Entries sit in one
 * shared list that every index-based getter reads. The concrete material and rebar cover type
 * caches are filled only by LoadDocumentData, which Validate calls; the Apply and FindOrCreate
 * methods search those caches and add to them when they create new types. Elements go in through
 * TryAddElement before Validate, and an empty cover cache makes FindOrCreateCoverType return null.
 * Validate ends by comparing every entry with the first so the group can be treated as uniform.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using App.Geometry;
using App.Options;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Structural.Enums;
using Autodesk.Revit.Symbols;
using BarShapes2;
using Connectors;
using CoverDistances;
using Errors2;
using ExportFlags;
using Materials2;
using RebarLibrary;
using RebarProperties;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Revit.Geometry;
using RexErrors;
using SectionAnalysis;
using Segmentation;

namespace ElementAnalysis {
    using Element = Autodesk.Revit.Element;
    /// <summary>
    /// Keeps per-group state across calls: the accepted entries, the candidate elements used for
    /// connection search, the material and cover caches, and the first entry used as the comparison
    /// reference. The kind passed to the constructor fixes which validity test, level parameters,
    /// candidate filter and connection finder apply for the life of the object.
    /// </summary>
    internal class ElementGroupAnalyzer : REXExtensionObject {
        /// <summary>
        /// Used for comparisons of coordinates, angles and parameter values; for example cover
        /// distances of 0.05 and 0.050005 differ by 0.000005, below 0.00001, so they count as
        /// equal.
        /// </summary>
        protected const double Tolerance = 1e-05;
        /// <summary>
        /// Used only by MatchesReference to compare element lengths; it has the same value as the
        /// 0.0001 literals used in the connection and segment tests.
        /// </summary>
        protected const double LooseTolerance = 0.0001;
        /// <summary>
        /// Set to the first entry MatchesReference sees during a Validate pass and reset to null at
        /// the start of each pass, so the first entry always passes its own comparison.
        /// </summary>
        private ElementEntry referenceEntry;
        /// <summary>
        /// Receives one RexException per entry that fails connection building or reference
        /// matching; Validate clears it first, so it holds only the latest pass.
        /// </summary>
        protected List<RexException> issues;
        /// <summary>
        /// Elements accepted by AddEntry, in insertion order; every method taking an index
        /// addresses this list and index 0 is what the GetFirst methods read.
        /// </summary>
        protected List<ElementEntry> entries;
        /// <summary>
        /// Candidate elements from the document that FindConnections tests against each entry;
        /// rebuilt only when Validate is called with collectCandidates set, otherwise the previous
        /// contents are reused.
        /// </summary>
        protected List<Element> selectedElements;
        /// <summary>
        /// Concrete materials of the document, reloaded by LoadDocumentData and extended by
        /// FindOrCreateMaterial when it creates a material.
        /// </summary>
        protected List<MaterialConcrete> concreteMaterials;
        /// <summary>
        /// Rebar cover types of the document, reloaded by LoadDocumentData and extended by
        /// FindOrCreateCoverType; the last item also serves as the template for new cover types.
        /// </summary>
        protected List<RebarCoverType> coverTypes;
        /// <summary>
        /// Turns Revit elements into REXElement geometry with sections, and transforms candidate
        /// geometry into an entry's coordinate system in FindConnections.
        /// </summary>
        protected REXAnalyseElement analyser;
        protected Document document;
        /// <summary>
        /// Selects the branch taken in every switch and if-chain below; it cannot change after
        /// construction.
        /// </summary>
        protected BarShapeKind kind;
        /// <summary>
        /// Its ActiveDocument is read again by CollectCandidates and the level lookups, while
        /// material and cover work goes through the document field captured once in the
        /// constructor.
        /// </summary>
        protected ExternalCommandData commandData;
        protected Autodesk.Revit.Creation.Application creator;

        /// <summary>
        /// Takes the command data, creation application and active document from the extension
        /// once, starts all lists empty and creates the geometry analyser, so no Revit lookups
        /// happen until elements are added.
        /// </summary>
        public ElementGroupAnalyzer(REXExtension Extension, BarShapeKind ElementType)
            : base(Extension) {
            kind = ElementType;
            commandData = Extension.Revit.CommandData();
            creator = commandData.Application.Create;
            document = commandData.Application.ActiveDocument;
            concreteMaterials = new List<MaterialConcrete>();
            coverTypes = new List<RebarCoverType>();
            issues = new List<RexException>();
            entries = new List<ElementEntry>();
            selectedElements = new List<Element>();
            analyser = new REXAnalyseElement(commandData, true);
        }

        public BarShapeKind Kind {
            get {
                return kind;
            }
        }

        /// <summary>
        /// Clears entries, issues and candidates but leaves the material and cover caches and the
        /// reference entry untouched; Validate resets the reference itself.
        /// </summary>
        public void ResetCollections() {
            if (entries != null) {
                entries.Clear();
            }
            if (issues != null) {
                issues.Clear();
            }
            if (selectedElements != null) {
                selectedElements.Clear();
            }
        }

        /// <summary>
        /// Returns 0 rather than failing when the list has been set to null.
        /// </summary>
        public int EntryCount {
            get {
                if (entries != null) {
                    return entries.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Returns false when the element cannot be turned into geometry or its shape is not
        /// accepted for this kind; an element already in the list is added again, since AddEntry
        /// does not look for duplicates.
        /// </summary>
        public bool TryAddElement(Element element) {
            return AddEntry(element);
        }

        /// <summary>
        /// Runs in a fixed order: reload the caches, optionally gather candidates, rebuild each
        /// entry's sections from its connections, then compare each entry with the first. The
        /// return value is true only when neither loop recorded an issue.
        /// </summary>
        public virtual bool Validate(bool collectCandidates, ConnectorKind connectorKind) {
            issues.Clear();
            referenceEntry = null;
            // The count is taken before any work; FindConnections only replaces each entry's
            // Sections and never adds or removes entries, so it stays valid for the first loop.
            int count = entries.Count;
            // Reloading here is what makes the cover and material caches usable by the Apply
            // methods after validation; it also discards types added by earlier FindOrCreate calls
            // unless the document now holds them.
            LoadDocumentData();
            // When false, the candidate list from the previous call is reused; on a first call it
            // is empty, so no connection is found for any entry.
            if (collectCandidates) {
                CollectCandidates();
            }
            // A failed connection search is tagged with HookKind.Straight and a failed reference
            // match with HookKind.Loop, which lets callers tell the two kinds of issue apart by
            // that value.
            for (int i = 0; i <= count - 1; i++) {
                REXElement geometry = entries[i].Geometry;
                Element familyInst = geometry.familyInst;
                // FindConnections replaces the entry's Sections even when it returns false, so
                // later getters always see the layout from this pass.
                if (!FindConnections(entries[i], connectorKind)) {
                    issues.Add(new RexException(familyInst.Name, HookKind.Straight));
                }
            }
            // Runs after every entry has its new Sections, because MatchesReference compares those
            // section layouts between entries.
            for (int j = 0; j <= entries.Count - 1; j++) {
                REXElement geometry2 = entries[j].Geometry;
                Element familyInst2 = geometry2.familyInst;
                if (!MatchesReference(entries[j])) {
                    issues.Add(new RexException(familyInst2.Name, HookKind.Loop));
                }
            }
            // Count is never negative, so this is true exactly when the issue list is empty.
            return issues.Count <= 0;
        }

        /// <summary>
        /// Always returns true; the per-entry results of ApplyCoverAt are discarded, so a failure
        /// on one entry does not stop or report for the rest.
        /// </summary>
        public bool ApplyToEntries(CoverDistance first, CoverDistance second, CoverDistance third, CoverDistance fourth, CoverDistance fifth) {
            for (int i = 0; i < entries.Count; i++) {
                ApplyCoverAt(i, first, second, third, fourth, fifth);
            }
            return true;
        }

        /// <summary>
        /// All five cover types are found or created before anything is written to the element, and
        /// an invalid index returns false before any cover type is created.
        /// </summary>
        public bool ApplyCoverAt(int index, CoverDistance first, CoverDistance second, CoverDistance third, CoverDistance fourth, CoverDistance fifth) {
            if (IsValidIndex(index)) {
                Element familyInst = entries[index].Geometry.familyInst;
                // Each lookup may create a new cover type in the document when no cached type has
                // the same distance (and family name prefix), and returns null when the cover
                // cache is empty.
                RebarCoverType firstType = FindOrCreateCoverType(first);
                RebarCoverType secondType = FindOrCreateCoverType(second);
                RebarCoverType thirdType = FindOrCreateCoverType(third);
                RebarCoverType fourthType = FindOrCreateCoverType(fourth);
                RebarCoverType fifthType = FindOrCreateCoverType(fifth);
                return RebarCatalogHelper.SetCoverTypeIds(familyInst, firstType, secondType, thirdType, fourthType, fifthType);
            }
            return false;
        }

        /// <summary>
        /// Works on any element, not only on entries, and creates the same five cover types as
        /// ApplyCoverAt before writing them.
        /// </summary>
        public bool ApplyCoverToElement(Element element, CoverDistance first, CoverDistance second, CoverDistance third, CoverDistance fourth, CoverDistance fifth) {
            if (element != null) {
                RebarCoverType firstType = FindOrCreateCoverType(first);
                RebarCoverType secondType = FindOrCreateCoverType(second);
                RebarCoverType thirdType = FindOrCreateCoverType(third);
                RebarCoverType fourthType = FindOrCreateCoverType(fourth);
                RebarCoverType fifthType = FindOrCreateCoverType(fifth);
                return RebarCatalogHelper.SetCoverTypeIds(element, firstType, secondType, thirdType, fourthType, fifthType);
            }
            return false;
        }

        /// <summary>
        /// Always returns true regardless of the per-entry results; the first entry may create a
        /// material, and later entries can then find it because FindOrCreateMaterial adds it to the
        /// cache.
        /// </summary>
        public bool ApplyMaterialToEntries(MaterialState material) {
            for (int i = 0; i < entries.Count; i++) {
                ApplyMaterialAt(i, material);
            }
            return true;
        }

        /// <summary>
        /// A null material returns false before the cache is searched, so nothing is created for
        /// it.
        /// </summary>
        public bool ApplyMaterialAt(int index, MaterialState material) {
            if (IsValidIndex(index) && null != material) {
                Element familyInst = entries[index].Geometry.familyInst;
                // The material is converted to interface units and matched against the cache, or
                // created under a unique name.
                MaterialConcrete materialConcrete = FindOrCreateMaterial(material);
                return RebarCatalogHelper.SetElementMaterial(familyInst, materialConcrete);
            }
            return false;
        }

        /// <summary>
        /// Wraps the live list rather than a copy, so types created later by FindOrCreateCoverType
        /// show through an earlier wrapper.
        /// </summary>
        public ReadOnlyCollection<RebarCoverType> CoverTypes {
            get {
                return new ReadOnlyCollection<RebarCoverType>(coverTypes);
            }
        }

        public ReadOnlyCollection<MaterialConcrete> ConcreteMaterials {
            get {
                return new ReadOnlyCollection<MaterialConcrete>(concreteMaterials);
            }
        }

        /// <summary>
        /// Returns the live list, which the next Validate clears and refills.
        /// </summary>
        public List<RexException> Issues {
            get {
                return issues;
            }
        }

        public REXElement GetFirstGeometry() {
            return GetGeometry(0);
        }

        /// <summary>
        /// Returns null for an empty list or an out-of-range index instead of throwing.
        /// </summary>
        public REXElement GetGeometry(int index) {
            if (IsValidIndex(index)) {
                return entries[index].Geometry;
            }
            return null;
        }

        public ElementSectionSet GetFirstSections() {
            return GetSections(0);
        }

        /// <summary>
        /// Before Validate this is the plain section set created by AddEntry; after Validate it is
        /// whatever FindConnections built, a SegmentedElement for segmented kinds.
        /// </summary>
        public ElementSectionSet GetSections(int index) {
            if (IsValidIndex(index)) {
                return entries[index].Sections;
            }
            return null;
        }

        public MaterialState GetFirstMaterial() {
            return GetMaterialAt(0);
        }

        /// <summary>
        /// Reads the element's material data and converts it to base units before returning, the
        /// reverse of the conversion FindOrCreateMaterial applies, so a value read here can be
        /// passed back to ApplyMaterialAt.
        /// </summary>
        public MaterialState GetMaterialAt(int index) {
            if (IsValidIndex(index)) {
                Element element = entries[index].Geometry.familyInst;
                MaterialState material = RebarCatalogHelper.ReadMaterialData(document, element) as MaterialState;
                if (null != material) {
                    // Converts in place; the returned object is the converted one.
                    ToBaseUnits(material);
                    return material;
                }
            }
            return null;
        }

        public ParamSection GetFirstSection(REXSectionTypeCut cut) {
            return GetSectionAt(0, cut);
        }

        /// <summary>
        /// Maps each cut to one of the four sections of the geometry; it can still return null when
        /// the geometry lacks that section.
        /// </summary>
        public ParamSection GetSectionAt(int index, REXSectionTypeCut cut) {
            if (IsValidIndex(index)) {
                if (cut == REXSectionTypeCut.BASE) {
                    return entries[index].Geometry.sectionBase;
                }
                if (cut == REXSectionTypeCut.TOP) {
                    return entries[index].Geometry.sectionTop;
                }
                if (cut == REXSectionTypeCut.ALONG) {
                    return entries[index].Geometry.sectionLong;
                }
                if (cut == REXSectionTypeCut.WIDTH) {
                    return entries[index].Geometry.sectionWidth;
                }
            }
            // Reached for an invalid index or any cut other than the four tested, giving an empty
            // section instead of null.
            return new ParamSection();
        }

        public Element GetFirstFamilyInstance() {
            return GetFamilyInstanceAt(0);
        }

        /// <summary>
        /// Returns null for an invalid index, unlike GetSectionAt which returns an empty section.
        /// </summary>
        public Element GetFamilyInstanceAt(int index) {
            if (IsValidIndex(index)) {
                return entries[index].Geometry.familyInst;
            }
            return null;
        }

        public double GetFirstLength() {
            return GetLengthAt(0);
        }

        /// <summary>
        /// Adds half of the widest section of the first and last groups to the geometry length,
        /// unless that group's side carries the Length, Flag or Grade export field. Example: length
        /// 6.0, first group width 0.4 with none of those fields adds 0.2, last group width 0.3 with
        /// Length set adds 0, giving 6.2.
        /// </summary>
        public double GetLengthAt(int index) {
            if (IsValidIndex(index)) {
                double length = entries[index].Geometry.Length;
                // Only BuildSegments produces a SegmentedElement, so before Validate, or for kinds
                // that build single groups, the raw geometry length is returned unchanged.
                SegmentedElement segmented = GetSections(index) as SegmentedElement;
                if (segmented != null) {
                    double width = segmented.GetMaxWidth(0);
                    ExportField side = segmented.GetSectionSide(0);
                    // Each of the three fields alone cancels the extension for this end, so their
                    // order does not matter.
                    if ((side & ExportField.Length) != 0) {
                        width = 0.0;
                    }
                    if ((side & ExportField.Flag) != 0) {
                        width = 0.0;
                    }
                    if ((side & ExportField.Grade) != 0) {
                        width = 0.0;
                    }
                    // Half the width is added because the element's end point is taken as the
                    // centre of the connecting section.
                    length += width / 2.0;
                    // The last active group is the far end of the element, mirroring group 0 at
                    // the start.
                    int last = segmented.CountActiveGroups() - 1;
                    width = segmented.GetMaxWidth(last);
                    side = segmented.GetSectionSide(last);
                    if ((side & ExportField.Length) != 0) {
                        width = 0.0;
                    }
                    if ((side & ExportField.Flag) != 0) {
                        width = 0.0;
                    }
                    if ((side & ExportField.Grade) != 0) {
                        width = 0.0;
                    }
                    length += width / 2.0;
                }
                return length;
            }
            return 0.0;
        }

        public bool HasFirstOpenings() {
            return HasOpeningsAt(0);
        }

        /// <summary>
        /// True when any active group has a nonzero position flag; an entry whose sections were
        /// never built has no such group and reports false.
        /// </summary>
        public bool HasOpeningsAt(int index) {
            ElementSectionSet sections = GetSections(index);
            if (sections != null) {
                for (int i = 0; i < sections.CountActiveGroups(); i++) {
                    // Both the active state and a nonzero position are required, so inactive
                    // groups are ignored even when their position is set.
                    if (sections.IsGroupActive(i) && sections.GetPosition(i) != 0) {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns null for a null element and also when the element's material is not a
        /// MaterialConcrete.
        /// </summary>
        public MaterialConcrete FindConcreteMaterial(Element element) {
            if (element != null) {
                return RebarCatalogHelper.GetElementMaterial(document, element) as MaterialConcrete;
            }
            return null;
        }

        /// <summary>
        /// Both the cover distance and the dimension value of every entry must be within Tolerance
        /// of entry 0. With no entries both loops are skipped and the result is true.
        /// </summary>
        public bool AllSameCoverDistance() {
            double value = GetCoverDistanceAt(0);
            for (int i = 1; i < entries.Count; i++) {
                if (Math.Abs(value - GetCoverDistanceAt(i)) > Tolerance) {
                    return false;
                }
            }
            // Which parameters these two values read depends on kind; for the footing kinds both
            // read the instance elevation, so the second check repeats the first.
            value = GetDimensionAt(0);
            for (int j = 0; j < entries.Count; j++) {
                if (Math.Abs(value - GetDimensionAt(j)) > Tolerance) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Both the name and the level name must match entry 0 exactly; for Straight both read the
        /// reference level, so the two checks test the same text.
        /// </summary>
        public bool AllSameNames() {
            string text = GetNameAt(0);
            for (int i = 1; i < entries.Count; i++) {
                if (text != GetNameAt(i)) {
                    return false;
                }
            }
            text = GetLevelNameAt(0);
            for (int j = 1; j < entries.Count; j++) {
                if (text != GetLevelNameAt(j)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns an empty string when names differ, which cannot be told apart from all entries
        /// having an empty name.
        /// </summary>
        public string GetCommonName() {
            string text = GetNameAt(0);
            for (int i = 1; i < entries.Count; i++) {
                if (text != GetNameAt(i)) {
                    return "";
                }
            }
            return text;
        }

        public string GetNameAt(int index) {
            if (IsValidIndex(index)) {
                return GetNameFor(entries[index].Geometry);
            }
            return "";
        }

        /// <summary>
        /// For this class the name is a level name chosen by kind: Straight reads the reference
        /// level, Hook90 the family base level, the footing kinds the family level, Closed and
        /// Spiral the wall base constraint. Any other kind, such as Open or Cranked, gives an empty
        /// string.
        /// </summary>
        public string GetNameFor(REXElement element) {
            switch (kind) {
                case BarShapeKind.Straight:
                    return GetReferenceLevelName(element.familyInst);
                case BarShapeKind.Hook90:
                    return GetBaseLevelName(element.familyInst);
                case BarShapeKind.Loop:
                case BarShapeKind.Hook180:
                case BarShapeKind.Bent:
                case BarShapeKind.Hook135:
                case BarShapeKind.Corner:
                    return GetFamilyLevelName(element.familyInst);
                case BarShapeKind.Closed:
                case BarShapeKind.Spiral:
                    return GetWallBaseLevelName(element.familyInst);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Only Hook90 has a base level elevation; every other kind reports 0.
        /// </summary>
        public double GetBaseLevelElevationFor(REXElement element) {
            if (kind == BarShapeKind.Hook90) {
                return GetBaseLevelElevation(element.familyInst);
            }
            return 0.0;
        }

        public string GetCommonLevelName() {
            string text = GetLevelNameAt(0);
            for (int i = 1; i < entries.Count; i++) {
                if (text != GetLevelNameAt(i)) {
                    return "";
                }
            }
            return text;
        }

        public string GetLevelNameAt(int index) {
            if (IsValidIndex(index)) {
                return GetLevelNameFor(entries[index].Geometry);
            }
            return "";
        }

        /// <summary>
        /// Parallels GetNameFor but reads the upper level: Hook90 uses the family top level and
        /// Closed and Spiral the wall top constraint, while Straight and the footing kinds read the
        /// same level as GetNameFor.
        /// </summary>
        public string GetLevelNameFor(REXElement element) {
            switch (kind) {
                case BarShapeKind.Straight:
                    return GetReferenceLevelName(element.familyInst);
                case BarShapeKind.Hook90:
                    return GetTopLevelName(element.familyInst);
                case BarShapeKind.Loop:
                case BarShapeKind.Hook180:
                case BarShapeKind.Bent:
                case BarShapeKind.Hook135:
                case BarShapeKind.Corner:
                    return GetFamilyLevelName(element.familyInst);
                case BarShapeKind.Closed:
                case BarShapeKind.Spiral:
                    return GetWallTopLevelName(element.familyInst);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Only Hook90 reports a top level elevation; other kinds return 0.
        /// </summary>
        public double GetLevelElevationFor(REXElement element) {
            if (kind == BarShapeKind.Hook90) {
                return GetTopLevelElevation(element.familyInst);
            }
            return 0.0;
        }

        /// <summary>
        /// Returns 0 when any entry differs from entry 0 by more than Tolerance, which is
        /// indistinguishable from a common value of 0.
        /// </summary>
        public double GetCommonCoverDistance() {
            double value = GetCoverDistanceAt(0);
            for (int i = 1; i < entries.Count; i++) {
                if (Math.Abs(value - GetCoverDistanceAt(i)) > Tolerance) {
                    return 0.0;
                }
            }
            return value;
        }

        public double GetCoverDistanceAt(int index) {
            if (IsValidIndex(index)) {
                return GetCoverDistanceFor(entries[index].Geometry);
            }
            return 0.0;
        }

        /// <summary>
        /// Straight reads the start elevation, Hook90 the base offset, the footing kinds the
        /// instance elevation, Closed and Spiral the wall base offset; each value passes through
        /// BaseSectionCharacteristic. Unlisted kinds give 0.
        /// </summary>
        public double GetCoverDistanceFor(REXElement element) {
            switch (kind) {
                case BarShapeKind.Straight:
                    return GetStartElevation(element.familyInst);
                case BarShapeKind.Hook90:
                    return GetBaseOffset(element.familyInst);
                case BarShapeKind.Loop:
                case BarShapeKind.Hook180:
                case BarShapeKind.Bent:
                case BarShapeKind.Hook135:
                case BarShapeKind.Corner:
                    return GetInstanceElevation(element.familyInst);
                case BarShapeKind.Closed:
                case BarShapeKind.Spiral:
                    return GetWallBaseOffset(element.familyInst);
                default:
                    return 0.0;
            }
        }

        public double GetCommonDimension() {
            double value = GetDimensionAt(0);
            for (int i = 1; i < entries.Count; i++) {
                if (Math.Abs(value - GetDimensionAt(i)) > Tolerance) {
                    return 0.0;
                }
            }
            return value;
        }

        public double GetDimensionAt(int index) {
            if (IsValidIndex(index)) {
                return GetDimensionFor(entries[index].Geometry);
            }
            return 0.0;
        }

        /// <summary>
        /// The upper counterpart of GetCoverDistanceFor: end elevation, top offset, instance
        /// elevation or wall top offset, by kind. For the footing kinds both methods read the same
        /// parameter and return the same value.
        /// </summary>
        public double GetDimensionFor(REXElement element) {
            switch (kind) {
                case BarShapeKind.Straight:
                    return GetEndElevation(element.familyInst);
                case BarShapeKind.Hook90:
                    return GetTopOffset(element.familyInst);
                case BarShapeKind.Loop:
                case BarShapeKind.Hook180:
                case BarShapeKind.Bent:
                case BarShapeKind.Hook135:
                case BarShapeKind.Corner:
                    return GetInstanceElevation(element.familyInst);
                case BarShapeKind.Closed:
                case BarShapeKind.Spiral:
                    return GetWallTopOffset(element.familyInst);
                default:
                    return 0.0;
            }
        }

        /// <summary>
        /// Every listed kind reads the exterior clear cover, because RebarProperty.Diameter maps to
        /// CLEAR_COVER_EXTERIOR in GetCoverTypeName; a null element or a kind not listed gives an
        /// empty string.
        /// </summary>
        public string GetDefaultCoverNameFor(REXElement element) {
            if (element != null) {
                switch (kind) {
                    case BarShapeKind.Straight:
                    case BarShapeKind.Hook90:
                    case BarShapeKind.Hook180:
                    case BarShapeKind.Loop:
                    case BarShapeKind.Spiral:
                    case BarShapeKind.Bent:
                    case BarShapeKind.Hook135:
                    case BarShapeKind.Closed:
                    case BarShapeKind.Open:
                    case BarShapeKind.Corner:
                    case BarShapeKind.Cranked:
                        return GetCoverTypeName(element.familyInst, RebarProperty.Diameter);
                }
            }
            return "";
        }

        /// <summary>
        /// Same kind filter as GetDefaultCoverNameFor, but the caller picks which clear cover
        /// parameter is read through the property.
        /// </summary>
        public string GetCoverNameFor(REXElement element, RebarProperty property) {
            if (element != null) {
                switch (kind) {
                    case BarShapeKind.Straight:
                    case BarShapeKind.Hook90:
                    case BarShapeKind.Hook180:
                    case BarShapeKind.Loop:
                    case BarShapeKind.Spiral:
                    case BarShapeKind.Bent:
                    case BarShapeKind.Hook135:
                    case BarShapeKind.Closed:
                    case BarShapeKind.Open:
                    case BarShapeKind.Corner:
                    case BarShapeKind.Cranked:
                        return GetCoverTypeName(element.familyInst, property);
                }
            }
            return "";
        }

        /// <summary>
        /// Converts a flat coordinate array to points and returns the corner found by
        /// FindAxisAlignedAngle together with the point two positions further on.
        /// </summary>
        public int[] GetGridIndices(double[] coordinates) {
            XYZArray points = GeometryMath.ToXYZArray(coordinates);
            return GetEndIndices(points);
        }

        /// <summary>
        /// The second index from FindAxisAlignedAngle is not used here; only the first drives the
        /// result.
        /// </summary>
        public int[] GetEndIndices(XYZArray points) {
            int first = 0;
            int second = 0;
            GeometryMath.FindAxisAlignedAngle(points, ref first, ref second);
            int[] indices = new int[2];
            indices[0] = first;
            // Adding 2 and wrapping through PositiveModulo gives the opposite corner of a
            // four-point outline; for example with four points and first 3, index 5 wraps to 1.
            indices[1] = GeometryMath.PositiveModulo(points.Size, first + 2);
            return indices;
        }

        public int[] GetNeighbourIndices(double[] coordinates) {
            XYZArray points = GeometryMath.ToXYZArray(coordinates);
            return GetNeighbourIndicesFrom(points);
        }

        /// <summary>
        /// Returns the indices on either side of the corner found by FindAxisAlignedAngle.
        /// </summary>
        public int[] GetNeighbourIndicesFrom(XYZArray points) {
            int first = 0;
            int second = 0;
            GeometryMath.FindAxisAlignedAngle(points, ref first, ref second);
            int[] indices = new int[2];
            // Stepping back from index 0 wraps to the last point, so with four points and first 0
            // the result is {3, 1}.
            indices[0] = GeometryMath.PositiveModulo(points.Size, first - 1);
            indices[1] = GeometryMath.PositiveModulo(points.Size, first + 1);
            return indices;
        }

        public int[] GetSortedIndices(double[] coordinates) {
            XYZArray points = GeometryMath.ToXYZArray(coordinates);
            return GetSortedIndicesFrom(points);
        }

        /// <summary>
        /// Returns the same two neighbours as GetNeighbourIndicesFrom, ordered so the one with the
        /// smaller Y comes first.
        /// </summary>
        public int[] GetSortedIndicesFrom(XYZArray points) {
            int[] indices = GetNeighbourIndicesFrom(points);
            // With fewer than four points the order from GetNeighbourIndicesFrom is returned
            // unchanged.
            if (points.Size >= 4) {
                XYZ firstPoint = points[indices[0]];
                XYZ secondPoint = points[indices[1]];
                if (firstPoint.Y > secondPoint.Y) {
                    int swap = indices[0];
                    indices[0] = indices[1];
                    indices[1] = swap;
                }
            }
            return indices;
        }

        public string GetFirstCategoryName() {
            return GetCategoryNameAt(0);
        }

        public string GetCategoryNameAt(int index) {
            if (IsValidIndex(index)) {
                return entries[index].Geometry.familyInst.Category.Name;
            }
            return "";
        }

        public string GetFirstTypeName() {
            return GetTypeNameAt(0);
        }

        /// <summary>
        /// Family instances report their family name; walls report the family name parameter of
        /// their wall type; any other type, or an invalid index, gives an empty string.
        /// </summary>
        public string GetTypeNameAt(int index) {
            string result = "";
            if (IsValidIndex(index)) {
                Element familyInst = entries[index].Geometry.familyInst;
                FamilySymbol symbol = familyInst.ObjectType as FamilySymbol;
                if (symbol != null) {
                    return symbol.Family.Name;
                }
                // Reached only when the object type is not a FamilySymbol.
                WallType wallType = familyInst.ObjectType as WallType;
                if (wallType != null) {
                    return GeometryMath.GetParameterText(wallType, BuiltInParameter.SYMBOL_FAMILY_NAME_PARAM);
                }
            }
            return result;
        }

        public string GetFirstElementName() {
            return GetElementNameAt(0);
        }

        public string GetElementNameAt(int index) {
            if (IsValidIndex(index)) {
                Element familyInst = entries[index].Geometry.familyInst;
                return familyInst.Name;
            }
            return "";
        }

        public string GetFirstDisplayName() {
            return GetDisplayNameAt(0);
        }

        /// <summary>
        /// Builds "type : name"; for an invalid index both parts are empty and the result is just
        /// the separator.
        /// </summary>
        public string GetDisplayNameAt(int index) {
            string[] parts = new string[3];
            parts[0] = GetTypeNameAt(index);
            parts[1] = " : ";
            parts[2] = GetElementNameAt(index);
            return GeometryMath.ConcatAll(parts);
        }

        /// <summary>
        /// Each kind has exactly one shape test, applied to the converted geometry by AddEntry.
        /// </summary>
        private bool IsSupported(REXElement element) {
            if (kind == BarShapeKind.Straight) {
                return IsValidBeam(element);
            }
            if (kind == BarShapeKind.Hook90) {
                return IsValidColumn(element);
            }
            if (kind == BarShapeKind.Loop) {
                return IsValidStripFooting(element);
            }
            if (kind == BarShapeKind.Hook180) {
                return IsValidSpreadFooting(element);
            }
            if (kind == BarShapeKind.Spiral) {
                return IsValidWall(element);
            }
            if (kind == BarShapeKind.Hook135) {
                return IsValidTrapezoidFooting(element);
            }
            if (kind == BarShapeKind.Bent) {
                return IsValidFramedFooting(element);
            }
            if (kind == BarShapeKind.Corner) {
                return IsValidFoundationSlab(element);
            }
            if (kind == BarShapeKind.Cranked) {
                return IsValidDeepBeam(element);
            }
            // Any kind not tested above, such as Closed, ends here and is rejected unless it is
            // Open and the floor test passes.
            return kind == BarShapeKind.Open && IsValidFloor(element);
        }

        /// <summary>
        /// Accepts only straight beams with a rectangular base section.
        /// </summary>
        private bool IsValidBeam(REXElement element) {
            if (element.typeCurveObj == REXCurveType.IS_LINE && element.typeElement == REXElementType.BEAM && element.sectionBase != null && element.sectionBase.type == REXSectionType.IS_RECT) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts straight columns whose base section is rectangular, circular, of the crest type
        /// or of the CHS type.
        /// </summary>
        private bool IsValidColumn(REXElement element) {
            if (element.typeCurveObj == REXCurveType.IS_LINE && element.typeElement == REXElementType.COLUMN && element.sectionBase != null) {
                if (element.sectionBase.type == REXSectionType.IS_RECT) {
                    return true;
                }
                if (element.sectionBase.type == REXSectionType.IS_CIRCLE) {
                    return true;
                }
                if (element.sectionBase.type == REXSectionType.IS_CREST) {
                    return true;
                }
                if (element.sectionBase.type == REXSectionType.IS_CHS) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Requires a straight foundation with all four sections present: rectangular base and top,
        /// and long and width sections that are rectangular, crest, CHS or a symmetric trapezium.
        /// Base and top must also share the same angle.
        /// </summary>
        private bool IsValidSpreadFooting(REXElement element) {
            bool baseValid = false;
            bool topValid = false;
            bool longValid = false;
            bool widthValid = false;
            double baseAngle = 0.0;
            double topAngle = 0.0;
            if (element.typeCurveObj == REXCurveType.IS_LINE && element.typeElement == REXElementType.FOUNDATION) {
                if (element.sectionBase != null) {
                    baseAngle = element.sectionBase.angle;
                    if (element.sectionBase.type == REXSectionType.IS_RECT) {
                        baseValid = true;
                    }
                }
                if (element.sectionTop != null) {
                    topAngle = element.sectionTop.angle;
                    if (element.sectionTop.type == REXSectionType.IS_RECT) {
                        topValid = true;
                    }
                }
                if (element.sectionLong != null) {
                    if (element.sectionLong.type == REXSectionType.IS_RECT) {
                        longValid = true;
                    }
                    if (element.sectionLong.type == REXSectionType.IS_CREST) {
                        longValid = true;
                    }
                    // A trapezium counts only when both added heights agree within Tolerance, for
                    // example 0.2 and 0.2; 0.2 and 0.3 are rejected.
                    if (element.sectionLong.type == REXSectionType.IS_TRAPEZIUM && Math.Abs(element.sectionLong.Dimens.hadd - element.sectionLong.Dimens.hadd2) < Tolerance) {
                        longValid = true;
                    }
                    if (element.sectionLong.type == REXSectionType.IS_CHS) {
                        longValid = true;
                    }
                }
                if (element.sectionWidth != null) {
                    if (element.sectionWidth.type == REXSectionType.IS_RECT) {
                        widthValid = true;
                    }
                    if (element.sectionWidth.type == REXSectionType.IS_CREST) {
                        widthValid = true;
                    }
                    if (element.sectionWidth.type == REXSectionType.IS_TRAPEZIUM && Math.Abs(element.sectionWidth.Dimens.hadd - element.sectionWidth.Dimens.hadd2) < Tolerance) {
                        widthValid = true;
                    }
                    if (element.sectionWidth.type == REXSectionType.IS_CHS) {
                        widthValid = true;
                    }
                }
            }
            // A missing base or top section leaves its angle at 0, so the comparison still works;
            // the result is false anyway because that section's flag stayed false.
            if (Math.Abs(baseAngle - topAngle) > Tolerance) {
                baseValid = false;
            }
            if (baseValid && topValid && longValid && widthValid) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts a foundation along any known curve type other than IS_OTHER, with rectangular or
        /// frame base and top sections and an accepted width section. The long section is not
        /// checked.
        /// </summary>
        private bool IsValidStripFooting(REXElement element) {
            bool baseValid = false;
            bool topValid = false;
            bool longValid = true;
            bool widthValid = false;
            bool horizontal = false;
            // Excluding IS_OTHER and the zero value lets both lines and arcs through.
            if (element.typeCurveObj != REXCurveType.IS_OTHER && element.typeCurveObj != 0 && element.typeElement == REXElementType.FOUNDATION) {
                if (element.sectionBase != null) {
                    if (element.sectionBase.type == REXSectionType.IS_RECT || element.sectionBase.type == REXSectionType.IS_MFRAME) {
                        baseValid = true;
                    }
                }
                if (element.sectionTop != null) {
                    if (element.sectionTop.type == REXSectionType.IS_RECT || element.sectionTop.type == REXSectionType.IS_MFRAME) {
                        topValid = true;
                    }
                }
                if (element.sectionWidth != null) {
                    if (element.sectionWidth.type == REXSectionType.IS_RECT) {
                        widthValid = true;
                    }
                    if (element.sectionWidth.type == REXSectionType.IS_CREST) {
                        widthValid = true;
                    }
                    if (element.sectionWidth.type == REXSectionType.IS_TRAPEZIUM && Math.Abs(element.sectionWidth.Dimens.hadd - element.sectionWidth.Dimens.hadd2) < Tolerance) {
                        widthValid = true;
                    }
                    if (element.sectionWidth.type == REXSectionType.IS_CHS) {
                        widthValid = true;
                    }
                }
                // The footing must change position in plan from start to end; one whose start and
                // end share X and Y, such as a vertical element, is rejected even when its
                // sections pass.
                if (!GeometryMath.AreEqual(element.dblStartPoint[0], element.dblEndPoint[0]) || !GeometryMath.AreEqual(element.dblStartPoint[1], element.dblEndPoint[1])) {
                    horizontal = true;
                }
            }
            if (baseValid && topValid && longValid && widthValid) {
                return horizontal;
            }
            return false;
        }

        /// <summary>
        /// Requires a straight foundation whose base and top are both rectangular or both
        /// non-degenerate symmetric trapezia at the same angle, with rectangular long and width
        /// sections.
        /// </summary>
        private bool IsValidTrapezoidFooting(REXElement element) {
            double baseAngle = 0.0;
            double topAngle = 0.0;
            bool baseValid = false;
            bool topValid = false;
            bool longValid = false;
            bool widthValid = false;
            REXSectionType baseType = REXSectionType.IS_NULL;
            REXSectionType topType = REXSectionType.IS_NULL;
            if (element.typeCurveObj == REXCurveType.IS_LINE && element.typeElement == REXElementType.FOUNDATION) {
                if (element.sectionBase != null) {
                    baseAngle = element.sectionBase.angle;
                    baseType = element.sectionBase.type;
                    if (baseType == REXSectionType.IS_TRAPEZIUM) {
                        REXSectionDimens baseDimens = element.sectionBase.Dimens;
                        // The trapezium must have equal widths, a nonzero width and equal added
                        // heights, all within Tolerance; a trapezium with widths 1.0 and 1.2 is
                        // rejected.
                        if (Math.Abs(baseDimens.w - baseDimens.w2) < Tolerance && Math.Abs(baseDimens.w) > Tolerance && Math.Abs(baseDimens.hadd - baseDimens.hadd2) < Tolerance) {
                            baseValid = true;
                        }
                    }
                    if (baseType == REXSectionType.IS_RECT) {
                        baseValid = true;
                    }
                }
                if (element.sectionTop != null) {
                    topAngle = element.sectionTop.angle;
                    topType = element.sectionTop.type;
                    if (topType == REXSectionType.IS_TRAPEZIUM) {
                        REXSectionDimens topDimens = element.sectionTop.Dimens;
                        if (Math.Abs(topDimens.w - topDimens.w2) < Tolerance && Math.Abs(topDimens.w) > Tolerance && Math.Abs(topDimens.hadd - topDimens.hadd2) < Tolerance) {
                            topValid = true;
                        }
                    }
                    if (topType == REXSectionType.IS_RECT) {
                        topValid = true;
                    }
                }
                if (element.sectionLong != null && element.sectionLong.type == REXSectionType.IS_RECT) {
                    longValid = true;
                }
                if (element.sectionWidth != null && element.sectionWidth.type == REXSectionType.IS_RECT) {
                    widthValid = true;
                }
                // Mixing a rectangular base with a trapezoid top, or the reverse, fails even
                // though each passed on its own.
                if (baseType != topType) {
                    baseValid = false;
                }
                if (Math.Abs(baseAngle - topAngle) > Tolerance) {
                    baseValid = false;
                }
            }
            if (baseValid && topValid && longValid && widthValid) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Requires a straight foundation with circular base and top sections; the long and width
        /// sections may be missing or must be rectangular.
        /// </summary>
        private bool IsValidFramedFooting(REXElement element) {
            bool baseValid = false;
            bool topValid = false;
            bool longValid = false;
            bool widthValid = false;
            if (element.typeCurveObj == REXCurveType.IS_LINE && element.typeElement == REXElementType.FOUNDATION) {
                if (element.sectionBase != null && element.sectionBase.type == REXSectionType.IS_CIRCLE) {
                    baseValid = true;
                }
                if (element.sectionTop != null && element.sectionTop.type == REXSectionType.IS_CIRCLE) {
                    topValid = true;
                }
                // A missing long section counts as acceptable, the same rule used for the width
                // section below.
                if (element.sectionLong != null) {
                    if (element.sectionLong.type == REXSectionType.IS_RECT) {
                        longValid = true;
                    }
                } else if (element.sectionLong == null) {
                    longValid = true;
                }
                if (element.sectionWidth != null) {
                    if (element.sectionWidth.type == REXSectionType.IS_RECT) {
                        widthValid = true;
                    }
                } else if (element.sectionWidth == null) {
                    widthValid = true;
                }
            }
            if (baseValid && topValid && longValid && widthValid) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Requires a straight wall with all four sections present and rectangular.
        /// </summary>
        private bool IsValidWall(REXElement element) {
            bool baseValid = false;
            bool topValid = false;
            bool longValid = false;
            bool widthValid = false;
            if (element.typeCurveObj == REXCurveType.IS_LINE && element.typeElement == REXElementType.WALL) {
                if (element.sectionBase != null && element.sectionBase.type == REXSectionType.IS_RECT) {
                    baseValid = true;
                }
                if (element.sectionTop != null && element.sectionTop.type == REXSectionType.IS_RECT) {
                    topValid = true;
                }
                if (element.sectionLong != null && element.sectionLong.type == REXSectionType.IS_RECT) {
                    longValid = true;
                }
                if (element.sectionWidth != null && element.sectionWidth.type == REXSectionType.IS_RECT) {
                    widthValid = true;
                }
            }
            if (baseValid && topValid && longValid && widthValid) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts a foundation along a line or arc with rectangular or frame base and top sections
        /// and a rectangular, trapezium or frame width section.
        /// </summary>
        private bool IsValidFoundationSlab(REXElement element) {
            bool baseValid = false;
            bool topValid = false;
            bool longValid = true;
            bool widthValid = false;
            if (element.typeCurveObj != REXCurveType.IS_OTHER && element.typeCurveObj != 0 && element.typeElement == REXElementType.FOUNDATION) {
                REXElementType typeElement = element.typeElement;
                if (typeElement == REXElementType.FOUNDATION) {
                    if (element.sectionBase != null) {
                        if (element.sectionBase.type == REXSectionType.IS_RECT || element.sectionBase.type == REXSectionType.IS_MFRAME) {
                            baseValid = true;
                        }
                    }
                    if (element.sectionTop != null) {
                        if (element.sectionTop.type == REXSectionType.IS_RECT || element.sectionTop.type == REXSectionType.IS_MFRAME) {
                            topValid = true;
                        }
                    }
                    if (element.sectionWidth != null) {
                        if (element.sectionWidth.type == REXSectionType.IS_RECT) {
                            widthValid = true;
                        }
                        if (element.sectionWidth.type == REXSectionType.IS_TRAPEZIUM) {
                            widthValid = true;
                        }
                        if (element.sectionWidth.type == REXSectionType.IS_MFRAME) {
                            widthValid = true;
                        }
                    }
                    // When there is no width section the long section stands in for it under the
                    // same three accepted types.
                    if (element.sectionWidth == null && element.sectionLong != null) {
                        if (element.sectionLong.type == REXSectionType.IS_RECT) {
                            widthValid = true;
                        }
                        if (element.sectionLong.type == REXSectionType.IS_TRAPEZIUM) {
                            widthValid = true;
                        }
                        if (element.sectionLong.type == REXSectionType.IS_MFRAME) {
                            widthValid = true;
                        }
                    }
                }
            }
            if (baseValid && topValid && longValid && widthValid) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts a straight beam with any base section, or a straight wall with a rectangular
        /// base; top, long and width sections are not checked.
        /// </summary>
        private bool IsValidDeepBeam(REXElement element) {
            bool baseValid = false;
            bool topValid = true;
            bool longValid = true;
            bool widthValid = true;
            if (element.typeCurveObj == REXCurveType.IS_LINE) {
                switch (element.typeElement) {
                    case REXElementType.BEAM:
                        if (element.sectionBase != null) {
                            baseValid = true;
                        }
                        break;
                    case REXElementType.WALL:
                        if (element.sectionBase != null && element.sectionBase.type == REXSectionType.IS_RECT) {
                            baseValid = true;
                        }
                        break;
                }
            }
            if (baseValid && topValid && longValid && widthValid) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts a floor whose curve type is IS_OTHER with a rectangular, circular or frame base
        /// section.
        /// </summary>
        private bool IsValidFloor(REXElement element) {
            if (element.typeCurveObj == REXCurveType.IS_OTHER && element.typeElement == REXElementType.FLOOR && element.sectionBase != null) {
                if (element.sectionBase.type == REXSectionType.IS_RECT) {
                    return true;
                }
                if (element.sectionBase.type == REXSectionType.IS_CIRCLE) {
                    return true;
                }
                if (element.sectionBase.type == REXSectionType.IS_MFRAME) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the candidate list by walking every element of the active document, skipping
        /// elements already entered, and keeping those whose Revit class and structural type fit
        /// the kind.
        /// </summary>
        private void CollectCandidates() {
            selectedElements.Clear();
            ElementIterator elements = commandData.Application.ActiveDocument.Elements;
            elements.Reset();
            while (elements.MoveNext()) {
                // An element that is itself an entry is never its own candidate, so an entry
                // cannot connect to itself.
                if (!IsAlreadyEntry((Element)elements.Current)) {
                    FamilyInstance familyInstance = elements.Current as FamilyInstance;
                    if (familyInstance != null) {
                        // Straight takes column and footing instances, Hook180 columns, Hook135
                        // footings, Hook90 footings and beams; other kinds take no family
                        // instances.
                        if (kind == BarShapeKind.Straight) {
                            if (familyInstance.StructuralType == StructuralType.Column || familyInstance.StructuralType == StructuralType.Footing) {
                                selectedElements.Add(familyInstance);
                            }
                        }
                        else if (kind == BarShapeKind.Hook180) {
                            if (familyInstance.StructuralType == StructuralType.Column) {
                                selectedElements.Add(familyInstance);
                            }
                        }
                        else if (kind == BarShapeKind.Hook135) {
                            if (familyInstance.StructuralType == StructuralType.Footing) {
                                selectedElements.Add(familyInstance);
                            }
                        }
                        else if (kind == BarShapeKind.Hook90) {
                            if (familyInstance.StructuralType == StructuralType.Footing || familyInstance.StructuralType == StructuralType.Beam) {
                                selectedElements.Add(familyInstance);
                            }
                        }
                    }
                    // Walls are candidates for Straight, Loop and Corner.
                    Wall wall = elements.Current as Wall;
                    if (wall != null) {
                        if (kind == BarShapeKind.Straight) {
                            selectedElements.Add(wall);
                        }
                        else if (kind == BarShapeKind.Loop) {
                            selectedElements.Add(wall);
                        }
                        else if (kind == BarShapeKind.Corner) {
                            selectedElements.Add(wall);
                        }
                    }
                    // Openings are candidates only for Spiral, where FindHostedOpening matches
                    // them to their host.
                    Opening opening = elements.Current as Opening;
                    if (opening != null && kind == BarShapeKind.Spiral) {
                        selectedElements.Add(opening);
                    }
                    // Floors are candidates for Hook90, Cranked and Straight. Each element belongs
                    // to at most one of the Revit classes tested, so it is added at most once.
                    Floor floor = elements.Current as Floor;
                    if (floor != null) {
                        if (kind == BarShapeKind.Hook90) {
                            selectedElements.Add(floor);
                        }
                        if (kind == BarShapeKind.Cranked) {
                            selectedElements.Add(floor);
                        }
                        if (kind == BarShapeKind.Straight) {
                            selectedElements.Add(floor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Compares integer id values, since the Element objects returned by iteration and by the
        /// analyser need not be the same instances.
        /// </summary>
        private bool IsAlreadyEntry(Element element) {
            for (int i = 0; i < entries.Count; i++) {
                if (element.Id.Value == entries[i].Geometry.familyInst.Id.Value) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Tests every candidate against the entry with the kind's connection finder, keeping each
        /// hit in three parallel lists (contact point, geometry, position flags) that share one
        /// index. Those lists then build the entry's sections, as single groups or as a segmented
        /// span layout.
        /// </summary>
        private bool FindConnections(ElementEntry entry, ConnectorKind connectorKind) {
            List<XYZ> points = new List<XYZ>();
            List<REXElement> connected = new List<REXElement>();
            List<FlagSet> positions = new List<FlagSet>();
            REXElement geometry = entry.Geometry;
            for (int i = 0; i < selectedElements.Count; i++) {
                // Candidates the analyser cannot convert are skipped without affecting the result.
                REXElement other = analyser.GetElemConcrete(selectedElements[i]);
                if (other == null) {
                    continue;
                }
                // Moves the candidate into the entry's coordinate system, so the finders below can
                // compare coordinates of both directly.
                other = analyser.TransformElem(other, geometry.rvtTransform);
                if (other != null) {
                    XYZ point = new XYZ();
                    FlagSet position = FlagSet.None;
                    if (kind == BarShapeKind.Straight) {
                        position = FindBeamConnection(geometry, other, ref point);
                    }
                    else if (kind == BarShapeKind.Hook90) {
                        position = FindColumnConnection(geometry, other, ref point);
                    }
                    else if (kind == BarShapeKind.Hook180) {
                        position = FindStackedConnection(geometry, other, ref point);
                        // Runs after the finder, so the finder sees the candidate's original
                        // section type. Non-concrete supports are retyped as frame sections, and a
                        // concrete support already typed as frame is dropped.
                        if (!AdjustNonConcreteSection(other)) {
                            position = FlagSet.None;
                        }
                    }
                    else if (kind == BarShapeKind.Loop) {
                        position = FindSupportedConnection(geometry, other, ref point);
                        if (!AdjustNonConcreteSection(other)) {
                            position = FlagSet.None;
                        }
                    }
                    else if (kind == BarShapeKind.Corner) {
                        position = FindSupportedConnection(geometry, other, ref point);
                        if (!AdjustNonConcreteSection(other)) {
                            position = FlagSet.None;
                        }
                    }
                    else if (kind == BarShapeKind.Hook135) {
                        position = FindStackedConnection(geometry, other, ref point);
                        if (!HasNoFramedSections(other)) {
                            position = FlagSet.None;
                        }
                    }
                    else if (kind == BarShapeKind.Spiral) {
                        // Spiral and Cranked finders produce no contact point, so the default zero
                        // point is stored for their hits.
                        position = FindHostedOpening(geometry, other);
                    }
                    else if (kind == BarShapeKind.Cranked) {
                        position = FindFloorConnection(geometry, other);
                    }
                    // A zero flag means no connection; kinds without a finder here, such as Open,
                    // never collect anything.
                    if (position != 0) {
                        points.Add(point);
                        connected.Add(other);
                        positions.Add(position);
                    }
                }
            }
            // Kinds that stack or host elements get one group per hit; the rest are laid out as
            // spans along their axis.
            switch (kind) {
                case BarShapeKind.Hook180:
                case BarShapeKind.Spiral:
                case BarShapeKind.Bent:
                case BarShapeKind.Hook135:
                case BarShapeKind.Cranked:
                    return BuildSingleGroups(entry, connected, positions, connectorKind);
                default:
                    return BuildSegments(entry, points, connected, positions, connectorKind);
            }
        }

        /// <summary>
        /// Creates one group per connected element in the order found and always returns true, even
        /// with no connections, so these kinds never fail the connection step of Validate.
        /// </summary>
        private bool BuildSingleGroups(ElementEntry entry, List<REXElement> connected, List<FlagSet> positions, ConnectorKind connectorKind) {
            ElementSectionSet sections = new ElementSectionSet(entry.Geometry);
            sections.Flags = connectorKind;
            for (int i = 0; i < connected.Count; i++) {
                AddSingleGroup(sections, connected[i], positions[i]);
            }
            entry.Sections = sections;
            return true;
        }

        /// <summary>
        /// Orders the element's ends and the contact points along the element's dominant axis, cuts
        /// the element into spans between distinct coordinates, and gathers connections sharing a
        /// coordinate into one group. Returns false when no span longer than 0.0001 results.
        /// </summary>
        private bool BuildSegments(ElementEntry entry, List<XYZ> points, List<REXElement> connected, List<FlagSet> positions, ConnectorKind connectorKind) {
            double[,] matrix;
            REXElement geometry = entry.Geometry;
            List<double> group = new List<double>();
            // Row 0 holds a tag per column (-1 for the element's own start and end, the candidate
            // index for an accepted hit, -2 for a rejected one) and row 1 the coordinate along the
            // axis; columns 0 and last are the element's ends.
            matrix = new double[2, connected.Count + 2];
            XYZ start = geometry.rvtStartPoint;
            XYZ end = geometry.rvtEndPoint;
            // Only the coordinate on the axis with the largest extent is used, so each contact
            // point is reduced to one number.
            int axis = GeometryMath.DominantAxis(start, end);
            // The -1 tag marks an end of the element; it lets grouping place a free end as a group
            // of its own when no connection sits there.
            matrix[0, 0] = -1.0;
            matrix[0, matrix.GetUpperBound(1)] = -1.0;
            if (axis == 0) {
                matrix[1, 0] = start.X;
                matrix[1, matrix.GetUpperBound(1)] = end.X;
            }
            else if (axis == 1) {
                matrix[1, 0] = start.Y;
                matrix[1, matrix.GetUpperBound(1)] = end.Y;
            }
            else if (axis == 2) {
                matrix[1, 0] = start.Z;
                matrix[1, matrix.GetUpperBound(1)] = end.Z;
            }
            // Column i + 1 belongs to candidate i, so the tag stored in row 0 is also the index
            // into connected and positions used later.
            for (int i = 0; i < connected.Count; i++) {
                REXElement other = connected[i];
                XYZ point = points[i];
                // Hits whose element type is OTHER, or whose coordinate lies outside the element's
                // own extent, are marked -2 and ignored by every later loop.
                if (other.typeElement != REXElementType.OTHER && IsWithinRange(point, axis, matrix)) {
                    matrix[0, i + 1] = i;
                    if (axis == 0) {
                        matrix[1, i + 1] = point.X;
                    }
                    if (axis == 1) {
                        matrix[1, i + 1] = point.Y;
                    }
                    if (axis == 2) {
                        matrix[1, i + 1] = point.Z;
                    }
                }
                else {
                    // A rejected column gets coordinate 0, which only affects where the sort
                    // places it.
                    matrix[0, i + 1] = -2.0;
                    matrix[1, i + 1] = 0.0;
                }
            }
            // Sorting by row 1 puts ends and hits in order along the axis, whichever end of the
            // element has the smaller coordinate.
            GeometryMath.SortMatrixColumns(ref matrix, 1);
            SegmentedElement segmented = new SegmentedElement(entry.Geometry);
            segmented.Flags = connectorKind;
            // Starts from the first column that is not rejected so the first span is measured from
            // the lowest kept coordinate.
            double previous = 0.0;
            for (int j = 0; j <= matrix.GetUpperBound(1); j++) {
                if (matrix[0, j] != -2.0) {
                    previous = matrix[1, j];
                    break;
                }
            }
            // Example: element from X 0 to 10 with hits at 0 and 5 gives sorted coordinates 0, 0,
            // 5, 10; the zero-length gap is skipped and spans 5 and 5 are added.
            for (int k = 1; k <= matrix.GetUpperBound(1); k++) {
                if (matrix[0, k] != -2.0) {
                    double segmentLength = Math.Abs(previous - matrix[1, k]);
                    previous = matrix[1, k];
                    // Coincident points, such as a hit exactly at an end, would otherwise add a
                    // zero-length span.
                    if (segmentLength > 0.0001) {
                        segmented.AddLength(segmentLength);
                    }
                }
            }
            // Builds one group per distinct coordinate. In the example above the run at 0 holds
            // tags -1 and 0, giving group {0}; 5 gives {1}; 10 gives {-1}, which becomes an empty
            // group for the free end.
            for (int l = 0; l <= matrix.GetUpperBound(1); l++) {
                if (matrix[0, l] != -2.0) {
                    previous = matrix[1, l];
                    group.Clear();
                    for (int m = l; m <= matrix.GetUpperBound(1); m++) {
                        if (matrix[0, m] != -2.0) {
                            if (!(Math.Abs(previous - matrix[1, m]) < 0.0001)) {
                                break;
                            }
                            // A -1 is kept only as a placeholder while the group is empty and is
                            // replaced by the first real index, so an end shared with a hit yields
                            // just that hit.
                            if (matrix[0, m] == -1.0 && group.Count == 0) {
                                group.Add(matrix[0, m]);
                            }
                            else if (matrix[0, m] != -1.0 && group.Count != 0) {
                                if (group[group.Count - 1] == -1.0) {
                                    group[group.Count - 1] = matrix[0, m];
                                }
                                else {
                                    group.Add(matrix[0, m]);
                                }
                            }
                            else if (matrix[0, m] != -1.0) {
                                group.Add(matrix[0, m]);
                            }
                            // Setting l to the last column of the run makes the outer loop resume
                            // after the run, so each coordinate is grouped once.
                            l = m;
                        }
                    }
                    // Called for every distinct coordinate, including the element's free ends, so
                    // group order follows position along the axis.
                    AddGroupFromIndices(segmented, group, connected, positions);
                }
            }
            entry.Sections = segmented;
            // The layout is stored on the entry before this check, so GetSections reflects it even
            // when false is returned.
            if (segmented.SpanCount != 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the element's start and end from the first and last columns before sorting and
        /// accepts a value between them within Tolerance, in either direction; for example with
        /// start 10 and end 0, value 4 passes the second test.
        /// </summary>
        private bool IsWithinRange(XYZ point, int axis, double[,] matrix) {
            double value = 0.0;
            double first = matrix[1, 0];
            double last = matrix[1, matrix.GetUpperBound(1)];
            if (axis == 0) {
                value = point.X;
            }
            else if (axis == 1) {
                value = point.Y;
            }
            else {
                value = point.Z;
            }
            // Covers the case where the start coordinate is the smaller one.
            if (first < value || Math.Abs(first - value) < Tolerance) {
                if (last > value || Math.Abs(last - value) < Tolerance) {
                    return true;
                }
            }
            // Covers the case where the end coordinate is the smaller one, so reversed elements
            // are handled the same way.
            if (first > value || Math.Abs(first - value) < Tolerance) {
                if (last < value || Math.Abs(last - value) < Tolerance) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Changes the candidate's geometry in place: a family instance whose structural material
        /// is neither concrete nor precast concrete has its base section retyped as frame. A
        /// concrete instance already typed as frame returns false and is then dropped by the
        /// caller.
        /// </summary>
        private bool AdjustNonConcreteSection(REXElement element) {
            FamilyInstance familyInstance = element.familyInst as FamilyInstance;
            if (familyInstance != null && element.sectionBase != null) {
                // Elements that are not family instances, or lack a base section, pass unchanged.
                if (familyInstance.Material != Autodesk.Revit.Structural.Enums.Material.Concrete && familyInstance.Material != Autodesk.Revit.Structural.Enums.Material.PrecastConcrete) {
                    element.sectionBase.type = REXSectionType.IS_MFRAME;
                }
                else if (element.sectionBase.type == REXSectionType.IS_MFRAME) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false for a family instance whose base or top section is of the frame type,
        /// which makes Hook135 ignore that candidate.
        /// </summary>
        private bool HasNoFramedSections(REXElement element) {
            FamilyInstance familyInstance = element.familyInst as FamilyInstance;
            if (familyInstance != null && element.sectionBase != null && (element.sectionBase.type == REXSectionType.IS_MFRAME || element.sectionTop.type == REXSectionType.IS_MFRAME)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Classifies how a candidate meets a beam. Vertical candidates are intersected with lines
        /// along the underside and top of the beam's section; horizontal ones are intersected in
        /// plan and their vertical extents compared with the beam's. Second and Third mark support
        /// reaching below and above the beam, and First a beam or floor the beam rises to.
        /// </summary>
        private FlagSet FindBeamConnection(REXElement beam, REXElement other, ref XYZ point) {
            // Only line-based candidates and floors are considered; any other candidate returns no
            // connection at once.
            if (other.typeCurveObj != REXCurveType.IS_LINE && other.typeElement != REXElementType.FLOOR) {
                return FlagSet.None;
            }
            // The bounding box of the beam's base section contour supplies the lowest Z (index 0)
            // and highest Z (index 1) used for its bottom and top lines.
            XYZArray sectionBox = GeometryMath.BoundingBox(beam.sectionBase.rvtContourFaceCoord);
            XYZ bottomHit = new XYZ();
            XYZ topHit = new XYZ();
            XYZ otherStart = new XYZ(other.rvtStartPoint);
            XYZ otherEnd = new XYZ(other.rvtEndPoint);
            XYZ[] bottomLine = new XYZ[2];
            XYZ[] topLine = new XYZ[2];
            bottomLine[0] = new XYZ(beam.rvtStartPoint);
            bottomLine[1] = new XYZ(beam.rvtEndPoint);
            topLine[0] = new XYZ(beam.rvtStartPoint);
            topLine[1] = new XYZ(beam.rvtEndPoint);
            // Subtracting the difference leaves Z equal to the box's lowest Z, so the bottom line
            // keeps the beam's start and end XY at the section's lowest level; the top line below
            // gets the highest Z the same way.
            bottomLine[0].Z -= bottomLine[0].Z - sectionBox[0].Z;
            bottomLine[1].Z -= bottomLine[1].Z - sectionBox[0].Z;
            topLine[0].Z -= topLine[0].Z - sectionBox[1].Z;
            topLine[1].Z -= topLine[1].Z - sectionBox[1].Z;
            XYZArray contour = other.sectionBase.rvtContour;
            XYZArray baseContour = null;
            XYZArray topContour = null;
            XYZArray widthContour = null;
            XYZArray longContour = null;
            // Axis 2 means the candidate runs mainly along Z, as a column does; every other
            // direction goes to the plan-intersection branch.
            int axis = GeometryMath.DominantAxis(otherStart, otherEnd);
            // Tries the bottom line first and then the top line; the hit found becomes the contact
            // point.
            if (axis == 2) {
                if (GeometryMath.ClosestPointsBetweenSegments(otherStart, otherEnd, bottomLine[0], bottomLine[1], true, out bottomHit)) {
                    topHit = bottomHit;
                    topHit.Z -= topHit.Z - sectionBox[1].Z;
                    point = bottomHit;
                }
                else if (GeometryMath.ClosestPointsBetweenSegments(otherStart, otherEnd, topLine[0], topLine[1], true, out topHit)) {
                    bottomHit = topHit;
                    bottomHit.Z -= topHit.Z - sectionBox[0].Z;
                    point = topHit;
                }
                else {
                    // When neither line is reached, a candidate whose axis has constant Y and lies
                    // within half its own section depth of the beam's Y is moved onto the beam's Y
                    // and tried again; for example depth 0.6 allows an offset of up to 0.3.
                    XYZArray otherBox = GeometryMath.BoundingBox(other.sectionBase.rvtContourFaceCoord);
                    double otherDepth = Math.Abs(otherBox[0].Y - otherBox[1].Y);
                    double halfDepth = 0.5 * otherDepth;
                    double offset = Math.Abs(bottomLine[0].Y - otherEnd.Y);
                    // The depth is the Y extent of the candidate's own section box; candidates
                    // sloping in Y are rejected here.
                    if (offset <= halfDepth + Tolerance && Math.Abs(otherStart.Y - otherEnd.Y) < Tolerance) {
                        otherStart.Y = bottomLine[0].Y;
                        otherEnd.Y = bottomLine[0].Y;
                        if (GeometryMath.ClosestPointsBetweenSegments(otherStart, otherEnd, bottomLine[0], bottomLine[1], true, out bottomHit)) {
                            topHit = bottomHit;
                            topHit.Z -= topHit.Z - sectionBox[1].Z;
                            point = bottomHit;
                        }
                        else if (GeometryMath.ClosestPointsBetweenSegments(otherStart, otherEnd, topLine[0], topLine[1], true, out topHit)) {
                            bottomHit = topHit;
                            bottomHit.Z -= topHit.Z - sectionBox[0].Z;
                            point = topHit;
                        }
                        else {
                            return FlagSet.None;
                        }
                    }
                    else {
                        return FlagSet.None;
                    }
                }
                // Example: a column from Z 0 to 6 against a beam section from Z 2.5 to 3.0 starts
                // below the bottom and ends above the top, so it is both Second and Third and the
                // beam is trimmed to it.
                if (otherStart.Z < bottomHit.Z && Math.Abs(otherStart.Z - bottomHit.Z) > 0.0001 && otherEnd.Z > topHit.Z && Math.Abs(otherEnd.Z - topHit.Z) > 0.0001) {
                    TrimToConnection(beam, contour, point);
                    return FlagSet.Second | FlagSet.Third;
                }
                // A candidate reaching only below the beam is a Second connection; the beam end is
                // trimmed to it as well.
                if (otherStart.Z < bottomHit.Z && Math.Abs(otherStart.Z - bottomHit.Z) > 0.0001) {
                    TrimToConnection(beam, contour, point);
                    return FlagSet.Second;
                }
                // A candidate reaching only above the beam is Third and the beam is not trimmed.
                if (otherEnd.Z > topHit.Z && Math.Abs(otherEnd.Z - topHit.Z) > 0.0001) {
                    return FlagSet.Third;
                }
            }
            else {
                if (other.sectionBase != null) {
                    baseContour = other.sectionBase.rvtContourFaceCoord;
                }
                if (other.sectionTop != null) {
                    topContour = other.sectionTop.rvtContourFaceCoord;
                }
                if (other.sectionWidth != null) {
                    widthContour = other.sectionWidth.rvtContourFaceCoord;
                }
                if (other.sectionLong != null) {
                    longContour = other.sectionLong.rvtContourFaceCoord;
                }
                // Takes the first face contour that exists, preferring the base; top, width and
                // long faces are taken only when their face normal has no Z component.
                XYZArray faceContour = null;
                if (baseContour != null) {
                    contour = baseContour;
                    faceContour = other.sectionBase.rvtContourFaceCoord;
                }
                else if (topContour != null && other.sectionTop.transformFace.BasisZ.Z == 0.0) {
                    contour = topContour;
                    faceContour = other.sectionTop.rvtContourFaceCoord;
                }
                else if (widthContour != null && other.sectionWidth.transformFace.BasisZ.Z == 0.0) {
                    contour = widthContour;
                    faceContour = other.sectionWidth.rvtContourFaceCoord;
                }
                else if (longContour != null && other.sectionLong.transformFace.BasisZ.Z == 0.0) {
                    contour = longContour;
                    faceContour = other.sectionLong.rvtContourFaceCoord;
                }
                // Without a usable face contour the candidate cannot be compared and falls through
                // to no connection.
                if (faceContour != null) {
                    otherStart.Z = 0.0;
                    bottomLine[0].Z = 0.0;
                    otherEnd.Z = 0.0;
                    bottomLine[1].Z = 0.0;
                    // Both axes are flattened to Z 0, so the intersection is found in plan only.
                    if (GeometryMath.ClosestPointsBetweenSegments(otherStart, otherEnd, bottomLine[0], bottomLine[1], true, out bottomHit)) {
                        double otherRatio = GeometryMath.RatioAlongEdge(otherStart, otherEnd, bottomHit);
                        double beamRatio = GeometryMath.RatioAlongEdge(bottomLine[0], bottomLine[1], bottomHit);
                        faceContour = GeometryMath.BoundingBox(faceContour);
                        // After the next four lines the candidate's bottom and top are the lowest
                        // and highest Z of its face contour box and the beam's are those of its
                        // section box.
                        double otherTop = other.rvtStartPoint.Z + (other.rvtEndPoint.Z - other.rvtStartPoint.Z) * otherRatio;
                        double otherBottom = otherTop;
                        double beamTop = topLine[0].Z + (topLine[1].Z - topLine[0].Z) * beamRatio;
                        double beamBottom = beamTop;
                        otherBottom -= otherBottom - faceContour[0].Z;
                        otherTop -= otherTop - faceContour[1].Z;
                        beamBottom -= beamBottom - sectionBox[0].Z;
                        beamTop -= beamTop - sectionBox[1].Z;
                        point = bottomHit;
                        // The contact point lies at the plan intersection, at mid-height of the
                        // candidate's vertical extent.
                        point.Z = otherBottom + (otherTop - otherBottom) / 2.0;
                        // A supported beam or floor is First when the beam's top is at or above
                        // its top while the beam's bottom is below it; for example a slab from 2.8
                        // to 3.0 over a beam from 2.4 to 3.0.
                        if (other.typeElement == REXElementType.BEAM || other.typeElement == REXElementType.FLOOR) {
                            if ((beamTop > otherTop || Math.Abs(beamTop - otherTop) < 0.0001) && beamBottom < otherTop) {
                                return FlagSet.First;
                            }
                        }
                        else {
                            // Other element types are classified like the vertical case: Second
                            // and Third when they extend past both faces, Second when they reach
                            // the bottom, Third when they reach the top.
                            if (otherBottom < beamBottom && otherTop > beamTop) {
                                TrimToConnection(beam, contour, point);
                                return FlagSet.Second | FlagSet.Third;
                            }
                            if (otherBottom < beamBottom && otherTop > beamBottom || Math.Abs(otherTop - beamBottom) < 0.0001) {
                                TrimToConnection(beam, contour, point);
                                return FlagSet.Second;
                            }
                            if (otherTop > beamTop && otherBottom < beamTop || Math.Abs(otherBottom - beamTop) < 0.0001) {
                                return FlagSet.Third;
                            }
                        }
                    }
                }
            }
            return FlagSet.None;
        }

        /// <summary>
        /// Finds whether a support meets a column's foot (Second) or head (Third) by intersecting
        /// the column axis, extended one unit above its end, with the support's axis and comparing
        /// the column ends with the support's vertical extent at that point.
        /// </summary>
        private FlagSet FindColumnConnection(REXElement column, REXElement other, ref XYZ point) {
            double upperOffset = 0.0;
            double lowerOffset = 0.0;
            XYZArray baseContour = null;
            XYZArray topContour = null;
            XYZArray widthContour = null;
            XYZArray longContour = null;
            XYZ intersection = new XYZ();
            XYZ columnStart = column.rvtStartPoint;
            XYZ columnEnd = column.rvtEndPoint;
            XYZ otherStart = other.rvtStartPoint;
            XYZ otherEnd = other.rvtEndPoint;
            // Floors have no usable axis for this test, so one is built: a two-unit segment
            // through the column's plan position at the floor end's Z, along the floor's
            // direction, with the vertical extent set to half the floor thickness each way.
            if (other.typeElement == REXElementType.FLOOR) {
                XYZ raisedEnd = new XYZ(columnEnd);
                raisedEnd.Z += 1.0;
                // The floor must contain the column's start or raised end in plan, otherwise it
                // cannot carry the column.
                if (!GeometryMath.IsPointInPolygon(other.sectionBase.rvtContourFaceCoord, columnStart) && !GeometryMath.IsPointInPolygon(other.sectionBase.rvtContourFaceCoord, raisedEnd)) {
                    return FlagSet.None;
                }
                XYZ direction = GeometryMath.Subtract(otherEnd, otherStart);
                direction = GeometryMath.Normalize(direction);
                // Centring the new axis on the column's XY makes the later intersection fall at
                // the column's position in plan.
                XYZ center = new XYZ(columnStart.X, columnStart.Y, otherEnd.Z);
                XYZ newStart = GeometryMath.Add(center, GeometryMath.Scale(direction, 1.0));
                XYZ newEnd = GeometryMath.Add(center, GeometryMath.Scale(direction, -1.0));
                // These offsets stand unless a face contour below replaces them; for a thickness
                // of 0.3 they are -0.15 and 0.15.
                lowerOffset = -other.sectionBase.Dimens.tw / 2.0;
                upperOffset = other.sectionBase.Dimens.tw / 2.0;
                other.Set_EndPoint = newEnd;
                other.Set_StartPoint = newStart;
                otherStart = other.rvtStartPoint;
                otherEnd = other.rvtEndPoint;
            }
            XYZ segmentStart = otherStart;
            XYZ segmentEnd = otherEnd;
            XYZ axisStart = columnStart;
            // A copy is raised so the candidate's own end point stays untouched; the extension
            // lets a support sitting exactly on the column head still be intersected.
            XYZ axisEnd = new XYZ(columnEnd);
            axisEnd.Z += 1.0;
            if (other.sectionBase != null) {
                baseContour = other.sectionBase.rvtContourFaceCoord;
            }
            if (other.sectionTop != null) {
                topContour = other.sectionTop.rvtContourFaceCoord;
            }
            if (other.sectionWidth != null) {
                widthContour = other.sectionWidth.rvtContourFaceCoord;
            }
            if (other.sectionLong != null) {
                longContour = other.sectionLong.rvtContourFaceCoord;
            }
            // The final flag is false here while FindBeamConnection passes true; the result is
            // also checked to lie on the support's segment, with ratio between 0 and 1.
            if (GeometryMath.ClosestPointsBetweenSegments(segmentStart, segmentEnd, axisStart, axisEnd, false, out intersection)) {
                if (GeometryMath.IsPointOnSegment(segmentStart, segmentEnd, intersection)) {
                    // The ratio is used to interpolate the support's axis height at the
                    // intersection.
                    double ratio = GeometryMath.RatioAlongEdge(segmentStart, segmentEnd, intersection);
                    if (ratio >= 0.0 && ratio <= 1.0) {
                        XYZArray contour = null;
                        if (baseContour != null && other.sectionBase.transformFace.BasisZ.Z == 0.0) {
                            contour = other.sectionBase.rvtContour;
                        }
                        else if (topContour != null && other.sectionTop.transformFace.BasisZ.Z == 0.0) {
                            contour = other.sectionTop.rvtContour;
                        }
                        else if (widthContour != null && other.sectionWidth.transformFace.BasisZ.Z == 0.0) {
                            contour = other.sectionWidth.rvtContour;
                        }
                        else if (longContour != null && other.sectionLong.transformFace.BasisZ.Z == 0.0) {
                            contour = other.sectionLong.rvtContour;
                        }
                        // The Y extent of the first vertical face contour's box sets the support's
                        // extent below and above its axis, replacing the floor offsets when one
                        // exists.
                        if (contour != null) {
                            contour = GeometryMath.BoundingBox(contour);
                            lowerOffset = contour[0].Y;
                            upperOffset = contour[1].Y;
                        }
                        // Example: axis height 3.0 at the intersection with contour Y from -0.25
                        // to 0.25 gives bottom 2.75 and top 3.25; a column starting at 3.25 lies
                        // within 0.0001 of the top and is Second.
                        double top = other.rvtStartPoint.Z + (other.rvtEndPoint.Z - other.rvtStartPoint.Z) * ratio;
                        double bottom = top;
                        bottom += lowerOffset;
                        top += upperOffset;
                        // The column foot is tested first, so a column whose both ends lie within
                        // the support's extent is reported only as Second.
                        if ((columnStart.Z < top || Math.Abs(columnStart.Z - top) < 0.0001) && (columnStart.Z > bottom || Math.Abs(columnStart.Z - bottom) < 0.0001)) {
                            point = columnStart;
                            return FlagSet.Second;
                        }
                        // Head when the column head lies within the support's vertical extent;
                        // the lower bound is tested with the raised axis end.
                        if ((columnEnd.Z < top || Math.Abs(columnEnd.Z - top) < 0.0001) && (axisEnd.Z > bottom || Math.Abs(columnEnd.Z - bottom) < 0.0001)) {
                            point = columnEnd;
                            return FlagSet.Third;
                        }
                    }
                }
            }
            else {
                // When the axes give no intersection, supports whose base face X basis is exactly
                // the X axis swap the roles of their base and top contours before the
                // vertical-range tests below.
                if (other.sectionTop != null && other.sectionBase.transformFace.BasisX.X == 1.0) {
                    baseContour = other.sectionTop.rvtContourFaceCoord;
                }
                if (other.sectionBase != null && other.sectionBase.transformFace.BasisX.X == 1.0) {
                    topContour = other.sectionBase.rvtContourFaceCoord;
                }
                if (baseContour != null) {
                    // Second when the column foot lies between the support's start and end
                    // heights, the column head is above the support's end, and the foot lies
                    // inside the contour.
                    if ((columnStart.Z < otherEnd.Z || Math.Abs(columnStart.Z - otherEnd.Z) < Tolerance) && (columnStart.Z > otherStart.Z || Math.Abs(columnStart.Z - otherStart.Z) < Tolerance) && columnEnd.Z > otherEnd.Z && GeometryMath.IsPointInPolygon(baseContour, columnStart)) {
                        point = columnStart;
                        return FlagSet.Second;
                    }
                }
                else if (topContour != null) {
                    // Third when the column head lies between the support's start and end heights
                    // and the column foot is below the support; a head outside the contour stops
                    // the search with no connection.
                    if ((columnEnd.Z > otherStart.Z || Math.Abs(columnEnd.Z - otherStart.Z) < Tolerance) && (columnEnd.Z < otherEnd.Z || Math.Abs(columnEnd.Z - otherEnd.Z) < Tolerance) && columnStart.Z < otherStart.Z) {
                        if (!GeometryMath.IsPointInPolygon(topContour, columnEnd)) {
                            return FlagSet.None;
                        }
                        point = columnEnd;
                        return FlagSet.Third;
                    }
                    if ((columnStart.Z < otherEnd.Z || Math.Abs(columnStart.Z - otherEnd.Z) < Tolerance) && (columnStart.Z > otherStart.Z || Math.Abs(columnStart.Z - otherStart.Z) < Tolerance) && columnEnd.Z > otherEnd.Z && GeometryMath.IsPointInPolygon(topContour, columnStart)) {
                        point = columnStart;
                        return FlagSet.Second;
                    }
                }
            }
            return FlagSet.None;
        }

        /// <summary>
        /// Compares an element's bounding box with a candidate's axis: Third when the candidate
        /// starts at or below the element top and ends above it, Second when it starts below the
        /// element bottom and ends at or above it. In both cases every vertex of the candidate's
        /// base contour must lie inside the matching face.
        /// </summary>
        private FlagSet FindStackedConnection(REXElement element, REXElement other, ref XYZ point) {
            XYZ boxMin = element.rvtBox[0];
            XYZ boxMax = element.rvtBox[1];
            XYZ otherStart = other.rvtStartPoint;
            XYZ otherEnd = other.rvtEndPoint;
            // Signed gaps relative to the element's box; zero or negative means the candidate
            // point is at or below the compared face.
            double startAboveTop = otherStart.Z - boxMax.Z;
            double endAboveTop = otherEnd.Z - boxMax.Z;
            double bottomAboveEnd = boxMin.Z - otherEnd.Z;
            double bottomAboveStart = boxMin.Z - otherStart.Z;
            point = new XYZ(other.rvtStartPoint);
            point.Z = boxMax.Z;
            // Example: a footing box from Z 0 to 1 and a column from Z 1 to 4 give gaps 0 and 3,
            // so the column stands on the footing and is Third if its outline fits the top face.
            if ((startAboveTop < 0.0 || Math.Abs(startAboveTop) < 0.0001) && endAboveTop > 0.0) {
                XYZArray otherContour = other.sectionBase.rvtContourFaceCoord;
                XYZArray topContour = element.sectionTop.rvtContourFaceCoord;
                bool outside = false;
                for (int i = 0; i < otherContour.Size; i++) {
                    XYZ vertex = otherContour[i];
                    if (!GeometryMath.IsPointInPolygon(topContour, vertex)) {
                        outside = true;
                        break;
                    }
                }
                if (outside) {
                    return FlagSet.None;
                }
                return FlagSet.Third;
            }
            // Reached only when the Third test fails; the contact point keeps the top-face height
            // set above even for a Second result.
            if ((bottomAboveEnd < 0.0 || Math.Abs(bottomAboveEnd) < 0.0001) && bottomAboveStart > 0.0) {
                XYZArray otherContour2 = other.sectionBase.rvtContourFaceCoord;
                XYZArray baseContour = element.sectionBase.rvtContourFaceCoord;
                bool outside2 = false;
                for (int j = 0; j < otherContour2.Size; j++) {
                    XYZ vertex2 = otherContour2[j];
                    if (!GeometryMath.IsPointInPolygon(baseContour, vertex2)) {
                        outside2 = true;
                        break;
                    }
                }
                if (!outside2) {
                    return FlagSet.Second;
                }
            }
            return FlagSet.None;
        }

        /// <summary>
        /// Detects a candidate resting on the element's top face or meeting its base face with zero
        /// vertical gap, after limiting the candidate's outline to the element section's X range.
        /// Third comes from the top contour and Second from the base contour.
        /// </summary>
        private FlagSet FindSupportedConnection(REXElement element, REXElement other, ref XYZ point) {
            XYZArray box = element.rvtBox;
            XYZArray otherBox = other.rvtBox;
            XYZArray sectionBox = GeometryMath.BoundingBox(element.sectionBase.rvtContourFaceCoord);
            XYZ otherStart = other.rvtStartPoint;
            // The gap is zero when the candidate's start lies half its box height above the
            // element's top; for example top 1.0, candidate box 1.0 to 1.5 and start Z 1.25 give a
            // gap of 0.
            double gap = otherStart.Z - (otherBox[1].Z - otherBox[0].Z) / 2.0 - box[1].Z;
            point = GetProjectedMidpoint(element, other);
            if (Math.Abs(gap) < 0.0001) {
                XYZArray otherContour = other.sectionBase.rvtContourFaceCoord;
                XYZArray topContour = element.sectionTop.rvtContourFaceCoord;
                XYZArray baseContour = element.sectionBase.rvtContourFaceCoord;
                int beyondMax = 0;
                int beyondMin = 0;
                int size = otherContour.Size;
                bool outside = false;
                for (int i = 0; i < size; i++) {
                    XYZ vertex = otherContour[i];
                    // Vertices at or past the section's X limits are pulled onto them and counted,
                    // so the containment test sees only the overlapping part.
                    if (vertex.X > sectionBox[1].X || Math.Abs(vertex.X - sectionBox[1].X) < 0.0001) {
                        vertex.X = sectionBox[1].X;
                        beyondMax++;
                    }
                    if (vertex.X < sectionBox[0].X || Math.Abs(vertex.X - sectionBox[0].X) < 0.0001) {
                        vertex.X = sectionBox[0].X;
                        beyondMin++;
                    }
                    // When every vertex lies at or beyond the same X limit the candidate does not
                    // overlap the section and there is no connection.
                    if (beyondMax == size || beyondMin == size) {
                        return FlagSet.None;
                    }
                    if (!GeometryMath.IsPointInPolygon(topContour, vertex)) {
                        outside = true;
                        break;
                    }
                }
                // Third is tested before Second, so a candidate that fits both faces is reported
                // as Third.
                if (!outside) {
                    return FlagSet.Third;
                }
                // The base face test uses the candidate's contour vertices again, starting the
                // outside flag fresh.
                outside = false;
                for (int j = 0; j < size; j++) {
                    XYZ vertex2 = otherContour[j];
                    if (!GeometryMath.IsPointInPolygon(baseContour, vertex2)) {
                        outside = true;
                        break;
                    }
                }
                if (!outside) {
                    return FlagSet.Second;
                }
            }
            return FlagSet.None;
        }

        /// <summary>
        /// Matches an opening to the wall it is hosted in: the host ids must be equal and at least
        /// one vertex of the opening's long-section outline must lie inside the wall's outline in
        /// the wall's XZ plane.
        /// </summary>
        private FlagSet FindHostedOpening(REXElement host, REXElement other) {
            int insideCount = 0;
            ElementId hostOfOpeningId = default(ElementId);
            ElementId hostId = host.familyInst.Id;
            Opening opening = other.familyInst as Opening;
            if (opening != null) {
                hostOfOpeningId = opening.Host.Id;
            }
            // The id values are compared, so the same host reached through different objects still
            // matches.
            if (hostOfOpeningId.Value == hostId.Value) {
                REXElementType hostType = REXElementType.NULL;
                Wall wall = opening.Host as Wall;
                if (wall != null) {
                    hostType = REXElementType.WALL;
                }
                Floor floor = opening.Host as Floor;
                if (floor != null) {
                    hostType = REXElementType.FLOOR;
                }
                // Floor-hosted openings are recognised but not tested, so they yield no
                // connection.
                if (hostType == REXElementType.WALL) {
                    XYZArray openingContour = other.sectionLong.rvtContourFaceCoord;
                    XYZArray hostContour = host.sectionLong.rvtContourFaceCoord;
                    // Projection moves Z into the Y slot in place, so the planar containment test
                    // works on the wall's elevation view.
                    ProjectToXZ(openingContour);
                    ProjectToXZ(hostContour);
                    for (int i = 0; i < openingContour.Size; i++) {
                        if (GeometryMath.IsPointInPolygon(hostContour, openingContour[i])) {
                            insideCount++;
                        }
                    }
                    if (insideCount >= 1) {
                        return FlagSet.First;
                    }
                }
            }
            return FlagSet.None;
        }

        /// <summary>
        /// Checks a level floor against an element: the element's footprint must lie entirely
        /// inside the floor outline, and the floor must cross the element's top (Third) or bottom
        /// (Second). At least two footprint vertices must lie on floor edges parallel to the
        /// element axis.
        /// </summary>
        private FlagSet FindFloorConnection(REXElement element, REXElement other) {
            XYZ boxMin = element.rvtBox[0];
            XYZ boxMax = element.rvtBox[1];
            XYZ otherMin = other.rvtBox[0];
            XYZ otherMax = other.rvtBox[1];
            double minAboveTop = otherMin.Z - boxMax.Z;
            double maxAboveTop = otherMax.Z - boxMax.Z;
            double bottomAboveMax = boxMin.Z - otherMax.Z;
            double bottomAboveMin = boxMin.Z - otherMin.Z;
            // Only floors whose start and end share the same Z within Tolerance are considered;
            // sloped floors give no connection.
            double slope = Math.Abs(other.rvtStartPoint.Z - other.rvtEndPoint.Z);
            if (slope < Tolerance) {
                // For beams the footprint is the rectangle under the beam built by GetFootprint;
                // for others it is the base contour.
                XYZArray footprint = GetFootprint(element);
                XYZArray otherContour = other.sectionBase.rvtContourFaceCoord;
                int count = 0;
                for (int i = 0; i < footprint.Size; i++) {
                    if (GeometryMath.IsPointInPolygon(otherContour, footprint[i])) {
                        count++;
                    }
                }
                // Every footprint vertex must be inside the floor outline; a single outside vertex
                // rejects the floor.
                if (count == footprint.Size) {
                    XYZ axisDirection = GeometryMath.Normalize(GeometryMath.Subtract(element.rvtEndPoint, element.rvtStartPoint));
                    // The floor crosses the element's top when its lowest Z is at or below that
                    // top and its highest Z above it.
                    if ((minAboveTop < 0.0 || Math.Abs(minAboveTop) < 0.0001) && maxAboveTop > 0.0) {
                        count = 0;
                        for (int j = 0; j < otherContour.Size; j++) {
                            // The next index wraps to 0 after the last vertex, so the closing edge
                            // of the outline is included.
                            int next = ((j != otherContour.Size - 1) ? (j + 1) : 0);
                            XYZ edgeStart = otherContour[j];
                            XYZ edgeEnd = otherContour[next];
                            edgeStart.Z = boxMin.Z;
                            edgeEnd.Z = boxMin.Z;
                            XYZ edgeDirection = GeometryMath.Normalize(GeometryMath.Subtract(edgeEnd, edgeStart));
                            double alignment = Math.Abs(GeometryMath.Dot(axisDirection, edgeDirection));
                            // An edge counts when the absolute dot product of the unit directions
                            // is 1 within Tolerance, that is when it runs parallel or antiparallel
                            // to the element's axis.
                            if (Math.Abs(alignment - 1.0) < Tolerance) {
                                for (int k = 0; k < footprint.Size; k++) {
                                    XYZ vertex = footprint[k];
                                    if (GeometryMath.IsPointOnSegment(edgeStart, edgeEnd, vertex)) {
                                        count++;
                                    }
                                }
                            }
                            // The count carries over from edge to edge, so two footprint vertices
                            // found on different parallel edges also satisfy it.
                            if (count >= 2) {
                                return FlagSet.Third;
                            }
                        }
                    }
                    else {
                        // Reached only when the top test fails; the floor crosses the element's
                        // bottom when its highest Z is at or above that bottom and its lowest Z
                        // below it.
                        if ((bottomAboveMax < 0.0 || Math.Abs(bottomAboveMax) < 0.0001) && bottomAboveMin > 0.0) {
                            count = 0;
                            for (int l = 0; l < otherContour.Size; l++) {
                                int next2 = ((l != otherContour.Size - 1) ? (l + 1) : 0);
                                XYZ edgeStart2 = otherContour[l];
                                XYZ edgeEnd2 = otherContour[next2];
                                edgeStart2.Z = boxMax.Z;
                                edgeEnd2.Z = boxMax.Z;
                                XYZ edgeDirection2 = GeometryMath.Normalize(GeometryMath.Subtract(edgeEnd2, edgeStart2));
                                double alignment2 = Math.Abs(GeometryMath.Dot(axisDirection, edgeDirection2));
                                if (Math.Abs(alignment2 - 1.0) < Tolerance) {
                                    for (int m = 0; m < footprint.Size; m++) {
                                        XYZ vertex2 = footprint[m];
                                        vertex2.Z = edgeStart2.Z;
                                        if (GeometryMath.IsPointOnSegment(edgeStart2, edgeEnd2, vertex2)) {
                                            count++;
                                        }
                                    }
                                }
                                if (count >= 2) {
                                    return FlagSet.Second;
                                }
                            }
                        }
                    }
                }
            }
            return FlagSet.None;
        }

        /// <summary>
        /// Places the candidate's midpoint onto the element's chord. Arcs use the candidate's
        /// mid-angle as a fraction of the element's sweep; lines use the straight distance from the
        /// element's start to the candidate's midpoint.
        /// </summary>
        private XYZ GetProjectedMidpoint(REXElement element, REXElement other) {
            // Both must be arcs for the angular method; the candidate and element are then treated
            // as REXElementArc.
            if (element.typeCurveObj == REXCurveType.IS_ARC && other.typeCurveObj == REXCurveType.IS_ARC) {
                REXElementArc otherArc = other as REXElementArc;
                REXElementArc elementArc = element as REXElementArc;
                double otherStartAngle = GeometryMath.AngleOfDirection(otherArc.rvtCenterPoint, otherArc.rvtStartPoint);
                double otherEndAngle = GeometryMath.AngleOfDirection(otherArc.rvtCenterPoint, otherArc.rvtEndPoint);
                double elementStartAngle = GeometryMath.AngleOfDirection(elementArc.rvtCenterPoint, elementArc.rvtStartPoint);
                double elementEndAngle = GeometryMath.AngleOfDirection(elementArc.rvtCenterPoint, elementArc.rvtEndPoint);
                // The candidate's mid-angle relative to the element's start angle, divided by the
                // element's sweep, gives the fraction; a zero sweep keeps the raw angle difference
                // as the ratio.
                double ratio = elementEndAngle - elementStartAngle;
                otherStartAngle = otherStartAngle - elementStartAngle + (otherEndAngle - otherStartAngle) / 2.0;
                if (ratio != 0.0) {
                    ratio = otherStartAngle / ratio;
                }
                XYZ direction = GeometryMath.Subtract(element.rvtEndPoint, element.rvtStartPoint);
                double length = GeometryMath.Length(direction);
                direction = GeometryMath.Normalize(direction);
                XYZ offset = GeometryMath.Scale(direction, length * ratio);
                return GeometryMath.Add(element.rvtStartPoint, offset);
            }
            // Example: element from (0,0,0) to (10,0,0) and candidate midpoint (4,3,0) give
            // distance 5, so the point is (5,0,0); the distance is measured directly rather than
            // along the axis.
            if (element.typeCurveObj == REXCurveType.IS_LINE && other.typeCurveObj == REXCurveType.IS_LINE) {
                XYZ midpoint = new XYZ(other.rvtStartPoint.X + (other.rvtEndPoint.X - other.rvtStartPoint.X) / 2.0, other.rvtStartPoint.Y + (other.rvtEndPoint.Y - other.rvtStartPoint.Y) / 2.0, other.rvtStartPoint.Z + (other.rvtEndPoint.Z - other.rvtStartPoint.Z) / 2.0);
                XYZ axis = GeometryMath.Subtract(element.rvtEndPoint, element.rvtStartPoint);
                XYZ toMidpoint = GeometryMath.Subtract(midpoint, element.rvtStartPoint);
                double axisLength = GeometryMath.Length(axis);
                double midpointDistance = GeometryMath.Length(toMidpoint);
                axis = GeometryMath.Normalize(axis);
                toMidpoint = GeometryMath.Normalize(toMidpoint);
                double ratio2 = 0.0;
                // A zero-length element leaves the ratio at 0, giving its start point.
                if (axisLength != 0.0) {
                    ratio2 = midpointDistance / axisLength;
                }
                XYZ offset2 = GeometryMath.Scale(axis, axisLength * ratio2);
                return GeometryMath.Add(element.rvtStartPoint, offset2);
            }
            // A line paired with an arc, or any other curve type, gives the origin.
            return new XYZ(0.0, 0.0, 0.0);
        }

        /// <summary>
        /// For beams, builds a closed outline under the beam from the lowest vertices of its base
        /// section, copied once at the box's minimum X and once at its maximum X. Other elements
        /// use their base section contour unchanged.
        /// </summary>
        private XYZArray GetFootprint(REXElement element) {
            if (element.typeElement == REXElementType.BEAM) {
                XYZArray rvtContourFaceCoord = element.sectionBase.rvtContourFaceCoord;
                XYZArray startPoints = new XYZArray();
                XYZArray endPoints = new XYZArray();
                XYZ rvtStartPoint = element.rvtStartPoint;
                XYZ rvtEndPoint = element.rvtEndPoint;
                rvtStartPoint.X = element.rvtBox[0].X;
                rvtEndPoint.X = element.rvtBox[1].X;
                XYZArray contourBox = GeometryMath.BoundingBox(rvtContourFaceCoord);
                // The lowest corner of the contour box gives the Z that marks the vertices on the
                // beam's underside.
                XYZ lowest = contourBox[0];
                for (int i = 0; i < rvtContourFaceCoord.Size; i++) {
                    XYZ startPoint = new XYZ(rvtContourFaceCoord[i]);
                    XYZ endPoint = new XYZ(rvtContourFaceCoord[i]);
                    // Only vertices at the lowest Z within Tolerance are used; for a rectangular
                    // section that is its two bottom corners.
                    if (Math.Abs(lowest.Z - startPoint.Z) < Tolerance) {
                        startPoint.X = rvtStartPoint.X;
                        endPoint.X = rvtEndPoint.X;
                        startPoints.Append(startPoint);
                        endPoints.Append(endPoint);
                    }
                }
                // Start copies in order, then end copies in reverse: bottom corners a and b give a
                // at min X, b at min X, b at max X, a at max X.
                XYZArray footprint = new XYZArray();
                for (int j = 0; j < startPoints.Size; j++) {
                    footprint.Append(startPoints[j]);
                }
                for (int k = startPoints.Size - 1; k >= 0; k--) {
                    footprint.Append(endPoints[k]);
                }
                return footprint;
            }
            // Non-beam elements use the base contour as is, unaffected by the beam's X extent.
            return element.sectionBase.rvtContourFaceCoord;
        }

        /// <summary>
        /// Replaces each point in place by (X, Z, 0), so a planar test in X and Y then works on the
        /// XZ plane.
        /// </summary>
        private void ProjectToXZ(XYZArray points) {
            for (int i = 0; i < points.Size; i++) {
                XYZ projected = new XYZ(points[i].X, points[i].Z, 0.0);
                points[i] = projected;
            }
        }

        /// <summary>
        /// Moves whichever end of the element falls inside the connecting support's X band to the
        /// support's position, first testing the start and then the end.
        /// </summary>
        private void TrimToConnection(REXElement element, XYZArray contour, XYZ connection) {
            XYZ rvtStartPoint = element.rvtStartPoint;
            XYZ rvtEndPoint = element.rvtEndPoint;
            XYZ center = connection;
            XYZArray contourBox = GeometryMath.BoundingBox(contour);
            // Half the X width of the support's contour box sets the band; a width of 0.4 gives a
            // half width of 0.2.
            double halfWidth = (contourBox[1].X - contourBox[0].X) / 2.0;
            double left = center.X - halfWidth;
            double right = center.X + halfWidth;
            // Example: connection X 0.1 with half width 0.2 gives band -0.1 to 0.3; a start at X 0
            // lies in it and moves to X 0.1, together with the base section's face origin.
            if ((left < rvtStartPoint.X || Math.Abs(left - rvtStartPoint.X) < Tolerance) && right > rvtStartPoint.X) {
                rvtStartPoint.X = center.X;
                rvtStartPoint.Y = center.Y;
                element.sectionBase.transformFace.Origin.X = rvtStartPoint.X;
                element.Set_StartPoint = rvtStartPoint;
                return;
            }
            // Tested only when the start was not moved, so at most one end is trimmed per call.
            if (left < rvtEndPoint.X && (right > rvtEndPoint.X || Math.Abs(right - rvtEndPoint.X) < Tolerance)) {
                rvtEndPoint.X = center.X;
                rvtEndPoint.Y = center.Y;
                element.Set_EndPoint = rvtEndPoint;
            }
        }

        /// <summary>
        /// Turns tags from the BuildSegments matrix into one group of connected elements with their
        /// position flags.
        /// </summary>
        private void AddGroupFromIndices(SegmentedElement segmented, List<double> indices, List<REXElement> connected, List<FlagSet> positions) {
            List<REXElement> groupElements = new List<REXElement>();
            List<FlagSet> groupPositions = new List<FlagSet>();
            foreach (double item in indices) {
                double index = item;
                // End markers carry no element, so a group made only of them becomes an empty
                // group for a free end.
                if (index != -1.0) {
                    REXElement element = connected[(int)index];
                    FlagSet position = positions[(int)index];
                    groupElements.Add(element);
                    groupPositions.Add(position);
                }
            }
            segmented.AddGroup(groupElements, groupPositions);
        }

        /// <summary>
        /// Wraps one connection in a group of its own, as BuildSingleGroups needs.
        /// </summary>
        private void AddSingleGroup(ElementSectionSet sections, REXElement element, FlagSet position) {
            List<REXElement> groupElements = new List<REXElement>();
            List<FlagSet> groupPositions = new List<FlagSet>();
            groupElements.Add(element);
            groupPositions.Add(position);
            sections.AddGroup(groupElements, groupPositions);
        }

        /// <summary>
        /// An empty list has last index -1, so every index is invalid and the getters fall back to
        /// their defaults.
        /// </summary>
        private bool IsValidIndex(int index) {
            int last = entries.Count - 1;
            if (index < 0 || index > last) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The first entry checked in a pass becomes the reference and passes. Later entries must
        /// match its length within LooseTolerance and its sections exactly, and then match its
        /// section layout in the way the kind requires.
        /// </summary>
        private bool MatchesReference(ElementEntry entry) {
            // Validate clears the reference first, so each pass compares with its own first entry.
            if (referenceEntry == null) {
                referenceEntry = entry;
                return true;
            }
            REXElement geometry = entry.Geometry;
            REXElement referenceGeometry = referenceEntry.Geometry;
            ElementSectionSet sections = entry.Sections;
            ElementSectionSet referenceSections = referenceEntry.Sections;
            double length = geometry.Length;
            double referenceLength = referenceGeometry.Length;
            // Length is compared first because different lengths cannot give matching span
            // layouts.
            if (Math.Abs(length - referenceLength) < LooseTolerance) {
                if (!SameSections(geometry, referenceGeometry, false)) {
                    return false;
                }
                // Segmented kinds compare spans and group widths; the other listed kinds compare
                // groups element by element. Unlisted kinds, such as Closed, never match.
                switch (kind) {
                    case BarShapeKind.Straight:
                    case BarShapeKind.Hook90:
                    case BarShapeKind.Loop:
                    case BarShapeKind.Corner:
                        return SegmentsMatch(sections, referenceSections);
                    case BarShapeKind.Hook180:
                    case BarShapeKind.Open:
                    case BarShapeKind.Bent:
                    case BarShapeKind.Hook135:
                    case BarShapeKind.Spiral:
                    case BarShapeKind.Cranked:
                        return GroupsMatch(sections, referenceSections);
                    default:
                        return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Both layouts must be segmented with the same number of spans and active groups. Span
        /// lengths must agree in order or in reverse order, and so must group widths together with
        /// their section sides.
        /// </summary>
        private bool SegmentsMatch(ElementSectionSet first, ElementSectionSet second) {
            SegmentedElement segmented = first as SegmentedElement;
            SegmentedElement segmented2 = second as SegmentedElement;
            if (segmented != null && segmented2 != null) {
                if (segmented.CountActiveGroups() != segmented2.CountActiveGroups() || segmented.SpanCount != segmented2.SpanCount) {
                    return false;
                }
            }
            else {
                return false;
            }
            // Example: spans 2, 3, 5 against 5, 3, 2 differ in forward order, but the reverse
            // comparison finds all equal, so a mirrored element still matches.
            bool differs = false;
            for (int i = 0; i < segmented.SpanCount; i++) {
                if (Math.Abs(segmented.GetSegmentLength(i) - segmented2.GetSegmentLength(i)) > 0.0001) {
                    differs = true;
                    break;
                }
            }
            // The reverse check runs only after the forward one fails; its first mismatch rejects
            // the entry.
            if (differs) {
                for (int j = 0; j < segmented.SpanCount; j++) {
                    int index = segmented2.SpanCount - 1 - j;
                    if (Math.Abs(segmented.GetSegmentLength(j) - segmented2.GetSegmentLength(index)) > 0.0001) {
                        return false;
                    }
                }
            }
            // Group order is checked independently of span order, so spans may match forward while
            // groups match in reverse.
            differs = false;
            for (int k = 0; k < segmented.CountActiveGroups(); k++) {
                if (Math.Abs(segmented.GetMaxWidth(k) - segmented2.GetMaxWidth(k)) > 0.0001 || segmented.GetSectionSide(k) != segmented2.GetSectionSide(k)) {
                    differs = true;
                    break;
                }
            }
            if (differs) {
                for (int l = 0; l < segmented.CountActiveGroups(); l++) {
                    int index2 = segmented2.CountActiveGroups() - 1 - l;
                    if (Math.Abs(segmented.GetMaxWidth(l) - segmented2.GetMaxWidth(index2)) > 0.0001 || segmented.GetSectionSide(l) != segmented2.GetSectionSide(index2)) {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Both sets need the same number of active groups. The first group of the first set is
        /// located in the second by bounds, and every group is then compared at that rotation, so a
        /// circular shift of group order still matches.
        /// </summary>
        private bool GroupsMatch(ElementSectionSet first, ElementSectionSet second) {
            if (first != null && second != null) {
                if (first.CountActiveGroups() != second.CountActiveGroups()) {
                    return false;
                }
            }
            else {
                return false;
            }
            if (first.CountActiveGroups() != 0) {
                // If no group of the second set matches, shift stays 0 and the plain order is
                // compared.
                int shift = 0;
                REXElement firstElement = null;
                REXElement secondElement = null;
                if (first.GetPosition(0) != 0) {
                    firstElement = first.GetFirstElement(0);
                }
                // A group whose position is 0 contributes a null element, and two nulls count as
                // the same section.
                for (int i = 0; i < first.CountActiveGroups(); i++) {
                    secondElement = null;
                    if (second.GetPosition(i) != 0) {
                        secondElement = second.GetFirstElement(i);
                    }
                    if (SameSections(firstElement, secondElement, true)) {
                        shift = i;
                        break;
                    }
                }
                // Example: with four groups and shift 1, group 3 of the first set is compared with
                // group 0 of the second after wrapping.
                for (int j = 0; j < first.CountActiveGroups(); j++) {
                    firstElement = null;
                    secondElement = null;
                    int index = GeometryMath.PositiveModulo(second.CountActiveGroups(), shift + j);
                    if (first.GetPosition(j) != 0) {
                        firstElement = first.GetFirstElement(j);
                    }
                    if (second.GetPosition(index) != 0) {
                        secondElement = second.GetFirstElement(index);
                    }
                    if (!SameSections(firstElement, secondElement, true)) {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Compares the base, long, top and width sections slot by slot: non-circular sections must
        /// have the same type and matching contours, circular ones radii within 0.0001. A slot the
        /// first element lacks is skipped.
        /// </summary>
        private bool SameSections(REXElement first, REXElement second, bool boundsOnly) {
            if (first != null && second != null) {
                // With boundsOnly false the contour shapes are compared vertex by vertex; with
                // true only their bounding boxes are compared.
                if (first.sectionBase != null && first.sectionBase.type != REXSectionType.IS_CIRCLE) {
                    XYZArray firstContour = first.sectionBase.rvtContourFaceCoord;
                    XYZArray secondContour = second.sectionBase.rvtContourFaceCoord;
                    if (first.sectionBase.type != second.sectionBase.type) {
                        return false;
                    }
                    if (!boundsOnly) {
                        if (!SameContourShape(firstContour, secondContour)) {
                            return false;
                        }
                    }
                    else if (!SameBounds(firstContour, secondContour)) {
                        return false;
                    }
                }
                else if (first.sectionBase != null && Math.Abs(first.sectionBase.Dimens.rad - second.sectionBase.Dimens.rad) > 0.0001) {
                    return false;
                }
                if (first.sectionLong != null && first.sectionLong.type != REXSectionType.IS_CIRCLE) {
                    XYZArray firstContour2 = first.sectionLong.rvtContourFaceCoord;
                    XYZArray secondContour2 = second.sectionLong.rvtContourFaceCoord;
                    if (first.sectionLong.type != second.sectionLong.type) {
                        return false;
                    }
                    if (!boundsOnly) {
                        if (!SameContourShape(firstContour2, secondContour2)) {
                            return false;
                        }
                    }
                    else if (!SameBounds(firstContour2, secondContour2)) {
                        return false;
                    }
                }
                else if (first.sectionLong != null && Math.Abs(first.sectionLong.Dimens.rad - second.sectionLong.Dimens.rad) > 0.0001) {
                    return false;
                }
                if (first.sectionTop != null && first.sectionTop.type != REXSectionType.IS_CIRCLE) {
                    XYZArray firstContour3 = first.sectionTop.rvtContourFaceCoord;
                    XYZArray secondContour3 = second.sectionTop.rvtContourFaceCoord;
                    if (first.sectionTop.type != second.sectionTop.type) {
                        return false;
                    }
                    if (!boundsOnly) {
                        if (!SameContourShape(firstContour3, secondContour3)) {
                            return false;
                        }
                    }
                    else if (!SameBounds(firstContour3, secondContour3)) {
                        return false;
                    }
                }
                else if (first.sectionTop != null && Math.Abs(first.sectionTop.Dimens.rad - second.sectionTop.Dimens.rad) > 0.0001) {
                    return false;
                }
                if (first.sectionWidth != null && first.sectionWidth.type != REXSectionType.IS_CIRCLE) {
                    XYZArray firstContour4 = first.sectionWidth.rvtContourFaceCoord;
                    XYZArray secondContour4 = second.sectionWidth.rvtContourFaceCoord;
                    if (first.sectionWidth.type != second.sectionWidth.type) {
                        return false;
                    }
                    if (!boundsOnly) {
                        if (!SameContourShape(firstContour4, secondContour4)) {
                            return false;
                        }
                    }
                    else if (!SameBounds(firstContour4, secondContour4)) {
                        return false;
                    }
                }
                else if (first.sectionWidth != null && Math.Abs(first.sectionWidth.Dimens.rad - second.sectionWidth.Dimens.rad) > 0.0001) {
                    return false;
                }
                return true;
            }
            // A null element matches only another null, which is how empty groups are compared in
            // GroupsMatch.
            if (first == null && second == null) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares two contours of equal size about their box centres: it finds the vertex of the
        /// second that matches the first's vertex 0, then walks forward and, failing that,
        /// backward. The same outline listed from another corner or with opposite winding therefore
        /// matches.
        /// </summary>
        private bool SameContourShape(XYZArray first, XYZArray second) {
            if (first != null && second != null && first.Size == second.Size && first.Size != 0) {
                int startIndex = 0;
                XYZArray firstBox = GeometryMath.BoundingBox(first);
                XYZArray secondBox = GeometryMath.BoundingBox(second);
                // Offsets from box centres make the comparison independent of where each element
                // sits.
                XYZ firstCenter = new XYZ(firstBox[0].X + (firstBox[1].X - firstBox[0].X) / 2.0, firstBox[0].Y + (firstBox[1].Y - firstBox[0].Y) / 2.0, firstBox[0].Z + (firstBox[1].Z - firstBox[0].Z) / 2.0);
                XYZ secondCenter = new XYZ(secondBox[0].X + (secondBox[1].X - secondBox[0].X) / 2.0, secondBox[0].Y + (secondBox[1].Y - secondBox[0].Y) / 2.0, secondBox[0].Z + (secondBox[1].Z - secondBox[0].Z) / 2.0);
                XYZ firstOffset = new XYZ(first[0].X - firstCenter.X, first[0].Y - firstCenter.Y, first[0].Z - firstCenter.Z);
                // If no vertex matches, the start index stays 0 and the walks below start from
                // there.
                for (int i = 0; i < second.Size; i++) {
                    XYZ secondOffset = new XYZ(second[i].X - secondCenter.X, second[i].Y - secondCenter.Y, second[i].Z - secondCenter.Z);
                    if (GeometryMath.PointsEqual(firstOffset, secondOffset)) {
                        startIndex = i;
                        break;
                    }
                }
                // The backward walk is tried only when the forward one fails.
                if (!ContoursMatchFrom(first, second, firstCenter, secondCenter, startIndex, 1)) {
                    return ContoursMatchFrom(first, second, firstCenter, secondCenter, startIndex, -1);
                }
            }
            return true;
        }

        /// <summary>
        /// The step of 1 or -1 sets the direction of travel round the second contour, wrapping
        /// through PositiveModulo.
        /// </summary>
        private bool ContoursMatchFrom(XYZArray first, XYZArray second, XYZ firstCenter, XYZ secondCenter, int startIndex, int step) {
            for (int i = 0; i < first.Size; i++) {
                // Example: with size 4, start 1 and step -1, the second contour is read at 1, 0,
                // 3, 2.
                int index = GeometryMath.PositiveModulo(second.Size, startIndex + i * step);
                XYZ firstOffset = new XYZ(first[i].X - firstCenter.X, first[i].Y - firstCenter.Y, first[i].Z - firstCenter.Z);
                XYZ secondOffset = new XYZ(second[index].X - secondCenter.X, second[index].Y - secondCenter.Y, second[index].Z - secondCenter.Z);
                if (!GeometryMath.PointsEqual(firstOffset, secondOffset)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Both the minimum and maximum corners of the two boxes must be equal points, so contours
        /// of the same size but at different places do not match.
        /// </summary>
        private bool SameBounds(XYZArray first, XYZArray second) {
            if (first != null && second != null) {
                XYZArray firstBox = GeometryMath.BoundingBox(first);
                XYZArray secondBox = GeometryMath.BoundingBox(second);
                if (!GeometryMath.PointsEqual(firstBox[0], secondBox[0])) {
                    return false;
                }
                if (!GeometryMath.PointsEqual(firstBox[1], secondBox[1])) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the geometry and a plain section set, then keeps the entry only when the geometry
        /// exists and passes the kind's shape test.
        /// </summary>
        private bool AddEntry(Element element) {
            ElementEntry entry = new ElementEntry();
            // The section set made next is a placeholder until Validate replaces it with the
            // connection layout.
            entry.Geometry = analyser.GetElemConcrete(element);
            entry.Sections = new ElementSectionSet(entry.Geometry);
            if (entry.Geometry == null || element == null || !IsSupported(entry.Geometry)) {
                return false;
            }
            entries.Add(entry);
            return true;
        }

        /// <summary>
        /// Reads the family base level offset and converts it through BaseSectionCharacteristic;
        /// the other parameter readers below follow the same pattern with their own parameter, and
        /// a null element gives 0.
        /// </summary>
        private double GetBaseOffset(Element element) {
            if (element != null) {
                return RebarCatalogHelper.BaseSectionCharacteristic(ThisContext, GeometryMath.GetParameterValue(element, BuiltInParameter.FAMILY_BASE_LEVEL_OFFSET_PARAM));
            }
            return 0.0;
        }

        private double GetTopOffset(Element element) {
            if (element != null) {
                return RebarCatalogHelper.BaseSectionCharacteristic(ThisContext, GeometryMath.GetParameterValue(element, BuiltInParameter.FAMILY_TOP_LEVEL_OFFSET_PARAM));
            }
            return 0.0;
        }

        private double GetStartElevation(Element element) {
            if (element != null) {
                return RebarCatalogHelper.BaseSectionCharacteristic(ThisContext, GeometryMath.GetParameterValue(element, BuiltInParameter.STRUCTURAL_BEAM_END0_ELEVATION));
            }
            return 0.0;
        }

        private double GetEndElevation(Element element) {
            if (element != null) {
                return RebarCatalogHelper.BaseSectionCharacteristic(ThisContext, GeometryMath.GetParameterValue(element, BuiltInParameter.STRUCTURAL_BEAM_END1_ELEVATION));
            }
            return 0.0;
        }

        private double GetInstanceElevation(Element element) {
            if (element != null) {
                return RebarCatalogHelper.BaseSectionCharacteristic(ThisContext, GeometryMath.GetParameterValue(element, BuiltInParameter.INSTANCE_ELEVATION_PARAM));
            }
            return 0.0;
        }

        private double GetWallBaseOffset(Element element) {
            if (element != null) {
                return RebarCatalogHelper.BaseSectionCharacteristic(ThisContext, GeometryMath.GetParameterValue(element, BuiltInParameter.WALL_BASE_OFFSET));
            }
            return 0.0;
        }

        private double GetWallTopOffset(Element element) {
            if (element != null) {
                return RebarCatalogHelper.BaseSectionCharacteristic(ThisContext, GeometryMath.GetParameterValue(element, BuiltInParameter.WALL_TOP_OFFSET));
            }
            return 0.0;
        }

        /// <summary>
        /// The level parameter holds an element id that is looked up in the active document; a
        /// parameter that is not a level gives an empty name.
        /// </summary>
        private string GetBaseLevelName(Element element) {
            if (element != null) {
                ElementId elementId = GeometryMath.GetParameterElementId(element, BuiltInParameter.FAMILY_BASE_LEVEL_PARAM);
                Level level = commandData.Application.ActiveDocument.get_Element(ref elementId) as Level;
                if (level != null) {
                    return level.Name;
                }
            }
            return "";
        }

        private double GetBaseLevelElevation(Element element) {
            if (element != null) {
                ElementId elementId = GeometryMath.GetParameterElementId(element, BuiltInParameter.FAMILY_BASE_LEVEL_PARAM);
                Level level = commandData.Application.ActiveDocument.get_Element(ref elementId) as Level;
                if (level != null) {
                    return RebarCatalogHelper.BaseSectionCharacteristic(ThisContext, level.Elevation);
                }
            }
            return 0.0;
        }

        private string GetTopLevelName(Element element) {
            if (element != null) {
                ElementId elementId = GeometryMath.GetParameterElementId(element, BuiltInParameter.FAMILY_TOP_LEVEL_PARAM);
                Level level = commandData.Application.ActiveDocument.get_Element(ref elementId) as Level;
                if (level != null) {
                    return level.Name;
                }
            }
            return "";
        }

        private double GetTopLevelElevation(Element element) {
            if (element != null) {
                ElementId elementId = GeometryMath.GetParameterElementId(element, BuiltInParameter.FAMILY_TOP_LEVEL_PARAM);
                Level level = commandData.Application.ActiveDocument.get_Element(ref elementId) as Level;
                if (level != null) {
                    return RebarCatalogHelper.BaseSectionCharacteristic(ThisContext, level.Elevation);
                }
            }
            return 0.0;
        }

        private string GetFamilyLevelName(Element element) {
            if (element != null) {
                ElementId elementId = GeometryMath.GetParameterElementId(element, BuiltInParameter.FAMILY_LEVEL_PARAM);
                Level level = commandData.Application.ActiveDocument.get_Element(ref elementId) as Level;
                if (level != null) {
                    return level.Name;
                }
            }
            return "";
        }

        private string GetWallBaseLevelName(Element element) {
            if (element != null) {
                ElementId elementId = GeometryMath.GetParameterElementId(element, BuiltInParameter.WALL_BASE_CONSTRAINT);
                Level level = commandData.Application.ActiveDocument.get_Element(ref elementId) as Level;
                if (level != null) {
                    return level.Name;
                }
            }
            return "";
        }

        /// <summary>
        /// WALL_HEIGHT_TYPE holds the wall's top constraint level, so this returns the level the
        /// wall rises to.
        /// </summary>
        private string GetWallTopLevelName(Element element) {
            if (element != null) {
                ElementId elementId = GeometryMath.GetParameterElementId(element, BuiltInParameter.WALL_HEIGHT_TYPE);
                Level level = commandData.Application.ActiveDocument.get_Element(ref elementId) as Level;
                if (level != null) {
                    return level.Name;
                }
            }
            return "";
        }

        private string GetReferenceLevelName(Element element) {
            if (element != null) {
                ElementId elementId = GeometryMath.GetParameterElementId(element, BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM);
                Level level = commandData.Application.ActiveDocument.get_Element(ref elementId) as Level;
                if (level != null) {
                    return level.Name;
                }
            }
            return "";
        }

        /// <summary>
        /// Each property maps to one clear cover parameter, with CLEAR_COVER_TOP for any property
        /// not listed; the parameter's element id is then resolved as a cover type.
        /// </summary>
        private string GetCoverTypeName(Element element, RebarProperty property) {
            if (element != null) {
                ElementId elementId;
                switch (property) {
                    case RebarProperty.Diameter:
                        elementId = GeometryMath.GetParameterElementId(element, BuiltInParameter.CLEAR_COVER_EXTERIOR);
                        break;
                    case RebarProperty.Position:
                        elementId = GeometryMath.GetParameterElementId(element, BuiltInParameter.CLEAR_COVER_BOTTOM);
                        break;
                    case RebarProperty.Length:
                        elementId = GeometryMath.GetParameterElementId(element, BuiltInParameter.CLEAR_COVER_OTHER);
                        break;
                    case RebarProperty.Color:
                        elementId = GeometryMath.GetParameterElementId(element, BuiltInParameter.CLEAR_COVER);
                        break;
                    case RebarProperty.Grade:
                        elementId = GeometryMath.GetParameterElementId(element, BuiltInParameter.CLEAR_COVER_INTERIOR);
                        break;
                    default:
                        elementId = GeometryMath.GetParameterElementId(element, BuiltInParameter.CLEAR_COVER_TOP);
                        break;
                }
                RebarCoverType rebarCoverType = null;
                // A property with the enum's zero value skips the lookup and returns an empty
                // string.
                if (property != 0) {
                    rebarCoverType = commandData.Application.ActiveDocument.get_Element(ref elementId) as RebarCoverType;
                }
                if (rebarCoverType != null) {
                    return rebarCoverType.Name;
                }
            }
            return "";
        }

        /// <summary>
        /// Rebuilds both caches from the document, so types created since the last call are kept
        /// only if the document now holds them.
        /// </summary>
        private void LoadDocumentData() {
            concreteMaterials.Clear();
            coverTypes.Clear();
            Autodesk.Revit.Materials materials = document.Settings.Materials;
            // Only materials that are MaterialConcrete are kept; other materials in the set are
            // skipped.
            foreach (Autodesk.Revit.Elements.Material item in (MaterialSet)materials) {
                MaterialConcrete materialConcrete = item as MaterialConcrete;
                if (materialConcrete != null) {
                    concreteMaterials.Add(materialConcrete);
                }
            }
            // Null entries in the cover type set are skipped.
            RebarCoverTypeSet rebarCoverTypes = document.RebarCoverTypes;
            foreach (RebarCoverType item2 in rebarCoverTypes) {
                if (item2 != null) {
                    coverTypes.Add(item2);
                }
            }
        }

        /// <summary>
        /// Converts a copy of the material to interface units, returns the first cached concrete
        /// material whose extracted data compares equal through the == operator, and otherwise
        /// creates one under a unique name and caches it.
        /// </summary>
        private MaterialConcrete FindOrCreateMaterial(MaterialState material) {
            MaterialState converted = new MaterialState(material);
            // Working on a copy leaves the caller's material in base units.
            ToInterfaceUnits(converted);
            foreach (MaterialConcrete item in concreteMaterials) {
                MaterialState existing = RebarCatalogHelper.ExtractMaterialData(item) as MaterialState;
                // The cached material's data and the converted copy are compared in the same
                // interface units.
                if (existing == converted) {
                    return item;
                }
            }
            // Only the name is altered, making it unique against the cached materials before
            // creation.
            converted.SetName(MakeUniqueMaterialName(converted.Name()));
            MaterialConcrete materialConcrete = RebarCatalogHelper.CreateMaterial(document, converted) as MaterialConcrete;
            concreteMaterials.Add(materialConcrete);
            return materialConcrete;
        }

        /// <summary>
        /// Returns null when the cache is empty or the cover is null, otherwise the first cached
        /// type with the same distance (and, when a family name is given, a name starting with it),
        /// or a new type made from the last cached one.
        /// </summary>
        public RebarCoverType FindOrCreateCoverType(CoverDistance cover) {
            // An empty cache means Validate has not loaded it, so no match or template exists and
            // null is returned.
            if (coverTypes.Count > 0 && cover != null) {
                CoverDistance converted = new CoverDistance(cover);
                // The distance is converted to interface units so it can be compared with each
                // cover type's stored distance.
                converted.Distance = RebarCatalogHelper.InterfaceSectionCharacteristic(ThisContext, converted.Distance);
                // With a family name given, example: name "Cover" and distance 0.05 match "Cover
                // 50" only when its distance is within Tolerance of 0.05.
                if (cover.GetFamilyName() != "") {
                    foreach (RebarCoverType item in coverTypes) {
                        double coverDistance = item.CoverDistance;
                        string name = item.Name;
                        if (name.StartsWith(cover.GetFamilyName()) && Math.Abs(coverDistance - converted.Distance) < Tolerance) {
                            return item;
                        }
                    }
                }
                else {
                    // Without a family name the first type with a matching distance is taken,
                    // whatever its name.
                    foreach (RebarCoverType item2 in coverTypes) {
                        double coverDistance2 = item2.CoverDistance;
                        if (Math.Abs(coverDistance2 - converted.Distance) < Tolerance) {
                            return item2;
                        }
                    }
                }
                // The last cached type is the template for the new one, which gets a name made
                // unique against the cache.
                RebarCoverType rebarCoverType = coverTypes[coverTypes.Count - 1];
                converted.SetFamilyName(MakeUniqueCoverName(converted.GetFamilyName()));
                rebarCoverType = RebarCatalogHelper.CreateCoverType(rebarCoverType, converted);
                if (rebarCoverType != null) {
                    coverTypes.Add(rebarCoverType);
                }
                return rebarCoverType;
            }
            return null;
        }

        /// <summary>
        /// Appends a counter in parentheses to the base name until no cached material uses it,
        /// restarting the scan after each clash; names "C30" and "C30(1)" taken give "C30(2)".
        /// </summary>
        private string MakeUniqueMaterialName(string baseName) {
            int index = 0;
            int suffix = 0;
            string text = baseName;
            while (index < concreteMaterials.Count) {
                if (concreteMaterials[index].Name == text) {
                    suffix++;
                    string[] parts = new string[4];
                    parts[0] = baseName;
                    parts[1] = "(";
                    parts[2] = suffix.ToString();
                    parts[3] = ")";
                    text = GeometryMath.ConcatAll(parts);
                    // Setting the index to -1 restarts the scan at 0 after the increment, so the
                    // new candidate is checked against every name.
                    index = -1;
                }
                index++;
            }
            return text;
        }

        /// <summary>
        /// Same scheme as MakeUniqueMaterialName for cover type names; the do-while reads
        /// coverTypes[0] before any check, so it relies on the caller's nonempty cache.
        /// </summary>
        private string MakeUniqueCoverName(string baseName) {
            int index = 0;
            int suffix = 0;
            string text = baseName;
            // Each clash builds the next name from the base name, not from the previous candidate,
            // so the suffix grows as 1, 2, 3.
            do {
                if (coverTypes[index].Name == text) {
                    suffix++;
                    string[] parts = new string[4];
                    parts[0] = baseName;
                    parts[1] = "(";
                    parts[2] = suffix.ToString();
                    parts[3] = ")";
                    text = GeometryMath.ConcatAll(parts);
                    index = -1;
                }
                index++;
            } while (index < coverTypes.Count);
            return text;
        }

        /// <summary>
        /// Converts the material's values in place with the interface converters; ToBaseUnits
        /// applies the matching base converters to the same five values, making the pair inverse to
        /// each other.
        /// </summary>
        private void ToInterfaceUnits(MaterialState material) {
            if (null != material) {
                material.Width = RebarCatalogHelper.InterfaceStress(ThisContext, material.Width);
                material.Height = RebarCatalogHelper.InterfaceStress(ThisContext, material.Height);
                material.Weight = RebarCatalogHelper.InterfaceStress(ThisContext, material.Weight);
                material.SetDampingRatio(RebarCatalogHelper.InterfaceForceDistVolume(ThisContext, material.DampingRatio()));
                material.SetThermalExpansion(RebarCatalogHelper.InterfaceTemperature(ThisContext, material.ThermalExpansion()));
            }
        }

        /// <summary>
        /// Used on material data read from an element so callers get base units, the form
        /// FindOrCreateMaterial expects to convert back.
        /// </summary>
        private void ToBaseUnits(MaterialState material) {
            if (null != material) {
                material.Width = RebarCatalogHelper.BaseStress(ThisContext, material.Width);
                material.Height = RebarCatalogHelper.BaseStress(ThisContext, material.Height);
                material.Weight = RebarCatalogHelper.BaseStress(ThisContext, material.Weight);
                material.SetDampingRatio(RebarCatalogHelper.BaseForceDistVolume(ThisContext, material.DampingRatio()));
                material.SetThermalExpansion(RebarCatalogHelper.BaseTemperature(ThisContext, material.ThermalExpansion()));
            }
        }

        /// <summary>
        /// Pairs an element's geometry with its section layout; Geometry is fixed when the entry is
        /// created, while Sections is replaced on each Validate pass.
        /// </summary>
        protected class ElementEntry {
            public REXElement Geometry;
            public ElementSectionSet Sections;
        }
    }
}
