/*
 * Groups the elements that adjoin a host REXElement into per-side sets and answers queries about
 * them, and also wraps a native window handle for Windows Forms. ElementSectionSet receives
 * parallel lists of neighbours and FlagSet positions through AddGroup, one SectionGroup per call,
 * and filters every query by the ConnectorKind held in Flags. Public methods take an index counted
 * only over groups that have at least one position matching Flags, and ToGroupIndex maps it back
 * to a stored group, so changing Flags renumbers every group. SectionGroup merges positions into
 * one FlagSet, classifies neighbours into ExportField bits and measures neighbour thickness.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

using REX.Common.Revit.Geometry;

using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Structural.Enums;

using App.Geometry;
using App.Options;
using Connectors;
using ExportFlags;

namespace SectionAnalysis
{
    #region Класс ElementSectionSet

    /// <summary>
    /// Класс для задания свободных концов и привязок к примыкающим элементам
    /// Класс задает заполнение для REXWall (свободные концы и привязки к примыкающим элементам)
    /// </summary>
    internal class ElementSectionSet
    {
        /// <summary>
        /// Класс определяющий значения Free и Beam
        /// </summary>
        #region SectionGroup
        private class SectionGroup
        {
            /// <summary>
            /// Starts with empty lists so a group built directly is usable; AddGroup then replaces
            /// both lists with the caller's own lists.
            /// </summary>
            public SectionGroup()
            {
                Elements = new List<REXElement>();
                Positions = new List<FlagSet>();
            }
            /// <summary>
            /// Elements and Positions are parallel: Positions[i] is the side at which Elements[i]
            /// touches the host. Every loop below reads both lists with one index, so they must
            /// keep equal length; AddGroup checks this.
            /// </summary>
            public List<REXElement> Elements;
            public List<FlagSet> Positions;

            /// <summary>
            /// Empties both lists together so they stay parallel. When the lists came from
            /// AddGroup, this also empties the caller's lists, since they are the same objects.
            /// </summary>
            public void Reset()
            {
                Positions.Clear();
                Elements.Clear();
            }

            /// <summary>
            /// Merges all positions of the group regardless of ConnectorKind. A FREE entry
            /// short-circuits and wins outright; otherwise Fourth suppresses First, and Third is
            /// added independently. For example {First, Third, Fourth} yields Fourth | Third,
            /// {First, Third} yields First | Third, and an empty group yields None.
            /// </summary>
            public FlagSet ComputeElementPosition()
            {
                bool hasColumn = false;
                bool hasWall = false;
                bool hasBeam = false;
                FlagSet result = FlagSet.None;

                foreach (FlagSet position in Positions)
                {
                    if (position == FlagSet.FREE)
                    {
                        return position; // будет FREE
                    }
                    if (position == FlagSet.Third)
                    {
                        hasColumn = true;
                    }
                    else if (position == FlagSet.First)
                    {
                        hasBeam = true;
                    }
                    else if (position == FlagSet.Fourth)
                    {
                        hasWall = true;
                    }
                }

                if (hasWall) // если есть стена - тогда она имеет приоритет над балкой
                {
                    result |= FlagSet.Fourth;
                }
                if (hasWall != true)
                {
                    if (hasBeam) // eсли есть балка
                    {
                        result |= FlagSet.First;
                    }
                }

                if (hasColumn) // eсли есть колонна
                {
                    result |= FlagSet.Third;
                }

                return result; // получаем объединенный набор данных
            }

            /// <summary>
            /// Same merge as ComputeElementPosition, but only over positions that Matches accepts
            /// for kind. Because Matches accepts FREE for every kind other than exactly Single, a
            /// matching FREE entry makes the result FREE for those kinds. When nothing matches, the
            /// result is None.
            /// </summary>
            public FlagSet ComputePosition(ConnectorKind kind)
            {
                bool hasColumn = false;
                bool hasWall = false;
                bool hasBeam = false;
                FlagSet result = FlagSet.None;

                foreach (FlagSet position in Positions)
                {
                    if (Matches(position, kind))
                    {
                        if (position == FlagSet.FREE)
                        {
                            return position;
                        }
                        if (position == FlagSet.Third)
                        {
                            hasColumn = true;
                        }
                        else if (position == FlagSet.First)
                        {
                            hasBeam = true;
                        }
                        else if (position == FlagSet.Fourth)
                        {
                            hasWall = true;
                        }
                    }
                }

                if (hasWall) // если есть стена - тогда она имеет приоритет над балками
                {
                    result |= FlagSet.Fourth;
                }

                if (hasWall != true)
                {
                    if (hasBeam) // eсли есть балка
                    {
                        result |= FlagSet.First;
                    }
                }

                if (hasColumn) // eсли есть колонна 
                {
                    result |= FlagSet.Third;
                }
                return result; // получаем объединенный набор данных
            }

            /// <summary>
            /// Classifies the widest neighbour in each of three slots (free, top, base) and turns
            /// the winners into ExportField bits added to Name. Beams fill the free slot regardless
            /// of position. Concrete columns, and foundations of Concrete or Other material, fill
            /// the top slot (Third) or base slot (Fourth) with kind 1; other columns and all walls
            /// do so with kind 2. A FREE position feeds both top and base. Each slot keeps only the
            /// strictly widest element, so on a tie the earlier one stays.
            /// </summary>
            public ExportField ComputeSectionSide()
            {
                double topWidth = 0;
                double baseWidth = 0;
                double freeWidth = 0;
                bool hasTop = false;
                bool hasBase = false;
                bool hasFree = false;
                int topKind = 0;
                int freeKind = 0;
                int baseKind = 0;
                ExportField result = ExportField.Name;
                for (int idx = 0; idx < Elements.Count; idx++)
                {
                    REXElement element = Elements[idx];
                    FlagSet position = Positions[idx];
                    // When familyInst is not a FamilyInstance, the as-cast gives null and material
                    // stays Other. A column then goes to the kind 2 branch, while a foundation
                    // still goes to the kind 1 branch.
                    FamilyInstance instance = element.familyInst as FamilyInstance;
                    Autodesk.Revit.Structural.Enums.Material material = Autodesk.Revit.Structural.Enums.Material.Other;

                    // Width is the X span of the base section's contour box, or 0 without a base
                    // section. A width of 0 never beats the initial 0, so such neighbours fill no
                    // slot.
                    double width = GetSectionWidth(element.sectionBase);

                    if (instance != null)
                    {
                        material = instance.Material;
                    }

                    if (element.typeElement == REXElementType.BEAM)
                    {
                        // The two beam tests exclude each other: once the first raises freeWidth
                        // to width, the second compares width < width and fails. Example: a
                        // concrete beam 0.3 wide followed by a non-concrete beam 0.5 wide ends
                        // with freeKind 2, because the wider beam overwrites the kind.
                        if (material == Autodesk.Revit.Structural.Enums.Material.Concrete && freeWidth < width)
                        {
                            hasFree = true;
                            freeKind = 1;
                            freeWidth = width;
                        }
                        if (material != Autodesk.Revit.Structural.Enums.Material.Concrete && freeWidth < width)
                        {
                            hasFree = true;
                            freeKind = 2;
                            freeWidth = width;
                        }
                    }
                    else if (element.typeElement == REXElementType.COLUMN && material == Autodesk.Revit.Structural.Enums.Material.Concrete ||
                        element.typeElement == REXElementType.FOUNDATION && material == Autodesk.Revit.Structural.Enums.Material.Concrete ||
                        element.typeElement == REXElementType.FOUNDATION && material == Autodesk.Revit.Structural.Enums.Material.Other)
                    {
                        if ((position == FlagSet.Third) && (topWidth < width))
                        {
                            hasTop = true;
                            topKind = 1;
                            topWidth = width;
                        }
                        if ((position == FlagSet.Fourth) && (baseWidth < width))
                        {
                            hasBase = true;
                            baseKind = 1;
                            baseWidth = width;
                        }
                        if ((position == FlagSet.FREE) && (topWidth < width))
                        {
                            hasTop = true;
                            topKind = 1;
                            topWidth = width;
                        }
                        if ((position == FlagSet.FREE) && (baseWidth < width))
                        {
                            hasBase = true;
                            baseKind = 1;
                            baseWidth = width;
                        }
                    }
                    else if (element.typeElement == REXElementType.COLUMN)
                           {
                        if ((position == FlagSet.Third) && (topWidth < width))
                        {
                            hasTop = true;
                            topKind = 2;
                            topWidth = width;
                        }
                        if ((position == FlagSet.Fourth) && (baseWidth < width))
                        {
                            hasBase = true;
                            baseKind = 2;
                            baseWidth = width;
                        }
                        if ((position == FlagSet.FREE) && (topWidth < width))
                        {
                            hasTop = true;
                            topKind = 2;
                            topWidth = width;
                        }
                        if ((position == FlagSet.FREE) && (baseWidth < width))
                        {
                            hasBase = true;
                            baseKind = 2;
                            baseWidth = width;
                        }
                    }
                    else if (element.typeElement == REXElementType.WALL)
                    {
                        if ((position == FlagSet.Third) && (topWidth < width))
                        {
                            hasTop = true;
                            topKind = 2;
                            topWidth = width;
                        }
                        if ((position == FlagSet.Fourth) && (baseWidth < width))
                        {
                            hasBase = true;
                            baseKind = 2;
                            baseWidth = width;
                        }
                        if ((position == FlagSet.FREE) && (topWidth < width))
                        {
                            hasTop = true;
                            topKind = 2;
                            topWidth = width;
                        }
                        if ((position == FlagSet.FREE) && (baseWidth < width))
                        {
                            hasBase = true;
                            baseKind = 2;
                            baseWidth = width;
                        }
                    }
                }

                // At most one bit of each pair is set, because each slot holds a single kind.
                // Example: a concrete column 0.4 wide at Third and a wall 0.3 wide at Fourth give
                // Color | Length. If a non-concrete column 0.6 wide at Third followed, the top
                // slot would switch to kind 2, giving Grade instead of Color.
                if (hasBase && baseKind == 1)
                {
                    result |= ExportField.Diameter;
                }

                if (hasBase && baseKind == 2)
                {
                    result |= ExportField.Length;
                }
                if (hasFree && freeKind == 1)
                {
                    result |= ExportField.Position;
                }
                if (hasFree && freeKind == 2)
                {
                    result |= ExportField.Flag;
                }
                if (hasTop && topKind == 1 )
                {
                    result |= ExportField.Color;
                }
                if (hasTop && topKind ==2)
                {
                    result |= ExportField.Grade;
                }

                return result;
            }

            /// <summary>
            /// Keeps only the bits for the sides named in kind: Start picks the base pair (Diameter
            /// before Length), End the top pair (Color before Grade), Single the free pair
            /// (Position before Flag). The classification itself ignores kind, so neighbours
            /// outside kind can still decide which bit appears. Example: kind Start | End with
            /// sides Diameter | Grade | Flag returns Name | Diameter | Grade.
            /// </summary>
            public ExportField GetSideFor(ConnectorKind kind) // Привести Free, Beam, Top, Base к одному значению
            {
                ExportField sides = ComputeSectionSide();
                ExportField result = ExportField.Name;

                if ((kind & ConnectorKind.Start) != 0) //есть ли достуаемый Base.
                {
                    if ((sides & ExportField.Diameter) != 0)
                    {
                        result |= ExportField.Diameter;

                    }
                    else if ((sides & ExportField.Length) != 0)
                    {
                        result |= ExportField.Length;
                    }
                }
                if ((kind & ConnectorKind.End) != 0) // есть ли достуаемый Тop.
                {
                    if ((sides & ExportField.Color) != 0)
                    {
                        result |= ExportField.Color;

                    }
                    else if ((sides & ExportField.Grade) != 0)
                    {
                        result |= ExportField.Grade;
                    }
                }
                if ((kind & ConnectorKind.Single) != 0) //есть ли достуаемый Free.
                {
                    if ((sides & ExportField.Position) != 0)
                    {
                        result |= ExportField.Position;

                    }
                    else if ((sides & ExportField.Flag) != 0)
                    {
                        result |= ExportField.Flag;
                    }
                }
                return result;
            }
            /// <summary>
            /// Returns the group's own list, not a copy, so changes made by the caller alter the
            /// group.
            /// </summary>
            public List<REXElement> GetElementList () // получаем элементы к которым примыкаем
            {

                return Elements;
            }
            /// <summary>
            /// Collects Elements[i] for each Positions[i] that Matches accepts, keeping list order.
            /// The result is a new list and is empty when nothing matches.
            /// </summary>
            public List<REXElement> FilterElements(ConnectorKind kind) // получаем все элементы по привязке
            {
                List<REXElement> elements = new List<REXElement>();

                // Проходим по сторонам
                for (int idx = 0; idx < Positions.Count; idx++)   // без проверки настоящая ли это сторона
                {
                    FlagSet position = Positions[idx];

                    if (Matches(position, kind))
                    {
                        elements.Add(Elements[idx]);
                    }
                }

                return elements;
            }
            /// <summary>
            /// True as soon as one position matches kind. ElementSectionSet uses this test to
            /// decide whether a group counts as active.
            /// </summary>
            public bool HasPosition(ConnectorKind kind)
            {
                for (int idx = 0; idx < Positions.Count; idx++)   // без проверки настоящая ли это сторона
                {
                    FlagSet position = Positions[idx];

                    // Есть нужный
                    if (Matches(position, kind))
                    {
                         return true;
                    }
                }
                return false;
            }
            /// <summary>
            /// Passes all three connector kinds at once, so every position, FREE included, takes
            /// part in the measure.
            /// </summary>
            public double GetDefaultDimension (REXElement element)
            {
                ConnectorKind kind = ConnectorKind.Single | ConnectorKind.Start | ConnectorKind.End;

                double decimal_size = ComputeMaxDimension(element, kind);

                return decimal_size;
            }
            /// <summary>
            /// Same measure, limited to positions that match kind.
            /// </summary>
            public double GetMaxDimension(REXElement element, ConnectorKind kind)
            {
                double decimal_size = ComputeMaxDimension(element, kind);

                return decimal_size;
            }
            // Есть нужный
            private bool Matches(FlagSet position, ConnectorKind kind)
            {
                if (((int)position & (int)kind) != 0 ||
                    (position == FlagSet.FREE &&
                    kind != ConnectorKind.Single))
                {
                    return true;
                }
                return false;
            }

            //Получаем толщину элемента по стороне
            private double ComputeMaxDimension(REXElement element, ConnectorKind kind)
            {
                double maxSize = 0d;
                double size = 0d;

                int neighbourAxis = 0;

                int elementAxis = GeometryMath.DominantAxis(element.rvtStartPoint, element.rvtEndPoint);
                if (elementAxis != 2)
                {
                    for (int idx = 0; idx < Elements.Count; idx++)
                    {
                        if (Matches(Positions[idx], kind))
                        {
                            REXElement neighbour = Elements[idx];
                            if (neighbour.sectionBase != null)
                            {
                                neighbourAxis = GeometryMath.DominantAxis(neighbour.rvtStartPoint, neighbour.rvtEndPoint);
                                if (neighbourAxis != 2)
                                {
                                    // GetJunctionWidth also reads the host's sectionBase.Dimens,
                                    // so the host needs a base section whenever such a neighbour
                                    // matches; only the neighbour's section is checked here.
                                    size = GetJunctionWidth(element, neighbour);
                                }
                                else
                                {
                                    if (neighbour.sectionBase.type != REX.Common.Geometry.REXSectionType.CYRCLE)
                                    { 
                                    size = GetSectionWidth(neighbour.sectionBase); 
                                    }
                                    else
                                    {
                                        size = neighbour.sectionBase.Dimens.rad*2d;
                                    }
                                }
                                if (maxSize < size)
                                {
                                    maxSize = size;
                                }
                            }

                        }
                    }
                }
                return maxSize;
            }

            /// <summary>
            /// Takes the bounding box of the contour and reads its first two points as opposite
            /// corners. The absolute X difference makes corner order irrelevant. Example: corners
            /// (0, 0, 0) and (0.4, 0.25, 0) give 0.4. A null section or an empty box gives 0.
            /// </summary>
            private double GetSectionWidth(ParamSection section)
            {
                if (section != null)
                {
                    XYZArray bounds =
                        GeometryMath.BoundingBox(section.rvtContourFaceCoord);

                    if (bounds.Size != 0)
                    {
                        XYZ first = bounds[0];
                        XYZ second = bounds[1];

                        return System.Math.Abs(first.X - second.X);
                    }
                }
                return 0;
            }

            /// <summary>
            /// Measures in plan how wide the neighbour's footprint is where it crosses the host. It
            /// flattens all four points to Z = 0, offsets the host axis by ±b/2 to get its two
            /// faces, and intersects the neighbour's axis with each face. It then offsets that
            /// crossing segment by ±h/2 of the neighbour and returns the X span of the four
            /// corners. Example: host from (0,0) to (10,0) with b 0.3 and neighbour along X = 5
            /// with h 0.4 cross at (5, ±0.15), giving X from 4.8 to 5.2, so 0.4.
            /// </summary>
            private double GetJunctionWidth(REXElement element, REXElement neighbour)
            {
                double elementWidth = element.sectionBase.Dimens.b;
                double neighbourHeight = neighbour.sectionBase.Dimens.h;
                XYZ start = element.rvtStartPoint;
                XYZ end = element.rvtEndPoint;
                XYZ neighbourStart = neighbour.rvtStartPoint;
                XYZ neighbourEnd = neighbour.rvtEndPoint;
                start.Z = 0d;
                end.Z = 0d;
                neighbourStart.Z = 0d;
                neighbourEnd.Z = 0d;

                XYZ direction = GeometryMath.Normalize(GeometryMath.Subtract(end, start));
                // A quarter turn of the unit axis gives the perpendicular used to step from the
                // axis to a face. The later half turn reverses it, so the second face lies a full
                // elementWidth away on the other side.
                direction = GeometryMath.RotateZ(direction, System.Math.PI / 2);
                start = GeometryMath.Add(start, GeometryMath.Scale(direction, elementWidth / 2));
                end = GeometryMath.Add(end, GeometryMath.Scale(direction, elementWidth / 2));
                direction = GeometryMath.RotateZ(direction, System.Math.PI);
                XYZ oppositeStart = GeometryMath.Add(start, GeometryMath.Scale(direction, elementWidth));
                XYZ oppositeEnd = GeometryMath.Add(end, GeometryMath.Scale(direction, elementWidth));

                XYZ firstCross = new XYZ();
                XYZ secondCross = new XYZ();
                // The two crossing points are where the neighbour's axis meets the host's two
                // faces, so the segment between them spans the host thickness along the neighbour.
                GeometryMath.IntersectLines(neighbourStart, neighbourEnd, start, end, false, out firstCross);
                GeometryMath.IntersectLines(neighbourStart, neighbourEnd, oppositeStart, oppositeEnd, false, out secondCross);
                direction = GeometryMath.Normalize(GeometryMath.Subtract(secondCross, firstCross));
                direction = GeometryMath.RotateZ(direction, System.Math.PI / 2);
                neighbourStart = GeometryMath.Add(firstCross, GeometryMath.Scale(direction, neighbourHeight / 2));
                neighbourEnd = GeometryMath.Add(secondCross, GeometryMath.Scale(direction, neighbourHeight / 2));
                direction = GeometryMath.RotateZ(direction, System.Math.PI);
                XYZ oppositeNeighbourStart = GeometryMath.Add(neighbourStart, GeometryMath.Scale(direction, neighbourHeight));
                XYZ oppositeNeighbourEnd = GeometryMath.Add(neighbourEnd, GeometryMath.Scale(direction, neighbourHeight));
                XYZArray contour = new XYZArray();
                contour.Append(neighbourStart);
                contour.Append(oppositeNeighbourStart);
                contour.Append(neighbourEnd);
                contour.Append(oppositeNeighbourEnd);
                XYZArray bounds = GeometryMath.BoundingBox(contour);

                // No absolute value is taken here, unlike GetSectionWidth, so the order of the
                // box's two corners sets the sign. The span is taken along global X, not along the
                // host.
                return bounds[1].X - bounds[0].X;
            }
        }
        #endregion //SectionGroup
        
        /// <summary>
        /// The connector kinds that every query filters by, set through Flags. Changing it changes
        /// which groups are active and therefore renumbers the indexes that all public index
        /// methods accept.
        /// </summary>
        protected ConnectorKind ActiveFlags;
        /// <summary>
        /// The element whose neighbours are grouped here; GetMaxWidth measures junctions against
        /// it.
        /// </summary>
        protected REXElement Host;

        /// <summary>
        /// One entry per successful AddGroup call, in call order. Raw positions in this list differ
        /// from the active indexes that the public methods take.
        /// </summary>
        private List<SectionGroup> groups; // Типы привязок // добавлять при создании объекта 

        /// <summary>
        /// Starts with no groups, and ActiveFlags holds the enum's zero value. With zero, no
        /// position passes the bit test in Matches, so only its FREE clause can make a group active
        /// until Flags is set.
        /// </summary>
        public ElementSectionSet(REXElement Object)
        {
            Host = Object;
            groups = new List<SectionGroup>();
        }

        public ConnectorKind Flags
        {
            get
            {
                return ActiveFlags;
            }
            set
            {
                ActiveFlags = value;
            }
        }

        public void ClearGroups()
        {
            // Очищаем привязки
            groups.Clear();
        }
        // Запись привязки к стороне (списки объектов и типов привязок)
        public bool AddGroup(List<REXElement> elements, List<FlagSet> positions)
        {
            if (elements.Count == positions.Count)
            {
                SectionGroup group = new SectionGroup();
                group.Positions = positions;
                group.Elements = elements;

                groups.Add(group);

                return true;
            }

            return false;
        }
        // Есть ли привязка
        public virtual bool IsGroupActive(int index)
        {
            return IsGroupIndex(index) && groups[index].HasPosition(ActiveFlags);
        }
        // Получить кол-во свободных торцов и привязок
        /// <summary>
        /// Получить кол-во свободных торцов и привязок
        /// </summary>
        /// <returns>Кол-во свободных торцов и привязок</returns>
        public int GroupCount()
        {
            return groups.Count;
        }

        // Получить кол-во учитываемых свободных торцов и привязок
        public int CountActiveGroups()
        {
            int activeCount = 0;

            for(int groupIndex = 0;  groupIndex < groups.Count; groupIndex++)
            {
                if(IsGroupActive(groupIndex))
                {
                    activeCount++;
                }
            }

            return activeCount;
        }

        // Получить сторону
        public FlagSet GetPosition(int index)
        {
            if (IsActiveIndex(index))
            {
                int groupIndex = ToGroupIndex(index);

                if (groupIndex >= 0)
                {
                    return groups[groupIndex].ComputePosition(ActiveFlags);
                }
            }

            return FlagSet.None;
        }

        // Получить Free Beam Top Bot для определенной стороны
        public ExportField GetSectionSide(int index)
        {
            if (IsActiveIndex(index))
            {
                int groupIndex = ToGroupIndex(index);

                if (groupIndex >= 0)
                {
                    return groups[groupIndex].GetSideFor(ActiveFlags);
                }
            }

            return ExportField.Name;
        }
        //Определяем Есть ли общие геометрии
        public bool HasMultipleElements(int index)
        {
            List<REXElement> elements = GetElements(index);
            if (elements.Count <= 1)
                return false;
            return true;
        }

        //Получаем первую геометрию со стороны
        public REXElement GetFirstElement(int index)
        {
            if (IsActiveIndex(index))
            {
                List<REXElement> elements = GetElements(index);
                if (elements.Count != 0)
                    return elements[0] != null ? elements[0] : null;
            }
            return null;
        }

        // Получить сечение (Free Beam Top For определенной стороны) !ТИП СЕЧЕНИЯ! Размер для данной стенки
        public ParamSection GetParamSection(int index, REXSectionTypeCut t)
        {
            ParamSection w = new ParamSection();

            if (IsActiveIndex(index))
            {
                int groupIndex = ToGroupIndex(index);

                if (groupIndex >= 0)
                {
                    REXElement element = GetFirstElement(index);

                    if (element != null)
                    {
                        if (t == REXSectionTypeCut.BASE)
                        {
                            if (element.sectionBase != null)
                            {
                                w = element.sectionBase;
                            }
                        }
                        else if (t == REXSectionTypeCut.TOP)
                        {
                            if (element.sectionTop != null)
                            {
                                w = element.sectionTop;
                            }
                        }
                        else if (t == REXSectionTypeCut.ALONG)
                        {
                            if (element.sectionLong != null)
                            {
                                w = element.sectionLong;
                            }
                        }
                        else if (t == REXSectionTypeCut.WIDTH)
                        {
                            if (element.sectionWidth != null)
                            {
                                w = element.sectionWidth;
                            }
                        }
                    } else
                    {
                        return null;
                    }
                }
            }

            return w;
        }
        //получить список всех элементов
        public List<REXElement> GetElements(int index)
        {
            if (IsActiveIndex(index))
            {
                int groupIndex = ToGroupIndex(index);

                if (groupIndex >= 0)
                {
                    return groups[groupIndex].FilterElements(ActiveFlags);
                }
            }

            return new List<REXElement>();
        }

        // Получить список сечений (Free Beam Top For определенной стороны) !ТИП СЕЧЕНИЯ!
        public List<ParamSection> GetParamSections(int index, REXSectionTypeCut t)
        {
            List<ParamSection> sections = new List<ParamSection>();
            if (IsActiveIndex(index))
            {
                int groupIndex = ToGroupIndex(index);

                if (groupIndex >= 0)
                {

                    List<REXElement> result = groups[groupIndex].FilterElements(ActiveFlags);
                    int i;
                    for (i = 0; i < result.Count; i++)
                    {
                        if (t == REXSectionTypeCut.BASE)
                        {
                            if (result[i].sectionBase != null)
                            {
                                sections.Add(result[i].sectionBase);
                            }
                        }
                        else if (t == REXSectionTypeCut.TOP)
                        {
                            if (result[i].sectionTop != null)
                            {
                                sections.Add(result[i].sectionTop);
                            }
                        }
                        else if (t == REXSectionTypeCut.ALONG)
                        {
                            if (result[i].sectionLong != null)
                            {
                                sections.Add(result[i].sectionLong);
                            }
                        }
                        else if (t == REXSectionTypeCut.WIDTH)
                        {
                            if (result[i].sectionWidth != null)
                            {
                                sections.Add(result[i].sectionWidth);
                            }
                        }
                    }
                }
            }
            return sections;
        }

        // Получить толщину привязанного сечения
        /// <summary>
        /// Получить толщину привязанного сечения
        /// </summary>
        /// <param name="index">Индекс учитываемой привязки</param>
        /// <returns>Толщина привязанного сечения</returns>
        public double GetMaxWidth(int index)
        {
            if (IsActiveIndex(index))
            {
                int groupIndex = ToGroupIndex(index);

                if (groupIndex >= 0)
                {
                    return groups[groupIndex].GetMaxDimension(Host, ActiveFlags);
                }
            }

            return 0;
        }

        // Получить номер в массиве из глобального индекса (смотря скольку всего и какие используем)
        private int ToGroupIndex(int index)
        {
            int activeIndex = -1; // -1 не найден

            for (int groupIndex = 0; groupIndex < groups.Count; groupIndex++)
            {
                if (IsGroupActive(groupIndex)) // если поддерживаем
                {
                    activeIndex++; // номер
                }

                // This check also runs on inactive groups, but it can only succeed right after an
                // active group raised activeIndex. An inactive group leaves the count at a value
                // that has already failed, and the starting -1 never equals a valid index.
                if (index == activeIndex) // нужный
                {
                    return groupIndex;
                }
            }

            return activeIndex;
        }

        /// <summary>
        /// Bounds the index against the active count, not against GroupCount.
        /// </summary>
        private bool IsActiveIndex(int index)
        {
            if (index >= 0 &&
                index < CountActiveGroups())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Bounds a raw position against the full list of groups.
        /// </summary>
        private bool IsGroupIndex(int index)
        {
            if (index >= 0 &&
                index < groups.Count)
            {
                return true;
            }
            return false;
        }
    }
    #endregion //Класс ElementSectionSet

}

namespace WindowHandles
{
    /// <summary>
    /// Класс определяет взаимодействие с родительским интерфейсом.
    /// </summary>
    #region WinWinForm
    internal struct WindowHandle : System.Windows.Forms.IWin32Window
    {
        /// <summary>
        /// The native handle given at construction; a default-constructed struct holds zero.
        /// </summary>
        private nint windowHandle;

        /// <summary>
        /// Binds the user32 GetClassName function. It copies the class name of the window into the
        /// buffer, writing at most nMaxCount characters including the terminator, and returns the
        /// number of characters copied, or 0 on failure.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetClassName")]

        private static extern int GetClassName(nint hWnd, [Out] System.Text.StringBuilder lpClassName, int nMaxCount);

        /// <summary>
        /// Wraps the handle as given, without checking it.
        /// </summary>
        public WindowHandle(nint handle)
        {
            windowHandle = handle;
        }

        /// <summary>
        /// Uses a buffer of 256 characters that matches the count passed to the call. The returned
        /// length trims the text, so a failed call gives an empty string.
        /// </summary>
        public string ReadClassName()
        {
            System.Text.StringBuilder className = new System.Text.StringBuilder(256);

            int length = GetClassName(windowHandle, className, 256);     
                
            return className.ToString(0, length);
        }

        /// <summary>
        /// Satisfies IWin32Window, so the struct can be passed wherever Windows Forms expects an
        /// owner window, such as the owner of a dialog.
        /// </summary>
        public nint Handle
        {
            get
            {
                return windowHandle;
            } 
        }

        /// <summary>
        /// Lets a WindowHandle be passed directly where a raw nint handle is expected.
        /// </summary>
        public static implicit operator nint(WindowHandle a)
        {
            return a.Handle;
        }
    }
    #endregion //WinWinForm
}
