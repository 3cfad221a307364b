/*
 * Groups the elements that cross one host element into sets. In each set, every element is paired
 * with a depth flag, and queries about the sets are answered through a cut mask of Scale flags.
 * AddGroup stores the element and depth lists side by side, and the cut mask decides which depths
 * count. A group is visible only when at least one of its depths passes the mask test. Public
 * queries take an index among the visible groups rather than the raw group index, and they
 * translate it by rescanning the groups, so changing the mask renumbers them.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Structural.Enums;
using App.Geometry;
using Levels;
using Permissions;
using REX.Common.Geometry;
using REX.Common.Revit.Geometry;
using Scales;
using Material = Autodesk.Revit.Structural.Enums.Material;

namespace SectionCutting {
    /// <summary>
    /// Класс, представляющий отверстие и перекрещивающиеся с ним элементы
    /// </summary>
    internal class SectionSet {
        /// <summary>
        /// Mask used by every query; changing it changes which groups count as matches and how
        /// match indexes map to raw groups.
        /// </summary>
        protected Scale cutMask;
        /// <summary>
        /// Element the groups cross; only GetWidth uses it, to orient the width measurement.
        /// </summary>
        protected REXElement hostElement;
        /// <summary>
        /// Raw groups in insertion order; match indexes are positions among only those groups whose
        /// depths pass the mask.
        /// </summary>
        private List<SectionGroup> groups;


        public SectionSet(REXElement Object) {
            hostElement = Object;
            groups = new List<SectionGroup>();
        }

        public Scale GetCutMask() {
            return cutMask;
        }

        /// <summary>
        /// Match indexes obtained under the previous mask may point at different groups after this
        /// call, because the mapping is recomputed on each query.
        /// </summary>
        public void SetCutMask(Scale mask) {
            cutMask = mask;
        }

        /// <summary>
        /// Removes the groups but keeps the host element and the current mask.
        /// </summary>
        public void Clear() {
            groups.Clear();
        }

        /// <summary>
        /// The group keeps the caller's two lists by reference rather than copies, so later edits
        /// to them change the group. Each element is paired with the depth at the same position, so
        /// unequal counts are rejected with false and nothing is added.
        /// </summary>
        public bool AddGroup(List<REXElement> elements, List<Depth> depths) {
            if (elements.Count == depths.Count) {
                SectionGroup group = new SectionGroup();
                group.depths = depths;
                group.elements = elements;
                groups.Add(group);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Takes a raw group index; true only when the group exists and at least one of its depths
        /// passes the mask test.
        /// </summary>
        public virtual bool IsMatch(int index) {
            return IsValidGroupIndex(index) && groups[index].MatchesAny(cutMask);
        }

        public int GetGroupCount() {
            return groups.Count;
        }

        public int GetMatchCount() {
            int count = 0;

            for (int i = 0; i < groups.Count; i++) {
                if (IsMatch(i)) {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Takes a match index; the flags are combined only from depths that pass the mask, and
        /// Depth.Surface is returned for an index out of range.
        /// </summary>
        public Depth GetFlags(int index) {
            if (IsValidMatchIndex(index)) {
                int groupIndex = GetGroupIndex(index);

                if (groupIndex >= 0) {
                    return groups[groupIndex].GetFilteredFlags(cutMask);
                }
            }

            return Depth.Surface;
        }

        /// <summary>
        /// The cut kind is computed from all elements of the group and then narrowed to the
        /// categories the mask selects; Permission.None is returned for an index out of range.
        /// </summary>
        public Permission GetCutType(int index) {
            if (IsValidMatchIndex(index)) {
                int groupIndex = GetGroupIndex(index);

                if (groupIndex >= 0) {
                    return groups[groupIndex].GetMatchingCutKind(cutMask);
                }
            }

            return Permission.None;
        }

        /// <summary>
        /// Counts only elements whose depth passes the mask; an index out of range yields an empty
        /// list and so false.
        /// </summary>
        public bool HasMultipleElements(int index) {
            List<REXElement> elements = GetElements(index);

            if (elements.Count <= 1) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the first element among those passing the mask, or null for an index out of
        /// range or an empty filtered list.
        /// </summary>
        public REXElement GetFirstElement(int index) {
            if (IsValidMatchIndex(index)) {
                List<REXElement> elements = GetElements(index);

                if (elements.Count != 0) {
                    return elements[0];
                }
            }

            return null;
        }

        /// <summary>
        /// Starts from a new empty ParamSection, which comes back unchanged for an index out of
        /// range, for a cut type other than the four handled, or when the element's chosen section
        /// is null; null is returned only when the first filtered element itself is null.
        /// </summary>
        public ParamSection GetSection(int index, REXSectionTypeCut cutType) {
            ParamSection section = new ParamSection();

            if (IsValidMatchIndex(index)) {
                int groupIndex = GetGroupIndex(index);

                if (groupIndex >= 0) {
                    REXElement element = GetFirstElement(index);

                    if (element != null) {
                        if (cutType == REXSectionTypeCut.BASE) {
                            if (element.sectionBase != null) {
                                section = element.sectionBase;
                            }
                        }
                        else if (cutType == REXSectionTypeCut.TOP) {
                            if (element.sectionTop != null) {
                                section = element.sectionTop;
                            }
                        }
                        else if (cutType == REXSectionTypeCut.ALONG) {
                            if (element.sectionLong != null) {
                                section = element.sectionLong;
                            }
                        }
                        else if (cutType == REXSectionTypeCut.WIDTH) {
                            if (element.sectionWidth != null) {
                                section = element.sectionWidth;
                            }
                        }
                    }
                    else {
                        return null;
                    }
                }
            }

            return section;
        }

        /// <summary>
        /// Builds a new list on each call, so callers may change it without touching the group; an
        /// index out of range gives an empty list.
        /// </summary>
        public List<REXElement> GetElements(int index) {
            if (IsValidMatchIndex(index)) {
                int groupIndex = GetGroupIndex(index);

                if (groupIndex >= 0) {
                    return groups[groupIndex].GetFilteredElements(cutMask);
                }
            }

            return new List<REXElement>();
        }

        /// <summary>
        /// Collects the chosen section from each filtered element in group order and skips null
        /// sections, so the result can be shorter than the filtered element list.
        /// </summary>
        public List<ParamSection> GetSections(int index, REXSectionTypeCut cutType) {
            List<ParamSection> sections = new List<ParamSection>();

            if (IsValidMatchIndex(index)) {
                int groupIndex = GetGroupIndex(index);

                if (groupIndex >= 0) {
                    List<REXElement> elements = groups[groupIndex].GetFilteredElements(cutMask);

                    for (int i = 0; i < elements.Count; ++i) {
                        if (cutType == REXSectionTypeCut.BASE) {
                            if (elements[i].sectionBase != null) {
                                sections.Add(elements[i].sectionBase);
                            }
                        }
                        else if (cutType == REXSectionTypeCut.TOP) {
                            if (elements[i].sectionTop != null) {
                                sections.Add(elements[i].sectionTop);
                            }
                        }
                        else if (cutType == REXSectionTypeCut.ALONG) {
                            if (elements[i].sectionLong != null) {
                                sections.Add(elements[i].sectionLong);
                            }
                        }
                        else if (cutType == REXSectionTypeCut.WIDTH) {
                            if (elements[i].sectionWidth != null) {
                                sections.Add(elements[i].sectionWidth);
                            }
                        }
                    }
                }
            }

            return sections;
        }

        /// <summary>
        /// Measures with the host element and the current mask; 0 for an index out of range.
        /// </summary>
        public double GetWidth(int index) {
            if (IsValidMatchIndex(index)) {
                int groupIndex = GetGroupIndex(index);

                if (groupIndex >= 0) {
                    return groups[groupIndex].GetWidthFor(hostElement, cutMask);
                }
            }

            return 0;
        }

        /// <summary>
        /// Counts matching groups starting from -1, so the first matching group has match index 0.
        /// For example, with raw groups 1 and 3 of four matching, match index 1 is reached at i = 3
        /// and maps to raw index 3. Every caller here checks the index with IsValidMatchIndex
        /// first, so the loop finds it.
        /// </summary>
        private int GetGroupIndex(int matchIndex) {
            int current = -1;

            for (int i = 0; i < groups.Count; i++) {
                if (IsMatch(i)) {
                    current++;
                }

                if (matchIndex == current) {
                    return i;
                }
            }

            return current;
        }

        /// <summary>
        /// Each call recounts matches over all groups and their depths, so every public query
        /// rescans the whole set at least twice.
        /// </summary>
        private bool IsValidMatchIndex(int index) {
            if (index >= 0 && index < GetMatchCount()) {
                return true;
            }

            return false;
        }

        private bool IsValidGroupIndex(int index) {
            if (index >= 0 && index < groups.Count) {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Holds two parallel lists in which elements[i] has depth depths[i]; every per-element
        /// loop below indexes both lists with the same position.
        /// </summary>
        private class SectionGroup {
            public List<REXElement> elements;
            public List<Depth> depths;


            public SectionGroup() {
                elements = new List<REXElement>();
                depths = new List<Depth>();
            }

            public void Clear() {
                depths.Clear();
                elements.Clear();
            }

            /// <summary>
            /// Depth.Core wins outright and is returned as soon as it is seen. Otherwise the result
            /// starts at Surface, adds Deep if any depth is Deep or else Shallow if any is Shallow,
            /// and adds Bedrock independently. For example, depths Shallow, Deep and Bedrock give
            /// Surface combined with Deep and Bedrock. Depths are compared with ==, so a stored
            /// depth that is itself a combination of flags matches no branch and is ignored.
            /// </summary>
            public Depth GetCombinedFlags() {
                bool hasBedrock = false;
                bool hasDeep = false;
                bool hasShallow = false;
                Depth result = Depth.Surface;

                foreach (Depth depth in depths) {
                    if (depth == Depth.Core) {
                        return depth;
                    }
                    else if (depth == Depth.Bedrock) {
                        hasBedrock = true;
                    }
                    else if (depth == Depth.Shallow) {
                        hasShallow = true;
                    }
                    else if (depth == Depth.Deep) {
                        hasDeep = true;
                    }
                }

                if (hasDeep) {
                    result |= Depth.Deep;
                }
                else if (hasShallow) {
                    result |= Depth.Shallow;
                }

                if (hasBedrock) {
                    result |= Depth.Bedrock;
                }

                return result;
            }

            /// <summary>
            /// Uses the same combination rule as GetCombinedFlags, but only over depths that pass
            /// the mask test, so a Core depth that the mask rejects does not end the scan.
            /// </summary>
            public Depth GetFilteredFlags(Scale mask) {
                bool hasBedrock = false;
                bool hasDeep = false;
                bool hasShallow = false;
                Depth result = Depth.Surface;

                foreach (Depth depth in depths) {
                    if (Matches(depth, mask)) {
                        if (depth == Depth.Core) {
                            return depth;
                        }
                        else if (depth == Depth.Bedrock) {
                            hasBedrock = true;
                        }
                        else if (depth == Depth.Shallow) {
                            hasShallow = true;
                        }
                        else if (depth == Depth.Deep) {
                            hasDeep = true;
                        }
                    }
                }

                if (hasDeep) {
                    result |= Depth.Deep;
                }
                else if (hasShallow) {
                    result |= Depth.Shallow;
                }

                if (hasBedrock) {
                    result |= Depth.Bedrock;
                }

                return result;
            }

            /// <summary>
            /// Scans all elements regardless of the mask and fills three slots: walls fill the
            /// framing slot, Bedrock depth fills the primary slot, Deep fills the secondary slot
            /// and Core fills both. In each slot the widest element wins, and on a tie the earlier
            /// one is kept. Kind 1 is given to concrete beams and columns and to columns of
            /// material Other; kind 2 is given to other beams and to openings.
            /// </summary>
            public Permission ComputeCutKind() {
                double primaryWidth = 0;
                double secondaryWidth = 0;
                double framingWidth = 0;
                bool hasPrimary = false;
                bool hasSecondary = false;
                bool hasFraming = false;
                int primaryKind = 0;
                int secondaryKind = 0;
                int framingKind = 0;
                Permission result = Permission.None;

                for (int index = 0; index < elements.Count; index++) {
                    REXElement element = elements[index];
                    Depth depth = depths[index];
                    // Elements that are not a FamilyInstance keep material Other, so a column
                    // among them still counts as kind 1.
                    FamilyInstance instance = element.familyInst as FamilyInstance;
                    Material material = Material.Other;
                    // Width is the X extent of the base section. Slots start at 0 and need a
                    // strictly greater width, so an element with no base section or with zero
                    // width never fills a slot.
                    double width = GetSectionWidth(element.sectionBase);

                    if (instance != null) {
                        material = instance.Material;
                    }

                    // Walls fill the framing slot whatever their depth: kind 1 when concrete, 2
                    // otherwise. For the other element types, Shallow and Surface depths fill no
                    // slot, and columns whose material is neither Concrete nor Other reach none of
                    // the branches.
                    if (element.typeElement == REXElementType.WALL) {
                        if (material == Material.Concrete && framingWidth < width) {
                            hasFraming = true;
                            framingKind = 1;
                            framingWidth = width;
                        }

                        if (material != Material.Concrete && framingWidth < width) {
                            hasFraming = true;
                            framingKind = 2;
                            framingWidth = width;
                        }
                    }
                    else if (element.typeElement == REXElementType.BEAM && material == Material.Concrete || element.typeElement == REXElementType.COLUMN && material == Material.Concrete || element.typeElement == REXElementType.COLUMN && material == Material.Other) {
                        if (depth == Depth.Bedrock && primaryWidth < width) {
                            hasPrimary = true;
                            primaryKind = 1;
                            primaryWidth = width;
                        }

                        if (depth == Depth.Deep && secondaryWidth < width) {
                            hasSecondary = true;
                            secondaryKind = 1;
                            secondaryWidth = width;
                        }

                        if (depth == Depth.Core && primaryWidth < width) {
                            hasPrimary = true;
                            primaryKind = 1;
                            primaryWidth = width;
                        }

                        if (depth == Depth.Core && secondaryWidth < width) {
                            hasSecondary = true;
                            secondaryKind = 1;
                            secondaryWidth = width;
                        }
                    }
                    else if (element.typeElement == REXElementType.BEAM) {
                        if (depth == Depth.Bedrock && primaryWidth < width) {
                            hasPrimary = true;
                            primaryKind = 2;
                            primaryWidth = width;
                        }

                        if (depth == Depth.Deep && secondaryWidth < width) {
                            hasSecondary = true;
                            secondaryKind = 2;
                            secondaryWidth = width;
                        }

                        if (depth == Depth.Core && primaryWidth < width) {
                            hasPrimary = true;
                            primaryKind = 2;
                            primaryWidth = width;
                        }

                        if (depth == Depth.Core && secondaryWidth < width) {
                            hasSecondary = true;
                            secondaryKind = 2;
                            secondaryWidth = width;
                        }
                    }
                    else if(element.typeElement == REXElementType.OPENING) {
                        if(depth == Depth.Bedrock && primaryWidth < width) {
                            hasPrimary = true;
                            primaryKind = 2;
                            primaryWidth = width;
                        }
                        
                        if(depth == Depth.Deep && secondaryWidth < width) {
                            hasSecondary = true;
                            secondaryKind = 2;
                            secondaryWidth = width;
                        }
                        
                        if(depth == Depth.Core && primaryWidth < width) {
                            hasPrimary = true;
                            primaryKind = 2;
                            primaryWidth = width;
                        }
                        
                        if(depth == Depth.Core && secondaryWidth < width) {
                            hasSecondary = true;
                            secondaryKind = 2;
                            secondaryWidth = width;
                        }
                    }
                }

                // Each kind variable holds one value, so at most one flag of each pair is set:
                // secondary gives Read or Write, framing gives Execute or Delete, and primary
                // gives Share or Admin. For example, a concrete beam at Bedrock 0.3 wide followed
                // by a non-concrete beam at Bedrock 0.5 wide leave the primary slot at kind 2,
                // giving Admin.
                if (hasSecondary && secondaryKind == 1) {
                    result |= Permission.Read;
                }

                if (hasSecondary && secondaryKind == 2) {
                    result |= Permission.Write;
                }

                if (hasFraming && framingKind == 1) {
                    result |= Permission.Execute;
                }

                if (hasFraming && framingKind == 2) {
                    result |= Permission.Delete;
                }

                if (hasPrimary && primaryKind == 1) {
                    result |= Permission.Share;
                }

                if (hasPrimary && primaryKind == 2) {
                    result |= Permission.Admin;
                }

                return result;
            }

            /// <summary>
            /// The mask bit Double keeps the secondary pair, Single keeps the framing pair and
            /// Quadruple keeps the primary pair; slots whose bit is absent are dropped even when
            /// ComputeCutKind set them.
            /// </summary>
            public Permission GetMatchingCutKind(Scale mask) {
                Permission computed = ComputeCutKind();
                Permission result = Permission.None;

                if ((mask & Scale.Double) != 0) {
                    if ((computed & Permission.Read) != 0) {
                        result |= Permission.Read;
                    }
                    else if ((computed & Permission.Write) != 0) {
                        result |= Permission.Write;
                    }
                }

                if ((mask & Scale.Single) != 0) {
                    if ((computed & Permission.Execute) != 0) {
                        result |= Permission.Execute;
                    }
                    else if ((computed & Permission.Delete) != 0) {
                        result |= Permission.Delete;
                    }
                }

                if ((mask & Scale.Quadruple) != 0) {
                    if ((computed & Permission.Share) != 0) {
                        result |= Permission.Share;
                    }
                    else if ((computed & Permission.Admin) != 0) {
                        result |= Permission.Admin;
                    }
                }

                return result;
            }

            /// <summary>
            /// Returns the stored list itself, not a filtered copy.
            /// </summary>
            public List<REXElement> GetElements() {
                return elements;
            }

            /// <summary>
            /// Loops over the depths and indexes the elements at the same position, so it relies on
            /// the two lists having equal length.
            /// </summary>
            public List<REXElement> GetFilteredElements(Scale mask) {
                List<REXElement> filtered = new List<REXElement>();

                for (int i = 0; i < depths.Count; i++) {
                    Depth depth = depths[i];

                    if (Matches(depth, mask)) {
                        filtered.Add(elements[i]);
                    }
                }

                return filtered;
            }

            /// <summary>
            /// True as soon as one depth passes the test; a group with no depths never matches.
            /// </summary>
            public bool MatchesAny(Scale mask) {
                for (int i = 0; i < depths.Count; i++) {
                    Depth depth = depths[i];

                    if (Matches(depth, mask)) {
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Measures as if the mask held the Single, Double and Quadruple bits together.
            /// </summary>
            public double GetDefaultWidth(REXElement host) {
                return ComputeWidth(host, Scale.Single | Scale.Double | Scale.Quadruple);
            }

            public double GetWidthFor(REXElement host, Scale mask) {
                return ComputeWidth(host, mask);
            }

            /// <summary>
            /// A depth passes when its bits overlap the mask. Core also passes under any mask other
            /// than exactly Single, so under Single combined with Double it passes whatever bits
            /// Core and the mask share.
            /// </summary>
            private bool Matches(Depth depth, Scale mask) {
                if (((int)depth & ((int)mask)) != 0 || (depth == Depth.Core && mask != Scale.Single)) {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Returns 0 when the host's dominant-axis result is 2. Otherwise it returns the
            /// largest footprint width among the crossing elements that pass the mask and have a
            /// base section, or 0 when none qualify.
            /// </summary>
            private double ComputeWidth(REXElement host, Scale mask) {
                double maxWidth = 0;
                double width = 0;
                int orientation = 0;
                int hostOrientation = GeometryMath.DominantAxis(host.rvtStartPoint, host.rvtEndPoint);

                if (hostOrientation != 2) {
                    for (int i = 0; i < elements.Count; i++) {
                        if (Matches(depths[i], mask)) {
                            REXElement crossing = elements[i];

                            if (crossing.sectionBase != null) {
                                // Crossings whose dominant-axis result is not 2 are measured where
                                // they pass through the host. Those with result 2 use their own
                                // section width, or the diameter for a circular section.
                                orientation = GeometryMath.DominantAxis(crossing.rvtStartPoint, crossing.rvtEndPoint);

                                if (orientation != 2) {
                                    width = GetCrossingWidth(host, crossing);
                                }
                                else if (crossing.sectionBase.type != REXSectionType.rsCircle) {
                                    width = GetSectionWidth(crossing.sectionBase);
                                }
                                else {
                                    // Diameter from the radius; for example, rad 0.15 gives 0.3.
                                    width = crossing.sectionBase.Dimens.rad * 2;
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
            /// Returns the X distance between the first two points of the contour's bounding box,
            /// made non-negative; 0 for a null section or an empty box.
            /// </summary>
            private double GetSectionWidth(ParamSection section) {
                if (section != null) {
                    XYZArray bounds = GeometryMath.BoundingBox(section.rvtContourFaceCoord);

                    if (bounds.Size != 0) {
                        XYZ first = bounds[0];
                        XYZ second = bounds[1];

                        return Math.Abs(first.X - second.X);
                    }
                }

                return 0;
            }

            /// <summary>
            /// Needs a base section on both elements. It builds the host's two side lines by
            /// offsetting its axis half the width b to each side, then intersects the crossing axis
            /// with both lines. From those two points it offsets half the crossing height h each
            /// way to form four corners and returns the X extent of their box. For example, a host
            /// along Y with b 0.4, crossed along X, gives 0.4; a host along X, crossed along Y with
            /// h 0.3, gives 0.3.
            /// </summary>
            private double GetCrossingWidth(REXElement host, REXElement crossing) {
                double hostWidth = host.sectionBase.Dimens.b;
                double crossingHeight = crossing.sectionBase.Dimens.h;
                XYZ hostStart = host.rvtStartPoint;
                XYZ hostEnd = host.rvtEndPoint;
                XYZ crossingStart = crossing.rvtStartPoint;
                XYZ crossingEnd = crossing.rvtEndPoint;

                // Zeroing Z makes the intersections planar, so axes at different heights still
                // meet in plan.
                hostStart.Z = 0;
                hostEnd.Z = 0;
                crossingStart.Z = 0;
                crossingEnd.Z = 0;

                XYZ direction = GeometryMath.Normalize(GeometryMath.Subtract(hostEnd, hostStart));

                // A quarter turn gives the horizontal normal to the host axis, and shifting by
                // half the width moves the axis onto one side face.
                direction = GeometryMath.RotateZ(direction, 1.5707963267948966);
                hostStart = GeometryMath.Add(hostStart, GeometryMath.Scale(direction, hostWidth / 2));
                hostEnd = GeometryMath.Add(hostEnd, GeometryMath.Scale(direction, hostWidth / 2));
                // A half turn reverses the normal, so offsetting the shifted line by the full
                // width reaches the opposite face.
                direction = GeometryMath.RotateZ(direction, 3.141592653589793);

                XYZ hostStartOpposite = GeometryMath.Add(hostStart, GeometryMath.Scale(direction, hostWidth));
                XYZ hostEndOpposite = GeometryMath.Add(hostEnd, GeometryMath.Scale(direction, hostWidth));
                XYZ firstIntersection = new XYZ();
                XYZ secondIntersection = new XYZ();

                GeometryMath.IntersectLines(crossingStart, crossingEnd, hostStart, hostEnd, false, out firstIntersection);
                GeometryMath.IntersectLines(crossingStart, crossingEnd, hostStartOpposite, hostEndOpposite, false, out secondIntersection);
                // The normal to the segment between the two intersections orients the half-height
                // offsets, so the four corners form a rectangle centred on that segment.
                direction = GeometryMath.Normalize(GeometryMath.Subtract(secondIntersection, firstIntersection));
                direction = GeometryMath.RotateZ(direction, 1.5707963267948966);
                crossingStart = GeometryMath.Add(firstIntersection, GeometryMath.Scale(direction, crossingHeight / 2));
                crossingEnd = GeometryMath.Add(secondIntersection, GeometryMath.Scale(direction, crossingHeight / 2));
                direction = GeometryMath.RotateZ(direction, 3.141592653589793);

                XYZ crossingStartOpposite = GeometryMath.Add(crossingStart, GeometryMath.Scale(direction, crossingHeight));
                XYZ crossingEndOpposite = GeometryMath.Add(crossingEnd, GeometryMath.Scale(direction, crossingHeight));
                XYZArray corners = new XYZArray();

                // Only the bounding box of these corners is used, so the order of appending does
                // not change the result.
                corners.Append(crossingStart);
                corners.Append(crossingStartOpposite);
                corners.Append(crossingEnd);
                corners.Append(crossingEndOpposite);

                XYZArray bounds = GeometryMath.BoundingBox(corners);

                // The second box point minus the first along X gives the footprint width in plan
                // coordinates.
                return (bounds[1].X - bounds[0].X);
            }
        }
    }
}
