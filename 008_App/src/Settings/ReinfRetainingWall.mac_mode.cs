/*
 * Holds a bag of project settings, a client for the AREX.Application COM server, and logic that
 * sorts Revit support elements into flagged groups and derives each group's section kinds and
 * widths. ArexClient sends every public call through EnsureApplication, which creates the server
 * on first use, registers AREX.exe and retries once if creation fails. If the server still cannot
 * be created, each call returns a neutral value instead of reaching the server. ElementSectionSet
 * stores parallel element and flag lists per group, and one shared SectionFilter decides which
 * groups and members are visible. Most public indices count only matching groups, and widths and
 * kinds are recomputed on every call from each element's base section and end points. Vector3 is a
 * plain mutable holder of three coordinates.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Settings {
    /// <summary>
    /// Plain holder of public fields with no constructor, defaults or checks. Numbers start at
    /// zero, strings at null and bools at false until a caller sets them, and no code here ties
    /// MinWidth to MaxWidth or the margins to each other.
    /// </summary>
    internal class ProjectSettings {
        public bool ShowDimensions;
        public int Precision;
        public double ScaleFactor;
        public int RowCount;
        public string Title;
        public string OutputPath;
        public double MinWidth;
        public double MaxWidth;
        public double Tolerance;
        public bool IsDefault;
        public double OffsetX;
        public int ColumnCount;
        public string HeaderText;
        public string FooterText;
        public double MarginLeft;
        public double MarginRight;
        public double MarginTop;
        public int MaxRetries;
        public string FontName;
        public string LayerName;
        public double Height;
        public double Depth;
        public double Elevation;
    }
}
namespace ComBridge {
    /// <summary>
    /// Доступ к COM-серверу AREX.Application
    /// </summary>
    internal class ArexClient {
        /// <summary>
        /// Wrapper around the COM server, created lazily by EnsureApplication and reused by every
        /// call. It is replaced whenever the field or its underlying Object is null.
        /// </summary>
        private REX.Common.COMObject application;

        /// <summary>
        /// Same as ConnectWithTimeout with empty arguments and a timeout of 600000. Returns null
        /// when the server cannot be created.
        /// </summary>
        public object Connect(string name) {
            return ConnectWithTimeout(name, "", 600000L);
        }
        /// <summary>
        /// Same as ConnectWithTimeout with a timeout of 600000.
        /// </summary>
        public object ConnectWithArgs(string name, string arguments) {
            return ConnectWithTimeout(name, arguments, 600000L);
        }
        /// <summary>
        /// Sends name, arguments and timeout, in that order, as the three parameters of the
        /// server's Connect method and returns its result unchanged. Returns null without calling
        /// the server when EnsureApplication fails.
        /// </summary>
        public object ConnectWithTimeout(string name, string arguments, long timeout) {
            if (!EnsureApplication()) {
                return null;
            }
            object[] parameters = new object[3];
            parameters[0] = name;
            parameters[1] = arguments;
            parameters[2] = timeout;
            return application.Invoke("Connect", parameters);
        }
        /// <summary>
        /// Returns false both when the server is unavailable and when the server's own
        /// RegisterObject reports false. The returned object is unboxed straight to bool.
        /// </summary>
        public bool RegisterObject(string name, object value) {
            if (!EnsureApplication()) {
                return false;
            }
            object[] parameters = new object[2];
            parameters[0] = name;
            parameters[1] = value;
            return (bool)application.Invoke("RegisterObject", parameters);
        }
        /// <summary>
        /// Invokes the server's UnRegisterObject with name and ignores any result. Nothing is sent
        /// when the server cannot be created.
        /// </summary>
        public void UnregisterObject(string name) {
            if (!EnsureApplication()) {
                return;
            }
            object[] parameters = new object[1];
            parameters[0] = name;
            application.Invoke("UnRegisterObject", parameters);
        }
        /// <summary>
        /// Returns null when the server is unavailable, so a null result alone does not tell that
        /// case apart from a failed lookup.
        /// </summary>
        public object GetObject(string name) {
            if (!EnsureApplication()) {
                return null;
            }
            object[] parameters = new object[1];
            parameters[0] = name;
            return application.Invoke("GetObject", parameters);
        }
        /// <summary>
        /// Like GetObject, but passes timeout unchanged to the server's WaitForObject. How long the
        /// call takes is decided by the server.
        /// </summary>
        public object WaitForObject(string name, long timeout) {
            if (!EnsureApplication()) {
                return null;
            }
            object[] parameters = new object[2];
            parameters[0] = name;
            parameters[1] = timeout;
            return application.Invoke("WaitForObject", parameters);
        }
        /// <summary>
        /// Reads the server's Language property and unboxes it to int. A result of -1 means the
        /// server could not be created.
        /// </summary>
        public int GetLanguage() {
            if (!EnsureApplication()) {
                return -1;
            }
            return (int)application.Get("Language");
        }
        /// <summary>
        /// Writes language, boxed as object, into the server's Language property. The write is
        /// skipped silently when the server is unavailable.
        /// </summary>
        public void SetLanguage(int language) {
            if (!EnsureApplication()) {
                return;
            }
            application.Put("Language", (object)language);
        }
        /// <summary>
        /// Invokes ReleaseApplication on the server with no parameters. The application field is
        /// kept, so later calls reuse the same wrapper while its Object stays non-null.
        /// </summary>
        public void ReleaseApplication() {
            if (!EnsureApplication()) {
                return;
            }
            application.Invoke("ReleaseApplication");
        }
        /// <summary>
        /// Wraps the id in braces when it does not start with one: "ABC" is sent as "{ABC}", while
        /// "{ABC}" is sent unchanged. Only the opening brace is checked, and clsid must not be null
        /// because StartsWith is called on it directly.
        /// </summary>
        public object CreateObjectByClsid(string clsid) {
            if (!EnsureApplication()) {
                return null;
            }
            if (!clsid.StartsWith("{")) {
                clsid = "{" + clsid + "}";
            }
            object[] parameters = new object[1];
            parameters[0] = clsid;
            return application.Invoke("CreateObjectByCLSID", parameters);
        }
        /// <summary>
        /// Passes progId unchanged to the server's CreateObjectByProgID and returns the created
        /// object, or null when the server is unavailable.
        /// </summary>
        public object CreateObjectByProgId(string progId) {
            if (!EnsureApplication()) {
                return null;
            }
            object[] parameters = new object[1];
            parameters[0] = progId;
            return application.Invoke("CreateObjectByProgID", parameters);
        }
        /// <summary>
        /// Ensures a live server before any call. It creates AREX.Application, and if that fails it
        /// registers the server executable with /regserver, waits for that process to end and tries
        /// exactly once more. Returns true only when the wrapper holds a non-null Object.
        /// </summary>
        private bool EnsureApplication() {
            if (application == null || application.Object == null) {
                application = new REX.Common.COMObject();
                if (!application.Create("AREX.Application")) {
                    Autodesk.REX.Common.REXEnvironment environment = new Autodesk.REX.Common.REXEnvironment("2010");
                    // The executable path is REXEnvironment's path for the default PathType joined
                    // with AREX.exe.
                    string serverPath = Path.Combine(environment.GetPath(default(Autodesk.REX.Common.REXEnvironment.PathType)), "AREX.exe");
                    Process registration = Process.Start(serverPath, "/regserver");
                    // The second Create must run only after registration has finished, which is
                    // why the call waits for the process to exit.
                    registration.WaitForExit();
                    if (!application.Create("AREX.Application")) {
                        // A second failure is only logged through ErrorLogger at Error level. The
                        // method then returns false through the final check rather than throwing.
                        S1iX3LChVfcKalospjC.ErrorLogger.x8057ad4T("Engine");
                        S1iX3LChVfcKalospjC.ErrorLogger.MdX8JSQGt(S1iX3LChVfcKalospjC.ErrorLogger.ErrorLevel.Error, "Can't create AREX.Application COM server!");
                    }
                }
            }
            return application.Object != null;
        }
    }
}
namespace ElementSections {
    using J0Zp6r4MGGCvmwaIGX2;
    using ac;
    using ah;
    using uSkqjQ417v46E11nd7d;
    using REXElement = REX.Common.Revit.Geometry.REXElement;
    using ParamSection = REX.Common.Revit.Geometry.ParamSection;
    using REXSectionTypeCut = REX.Common.Revit.Geometry.REXSectionTypeCut;
    using REXElementType = REX.Common.Revit.Geometry.REXElementType;
    using XYZ = Autodesk.Revit.Geometry.XYZ;
    using XYZArray = Autodesk.Revit.Geometry.XYZArray;
    using StructuralMaterial = Autodesk.Revit.Structural.Enums.Material;

    /// <summary>
    /// Группы опорных элементов и их сечения
    /// </summary>
    internal class ElementSectionSet {
        /// <summary>
        /// Shared by every query: it decides which groups count as matching and which members of a
        /// group are visible. It holds the enum's default value until SetFilter is called.
        /// </summary>
        protected SectionFilter Filter;
        /// <summary>
        /// Reference element from the constructor; GetGroupWidth measures every group against it.
        /// </summary>
        protected REXElement Element;
        /// <summary>
        /// Groups in insertion order. These raw positions differ from the filtered indices that
        /// most public methods take.
        /// </summary>
        private List<ElementGroup> groups;

        public ElementSectionSet(REXElement element) {
            Element = element;
            groups = new List<ElementGroup>();
        }
        public SectionFilter GetFilter() {
            return Filter;
        }
        public void SetFilter(SectionFilter filter) {
            Filter = filter;
        }
        /// <summary>
        /// Removes all groups but keeps Filter and Element.
        /// </summary>
        public void Clear() {
            groups.Clear();
        }
        /// <summary>
        /// Requires elements and flags to be parallel lists of equal length, with flags[i]
        /// describing elements[i]; a count mismatch adds nothing and returns false. Both lists are
        /// stored by reference, so later changes the caller makes to them show up in the group.
        /// </summary>
        public bool AddGroup(List<REXElement> elements, List<GroupFlag> flags) {
            if (elements.Count == flags.Count) {
                ElementGroup group = new ElementGroup();
                group.Flags = flags;
                group.Elements = elements;
                groups.Add(group);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Takes a raw group position, unlike the other index-based methods, and is true when the
        /// index is in range and at least one member's flag passes Filter. It is virtual, so an
        /// override changes CountMatching, ToGroupIndex and every filtered lookup, since they all
        /// go through it.
        /// </summary>
        public virtual bool MatchesFilter(int index) {
            return IsValidGroupIndex(index) && groups[index].HasFlag(Filter);
        }
        public int GetGroupCount() {
            return groups.Count;
        }
        /// <summary>
        /// Rescans all groups on each call. The index helpers call it again for every lookup, so
        /// each public query costs several full passes over the groups.
        /// </summary>
        public int CountMatching() {
            int count = 0;
            for (int i = 0; i < groups.Count; i++) {
                if (MatchesFilter(i)) {
                    count++;
                }
            }
            return count;
        }
        /// <summary>
        /// index counts only groups that match Filter. The flags are combined from the visible
        /// members only, and an invalid index yields GroupFlag.None.
        /// </summary>
        public GroupFlag GetGroupState(int index) {
            if (IsValidMatchingIndex(index)) {
                int groupIndex = ToGroupIndex(index);
                if (groupIndex >= 0) {
                    return groups[groupIndex].GetFilteredFlags(Filter);
                }
            }
            return GroupFlag.None;
        }
        /// <summary>
        /// Returns the kinds of the index-th matching group, limited to the slots the current
        /// Filter asks for. An invalid index yields SectionKind.None.
        /// </summary>
        public SectionKind GetGroupKind(int index) {
            if (IsValidMatchingIndex(index)) {
                int groupIndex = ToGroupIndex(index);
                if (groupIndex >= 0) {
                    return groups[groupIndex].GetSectionKindFor(Filter);
                }
            }
            return SectionKind.None;
        }
        /// <summary>
        /// Also false for an invalid index, because GetElements then returns an empty list.
        /// </summary>
        public bool HasMultipleElements(int index) {
            List<REXElement> elements = GetElements(index);
            if (elements.Count <= 1) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns the first visible member of the index-th matching group under the current
        /// Filter. Returns null when the index is invalid or no member is visible.
        /// </summary>
        public REXElement GetFirstElement(int index) {
            if (IsValidMatchingIndex(index)) {
                List<REXElement> elements = GetElements(index);
                if (elements.Count != 0) {
                    return elements[0];
                }
            }
            return null;
        }
        /// <summary>
        /// Reads the requested cut from the first visible element only: BASE maps to sectionBase,
        /// TOP to sectionTop, ALONG to sectionLong and WIDTH to sectionWidth. A new empty
        /// ParamSection comes back when the index is invalid or that cut is null. Null comes back
        /// only when the group yields no first element.
        /// </summary>
        public ParamSection GetSection(int index, REXSectionTypeCut cut) {
            ParamSection section = new ParamSection();
            if (IsValidMatchingIndex(index)) {
                int groupIndex = ToGroupIndex(index);
                if (groupIndex >= 0) {
                    REXElement element = GetFirstElement(index);
                    if (element != null) {
                        if (cut == REXSectionTypeCut.BASE) {
                            if (element.sectionBase != null) {
                                section = element.sectionBase;
                            }
                        } else if (cut == REXSectionTypeCut.TOP) {
                            if (element.sectionTop != null) {
                                section = element.sectionTop;
                            }
                        } else if (cut == REXSectionTypeCut.ALONG) {
                            if (element.sectionLong != null) {
                                section = element.sectionLong;
                            }
                        } else if (cut == REXSectionTypeCut.WIDTH && element.sectionWidth != null) {
                            section = element.sectionWidth;
                        }
                    } else {
                        return null;
                    }
                }
            }
            return section;
        }
        /// <summary>
        /// Returns a fresh list of the visible members, so changing it does not touch the group. An
        /// invalid index gives an empty list rather than null.
        /// </summary>
        public List<REXElement> GetElements(int index) {
            if (IsValidMatchingIndex(index)) {
                int groupIndex = ToGroupIndex(index);
                if (groupIndex >= 0) {
                    return groups[groupIndex].GetElementsFor(Filter);
                }
            }
            return new List<REXElement>();
        }
        /// <summary>
        /// Collects the chosen cut from every visible member and skips members whose section for
        /// that cut is null. The result can therefore be shorter than GetElements for the same
        /// index.
        /// </summary>
        public List<ParamSection> GetSections(int index, REXSectionTypeCut cut) {
            List<ParamSection> sections = new List<ParamSection>();
            if (IsValidMatchingIndex(index)) {
                int groupIndex = ToGroupIndex(index);
                if (groupIndex >= 0) {
                    List<REXElement> elements = groups[groupIndex].GetElementsFor(Filter);
                    for (int i = 0; i < elements.Count; i++) {
                        if (cut == REXSectionTypeCut.BASE) {
                            if (elements[i].sectionBase != null) {
                                sections.Add(elements[i].sectionBase);
                            }
                        } else if (cut == REXSectionTypeCut.TOP) {
                            if (elements[i].sectionTop != null) {
                                sections.Add(elements[i].sectionTop);
                            }
                        } else if (cut == REXSectionTypeCut.ALONG) {
                            if (elements[i].sectionLong != null) {
                                sections.Add(elements[i].sectionLong);
                            }
                        } else if (cut == REXSectionTypeCut.WIDTH && elements[i].sectionWidth != null) {
                            sections.Add(elements[i].sectionWidth);
                        }
                    }
                }
            }
            return sections;
        }
        /// <summary>
        /// Measures the index-th matching group against the constructor's Element under the current
        /// Filter. Returns 0 for an invalid index.
        /// </summary>
        public double GetGroupWidth(int index) {
            if (IsValidMatchingIndex(index)) {
                int groupIndex = ToGroupIndex(index);
                if (groupIndex >= 0) {
                    return groups[groupIndex].GetWidthFor(Element, Filter);
                }
            }
            return 0d;
        }
        /// <summary>
        /// Maps a filtered index to a raw position by counting matches while walking the groups.
        /// For example, with match results false, true, false, true, index 1 becomes 3. The
        /// comparison runs after the counter update, so the first group that reaches the count is
        /// returned. If no group reaches it, the last counter value comes back, which is why
        /// callers check IsValidMatchingIndex first.
        /// </summary>
        private int ToGroupIndex(int index) {
            int matching = -1;
            for (int i = 0; i < groups.Count; i++) {
                if (MatchesFilter(i)) {
                    matching++;
                }
                if (index == matching) {
                    return i;
                }
            }
            return matching;
        }
        /// <summary>
        /// Valid filtered indices run from 0 to CountMatching() - 1.
        /// </summary>
        private bool IsValidMatchingIndex(int index) {
            if (index >= 0 && index < CountMatching()) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Valid raw positions run from 0 to groups.Count - 1.
        /// </summary>
        private bool IsValidGroupIndex(int index) {
            if (index >= 0 && index < groups.Count) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// One group, holding parallel lists where Flags[i] belongs to Elements[i]. Every method
        /// indexes both lists by the same position.
        /// </summary>
        private class ElementGroup {
            /// <summary>
            /// Base sections of this type are measured as twice Dimens.rad in ComputeWidth, instead
            /// of by their contour.
            /// </summary>
            private const REX.Common.Geometry.REXSectionType CircularSectionType = (REX.Common.Geometry.REXSectionType)7;

            public List<REXElement> Elements;
            public List<GroupFlag> Flags;

            public ElementGroup() {
                Elements = new List<REXElement>();
                Flags = new List<GroupFlag>();
            }
            /// <summary>
            /// Empties both lists together so they stay the same length.
            /// </summary>
            public void Clear() {
                Flags.Clear();
                Elements.Clear();
            }
            /// <summary>
            /// Combines all member flags with no filter. A Both flag is returned as soon as it is
            /// reached, Start suppresses Side, and End is added on its own. Examples: Side and End
            /// give Side|End; Start and Side give Start; End and Both give Both.
            /// </summary>
            public GroupFlag GetCombinedFlags() {
                bool hasEnd = false;
                bool hasStart = false;
                bool hasSide = false;
                GroupFlag result = GroupFlag.None;
                foreach (GroupFlag flag in Flags) {
                    if (flag == GroupFlag.Both) {
                        return flag;
                    }
                    if (flag == GroupFlag.End) {
                        hasEnd = true;
                    } else if (flag == GroupFlag.Side) {
                        hasSide = true;
                    } else if (flag == GroupFlag.Start) {
                        hasStart = true;
                    }
                }
                if (hasStart) {
                    result |= GroupFlag.Start;
                }
                if (!hasStart) {
                    if (hasSide) {
                        result |= GroupFlag.Side;
                    }
                }
                if (hasEnd) {
                    result |= GroupFlag.End;
                }
                return result;
            }
            /// <summary>
            /// Same combination as GetCombinedFlags, but over only the flags that pass Matches for
            /// filter. If none pass, the result is GroupFlag.None.
            /// </summary>
            public GroupFlag GetFilteredFlags(SectionFilter filter) {
                bool hasEnd = false;
                bool hasStart = false;
                bool hasSide = false;
                GroupFlag result = GroupFlag.None;
                foreach (GroupFlag flag in Flags) {
                    if (Matches(flag, filter)) {
                        if (flag == GroupFlag.Both) {
                            return flag;
                        }
                        if (flag == GroupFlag.End) {
                            hasEnd = true;
                        } else if (flag == GroupFlag.Side) {
                            hasSide = true;
                        } else if (flag == GroupFlag.Start) {
                            hasStart = true;
                        }
                    }
                }
                if (hasStart) {
                    result |= GroupFlag.Start;
                }
                if (!hasStart) {
                    if (hasSide) {
                        result |= GroupFlag.Side;
                    }
                }
                if (hasEnd) {
                    result |= GroupFlag.End;
                }
                return result;
            }
            /// <summary>
            /// Scans all members regardless of filter and keeps, per slot, the kind of the widest
            /// base section seen: 1 for concrete, 2 for the rest. Beams feed the side slot;
            /// columns, walls and the listed foundations feed start and end, with Both feeding
            /// both. A width must beat the current maximum strictly, so a width of 0 never sets a
            /// slot and the earlier member wins a tie.
            /// </summary>
            public SectionKind GetSectionKind() {
                double maxEndWidth = 0d;
                double maxStartWidth = 0d;
                double maxBeamWidth = 0d;
                bool hasEnd = false;
                bool hasStart = false;
                bool hasBeam = false;
                int endKind = 0;
                int startKind = 0;
                int beamKind = 0;
                SectionKind result = SectionKind.None;
                for (int i = 0; i < Elements.Count; i++) {
                    REXElement element = Elements[i];
                    GroupFlag flag = Flags[i];
                    // When familyInst is not a FamilyInstance, the material stays Other.
                    Autodesk.Revit.Elements.FamilyInstance instance = element.familyInst as Autodesk.Revit.Elements.FamilyInstance;
                    StructuralMaterial material = StructuralMaterial.Other;
                    double width = GetSectionWidth(element.sectionBase);
                    if (instance != null) {
                        material = instance.Material;
                    }
                    // A beam's flag is never checked, so any beam can set the side slot.
                    if (element.typeElement == REXElementType.BEAM) {
                        if (material == StructuralMaterial.Concrete && maxBeamWidth < width) {
                            hasBeam = true;
                            beamKind = 1;
                            maxBeamWidth = width;
                        }
                        if (material != StructuralMaterial.Concrete && maxBeamWidth < width) {
                            hasBeam = true;
                            beamKind = 2;
                            maxBeamWidth = width;
                        }
                    } else if (element.typeElement == REXElementType.COLUMN && material == StructuralMaterial.Concrete || (element.typeElement == REXElementType.FOUNDATION && material == StructuralMaterial.Concrete || element.typeElement == REXElementType.FOUNDATION && material == StructuralMaterial.Other)) {
                        if (flag == GroupFlag.End && maxEndWidth < width) {
                            hasEnd = true;
                            endKind = 1;
                            maxEndWidth = width;
                        }
                        if (flag == GroupFlag.Start && maxStartWidth < width) {
                            hasStart = true;
                            startKind = 1;
                            maxStartWidth = width;
                        }
                        if (flag == GroupFlag.Both && maxEndWidth < width) {
                            hasEnd = true;
                            endKind = 1;
                            maxEndWidth = width;
                        }
                        if (flag == GroupFlag.Both && maxStartWidth < width) {
                            hasStart = true;
                            startKind = 1;
                            maxStartWidth = width;
                        }
                    } else if (element.typeElement == REXElementType.COLUMN) {
                        if (flag == GroupFlag.End && maxEndWidth < width) {
                            hasEnd = true;
                            endKind = 2;
                            maxEndWidth = width;
                        }
                        if (flag == GroupFlag.Start && maxStartWidth < width) {
                            hasStart = true;
                            startKind = 2;
                            maxStartWidth = width;
                        }
                        if (flag == GroupFlag.Both && maxEndWidth < width) {
                            hasEnd = true;
                            endKind = 2;
                            maxEndWidth = width;
                        }
                        if (flag == GroupFlag.Both && maxStartWidth < width) {
                            hasStart = true;
                            startKind = 2;
                            maxStartWidth = width;
                        }
                    } else if (element.typeElement == REXElementType.WALL) {
                        if (flag == GroupFlag.End && maxEndWidth < width) {
                            hasEnd = true;
                            endKind = 2;
                            maxEndWidth = width;
                        }
                        if (flag == GroupFlag.Start && maxStartWidth < width) {
                            hasStart = true;
                            startKind = 2;
                            maxStartWidth = width;
                        }
                        if (flag == GroupFlag.Both && maxEndWidth < width) {
                            hasEnd = true;
                            endKind = 2;
                            maxEndWidth = width;
                        }
                        if (flag == GroupFlag.Both && maxStartWidth < width) {
                            hasStart = true;
                            startKind = 2;
                            maxStartWidth = width;
                        }
                    }
                }
                // Each slot holds one kind, so at most one of each concrete/plain pair is set.
                // Example: a concrete column flagged Start with width 0.4, followed by a
                // non-concrete column flagged Start with width 0.5, gives Start, not
                // ConcreteStart.
                if (hasStart && startKind == 1) {
                    result |= SectionKind.ConcreteStart;
                }
                if (hasStart && startKind == 2) {
                    result |= SectionKind.Start;
                }
                if (hasBeam && beamKind == 1) {
                    result |= SectionKind.ConcreteSide;
                }
                if (hasBeam && beamKind == 2) {
                    result |= SectionKind.Side;
                }
                if (hasEnd && endKind == 1) {
                    result |= SectionKind.ConcreteEnd;
                }
                if (hasEnd && endKind == 2) {
                    result |= SectionKind.End;
                }
                return result;
            }
            /// <summary>
            /// Keeps only the slots that filter requests, preferring the concrete variant when the
            /// slot reports it.
            /// </summary>
            public SectionKind GetSectionKindFor(SectionFilter filter) {
                SectionKind kind = GetSectionKind();
                SectionKind result = SectionKind.None;
                if ((filter & SectionFilter.Start) != 0) {
                    if ((kind & SectionKind.ConcreteStart) != 0) {
                        result |= SectionKind.ConcreteStart;
                    } else if ((kind & SectionKind.Start) != 0) {
                        result |= SectionKind.Start;
                    }
                }
                if ((filter & SectionFilter.Side) != 0) {
                    if ((kind & SectionKind.ConcreteSide) != 0) {
                        result |= SectionKind.ConcreteSide;
                    } else if ((kind & SectionKind.Side) != 0) {
                        result |= SectionKind.Side;
                    }
                }
                if ((filter & SectionFilter.End) != 0) {
                    if ((kind & SectionKind.ConcreteEnd) != 0) {
                        result |= SectionKind.ConcreteEnd;
                    } else if ((kind & SectionKind.End) != 0) {
                        result |= SectionKind.End;
                    }
                }
                return result;
            }
            /// <summary>
            /// Returns the stored list itself, not a copy.
            /// </summary>
            public List<REXElement> GetAllElements() {
                return Elements;
            }
            /// <summary>
            /// Builds a new list of the members whose flags pass Matches for filter, in stored
            /// order.
            /// </summary>
            public List<REXElement> GetElementsFor(SectionFilter filter) {
                List<REXElement> result = new List<REXElement>();
                for (int i = 0; i < Flags.Count; i++) {
                    GroupFlag flag = Flags[i];
                    if (Matches(flag, filter)) {
                        result.Add(Elements[i]);
                    }
                }
                return result;
            }
            /// <summary>
            /// Returns true as soon as one member's flag passes Matches, and false for an empty
            /// group.
            /// </summary>
            public bool HasFlag(SectionFilter filter) {
                for (int i = 0; i < Flags.Count; i++) {
                    GroupFlag flag = Flags[i];
                    if (Matches(flag, filter)) {
                        return true;
                    }
                }
                return false;
            }
            public double GetWidth(REXElement element) {
                // Measures with a filter that combines Side, Start and End.
                SectionFilter filter = SectionFilter.Side | SectionFilter.Start | SectionFilter.End;
                return ComputeWidth(element, filter);
            }
            public double GetWidthFor(REXElement element, SectionFilter filter) {
                return ComputeWidth(element, filter);
            }
            private bool Matches(GroupFlag flag, SectionFilter filter) {
                // A flag passes when its bits overlap the filter's, or when it is Both and the
                // filter is anything other than exactly Side. Under a pure Side filter, a Both
                // member passes only through bit overlap.
                if (((long)(int)flag & (long)(int)filter) != 0L || flag == GroupFlag.Both && filter != SectionFilter.Side) {
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Returns the largest width among visible members that have a base section, starting
            /// from 0 so negative widths never win. When GeometryHelper.Nn34MWGYww gives 2 for the
            /// reference element's end points, the loop is skipped and 0 is returned.
            /// </summary>
            private double ComputeWidth(REXElement element, SectionFilter filter) {
                double maxWidth = 0d;
                double width = 0d;
                int otherDirection = 0;
                int direction = GeometryHelper.Nn34MWGYww(element.rvtStartPoint, element.rvtEndPoint);
                if (direction != 2) {
                    for (int i = 0; i < Elements.Count; i++) {
                        if (Matches(Flags[i], filter)) {
                            REXElement other = Elements[i];
                            if (other.sectionBase != null) {
                                // A member whose own code is not 2 is measured by
                                // GetProjectedWidth against the reference. A member with code 2
                                // uses its contour width, or its diameter when the section is
                                // CircularSectionType.
                                otherDirection = GeometryHelper.Nn34MWGYww(other.rvtStartPoint, other.rvtEndPoint);
                                if (otherDirection != 2) {
                                    width = GetProjectedWidth(element, other);
                                } else if (other.sectionBase.type != CircularSectionType) {
                                    width = GetSectionWidth(other.sectionBase);
                                } else {
                                    width = other.sectionBase.Dimens.rad * 2d;
                                }
                                if (maxWidth < width) {
                                    maxWidth = width;
                                }
                            }
                        }
                    }
                }
                return maxWidth;
            }
            /// <summary>
            /// Width of a section as the absolute X difference between the first two points of its
            /// contour after GeometryHelper.rgVoCbdCmf. Returns 0 for a null section or an empty
            /// contour.
            /// </summary>
            private double GetSectionWidth(ParamSection section) {
                if (section != null) {
                    XYZArray contour = GeometryHelper.rgVoCbdCmf(section.rvtContourFaceCoord);
                    if (contour.Size != 0) {
                        XYZ first = contour[0];
                        XYZ second = contour[1];
                        return Math.Abs(first.X - second.X);
                    }
                }
                return 0d;
            }
            /// <summary>
            /// Works with every Z set to 0. It uses the reference element's Dimens.b and the other
            /// element's Dimens.h; both elements need a non-null sectionBase, which ComputeWidth
            /// checks only for the other element.
            /// </summary>
            private double GetProjectedWidth(REXElement element, REXElement other) {
                double elementWidth = element.sectionBase.Dimens.b;
                double otherHeight = other.sectionBase.Dimens.h;
                XYZ start = element.rvtStartPoint;
                XYZ end = element.rvtEndPoint;
                XYZ otherStart = other.rvtStartPoint;
                XYZ otherEnd = other.rvtEndPoint;
                start.Z = 0d;
                end.Z = 0d;
                otherStart.Z = 0d;
                otherEnd.Z = 0d;
                XYZ direction = GeometryHelper.hxrr7muSi(GeometryHelper.yG59HiqY4(end, start));
                direction = GeometryHelper.ANgiFXE1x(direction, Math.PI / 2d);
                start = GeometryHelper.ahw(start, GeometryHelper.WNxyM8yXV(direction, elementWidth / 2d));
                end = GeometryHelper.ahw(end, GeometryHelper.WNxyM8yXV(direction, elementWidth / 2d));
                direction = GeometryHelper.ANgiFXE1x(direction, Math.PI);
                XYZ oppositeStart = GeometryHelper.ahw(start, GeometryHelper.WNxyM8yXV(direction, elementWidth));
                XYZ oppositeEnd = GeometryHelper.ahw(end, GeometryHelper.WNxyM8yXV(direction, elementWidth));
                XYZ firstIntersection = new XYZ();
                XYZ secondIntersection = new XYZ();
                // Both calls use the other element's end points against the two point pairs built
                // from the reference, writing firstIntersection and secondIntersection, which then
                // anchor the four corners built below.
                GeometryHelper.w3iouZKJy4(otherStart, otherEnd, start, end, false, out firstIntersection);
                GeometryHelper.w3iouZKJy4(otherStart, otherEnd, oppositeStart, oppositeEnd, false, out secondIntersection);
                direction = GeometryHelper.hxrr7muSi(GeometryHelper.yG59HiqY4(secondIntersection, firstIntersection));
                direction = GeometryHelper.ANgiFXE1x(direction, Math.PI / 2d);
                otherStart = GeometryHelper.ahw(firstIntersection, GeometryHelper.WNxyM8yXV(direction, otherHeight / 2d));
                otherEnd = GeometryHelper.ahw(secondIntersection, GeometryHelper.WNxyM8yXV(direction, otherHeight / 2d));
                direction = GeometryHelper.ANgiFXE1x(direction, Math.PI);
                XYZ otherOppositeStart = GeometryHelper.ahw(otherStart, GeometryHelper.WNxyM8yXV(direction, otherHeight));
                XYZ otherOppositeEnd = GeometryHelper.ahw(otherEnd, GeometryHelper.WNxyM8yXV(direction, otherHeight));
                XYZArray corners = new XYZArray();
                corners.Append(otherStart);
                corners.Append(otherOppositeStart);
                corners.Append(otherEnd);
                corners.Append(otherOppositeEnd);
                XYZArray sorted = GeometryHelper.rgVoCbdCmf(corners);
                // The four corners pass through rgVoCbdCmf, and the X gap between its first two
                // results is returned without Math.Abs, unlike GetSectionWidth.
                return sorted[1].X - sorted[0].X;
            }
        }
    }
}
namespace Geometry2 {
    /// <summary>
    /// Mutable value type: a copy carries its own x, y and z, so a setter called on a copy leaves
    /// the original unchanged. A default instance holds 0, 0, 0.
    /// </summary>
    internal struct Vector3 {
        private double x;
        private double y;
        private double z;

        public double GetX() {
            return x;
        }
        public void SetX(double value) {
            x = value;
        }
        public double GetY() {
            return y;
        }
        public void SetY(double value) {
            y = value;
        }
        public double GetZ() {
            return z;
        }
        public void SetZ(double value) {
            z = value;
        }
    }
}
