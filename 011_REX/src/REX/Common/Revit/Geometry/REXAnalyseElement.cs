/*
 * Builds REXElement descriptions of Revit walls, floors, openings, continuous footings and family
 * instances whose category is exactly structural column, structural framing, structural foundation
 * or wall. The public GetElem methods choose a nested builder by runtime type and category. Each
 * builder is itself a REXElement: it reads the element's geometry with the one shared Options
 * object, fills its inherited box, start and end points, local transform and sections, and returns
 * itself, a REXElementLine or REXElementArc built from itself, or null when the geometry does not
 * match what that path expects. After a builder returns, AnalyzeElem multiplies every length by
 * 0.3048 when the instance was created with the unit flag set. TransformElem re-expresses a
 * finished element in another frame through ElementTransformer, which reads points in the
 * element's current frame and writes them in the new one.
 */
using System;
using System.Collections.Generic;

using App.Geometry;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Structural;
using REX.Common.Geometry;

namespace REX.Common.Revit.Geometry
{
    /// <summary>
    /// Entry point for turning one Revit element at a time into a REXElement. It holds the command
    /// data, a single geometry Options object that every builder call receives, and the flag chosen
    /// at construction that decides whether results are scaled.
    /// </summary>
    public class REXAnalyseElement
    {
        /// <summary>
        /// Kept only so the constructors can reach Application.Create; no other member reads it
        /// after construction.
        /// </summary>
        private ExternalCommandData m_commandData = null;
        /// <summary>
        /// Created once per instance and passed unchanged to every builder, so every element
        /// analysed by one instance is read with the same geometry options.
        /// </summary>
        private Autodesk.Revit.Geometry.Options m_geomOptions;

        /// <summary>
        /// When true, AnalyzeElem scales every length of a finished element by 0.3048. It is fixed
        /// at construction and nothing later changes it.
        /// </summary>
        private bool m_bCalculateToREXUnit = false;

        /// <summary>
        /// Use this overload to get scaled results; passing false behaves exactly like the
        /// single-argument constructor.
        /// </summary>
        public REXAnalyseElement(ExternalCommandData commandData, bool calcToREXUnit)
        {
            m_bCalculateToREXUnit = calcToREXUnit;
            m_commandData = commandData;
            // The options must come from the application's creation API. Setting ComputeReferences
            // asks Revit to include references in the geometry that builders later read through
            // get_Geometry.
            m_geomOptions = m_commandData.Application.Create.NewGeometryOptions();
            m_geomOptions.ComputeReferences = true;
        }

        /// <summary>
        /// Same setup as the two-argument constructor with the unit flag off, so AnalyzeElem leaves
        /// results untouched.
        /// </summary>
        public REXAnalyseElement(ExternalCommandData commandData)
        {
            m_bCalculateToREXUnit = false;
            m_commandData = commandData;
            m_geomOptions = m_commandData.Application.Create.NewGeometryOptions();
            m_geomOptions.ComputeReferences = true;
        }

        /// <summary>
        /// Post-processing step run on every GetElem result. It does nothing unless the unit flag
        /// is set. A null element is safe: the null check skips the common members and the arc cast
        /// also yields null. Base points are scaled in place through TransformPx, while contours,
        /// section origins and the arc centre are replaced by new objects from the copying helpers.
        /// </summary>
        private void AnalyzeElem(REXElement rexElem)
        {
            if (m_bCalculateToREXUnit)
            {
                if (rexElem != null)
                {
                    // rvtBox is an array of points, so the array overload scales each corner in
                    // place.
                    TransformPx(rexElem.rvtBox);
                    TransformPx(rexElem.rvtEndPoint);
                    TransformPx(rexElem.rvtStartPoint);
                    // Only the origin is scaled. BasisX, BasisY and BasisZ are direction vectors
                    // and must stay unscaled, or they would stop being unit length.
                    TransformPx(rexElem.rvtTransform.Origin);

                    // Each of the four sections may be null on some element types;
                    // TransformSection skips null ones.
                    TransformSection(rexElem.sectionBase);
                    TransformSection(rexElem.sectionLong);
                    TransformSection(rexElem.sectionTop);
                    TransformSection(rexElem.sectionWidth);
                }
                // Arc elements carry extra lengths beyond the shared members. Example: a radius of
                // 10 becomes 3.048 and an arc length of 5 becomes 1.524.
                REXElementArc rexArc = rexElem as REXElementArc;
                if (rexArc != null)
                {
                    rexArc.radius = TransformToRex(rexArc.radius);
                    rexArc.Length = TransformToRex(rexArc.Length);
                    // The centre is replaced by a new scaled XYZ and assigned back, unlike the
                    // base points above, which are changed in place.
                    rexArc.rvtCenterPoint = TransformXYZ(rexArc.rvtCenterPoint);
                }
            }
        }

        /// <summary>
        /// Scales one section: a new contour array replaces the old one, both face and section
        /// transform origins are moved, and every Dimens length is multiplied. A null section is
        /// ignored. The flag is checked again here, so a call with the flag off changes nothing.
        /// </summary>
        private void TransformSection(ParamSection Section)
        {
            if (m_bCalculateToREXUnit && Section != null)
            {
                // TransformXYZArray returns a fresh array, so the old contour object is left as it
                // was and the property is pointed at the scaled copy.
                Section.rvtContour = TransformXYZArray(Section.rvtContour);
                Section.transformFace.Origin = TransformXYZ(Section.transformFace.Origin);
                Section.transformSect.Origin = TransformXYZ(Section.transformSect.Origin);
                // Dimens holds widths, heights, thicknesses and radii of the parametric section;
                // all are lengths and get the same 0.3048 factor. Example: h = 2 becomes 0.6096.
                Section.Dimens.b = TransformToRex(Section.Dimens.b);
                Section.Dimens.b2 = TransformToRex(Section.Dimens.b2);
                Section.Dimens.bf = TransformToRex(Section.Dimens.bf);
                Section.Dimens.bf2 = TransformToRex(Section.Dimens.bf2);
                Section.Dimens.h = TransformToRex(Section.Dimens.h);
                Section.Dimens.hadd = TransformToRex(Section.Dimens.hadd);
                Section.Dimens.hadd2 = TransformToRex(Section.Dimens.hadd2);
                Section.Dimens.r = TransformToRex(Section.Dimens.r);
                Section.Dimens.r2 = TransformToRex(Section.Dimens.r2);
                Section.Dimens.rad = TransformToRex(Section.Dimens.rad);
                Section.Dimens.tf = TransformToRex(Section.Dimens.tf);
                Section.Dimens.tf2 = TransformToRex(Section.Dimens.tf2);
                Section.Dimens.tw = TransformToRex(Section.Dimens.tw);
                Section.Dimens.w = TransformToRex(Section.Dimens.w);
                Section.Dimens.w2 = TransformToRex(Section.Dimens.w2);
            }
        }

        /// <summary>
        /// In-place scaling of every point in an array. A null array is ignored and an empty one
        /// leaves the loop without work.
        /// </summary>
        private void TransformPx(XYZArray rvtXYZArray)
        {
            if (rvtXYZArray != null)
            {
                // Index loop over Size because the array is read through its indexer; each point
                // is handed to the single-point overload.
                for (int ii = 0; ii < rvtXYZArray.Size; ++ii)
                {
                    TransformPx(rvtXYZArray[ii]);
                }
            }
        }

        /// <summary>
        /// Mutates X, Y and Z of the given point instead of creating a new one. Example: (10, 0, 3)
        /// becomes (3.048, 0, 0.9144). A null point is ignored.
        /// </summary>
        private void TransformPx(XYZ p)
        {
            if (p != null)
            {
                p.X = TransformToRex(p.X);
                p.Y = TransformToRex(p.Y);
                p.Z = TransformToRex(p.Z);
            }
        }

        /// <summary>
        /// Copying counterpart of TransformPx for arrays. It builds and returns a new array of new
        /// scaled points and leaves the input untouched; null input is returned as null.
        /// </summary>
        private XYZArray TransformXYZArray(XYZArray rvtXYZArray)
        {
            if (rvtXYZArray != null)
            {
                // Points are appended in input order, so a closed contour whose last point repeats
                // its first stays closed after scaling.
                XYZArray newList = new XYZArray();
                for (int ii = 0; ii < rvtXYZArray.Size; ++ii)
                {
                    newList.Append(TransformXYZ(rvtXYZArray[ii]));
                }
                return newList;
            }
            return rvtXYZArray;
        }

        /// <summary>
        /// Returns a new scaled point rather than changing the argument; null is passed through
        /// unchanged.
        /// </summary>
        private XYZ TransformXYZ(XYZ rvtXYZ)
        {
            if (rvtXYZ != null)
            {
                XYZ newItem = new XYZ(TransformToRex(rvtXYZ.X),
                                      TransformToRex(rvtXYZ.Y),
                                      TransformToRex(rvtXYZ.Z));
                return newItem;
            }
            return rvtXYZ;
        }

        /// <summary>
        /// The single scaling rule used everywhere in this class. Example: 12.5 becomes 12.5 ×
        /// 0.3048 = 3.81. Zero stays zero and negative values keep their sign.
        /// </summary>
        private double TransformToRex(double fromRvt)
        {
            return (fromRvt * 0.3048);
        }

        /// <summary>
        /// True only when the category's integer id equals the enum value, so only the exact
        /// built-in category matches. It expects a non-null category, because the Id is read
        /// directly.
        /// </summary>
        private bool IsCategoryExact(Category category, BuiltInCategory builtInCategory)
        {
            if (category.Id.Value == (int)builtInCategory)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shorthand for the geometry-only analysis type.
        /// </summary>
        public REXElement GetElem(Autodesk.Revit.Element familyInst)
        {
            return GetElem(familyInst, REXAnalizeType.GEOMETRY);
        }

        /// <summary>
        /// Dispatches on runtime type, with FamilyInstance tested first and then ContFooting, Wall,
        /// Opening and Floor. All casts are made up front and only the first non-null one in that
        /// order is used. A family instance whose category is none of the four listed, or an
        /// element matching no cast, leaves the result null.
        /// </summary>
        public REXElement GetElem(Autodesk.Revit.Element familyInst, REXAnalizeType AnalizeType)
        {
            REXElement newElem = null;
            Wall wall = familyInst as Wall;
            Floor floor = familyInst as Floor;
            Opening opening = familyInst as Opening;
            ContFooting cfItem = familyInst as ContFooting;
            // A wall can also be a family instance in the wall category; that case is caught here
            // and analysed from the instance's own geometry rather than through the Wall branch
            // below.
            FamilyInstance famInst = familyInst as FamilyInstance;
            if (famInst != null)
            {
                // Each category gets a fresh builder constructed around the element. The builder
                // stores the element and later becomes, or yields, the returned REXElement, so
                // builders are not reused between calls.
                if (IsCategoryExact(famInst.Category, BuiltInCategory.OST_StructuralColumns))
                {
                    // Column path: AnalyseColumn uses the analytical profile when there is one and
                    // otherwise falls back to solid geometry.
                    ColumnElementBuilder rexColumn = new ColumnElementBuilder(familyInst);
                    newElem = rexColumn.AnalyseColumn(m_geomOptions, famInst, AnalizeType);
                }
                else if (IsCategoryExact(famInst.Category, BuiltInCategory.OST_StructuralFraming))
                {
                    // Framing path: the same profile-or-geometry choice as columns, with
                    // beam-specific start, end and section handling.
                    BeamElementBuilder rexBeam = new BeamElementBuilder(familyInst);
                    newElem = rexBeam.AnalyseBeam(m_geomOptions, famInst, AnalizeType);
                }
                else if (IsCategoryExact(famInst.Category, BuiltInCategory.OST_StructuralFoundation))
                {
                    // Structural foundation instances: the kind of analytical model decides which
                    // of three analyses runs.
                    FoundationElementBuilder rexFoundation = new FoundationElementBuilder(familyInst);
                    newElem = rexFoundation.AnalyseFoundation(m_geomOptions, famInst, AnalizeType);
                }
                else if (IsCategoryExact(famInst.Category, BuiltInCategory.OST_Walls))
                {
                    // Wall-category family instances use AnalyseFamilyInstance, which builds
                    // straight sections from the bounding box instead of cutting the solid's
                    // faces.
                    WallElementBuilder rexWall = new WallElementBuilder(familyInst);
                    newElem = rexWall.AnalyseFamilyInstance(m_geomOptions, famInst, AnalizeType);
                }
            }
            else if (cfItem != null)
            {
                // Continuous footings share the foundation builder but go through
                // AnalyseContFooting, which needs a 3D analytical model.
                FoundationElementBuilder rexFoundation = new FoundationElementBuilder(familyInst);
                newElem = rexFoundation.AnalyseContFooting(m_geomOptions, cfItem, AnalizeType);
            }
            else if (wall != null)
            {
                // System walls need an AnalyticalModelWall; without one AnalyseWall returns null.
                WallElementBuilder rexWall = new WallElementBuilder(familyInst);
                newElem = rexWall.AnalyseWall(m_geomOptions, wall, AnalizeType);
            }
            else if (opening != null)
            {
                // Openings produce a result only when hosted by a wall; floor-hosted ones come
                // back null.
                OpeningElementBuilder rexOpening = new OpeningElementBuilder(familyInst);
                newElem = rexOpening.AnalyseOpening(m_geomOptions, opening, AnalizeType);
            }
            else if (floor != null)
            {
                // Floors need an analytical floor with at least two curves.
                FloorElementBuilder rexFloor = new FloorElementBuilder(familyInst);
                newElem = rexFloor.AnalyseFloor(m_geomOptions, floor, AnalizeType);
            }

            // Runs on every path, including a null result, so callers get scaled values whenever
            // the unit flag is set.
            AnalyzeElem(newElem);
            return newElem;
        }

        /// <summary>
        /// Same dispatch as GetElem over all five element kinds, with the analysis type fixed to
        /// GEOMETRY.
        /// </summary>
        public REXElement GetElemConcrete(Autodesk.Revit.Element familyInst)
        {
            REXElement newElem = null;
            Wall wall = familyInst as Wall;
            Floor floor = familyInst as Floor;
            Opening opening = familyInst as Opening;
            ContFooting cfItem = familyInst as ContFooting;
            FamilyInstance famInst = familyInst as FamilyInstance;
            if (famInst != null)
            {
                if (IsCategoryExact(famInst.Category, BuiltInCategory.OST_StructuralColumns))
                {
                    ColumnElementBuilder rexColumn = new ColumnElementBuilder(familyInst);
                    newElem = rexColumn.AnalyseColumn(m_geomOptions, famInst, REXAnalizeType.GEOMETRY);
                }
                else if (IsCategoryExact(famInst.Category, BuiltInCategory.OST_StructuralFraming))
                {
                    BeamElementBuilder rexBeam = new BeamElementBuilder(familyInst);
                    newElem = rexBeam.AnalyseBeam(m_geomOptions, famInst, REXAnalizeType.GEOMETRY);
                }
                else if (IsCategoryExact(famInst.Category, BuiltInCategory.OST_StructuralFoundation))
                {
                    FoundationElementBuilder rexFoundation = new FoundationElementBuilder(familyInst);
                    newElem = rexFoundation.AnalyseFoundation(m_geomOptions, famInst, REXAnalizeType.GEOMETRY);
                }
                else if (IsCategoryExact(famInst.Category, BuiltInCategory.OST_Walls))
                {
                    WallElementBuilder rexWall = new WallElementBuilder(familyInst);
                    newElem = rexWall.AnalyseFamilyInstance(m_geomOptions, famInst, REXAnalizeType.GEOMETRY);
                }
            }
            else if (cfItem != null)
            {
                FoundationElementBuilder rexFoundation = new FoundationElementBuilder(familyInst);
                newElem = rexFoundation.AnalyseContFooting(m_geomOptions, cfItem, REXAnalizeType.GEOMETRY);
            }
            else if (wall != null)
            {
                WallElementBuilder rexWall = new WallElementBuilder(familyInst);
                newElem = rexWall.AnalyseWall(m_geomOptions, wall, REXAnalizeType.GEOMETRY);
            }
            else if (opening != null)
            {
                OpeningElementBuilder rexOpening = new OpeningElementBuilder(familyInst);
                newElem = rexOpening.AnalyseOpening(m_geomOptions, opening, REXAnalizeType.GEOMETRY);
            }
            else if (floor != null)
            {
                FloorElementBuilder rexFloor = new FloorElementBuilder(familyInst);
                newElem = rexFloor.AnalyseFloor(m_geomOptions, floor, REXAnalizeType.GEOMETRY);
            }

            AnalyzeElem(newElem);
            return newElem;
        }

        /// <summary>
        /// Only structural columns and framing are handled, with analysis type STEEL; walls,
        /// floors, openings, footings and family instances of other categories return null.
        /// </summary>
        public REXElement GetElemSteel(Autodesk.Revit.Element familyInst)
        {
            REXElement newElem = null;
            // Non-family-instance elements never reach a builder here, so the result stays null.
            FamilyInstance famInst = familyInst as FamilyInstance;
            if (famInst != null)
            {
                if (IsCategoryExact(famInst.Category, BuiltInCategory.OST_StructuralColumns))
                {
                    ColumnElementBuilder rexColumn = new ColumnElementBuilder(familyInst);
                    newElem = rexColumn.AnalyseColumn(m_geomOptions, famInst, REXAnalizeType.STEEL);
                }
                else if (IsCategoryExact(famInst.Category, BuiltInCategory.OST_StructuralFraming))
                {
                    BeamElementBuilder rexBeam = new BeamElementBuilder(familyInst);
                    newElem = rexBeam.AnalyseBeam(m_geomOptions, famInst, REXAnalizeType.STEEL);
                }
            }

            AnalyzeElem(newElem);
            return newElem;
        }

        /// <summary>
        /// Covers the same two categories as GetElemSteel but passes GEOMETRY rather than STEEL.
        /// </summary>
        public REXElement GetElemWood(Autodesk.Revit.Element familyInst)
        {
            REXElement newElem = null;
            FamilyInstance famInst = familyInst as FamilyInstance;
            if (famInst != null)
            {
                if (IsCategoryExact(famInst.Category, BuiltInCategory.OST_StructuralColumns))
                {
                    ColumnElementBuilder rexColumn = new ColumnElementBuilder(familyInst);
                    newElem = rexColumn.AnalyseColumn(m_geomOptions, famInst, REXAnalizeType.GEOMETRY);
                }
                else if (IsCategoryExact(famInst.Category, BuiltInCategory.OST_StructuralFraming))
                {
                    BeamElementBuilder rexBeam = new BeamElementBuilder(familyInst);
                    newElem = rexBeam.AnalyseBeam(m_geomOptions, famInst, REXAnalizeType.GEOMETRY);
                }
            }

            AnalyzeElem(newElem);
            return newElem;
        }

        /// <summary>
        /// Wraps the TransformDbl in a TransformRvt and hands over to the other overload.
        /// </summary>
        public REXElement TransformElem(REXElement rexElem, TransformDbl transfDbl)
        {
            TransformRvt transfRvt = new TransformRvt(transfDbl);
            return TransformElem(rexElem, transfRvt);
        }

        /// <summary>
        /// A new ElementTransformer is created for each call. It copies the element's state and
        /// returns a new element expressed in transfRvt, or null when the element's curve type is
        /// none of line, arc or other.
        /// </summary>
        public REXElement TransformElem(REXElement rexElem, TransformRvt transfRvt)
        {
            ElementTransformer rexTransform = new ElementTransformer();
            return rexTransform.Transform(rexElem, transfRvt);
        }

        /// <summary>
        /// Builder for walls, both system walls and wall-category family instances. Each successful
        /// path fills four sections (BASE, TOP, WIDTH and ALONG) in the wall's local frame, where X
        /// runs along the wall and Z is vertical.
        /// </summary>
        class WallElementBuilder : REXElement
        {
            public WallElementBuilder(Autodesk.Revit.Element familyInst)
                : base(familyInst)
            {
                // Marks the builder so every result built from it reports the WALL element type.
                m_typeElement = REXElementType.WALL;
            }

            public REXElement AnalyseWall(Autodesk.Revit.Geometry.Options geomOptions, Wall w, REXAnalizeType analizeType)
            {
                // Stored before analysis so the element returned from this builder carries the
                // requested analysis type.
                m_anlizeType = analizeType;
                // Analysis is driven by the wall's solid geometry. The analytical model only has
                // to exist, and a wall without an AnalyticalModelWall gives null.
                AnalyticalModelWall awall = w.AnalyticalModel as AnalyticalModelWall;
                if (awall != null)
                {
                    return GetWallAnalycy(geomOptions, w, awall);
                }
                return null;
            }

            /// <summary>
            /// Family-instance walls are read through m_familyInst, the element given to the
            /// constructor, so the geometry analysed is that of the element passed to GetElem.
            /// </summary>
            public REXElement AnalyseFamilyInstance(Autodesk.Revit.Geometry.Options geomOptions, FamilyInstance famInstWall, REXAnalizeType analizeType)
            {
                m_anlizeType = analizeType;
                return GetWallAnalycyInstance(geomOptions);
            }

            /// <summary>
            /// Shared pipeline for system walls: read the solids, build a local frame, then either
            /// cut sections along an arc or cut the straight solid by its box, normalise the four
            /// contours to rectangles, and create the sections. Every failed check falls through to
            /// the final null.
            /// </summary>
            private REXElement GetWallAnalycy(Autodesk.Revit.Geometry.Options geomOptions, Wall w, AnalyticalModelWall aw)
            {
                // Geometry is read with the shared options from the element stored by the
                // constructor.
                Autodesk.Revit.Geometry.Element geoRValement = m_familyInst.get_Geometry(geomOptions);
                if (geoRValement != null && geoRValement.Objects.Size != 0)
                {
                    bool isLiniaFace = false;
                    List<Curve> curvelist = new List<Curve>();
                    List<Face[]> Faceslist = new List<Face[]>();

                    // GetGeomElement fills the curve and face lists from the geometry and returns
                    // whether the defining curves form a line, an arc or something else. That
                    // value is kept on the builder and decides the branch below.
                    m_typeCurveObj = GetGeomElement(geoRValement, curvelist, Faceslist);

                    // Both a defining curve and at least one face array are needed; a wall with
                    // neither solids nor curves ends as null.
                    if (curvelist.Count != 0 && Faceslist.Count != 0)
                    {
                        // The wall's location curve, when present, gives the frame; otherwise the
                        // frame is derived from the curves found in the geometry.
                        LocationCurve locCurve = w.Location as LocationCurve;
                        if (locCurve != null)
                        {
                            m_transform = CreateTransformFromCurve(locCurve.Curve);
                        }
                        else
                        {
                            m_transform = CreateTransformFromCurves(curvelist);
                        }
                        // Curved walls: the sections are cut in relation to the arc, and the
                        // result is a REXElementArc carrying centre, radius and length.
                        if (m_typeCurveObj == REXCurveType.IS_ARC)
                        {
                            if (isLiniaFace)
                            {
                                // Box without the local frame, versus the box measured in
                                // m_transform below; the frame must already be set for the second
                                // form.
                                m_Box = GetBox(Faceslist);
                            }
                            else
                            {
                                m_Box = GetBox(Faceslist, m_transform);
                            }

                            // The arc is taken from the curve list and drives both the end points
                            // and the section cuts.
                            Autodesk.Revit.Geometry.Arc ra = GetArc(curvelist);
                            // Sets m_StartPoint and m_EndPoint from the arc's ends in the local
                            // frame, at half the wall's height.
                            ReplayStartEndPoint(m_Box, ra, m_transform);

                            // Returns contours in the order base, top, width, along; the indices
                            // below rely on that order.
                            List<XYZArray> newlist = GetSectionListForSolid(Faceslist, ra, m_transform, isLiniaFace);
                            if (newlist.Count >= 3)
                            {
                                // Base and top are reduced to closed bounding rectangles, so an
                                // irregular footprint becomes five points.
                                newlist[0] = ObrGrawBase(newlist[0]);
                                newlist[1] = ObrGrawBase(newlist[1]);
                                // When the solid produced no width cut, one is synthesised from
                                // the base and top rectangles and the box heights.
                                if (newlist[2].Size == 0)
                                {
                                    newlist[2] = CreateGrawRectangle(newlist[0], newlist[1]);
                                }
                                // The along section is derived, not cut: base X extent combined
                                // with the height range of the width contour.
                                newlist[3] = GetREXListPoint(newlist[0], newlist[2]);

                                // The && chain stops at the first failure, so later sections are
                                // not created once an earlier one fails and the method returns
                                // null.
                                if (CreateGeomSection(newlist[0], REXSectionTypeCut.BASE)
                                    && CreateGeomSection(newlist[1], REXSectionTypeCut.TOP)
                                    && CreateGeomSection(newlist[2], REXSectionTypeCut.WIDTH)
                                    && CreateGeomSection(newlist[3], REXSectionTypeCut.ALONG))
                                {
                                    // Axis swaps put the long and width face frames into the
                                    // orientation the sections expect. The width face is swapped
                                    // twice, first Z then X, and that order matters.
                                    m_sectionLong.transformFace = ReplaceTransformAixsX(m_sectionLong.transformFace);
                                    m_sectionWidth.transformFace = ReplaceTransformAixsZ(m_sectionWidth.transformFace);
                                    m_sectionWidth.transformFace = ReplaceTransformAixsX(m_sectionWidth.transformFace);

                                    // The base section face sits at the box's lowest Z and the top
                                    // section face at its highest.
                                    SetSectionHeight(m_sectionBase, m_Box[0]);
                                    SetSectionHeight(m_sectionTop, m_Box[1]);

                                    // object Wall Arc
                                    REXElementArc rwall = new REXElementArc(this);

                                    // The centre is expressed in the wall's local frame, then
                                    // dropped to Z = 0 so it lies in the plane of the frame's
                                    // origin.
                                    XYZ centerPoint = GeometryMath.InverseTransformPoint(ra.Center, m_transform);
                                    centerPoint.Z = 0d;
                                    rwall.rvtCenterPoint = centerPoint;

                                    // Radius and length are copied in model units; AnalyzeElem
                                    // scales them later if the unit flag is on.
                                    rwall.radius = ra.Radius;
                                    rwall.Length = ra.Length;

                                    // Records which side of the arc the sections face.
                                    rwall.sideOrient = GetOrientSetionArc(ra);

                                    return rwall;
                                }
                            }
                        }
                        else
                        {
                            // Straight walls refine the frame from the solid's faces before
                            // measuring the box, so the box is aligned with the wall rather than
                            // with the model axes.
                            m_transform = CreateTransformFromSolid(Faceslist, m_transform);

                            if (isLiniaFace)
                            {
                                m_Box = GetBox(Faceslist);
                            }
                            else
                            {
                                m_Box = GetBox(Faceslist, m_transform);
                            }

                            // Start and end lie on the box's X ends at mid width and mid height.
                            SetMinHeight(m_Box);

                            // Sections are cut from the solid using the box, unlike the
                            // family-instance path, which builds them from the box alone.
                            List<XYZArray> newlist = GetSectionListForSolid(Faceslist, m_Box, m_transform, isLiniaFace);
                            // Four contours are required: base, top, width and along.
                            if (newlist.Count >= 4)
                            {
                                // A door at the wall's foot cuts the base into pieces, of which the
                                // merge keeps one; the base rectangle spans the box's whole length.
                                newlist[0].Append(new XYZ(m_Box[0].X, newlist[0][0].Y, 0));
                                // Second end of the base span. After ObrGrawBase, a base piece
                                // from X 2 to 5 inside a box from X 0 to 10 becomes a rectangle
                                // from X 0 to 10 at the piece's Y.
                                newlist[0].Append(new XYZ(m_Box[1].X, newlist[0][0].Y, 0));
                                newlist[0] = ObrGrawBase(newlist[0]);
                                newlist[1] = ObrGrawBase(newlist[1]);
                                // Same fallback as in the arc branch: a missing width cut is
                                // rebuilt from base and top.
                                if (newlist[2].Size == 0)
                                {
                                    newlist[2] = CreateGrawRectangle(newlist[0], newlist[1]);
                                }
                                newlist[3] = GetREXListPoint(newlist[0], newlist[2]);

                                // All four sections must succeed; creation stops at the first
                                // failure.
                                if (CreateGeomSection(newlist[0], REXSectionTypeCut.BASE)
                                    && CreateGeomSection(newlist[1], REXSectionTypeCut.TOP)
                                    && CreateGeomSection(newlist[2], REXSectionTypeCut.WIDTH)
                                    && CreateGeomSection(newlist[3], REXSectionTypeCut.ALONG))
                                {

                                    // Same face axis swaps as the arc branch, applied after the
                                    // sections exist.
                                    m_sectionLong.transformFace = ReplaceTransformAixsX(m_sectionLong.transformFace);
                                    m_sectionWidth.transformFace = ReplaceTransformAixsZ(m_sectionWidth.transformFace);
                                    m_sectionWidth.transformFace = ReplaceTransformAixsX(m_sectionWidth.transformFace);

                                    SetSectionHeight(m_sectionBase, m_Box[0]);
                                    SetSectionHeight(m_sectionTop, m_Box[1]);

                                    // A straight defining curve yields a REXElementLine; any other
                                    // curve type returns the builder itself.
                                    if (m_typeCurveObj == REXCurveType.IS_LINE)
                                    {
                                        REXElementLine rwall = new REXElementLine(this);
                                        return rwall;
                                    }
                                    else
                                    {
                                        return this;
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached whenever geometry, curves, faces or a section check fails.
                return null;
            }


            /// <summary>
            /// Pipeline for wall-category family instances. The frame always comes from the
            /// geometry curves, and straight walls get their four sections from the box alone
            /// instead of cutting faces.
            /// </summary>
            private REXElement GetWallAnalycyInstance(Autodesk.Revit.Geometry.Options geomOptions)
            {
                Autodesk.Revit.Geometry.Element geoRValement = m_familyInst.get_Geometry(geomOptions);
                if (geoRValement != null && geoRValement.Objects.Size != 0)
                {
                    bool isLiniaFace = false;
                    List<Curve> curvelist = new List<Curve>();
                    List<Face[]> Faceslist = new List<Face[]>();

                    // Same classification call as for system walls; the returned curve type
                    // chooses arc or straight handling.
                    m_typeCurveObj = GetGeomElement(geoRValement, curvelist, Faceslist);

                    if (curvelist.Count != 0 && Faceslist.Count != 0)
                    {
                        // There is no location-curve check here; the frame always comes from the
                        // curves found in the geometry.
                        m_transform = CreateTransformFromCurves(curvelist);
                        if (m_typeCurveObj == REXCurveType.IS_ARC)
                        {
                            // The box is measured in the curve-derived frame before the arc
                            // sections are cut.
                            m_Box = GetBox(Faceslist, m_transform);

                            Autodesk.Revit.Geometry.Arc ra = GetArc(curvelist);
                            ReplayStartEndPoint(m_Box, ra, m_transform);

                            // Contours come back in base, top, width, along order.
                            List<XYZArray> newlist = GetSectionListForSolid(Faceslist, ra, m_transform, isLiniaFace);
                            if (newlist.Count >= 3)
                            {
                                newlist[0] = ObrGrawBase(newlist[0]);
                                newlist[1] = ObrGrawBase(newlist[1]);
                                if (newlist[2].Size == 0)
                                {
                                    newlist[2] = CreateGrawRectangle(newlist[0], newlist[1]);
                                }
                                // Ensures a fourth slot exists before index 3 is written, because
                                // the arc cut may return only three contours.
                                if (newlist.Count == 3)
                                {
                                    newlist.Add(new XYZArray());
                                }
                                // The along contour combines the base's X range with the width
                                // contour's height range.
                                newlist[3] = GetREXListPoint(newlist[0], newlist[2]);

                                if (CreateGeomSection(newlist[0], REXSectionTypeCut.BASE)
                                    && CreateGeomSection(newlist[1], REXSectionTypeCut.TOP)
                                    && CreateGeomSection(newlist[2], REXSectionTypeCut.WIDTH)
                                    && CreateGeomSection(newlist[3], REXSectionTypeCut.ALONG))
                                {
                                    m_sectionLong.transformFace = ReplaceTransformAixsX(m_sectionLong.transformFace);
                                    m_sectionWidth.transformFace = ReplaceTransformAixsZ(m_sectionWidth.transformFace);
                                    m_sectionWidth.transformFace = ReplaceTransformAixsX(m_sectionWidth.transformFace);

                                    SetSectionHeight(m_sectionBase, m_Box[0]);
                                    SetSectionHeight(m_sectionTop, m_Box[1]);

                                    // Arc result: the centre is moved into the local frame and
                                    // flattened to Z = 0, as for system walls.
                                    REXElementArc rwall = new REXElementArc(this);

                                    XYZ centerPoint = GeometryMath.InverseTransformPoint(ra.Center, m_transform);
                                    centerPoint.Z = 0d;
                                    rwall.rvtCenterPoint = centerPoint;

                                    rwall.radius = ra.Radius;
                                    rwall.Length = ra.Length;

                                    rwall.sideOrient = GetOrientSetionArc(ra);

                                    return rwall;
                                }
                            }
                        }
                        else
                        {
                            // The frame is refined from the solid before the box is taken, so the
                            // box follows the wall's direction.
                            m_transform = CreateTransformFromSolid(Faceslist, m_transform);

                            m_Box = GetBox(Faceslist, m_transform);

                            // Puts start and end at the box's X ends, at mid width and mid height.
                            SetMinHeight(m_Box);

                            // Sections come from the box's corners, without using face geometry.
                            List<XYZArray> newlist = GetSectionListForBox(m_Box);
                            if (newlist.Count >= 4)
                            {
                                newlist[0] = ObrGrawBase(newlist[0]);
                                newlist[1] = ObrGrawBase(newlist[1]);
                                if (newlist[2].Size == 0)
                                {
                                    newlist[2] = CreateGrawRectangle(newlist[0], newlist[1]);
                                }
                                newlist[3] = GetREXListPoint(newlist[0], newlist[2]);

                                if (CreateGeomSection(newlist[0], REXSectionTypeCut.BASE)
                                    && CreateGeomSection(newlist[1], REXSectionTypeCut.TOP)
                                    && CreateGeomSection(newlist[2], REXSectionTypeCut.WIDTH)
                                    && CreateGeomSection(newlist[3], REXSectionTypeCut.ALONG))
                                {
                                    m_sectionLong.transformFace = ReplaceTransformAixsX(m_sectionLong.transformFace);
                                    m_sectionWidth.transformFace = ReplaceTransformAixsZ(m_sectionWidth.transformFace);
                                    m_sectionWidth.transformFace = ReplaceTransformAixsX(m_sectionWidth.transformFace);

                                    SetSectionHeight(m_sectionBase, m_Box[0]);
                                    SetSectionHeight(m_sectionTop, m_Box[1]);

                                    // Line curves give a REXElementLine; other curve types return
                                    // the builder.
                                    if (m_typeCurveObj == REXCurveType.IS_LINE)
                                    {
                                        REXElementLine rwall = new REXElementLine(this);
                                        return rwall;
                                    }
                                    else
                                    {
                                        return this;
                                    }
                                }
                            }
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// Places start and end on the two box corners' X values, at the middle of the box's Y
            /// and Z ranges. Example: a box from (0, 0, 0) to (10, 0.3, 3) gives start (0, 0.15,
            /// 1.5) and end (10, 0.15, 1.5). It reads only BoxArray[0] and BoxArray[1], so at least
            /// two entries are required.
            /// </summary>
            private void SetMinHeight(XYZArray BoxArray)
            {
                // New XYZ copies are made so the box corners themselves are not changed by the
                // midpoint edits.
                XYZ InstLow = new XYZ(BoxArray[0]);
                XYZ InstHigh = new XYZ(BoxArray[1]);

                // Low Y and Z are moved first to the midpoint; the high corner then copies those
                // values, which gives both points the same Y and Z.
                InstLow.Y = InstLow.Y + (InstHigh.Y - InstLow.Y) / 2;
                InstLow.Z = InstLow.Z + (InstHigh.Z - InstLow.Z) / 2;
                InstHigh.Y = InstLow.Y;
                InstHigh.Z = InstLow.Z;


                m_StartPoint = InstLow;
                m_EndPoint = InstHigh;
            }

            /// <summary>
            /// Arc-wall ends: the arc's two end points are taken into the local frame and both set
            /// to the mid height of the box. Example: box Z 0 to 3 puts both ends at Z 1.5.
            /// </summary>
            private void ReplayStartEndPoint(XYZArray BoxArray, Autodesk.Revit.Geometry.Arc ra, TransformRvt transform)
            {
                // replay start-end point
                XYZ origEndPoint1 = GeometryMath.InverseTransformPoint(ra.get_EndPoint(0), transform);
                // Both ends are converted with the same frame so their X and Y stay comparable.
                XYZ origEndPoint2 = GeometryMath.InverseTransformPoint(ra.get_EndPoint(1), transform);

                // Z is first replaced by the box's bottom and top so the midpoint below is the
                // box's mid height rather than the arc's own height.
                origEndPoint1 = new XYZ(origEndPoint1.X, origEndPoint1.Y, BoxArray[0].Z);
                origEndPoint2 = new XYZ(origEndPoint2.X, origEndPoint2.Y, BoxArray[1].Z);

                // Midpoint of the two Z values, then copied to the second point, so start and end
                // share one height.
                origEndPoint1.Z = origEndPoint1.Z + (origEndPoint2.Z - origEndPoint1.Z) / 2d;
                origEndPoint2.Z = origEndPoint1.Z;

                m_StartPoint = origEndPoint1;
                m_EndPoint = origEndPoint2;
            }


            /// <summary>
            /// Moves a section face to the given point's height by writing only the Z of its
            /// origin. A null section is skipped.
            /// </summary>
            private void SetSectionHeight(ParamSection sectHeight, XYZ Height)
            {
                if (sectHeight != null)
                {
                    sectHeight.transformFace.Origin.Z = Height.Z;
                }
            }

            /// <summary>
            /// Replaces the contour's contents with its bounding rectangle as five points, closed
            /// by repeating the first. Example: (1, 2), (4, 2), (3, 5) has box (1, 2)–(4, 5) and
            /// becomes (1, 2), (1, 5), (4, 5), (4, 2), (1, 2). An empty contour is returned as it
            /// is.
            /// </summary>
            private XYZArray ObrGrawBase(XYZArray Contur)
            {
                if (Contur.Size > 0)
                {
                    // The bounding box is taken before Clear, because Clear empties the same array
                    // the box was computed from.
                    XYZArray lShadow = GeometryMath.BoundingBox(Contur);
                    Contur.Clear();

                    // The two mixed corners are built at Z = 0, while the box corners keep
                    // whatever Z they have.
                    XYZ newpoint = new XYZ(lShadow[0].X, lShadow[1].Y, 0);
                    XYZ newpoint2 = new XYZ(lShadow[1].X, lShadow[0].Y, 0);

                    Contur.Append(lShadow[0]);
                    Contur.Append(newpoint);
                    Contur.Append(lShadow[1]);
                    Contur.Append(newpoint2);
                    Contur.Append(lShadow[0]);
                }
                // The same array object is returned, now holding the rectangle.
                return Contur;
            }

            /// <summary>
            /// Builds the along contour: X from base corners 0 and 2, which after ObrGrawBase are
            /// the minimum and maximum X, and Y from the bounding range of the width contour.
            /// Example: base X 0 to 10 and width Y 0 to 3 give (0, 0), (0, 3), (10, 3), (10, 0),
            /// (0, 0). If either input is empty, an empty array is returned.
            /// </summary>
            private XYZArray GetREXListPoint(XYZArray Contur, XYZArray Along)
            {
                XYZArray newlist = new XYZArray();
                if (Contur.Size > 0 && Along.Size > 0)
                {
                    // The width contour's Y holds heights, because CreateGrawRectangle puts box Z
                    // values into Y.
                    XYZArray mShadow = GeometryMath.BoundingBox(Along);

                    XYZ newpoint = new XYZ(Contur[0].X, mShadow[0].Y, 0);
                    newlist.Append(newpoint);
                    newpoint = new XYZ(Contur[0].X, mShadow[1].Y, 0);
                    newlist.Append(newpoint);
                    newpoint = new XYZ(Contur[2].X, mShadow[1].Y, 0);
                    newlist.Append(newpoint);
                    newpoint = new XYZ(Contur[2].X, mShadow[0].Y, 0);
                    newlist.Append(newpoint);
                    newpoint = new XYZ(Contur[0].X, mShadow[0].Y, 0);
                    newlist.Append(newpoint);
                }
                return newlist;
            }

            /// <summary>
            /// Synthesises a width contour as a trapezoid: the bottom edge spans the base's Y range
            /// at box bottom Z, the top edge spans the top's Y range at box top Z. Heights are
            /// written into the point's Y and Z is set to 0. Example: base Y −0.15 to 0.15, top Y
            /// −0.1 to 0.1 and box Z 0 to 3 give (−0.15, 0), (0.15, 0), (0.1, 3), (−0.1, 3),
            /// (−0.15, 0).
            /// </summary>
            private XYZArray CreateGrawRectangle(XYZArray Base, XYZArray Cut)
            {
                XYZArray newlist = new XYZArray();
                // Both contours must have points; otherwise the result is empty and the ALONG step
                // gets nothing to use.
                if (Base.Size > 0 && Cut.Size > 0)
                {
                    XYZArray mShadow = GeometryMath.BoundingBox(Base);
                    XYZArray lShadow = GeometryMath.BoundingBox(Cut);

                    // Uses m_Box, so the box must be set before this is called.
                    XYZ newpoint = new XYZ(mShadow[0].Y, m_Box[0].Z, 0);
                    newlist.Append(newpoint);
                    newpoint = new XYZ(mShadow[1].Y, m_Box[0].Z, 0);
                    newlist.Append(newpoint);
                    newpoint = new XYZ(lShadow[1].Y, m_Box[1].Z, 0);
                    newlist.Append(newpoint);
                    newpoint = new XYZ(lShadow[0].Y, m_Box[1].Z, 0);
                    newlist.Append(newpoint);
                    newpoint = new XYZ(mShadow[0].Y, m_Box[0].Z, 0);
                    newlist.Append(newpoint);
                }
                return newlist;
            }
        }

        /// <summary>
        /// Builder for openings; only wall-hosted ones produce a result, carrying a single ALONG
        /// section made from the boundary rectangle.
        /// </summary>
        class OpeningElementBuilder : REXElement
        {
            public OpeningElementBuilder(Autodesk.Revit.Element familyInst)
                : base(familyInst)
            {
                // Every result from this builder reports the OPENING type.
                m_typeElement = REXElementType.OPENING;
            }

            public REXElement AnalyseOpening(Autodesk.Revit.Geometry.Options geomOptions, Opening o, REXAnalizeType analizeType)
            {
                // Stored before analysis so the result keeps the requested type.
                m_anlizeType = analizeType;
                return GetOpeningAnalycy(geomOptions, o);
            }

            /// <summary>
            /// Works from the opening's two-point BoundaryRect: a horizontal frame is built from
            /// its corners, the rectangle is boxed in that frame, and an ALONG section is made from
            /// the box. Returns null for a missing or empty rectangle, coincident horizontal
            /// corners, a non-wall host or a failed section.
            /// </summary>
            private REXElement GetOpeningAnalycy(Autodesk.Revit.Geometry.Options geomOptions, Opening o)
            {
                if (o.BoundaryRect != null && o.BoundaryRect.Size != 0)
                {
                    // Stays NULL when the host is neither a wall nor a floor.
                    REXElementType HostType = REXElementType.NULL;
                    Wall hostW = o.Host as Wall;
                    if (hostW != null)
                    {
                        HostType = REXElementType.WALL;
                    }
                    // Checked after the wall test; a host cannot be both, so at most one
                    // assignment takes effect.
                    Floor hostF = o.Host as Floor;
                    if (hostF != null)
                    {
                        HostType = REXElementType.FLOOR;
                    }

                    XYZArray tmpShadow = new XYZArray();

                    // Copies so that flattening TR below does not touch the opening's own boundary
                    // points.
                    XYZ BL = new XYZ(o.BoundaryRect[0]);
                    XYZ TR = new XYZ(o.BoundaryRect[1]);
                    // The top corner is dropped to the bottom corner's height, so the frame built
                    // from the two points runs horizontally along the wall.
                    TR.Z = BL.Z;

                    XYZArray curvelist = new XYZArray();
                    AddPt(BL, curvelist);
                    AddPt(TR, curvelist);

                    // Rejects corners that coincide once flattened. Example: BL (1, 2, 0) and TR
                    // (1, 2, 3) flatten to the same point, distance 0, so the result is null.
                    if (BL.Distance(TR) >= TinyTolerance)
                    {
                        // The local frame's direction comes from the two flattened corners.
                        m_transform = CreateTransformFromArray(curvelist);
                        // Default-constructed; only wall hosts replace it with the axis-swapped
                        // frame.
                        TransformRvt newTransform = new TransformRvt();
                        if (HostType == REXElementType.WALL)
                        {
                            newTransform = ReplaceTransformAixsX(m_transform);
                        }

                        // The rectangle is boxed in the (possibly swapped) frame so the box aligns
                        // with the wall face.
                        tmpShadow = GeometryMath.InverseTransformPoints(o.BoundaryRect, newTransform);
                        m_Box = GeometryMath.BoundingBox(tmpShadow);

                        //получим сечение Box
                        XYZArray newlist = GetSectionForBox(m_Box);

                        // The box goes back to world coordinates through newTransform and then
                        // into m_transform, so stored coordinates are in the element's own frame.
                        m_Box = GeometryMath.TransformPoints(m_Box, newTransform);
                        m_Box = GeometryMath.InverseTransformPoints(m_Box, m_transform);

                        // Requires more than two contour points and a wall host before the section
                        // is created; the section is created only when both earlier checks pass.
                        if (newlist.Size > 2 && HostType == REXElementType.WALL && CreateGeomSection(newlist, REXSectionTypeCut.ALONG))
                        {
                            if (HostType == REXElementType.WALL)
                            {
                                m_sectionLong.transformFace = ReplaceTransformAixsX(m_sectionLong.transformFace);
                            }

                            // Openings are neither lines nor arcs; ElementTransformer keeps
                            // IS_OTHER elements as the builder itself.
                            m_typeCurveObj = REXCurveType.IS_OTHER;

                            return this;
                        }
                    }
                }
                return null;
            }

        }

        /// <summary>
        /// Builder for floors: it produces one BASE section from the analytical floor's outline,
        /// snapped onto the solid's side faces, and stores the slab thickness in the section
        /// dimensions.
        /// </summary>
        class FloorElementBuilder : REXElement
        {
            public FloorElementBuilder(Autodesk.Revit.Element familyInst)
                : base(familyInst)
            {
                // Every result from this builder reports the FLOOR type.
                m_typeElement = REXElementType.FLOOR;
            }


            public REXElement AnalyseFloor(Autodesk.Revit.Geometry.Options geomOptions, Floor f, REXAnalizeType analizeType)
            {
                m_anlizeType = analizeType;
                return GetFloorAnalycy(geomOptions, f);
            }
            
            
            /// <summary>
            /// Needs an AnalyticalModelFloor, non-empty geometry, at least two analytical curves
            /// and at least one usable solid. The outline becomes the BASE section, and box, points
            /// and frame are then set around the slab's mid-thickness.
            /// </summary>
            private REXElement GetFloorAnalycy(Autodesk.Revit.Geometry.Options geomOptions, Floor f)
            {
                AnalyticalModelFloor afloor = f.AnalyticalModel as AnalyticalModelFloor;
                Autodesk.Revit.Geometry.Element geoRValement = m_familyInst.get_Geometry(geomOptions);
                // All three must hold: analytical model present, geometry returned, and at least
                // one geometry object.
                if (afloor != null && geoRValement != null && geoRValement.Objects.Size != 0)
                {
                    List<Face[]> Faceslist = new List<Face[]>();
                    // Only solids with volume, faces and edges contribute faces, which excludes
                    // empty or degenerate solids.
                    foreach (GeometryObject obj in geoRValement.Objects)
                    {
                        Solid solid = obj as Solid;
                        if (solid != null && solid.Volume != 0 && solid.Faces.Size != 0 && solid.Edges.Size != 0)
                        {
                            FaceArray faceArray = solid.Faces;
                            Face[] faces = new Face[faceArray.Size];
                            for (int ss = 0; ss < faceArray.Size; ++ss)
                            {
                                faces[ss] = faceArray[ss];
                            }
                            if (faces.Length == 0)
                            {
                                continue;
                            }
                            Faceslist.Add(faces);
                        }
                    }

                    // Two or more analytical curves are needed for an outline; otherwise the
                    // method falls through to null.
                    if (afloor.Curves.Size >= 2 && Faceslist.Count != 0)
                    {
                        // The frame is built from the first sloped analytical curve, or from the
                        // first curve when none is sloped.
                        m_transform = getDrawTransform(afloor.Curves);
                        
                        //получим контур плиты
                        XYZArray drawElement = TriangulateCurveArray(afloor.Curves, Faceslist, m_transform);
                        // The outline must have points and form a valid BASE section before box
                        // and points are set.
                        if (drawElement.Size > 0 && CreateGeomSection(drawElement, REXSectionTypeCut.BASE))
                        {
                            // The box is taken without a frame, that is in model coordinates, and
                            // only then moved into m_transform below.
                            m_Box = GetBox(Faceslist);
                            m_StartPoint = new XYZ(m_Box[0]);
                            m_EndPoint = new XYZ(m_Box[1]);
                            // Start and end share the mid height of the slab. Example: box Z 0 to
                            // 0.2 puts both at Z 0.1.
                            m_StartPoint.Z = m_StartPoint.Z + (m_EndPoint.Z - m_StartPoint.Z) / 2d;
                            m_EndPoint.Z = m_StartPoint.Z;

                            // Raising the frame origin to mid height makes local Z = 0 the slab's
                            // middle plane.
                            m_transform.Origin.Z = m_StartPoint.Z;

                            // Box and points are converted only after the origin change, so all
                            // three use the final frame.
                            m_Box = GeometryMath.InverseTransformPoints(m_Box, m_transform);
                            m_StartPoint = GeometryMath.InverseTransformPoint(m_StartPoint, m_transform);
                            m_EndPoint = GeometryMath.InverseTransformPoint(m_EndPoint, m_transform);

                            // Thickness stored as tw is the local box height. Example: corners at
                            // local Z −0.1 and 0.1 give tw = 0.2.
                            m_sectionBase.Dimens.tw = m_Box[1].Z - m_Box[0].Z;

                            // Floors count as other-shaped, so transformation keeps them as the
                            // builder itself.
                            m_typeCurveObj = REXCurveType.IS_OTHER;
                            return this;
                        }
                    }
                }
                return null;
            }
            
            /// <summary>
            /// Adjusts outline vertices so each edge lies on the matching side face of the solid.
            /// For edge p0→p1 it finds the nearest planar face whose normal is parallel to the
            /// edge's in-plane normal, offsets the edge by that distance, and moves p0 and p1 to
            /// where the offset edge meets the previous and next edges.
            /// </summary>
            private XYZArray TriangulateCurveArray(CurveArray AnCurveArray, List<Face[]> Faceslist, TransformRvt transform)
            {
                // Starts from the outer loop of the analytical curves, in the local frame.
                XYZArray drawElement = Delete2dPt(AnCurveArray, transform);
                // Vertices are changed in place during the loop, so later edges see earlier
                // adjustments.
                for (int ii = 0; ii < drawElement.Size; ++ii)
                {
                    // Neighbouring indices wrap around the closed outline, so the first and last
                    // edges also get both neighbours.
                    int prev = GeometryMath.PositiveModulo(drawElement.Size, ii - 1);
                    int curr = ii;
                    int next = GeometryMath.PositiveModulo(drawElement.Size, ii + 1);
                    int next1 = GeometryMath.PositiveModulo(drawElement.Size, ii + 2);
                    // pt is the vertex before p0 and p11 the vertex after p1. They define the
                    // neighbouring edges used for the intersections below.
                    XYZ pt = drawElement[prev]; // previous p
                    XYZ p0 = drawElement[curr]; // pt curr p
                    XYZ p1 = drawElement[next]; // pt next p
                    XYZ p11 = drawElement[next1]; // pt next p

                    //поиск всех нормалей к данному отрезку
                    XYZ norpt1 = GeometryMath.Normalize(GeometryMath.Subtract(p1, p0));
                    // Rotating the edge direction by a quarter turn about Z gives the horizontal
                    // normal that side faces of this edge must share.
                    norpt1 = GeometryMath.RotateZReverse(norpt1, Math.PI / 2.0);
                    // Starts far above any real distance, so the first matching face always
                    // becomes the candidate.
                    double midist = 100000000;
                    // Stays null when no face matches; the vertices of that edge are then left as
                    // they are.
                    XYZ normal = null;

                    foreach (Face[] faces in Faceslist)
                    {
                        foreach (Face fface in faces)
                        {
                            // Only planar faces have a single normal to compare, so curved faces
                            // are skipped.
                            PlanarFace pface = fface as PlanarFace;
                            if (pface != null)
                            {
                                // The face normal is taken into the outline's frame before
                                // comparison, because the edge normal is in that frame.
                                XYZ norp = GeometryMath.TransformVectorInverse(pface.Normal, transform);
                                // The absolute cosine accepts both parallel and opposite normals,
                                // so faces on either side of the edge match.
                                double dddist = Math.Abs(GeometryMath.CosAngle(norp, norpt1));
                                if (Math.Abs(dddist - 1) < TinyTolerance)
                                {
                                    // A second point along the face normal from p1, which together
                                    // with p1 forms the line used against the face plane.
                                    XYZ point3 = GeometryMath.Add(p1, norp);
                                    // The face's triangulation supplies points lying on the face.
                                    XYZArray ffx = pface.Triangulate().Vertices;
                                    // Faces with three or fewer triangulation vertices are
                                    // skipped.
                                    if (ffx.Size > 3)
                                    {
                                        ffx = GeometryMath.InverseTransformPoints(ffx, transform);
                                        // Uses three triangulation vertices (first, middle and
                                        // last) as the plane, with the line from p1 toward point3,
                                        // and measures the distance from p1 to the resulting
                                        // point.
                                        XYZ normal2 = GeometryMath.ProjectPointOntoPlane(ffx[0], ffx[ffx.Size / 2], ffx[ffx.Size - 1], p1, point3);
                                        double fdist = GeometryMath.Distance(normal2, p1);

                                        // Keeps the closest matching face; its normal and distance
                                        // drive the correction.
                                        if (midist > fdist)
                                        {
                                            midist = fdist;
                                            normal = norp;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // исправляем точки проекции
                    if (normal != null && midist > TinyTolerance)
                    {
                        // The edge is shifted by the measured distance along the chosen normal.
                        // Corrections at or below TinyTolerance are skipped by the condition
                        // above.
                        XYZ xpt = GeometryMath.Add(p0, GeometryMath.Scale(normal, midist));
                        XYZ xpt1 = GeometryMath.Add(p1, GeometryMath.Scale(normal, midist));

                        XYZ first;
                        XYZ last;
                        // The current vertex moves only if the offset edge and the previous edge
                        // yield a closest point.
                        if (GeometryMath.ClosestPointsBetweenSegments(xpt, xpt1, pt, p0, false, out first))
                        {
                            drawElement[curr] = first;
                        }
                        // The next vertex moves the same way against the following edge.
                        if (GeometryMath.ClosestPointsBetweenSegments(xpt, xpt1, p1, p11, false, out last))
                        {
                            drawElement[next] = last;
                        }

                    }
                }
                return drawElement;
            }


            /// <summary>
            /// Converts the analytical curves into closed point loops in the local frame and
            /// returns the loop that contains every point of every other loop, the outer boundary.
            /// With one loop that loop is returned; with several and none containing the rest, the
            /// result is empty. An empty curve array also gives an empty result.
            /// </summary>
            private XYZArray Delete2dPt(CurveArray AnCurveArray, TransformRvt transform)
            {
                // Counts points within the current curve; 1 means its first point is next.
                int ssss = 1;
                // Carries across curves: 1 means the previous loop closed and the next curve
                // begins a new loop; larger values mean the current loop is still open.
                int AAddet = 1;
                XYZ temp = new XYZ();
                XYZArray newCurveArray = new XYZArray();

                List<XYZArray> newCurve = new List<XYZArray>();
                // получим кривые по контуру
                if (AnCurveArray.Size > 0)
                {

                    // Example: four lines A→B, B→C, C→D, D→A. The first curve starts loop [A] and
                    // adds B. Later curves skip their first point as a shared end and add C and D.
                    // A on the last curve equals the loop's start, so the result is [A, B, C, D],
                    // with no repeated point.
                    foreach (Curve curr in AnCurveArray)
                    {
                        // Reset per curve so each curve's first tessellated point is handled by
                        // the start-of-curve branches.
                        ssss = 1;
                        // преобразуем кривую в массив точек
                        XYZArray curve2dpt = GeometryMath.InverseTransformPoints(curr.Tessellate(), transform);
                        // Циклический проход по всем точкам
                        for (int ii = 0; ii < curve2dpt.Size; ++ii)
                        {
                            XYZ current = curve2dpt[ii];
                            // First point of a curve when no loop is open: a new list is started
                            // and its first point remembered for the closing test.
                            if (ssss == 1 && AAddet == 1)
                            {
                                newCurveArray = new XYZArray();
                                newCurve.Add(newCurveArray);
                                newCurveArray = newCurve[newCurve.Count - 1];

                                temp = curve2dpt[ii];

                                AddPt(current, newCurveArray);
                                ssss++;
                            }
                            else if (ssss == 1)
                            {
                                // First point of a curve that continues an open loop; it
                                // duplicates the previous curve's end, so it is counted but not
                                // added.
                                ssss++;
                                AAddet++;
                            }
                            else if (GeometryMath.PointsEqual(curve2dpt[ii], temp))
                            {
                                // Reaching the loop's first point closes it without adding the
                                // point again, and lets the next curve start a new loop.
                                AAddet = 1;
                            }
                            else
                            {

                                // An ordinary point is copied and appended to the current loop.
                                XYZ temp2 = new XYZ(current.X, current.Y, current.Z);
                                AddPt(temp2, newCurveArray);
                                ssss++;
                                AAddet++;
                            }
                        }
                    }

                    bool isConteyner;
                    XYZArray maxArrayCurve = new XYZArray();

                    // Each loop is tried in turn as the outer one; the first that contains all
                    // points of all others is kept.
                    for (int ii = 0; ii < newCurve.Count; ++ii)
                    {
                        isConteyner = true;
                        maxArrayCurve = newCurve[ii];

                        for (int jj = 0; jj < newCurve.Count; ++jj)
                        {
                            if (jj != ii)
                            {
                                // One point outside is enough to reject the candidate, so both
                                // loops break early.
                                foreach (XYZ pt in newCurve[jj])
                                {
                                    if (!GeometryMath.IsPointInPolygon(maxArrayCurve, pt))
                                    {
                                        isConteyner = false;
                                        break;
                                    }
                                }
                                if (!isConteyner)
                                {
                                    break;
                                }
                            }
                        }
                        if (isConteyner)
                        {
                            break;
                        }
                        else
                        {
                            // A rejected candidate is replaced by an empty array, so when no loop
                            // qualifies the method returns empty.
                            maxArrayCurve = new XYZArray();
                        }
                    }
                    return maxArrayCurve;
                }
                return new XYZArray();
            }

            /// <summary>
            /// Chooses the curve that defines the floor's frame: the first curve whose ends differ
            /// in Z by more than TinyTolerance, otherwise the first curve. It reads index 0
            /// directly, so the array must hold at least one curve; GetFloorAnalycy only calls it
            /// with two or more.
            /// </summary>
            private TransformRvt getDrawTransform(CurveArray m_curvearray)
            {
                for (int ii = 0; ii < m_curvearray.Size; ++ii)
                {
                    Curve curve = m_curvearray[ii];
                    XYZ origin = curve.get_EndPoint(0);
                    XYZ endPoint = curve.get_EndPoint(1);

                    // A height difference identifies a sloped edge, which sets the frame of a
                    // sloped slab.
                    if (Math.Abs(origin.Z - endPoint.Z) > TinyTolerance)
                    {
                        return CreateTransformFromCurve(curve);
                    }
                }
                return CreateTransformFromCurve(m_curvearray[0]);
            }
        }

        /// <summary>
        /// Builder for structural columns. It produces a BASE section either from the analytical
        /// profile or from a cut of the solid, and places start and end along the column axis;
        /// vertical and slanted columns get their start and end points differently.
        /// </summary>
        class ColumnElementBuilder : REXElement
        {
            /// <summary>
            /// Set from the instance in AnalyseColumn; it changes end-point ordering and whether
            /// the frame origin is moved to the start height.
            /// </summary>
            private bool m_slanted = false;


            public ColumnElementBuilder(Autodesk.Revit.Element familyInst)
                : base(familyInst)
            {
                // Every result from this builder reports the COLUMN type.
                m_typeElement = REXElementType.COLUMN;
                m_slanted = false;
            }

            public REXElement AnalyseColumn(Autodesk.Revit.Geometry.Options geomOptions, FamilyInstance fi, REXAnalizeType analizeType)
            {
                m_anlizeType = analizeType;
                // Must be set before either analysis path, because ReplayStartEndPoint and
                // CreateDrawTransform read it.
                m_slanted = fi.IsSlantedColumn;

                AnalyticalModelProfile AProfile = null;
                // Only frame analytical models can carry a profile; anything else leaves the
                // profile null and selects the geometry path.
                AnalyticalModelFrame aColumn = fi.AnalyticalModel as AnalyticalModelFrame;
                if (aColumn != null)
                {
                    AProfile = aColumn.Profile;
                }
                // Without a swept profile the section is cut from the solid.
                if (AProfile == null)
                {
                    return GetColumnAnalycy(geomOptions);
                }
                // With a profile its swept shape becomes the section, and the solid is still read
                // for the box and curves.
                if (AProfile != null)
                {
                    return GetColumnAnalycyProfile(geomOptions, AProfile);
                }
                return null;
            }

            /// <summary>
            /// Geometry-only column analysis: the solid's faces give box and section, and the
            /// curves give the axis. Arc columns become a REXElementArc, line columns a
            /// REXElementLine, and other curve types the builder.
            /// </summary>
            private REXElement GetColumnAnalycy(Autodesk.Revit.Geometry.Options geomOptions)
            {
                Autodesk.Revit.Geometry.Element geoRValement = m_familyInst.get_Geometry(geomOptions);
                if (geoRValement != null && geoRValement.Objects.Size != 0)
                {
                    bool isLiniaFace = false;
                    TransformRvt transformRvtZ = null;
                    List<Face[]> Faceslist = new List<Face[]>();
                    List<Curve> curvelist = new List<Curve>();

                    // This overload also returns the frame found in the geometry and whether faces
                    // are handled as linear. Both are needed below, and a null frame ends the
                    // analysis.
                    m_typeCurveObj = GetGeomElement(geoRValement, curvelist, Faceslist, ref transformRvtZ, ref isLiniaFace);

                    // Frame, curves and faces must all be found; otherwise null.
                    if (transformRvtZ != null && curvelist.Count != 0 && Faceslist.Count != 0)
                    {
                        // A box without the frame for linear faces, otherwise the box in the
                        // geometry frame.
                        if (isLiniaFace)
                        {
                            m_Box = GetBox(Faceslist);
                        }
                        else
                        {
                            m_Box = GetBox(Faceslist, transformRvtZ);
                        }

                        // Circular or curved columns take their section from the arc cut.
                        if (m_typeCurveObj == REXCurveType.IS_ARC)
                        {
                            // Arc of the column's defining curves, used for the section cut and
                            // the arc data.
                            Autodesk.Revit.Geometry.Arc ra = GetArc(curvelist);

                            // вариант круглой колонны
                            XYZArray listpltc = GetArcSection(Faceslist, ra, transformRvtZ, isLiniaFace);
                            // The section needs more than two points and must be created before
                            // end points and frame are set.
                            if (listpltc.Size > 2 && CreateGeomSection(listpltc, REXSectionTypeCut.BASE))
                            {

                                // End points come from the curves and the box in world
                                // coordinates; CreateDrawTransform then reads the start height.
                                ReplayStartEndPoint(curvelist, m_Box, listpltc, transformRvtZ);
                                // The frame copies the geometry frame's axes; for non-slanted
                                // columns its origin is lowered to the start height.
                                m_transform = CreateDrawTransform(transformRvtZ);

                                // преобразуем  box в новые размеры
                                m_Box = SetPointForTransform(m_Box, transformRvtZ, m_transform);

                                // replay start-end point
                                m_EndPoint = SetPointTransformForReplay(m_EndPoint, m_transform);
                                // Both ends are now in the column's frame, matching the converted
                                // box.
                                m_StartPoint = SetPointTransformForReplay(m_StartPoint, m_transform);

                                // Arc data is filled on the new arc element, with the centre
                                // converted into the same frame as the points.
                                REXElementArc rbeam = new REXElementArc(this);
                                // Unlike walls, the column's arc centre keeps its local Z.
                                rbeam.rvtCenterPoint = SetPointTransformForReplay(ra.Center, m_transform);
                                rbeam.radius = ra.Radius;
                                rbeam.Length = ra.Length;

                                // Records which side of the arc the section faces.
                                rbeam.sideOrient = GetOrientSetionArc(ra);

                                return rbeam;
                            }
                        }
                        else
                        {
                            // Straight columns use the base contour cut from the solid with the
                            // box.
                            XYZArray newlist = GetSolidSection(Faceslist, m_Box, transformRvtZ, isLiniaFace);
                            // The section needs more than two points and must be created
                            // successfully.
                            if (newlist.Size > 2 && CreateGeomSection(newlist, REXSectionTypeCut.BASE))
                            {
                                // Start and end are set before the frame, because the frame reads
                                // m_StartPoint.
                                ReplayStartEndPoint(curvelist, m_Box, newlist, transformRvtZ);

                                // Builds the final frame after the end points exist.
                                m_transform = CreateDrawTransform(transformRvtZ);

                                // преобразуем  box в новые размеры
                                m_Box = SetPointForTransform(m_Box, transformRvtZ, m_transform);

                                // replay start-end point
                                m_EndPoint = SetPointTransformForReplay(m_EndPoint, m_transform);
                                // Points and box are converted with the same final frame.
                                m_StartPoint = SetPointTransformForReplay(m_StartPoint, m_transform);


                                // A line axis yields a REXElementLine; other curve types return
                                // the builder.
                                if (m_typeCurveObj == REXCurveType.IS_LINE)
                                {
                                    REXElementLine rbeam = new REXElementLine(this);
                                    return rbeam;
                                }
                                else
                                {
                                    return this;
                                }
                            }
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// Profile-driven column analysis: the section comes from the analytical profile, while
            /// box, end points and frame come from the solid geometry as in the plain path.
            /// </summary>
            private REXElement GetColumnAnalycyProfile(Autodesk.Revit.Geometry.Options geomOptions, AnalyticalModelProfile AProfile)
            {
                Autodesk.Revit.Geometry.Element geoRValement = m_familyInst.get_Geometry(geomOptions);
                if (geoRValement != null && geoRValement.Objects.Size != 0)
                {
                    bool isLiniaFace = false;
                    TransformRvt transformRvt = null;
                    List<Face[]> Faceslist = new List<Face[]>();
                    List<Curve> curvelist = new List<Curve>();

                    m_typeCurveObj = GetGeomElement(geoRValement, curvelist, Faceslist, ref transformRvt, ref isLiniaFace);

                    if (transformRvt != null && curvelist.Count != 0 && Faceslist.Count != 0)
                    {
                        // A null swept profile gives an empty list and ends the analysis with
                        // null.
                        XYZArray listpltc = GetSectionForProfile(AProfile);
                        // The section must have more than two points before the box is measured.
                        if (listpltc.Size > 2)
                        {
                            if (isLiniaFace)
                            {
                                m_Box = GetBox(Faceslist);
                            }
                            else
                            {
                                m_Box = GetBox(Faceslist, transformRvt);
                            }

                            // The section is created first; start, end and frame are set only
                            // after it succeeds.
                            if (CreateGeomSection(listpltc, REXSectionTypeCut.BASE))
                            {
                                // End points again precede the frame, because CreateDrawTransform
                                // reads m_StartPoint.
                                ReplayStartEndPoint(curvelist, m_Box, listpltc, transformRvt);
                                m_transform = CreateDrawTransform(transformRvt);

                                // преобразуем  box в новые размеры
                                m_Box = SetPointForTransform(m_Box, transformRvt, m_transform);

                                // replay start-end point
                                m_EndPoint = SetPointTransformForReplay(m_EndPoint, m_transform);
                                m_StartPoint = SetPointTransformForReplay(m_StartPoint, m_transform);

                                // The curve type chosen by GetGeomElement decides whether an arc,
                                // a line or the builder itself is returned.
                                if (m_typeCurveObj == REXCurveType.IS_ARC)
                                {
                                    Autodesk.Revit.Geometry.Arc ra = GetArc(curvelist);

                                    REXElementArc rbeam = new REXElementArc(this);
                                    rbeam.rvtCenterPoint = SetPointTransformForReplay(ra.Center, m_transform);
                                    rbeam.radius = ra.Radius;
                                    rbeam.Length = ra.Length;

                                    rbeam.sideOrient = GetOrientSetionArc(ra);
                                    return rbeam;
                                }
                                else if (m_typeCurveObj == REXCurveType.IS_LINE)
                                {
                                    REXElementLine rbeam = new REXElementLine(this);
                                    return rbeam;
                                }
                                else
                                {
                                    return this;
                                }
                            }
                        }
                    }
                }
                return null;
            }


            /// <summary>
            /// Reads the swept profile's shape through the base class; a missing profile gives an
            /// empty array, which the caller's size check rejects.
            /// </summary>
            private XYZArray GetSectionForProfile(AnalyticalModelProfile AProfile)
            {
                Autodesk.Revit.Geometry.Profile profile = AProfile.SweptProfile;
                if (profile != null)
                {
                    return base.GetSectionForProfile(profile);
                }
                return new XYZArray();
            }

            /// <summary>
            /// Arc columns use the third contour (index 2) of the arc cut as their section.
            /// </summary>
            private XYZArray GetArcSection(List<Face[]> Faceslist, Autodesk.Revit.Geometry.Arc ra, TransformRvt transform, bool isLiniaFace)
            {
                // Получим массив контуров в одной плоскости нормали
                List<XYZArray> newlist = base.GetSectionListForSolid(Faceslist, ra, transform, isLiniaFace);
                // At least three contours must be returned, or the result is empty.
                if (newlist.Count >= 3)
                {
                    return newlist[2];
                }
                return new XYZArray();
            }

            /// <summary>
            /// Straight columns use the first contour (index 0), the base cut.
            /// </summary>
            private XYZArray GetSolidSection(List<Face[]> Faceslist, XYZArray boxArray, TransformRvt transform, bool isLiniaFace)
            {
                // Получим массив контуров в одной плоскости нормали 
                List<XYZArray> newlist = base.GetSectionListForSolid(Faceslist, boxArray, transform, isLiniaFace);
                // Three contours are required here too, although only the first is used.
                if (newlist.Count >= 3)
                {
                    return newlist[0];
                }
                return new XYZArray();
            }

            /// <summary>
            /// Re-expresses box points from one frame in another: old local to world through
            /// oldTransform, then world to new local. The points keep their world position.
            /// </summary>
            private XYZArray SetPointForTransform(XYZArray boxArray, TransformRvt oldTransform, TransformRvt newTransform)
            {
                XYZArray newBox = GeometryMath.TransformPoints(boxArray, oldTransform);
                newBox = GeometryMath.InverseTransformPoints(newBox, newTransform);
                return newBox;
            }

            /// <summary>
            /// World point to the column's final frame.
            /// </summary>
            private XYZ SetPointTransformForReplay(XYZ oldXYZ, TransformRvt newTransform)
            {
                return GeometryMath.InverseTransformPoint(oldXYZ, newTransform);
            }

            /// <summary>
            /// Sets the column's start and end from the first curve's start and the last curve's
            /// end. For a non-slanted column the start is dropped to the box bottom and the end
            /// placed one box height along the axis direction. Example: curve (2, 3, 10)→(2, 3, 0)
            /// with box Z 0 to 10 gives start (2, 3, 0) and end (2, 3, 10).
            /// </summary>
            private void ReplayStartEndPoint(List<Curve> curvelist, XYZArray boxArray, XYZArray section, TransformRvt transform)
            {
                XYZ direction;
                // Copies, so adjusting Z below does not alter the curves' own points.
                XYZ origEndPoint1 = new XYZ(curvelist[0].get_EndPoint(0));
                XYZ origEndPoint2 = new XYZ(curvelist[curvelist.Count - 1].get_EndPoint(1));
                // When the curve already rises, direction points from start to end.
                if (origEndPoint2.Z > origEndPoint1.Z)
                {
                    direction = GeometryMath.Subtract(origEndPoint2, origEndPoint1);
                }
                else
                {
                    // A slanted column drawn downward has its ends swapped, so start becomes the
                    // lower point.
                    if (m_slanted)
                    {
                        XYZ swapPoint = origEndPoint1;
                        origEndPoint1 = origEndPoint2;
                        origEndPoint2 = swapPoint;
                    }
                    direction = GeometryMath.Subtract(origEndPoint1, origEndPoint2);
                }

                // Non-slanted columns are rebuilt from the box height; slanted ones keep their
                // curve ends.
                if (!m_slanted && boxArray.Size == 2)
                {
                    // Box height is the distance placed between start and end along the normalised
                    // direction.
                    double height = boxArray[1].Z - boxArray[0].Z;
                    origEndPoint1.Z = boxArray[0].Z;
                    origEndPoint2 = GeometryMath.Scale(GeometryMath.Normalize(direction), height);
                    origEndPoint2 = GeometryMath.Add(origEndPoint1, origEndPoint2);
                }

                // replay start-end point
                m_StartPoint = origEndPoint1;
                // Start and end are stored in world coordinates; callers convert them with
                // SetPointTransformForReplay afterwards.
                m_EndPoint = origEndPoint2;
            }

            /// <summary>
            /// Copies the geometry frame and, for non-slanted columns, moves the origin's Z to the
            /// start point's height, so local Z = 0 is the column's foot. Slanted columns keep the
            /// original origin.
            /// </summary>
            private TransformRvt CreateDrawTransform(TransformRvt transform)
            {
                XYZ startPoint = m_StartPoint;
                // Built from the passed frame, with the three axes then assigned from it
                // explicitly.
                TransformRvt newTransform = new TransformRvt(transform);
                newTransform.BasisX = transform.BasisX;
                newTransform.BasisY = transform.BasisY;
                newTransform.BasisZ = transform.BasisZ;
                // Only vertical columns take the start height; for slanted ones the start is not
                // on a common horizontal level.
                if (!m_slanted)
                {
                    newTransform.Origin.Z = startPoint.Z;
                }
                return newTransform;
            }
        }

        /// <summary>
        /// Builder for structural framing (beams). It produces a BASE section, either cut from the
        /// solid or taken from the analytical profile, start and end on the beam axis, and a frame
        /// whose origin lies on that axis.
        /// </summary>
        class BeamElementBuilder : REXElement
        {
            public BeamElementBuilder(Autodesk.Revit.Element familyInst)
                : base(familyInst)
            {
                // Every result from this builder reports the BEAM type.
                m_typeElement = REXElementType.BEAM;
            }

            public REXElement AnalyseBeam(Autodesk.Revit.Geometry.Options geomOptions, FamilyInstance fi, REXAnalizeType analizeType)
            {
                m_anlizeType = analizeType;
                AnalyticalModelProfile AProfile = null;
                // Only frame analytical models supply a profile; otherwise the geometry path is
                // used.
                AnalyticalModelFrame aBeam = fi.AnalyticalModel as AnalyticalModelFrame;
                if (aBeam != null)
                {
                    AProfile = aBeam.Profile;
                }
                // Without a profile the section comes from cutting the solid.
                if (AProfile == null)
                {
                    return GetBaemAnalycy(geomOptions);
                }
                if (AProfile != null)
                {
                    return GetBaemAnalycyProfile(geomOptions, AProfile);
                }
                return null;
            }
            
            /// <summary>
            /// Geometry-only beam analysis: the box and section come from faces, the ends from the
            /// curves projected onto the frame's X axis. Arc beams become a REXElementArc, line
            /// beams a REXElementLine, and other curve types the builder.
            /// </summary>
            private REXElement GetBaemAnalycy(Autodesk.Revit.Geometry.Options geomOptions)
            {
                Autodesk.Revit.Geometry.Element geoRValement = m_familyInst.get_Geometry(geomOptions);
                if (geoRValement != null && geoRValement.Objects.Size != 0)
                {
                    bool isLiniaFace = false;
                    TransformRvt transformRvt = null;
                    List<Face[]> Faceslist = new List<Face[]>();
                    List<Curve> curvelist = new List<Curve>();

                    // определим геометрию балки

                    m_typeCurveObj = GetGeomElement(geoRValement, curvelist, Faceslist, ref transformRvt, ref isLiniaFace);


                    // The box is chosen before the frame and list checks below.
                    if (isLiniaFace)
                    {
                        m_Box = GetBox(Faceslist);
                    }
                    else
                    {
                        m_Box = GetBox(Faceslist, transformRvt);
                    }

                    // получили геометрию 
                    if (transformRvt != null && Faceslist.Count != 0 && curvelist.Count != 0)
                    {
                        // Arc beams take their section from the centred arc cut.
                        if (m_typeCurveObj == REXCurveType.IS_ARC)
                        {
                            // Arc of the beam's curves; it drives the cut, the arc data and the
                            // frame.
                            Autodesk.Revit.Geometry.Arc ra = GetArc(curvelist);

                            // The contour is centred on the origin before it becomes the section.
                            XYZArray listpltc = GetArcSection(Faceslist, ra, transformRvt, isLiniaFace);
                            // The section needs more than two points and must be created
                            // successfully.
                            if (listpltc.Size > 2 && CreateGeomSection(listpltc, REXSectionTypeCut.BASE))
                            {
                                //определяем продольные концы Бима
                                ReplayStartEndPoint(curvelist, transformRvt);

                                // The frame origin is the start point lowered to the geometry
                                // frame's Z = 0, with the geometry frame's axes.
                                m_transform = CreateDrawTransform(transformRvt);

                                // Z is swapped first and X second; the second swap works on the
                                // result of the first, so the order decides the final orientation
                                // of the base face.
                                m_sectionBase.transformFace = ReplaceTransformAixsZ(m_sectionBase.transformFace);
                                // Completes the base face orientation after the Z swap.
                                m_sectionBase.transformFace = ReplaceTransformAixsX(m_sectionBase.transformFace);

                                // преобразуем  box в новые размеры
                                m_Box = SetPointForTransform(m_Box, transformRvt, m_transform);

                                // replay start-end point
                                m_EndPoint = SetPointTransformForReplay(m_EndPoint, m_transform);
                                m_StartPoint = SetPointTransformForReplay(m_StartPoint, m_transform);

                                REXElementArc rbeam = new REXElementArc(this);
                                // The centre keeps its local Z here, unlike walls and foundations.
                                rbeam.rvtCenterPoint = GeometryMath.InverseTransformPoint(ra.Center, m_transform);

                                rbeam.radius = ra.Radius;
                                rbeam.Length = ra.Length;

                                rbeam.sideOrient = GetOrientSetionArc(ra);
                                return rbeam;
                            }
                        }
                        else
                        {
                            //получим сечение балки
                            XYZArray newlist = GetSolidSection(Faceslist, m_Box, transformRvt, isLiniaFace, geomOptions);
                            // Straight beams use the solid's third contour, replaced by a b × h
                            // rectangle when the type defines both and the contour has five
                            // points.
                            if (newlist.Size > 2 && CreateGeomSection(newlist, REXSectionTypeCut.BASE))
                            {
                                //определяем продольные концы бима
                                ReplayStartEndPoint(curvelist, transformRvt);

                                // The frame is built after start and end, because it reads
                                // m_StartPoint.
                                m_transform = CreateDrawTransform(transformRvt);
                                // Same two base face swaps as the arc branch, in the same order.
                                m_sectionBase.transformFace = ReplaceTransformAixsZ(m_sectionBase.transformFace);
                                m_sectionBase.transformFace = ReplaceTransformAixsX(m_sectionBase.transformFace);

                                // преобразуем  box в новые размеры
                                m_Box = SetPointForTransform(m_Box, transformRvt, m_transform);

                                // replay start-end point
                                m_EndPoint = SetPointTransformForReplay(m_EndPoint, m_transform);
                                m_StartPoint = SetPointTransformForReplay(m_StartPoint, m_transform);

                                // A line axis yields a REXElementLine; other curve types return
                                // the builder.
                                if (m_typeCurveObj == REXCurveType.IS_LINE)
                                {
                                    // object Beam line
                                    REXElementLine rbeam = new REXElementLine(this);

                                    return rbeam;
                                }
                                else
                                {
                                    return this;
                                }
                            }
                        }
                    }
                }

                return null;
            }

            /// <summary>
            /// Profile-driven beam analysis: the section comes from the swept profile, and start,
            /// end and the frame origin come from the profile's driving curve.
            /// </summary>
            private REXElement GetBaemAnalycyProfile(Autodesk.Revit.Geometry.Options geomOptions, AnalyticalModelProfile AProfile)
            {
                Autodesk.Revit.Geometry.Element geoRValement = m_familyInst.get_Geometry(geomOptions);
                if (geoRValement != null && geoRValement.Objects.Size != 0)
                {
                    bool isLiniaFace = false;
                    TransformRvt transformRvt = null;
                    List<Face[]> Faceslist = new List<Face[]>();
                    List<Curve> curvelist = new List<Curve>();

                    // определим геометрию балки
                    m_typeCurveObj = GetGeomElement(geoRValement, curvelist, Faceslist, ref transformRvt, ref isLiniaFace);

                    // Frame, curves and faces must all be present before anything else is read.
                    if (transformRvt != null && curvelist.Count != 0 && Faceslist.Count != 0)
                    {
                        // Box without the frame for linear faces, otherwise the box in the
                        // geometry frame.
                        if (isLiniaFace)
                        {
                            m_Box = GetBox(Faceslist);
                        }
                        else
                        {
                            m_Box = GetBox(Faceslist, transformRvt);
                        }

                        //получим сечение балки по профилю
                        XYZArray listpltc = GetSectionForProfile(AProfile, transformRvt, geomOptions);
                        // The section needs more than two points and must be created successfully.
                        if (listpltc.Size > 2 && CreateGeomSection(listpltc, REXSectionTypeCut.BASE))
                        {
                            // Ends come from the driving curve and keep their local height.
                            ReplayStartEndPoint(AProfile, transformRvt);
                            // The frame origin takes world X and Z from the driving curve's start.
                            m_transform = CreateDrawTransform(transformRvt, AProfile);

                            // Base face orientation: Z swap, then X swap.
                            m_sectionBase.transformFace = ReplaceTransformAixsZ(m_sectionBase.transformFace);
                            m_sectionBase.transformFace = ReplaceTransformAixsX(m_sectionBase.transformFace);

                            // преобразуем  box в новые размеры
                            m_Box = SetPointForTransform(m_Box, transformRvt, m_transform);

                            // replay start-end point
                            m_EndPoint = SetPointTransformForReplay(m_EndPoint, m_transform);
                            m_StartPoint = SetPointTransformForReplay(m_StartPoint, m_transform);

                            // Arc curves yield an arc element with centre, radius, length and
                            // side.
                            if (m_typeCurveObj == REXCurveType.IS_ARC)
                            {
                                Autodesk.Revit.Geometry.Arc ra = GetArc(curvelist);

                                // object Beam Arc
                                REXElementArc rbeam = new REXElementArc(this);
                                XYZ centerPoint = SetPointTransformForReplay(ra.Center, m_transform);
                                rbeam.rvtCenterPoint = centerPoint;
                                rbeam.radius = ra.Radius;
                                rbeam.Length = ra.Length;

                                rbeam.sideOrient = GetOrientSetionArc(ra);
                                return rbeam;
                            }
                            // Line curves yield a line element; any other curve type returns the
                            // builder below.
                            if (m_typeCurveObj == REXCurveType.IS_LINE)
                            {
                                // object Beam line
                                REXElementLine rbeam = new REXElementLine(this);
                                return rbeam;
                            }
                            return this;
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// Beam ends from the curves, projected onto the local X axis: each end goes into the
            /// frame, its Y and Z are zeroed, and it returns to world coordinates. Example: local
            /// (0.5, 0.2, −0.3) becomes (0.5, 0, 0) before returning to world.
            /// </summary>
            private void ReplayStartEndPoint(List<Curve> curvelist, TransformRvt transform)
            {
                // First curve's start and last curve's end are taken as the ends of the whole
                // beam.
                XYZ origEndPoint1 = curvelist[0].get_EndPoint(0);
                XYZ origEndPoint2 = curvelist[curvelist.Count - 1].get_EndPoint(1);

                // Both ends are read in the geometry frame so their X gives the position along the
                // beam.
                XYZ origEndPoint1Tr = GeometryMath.InverseTransformPoint(origEndPoint1, transform);
                XYZ origEndPoint2Tr = GeometryMath.InverseTransformPoint(origEndPoint2, transform);

                // наша повернутая геометрия
                origEndPoint1Tr = new XYZ(origEndPoint1Tr.X, 0, 0);
                // Result is in world coordinates again.
                origEndPoint1Tr = GeometryMath.TransformPoint(origEndPoint1Tr, transform);
                origEndPoint2Tr = new XYZ(origEndPoint2Tr.X, 0, 0);
                origEndPoint2Tr = GeometryMath.TransformPoint(origEndPoint2Tr, transform);

                // replay start-end point
                m_StartPoint = origEndPoint1Tr;
                // Stored in world coordinates; the caller converts them into the final frame.
                m_EndPoint = origEndPoint2Tr;
            }

            /// <summary>
            /// Same projection as the curve-based overload, but on the driving curve's ends and
            /// keeping local Z, so only the Y offset is removed.
            /// </summary>
            private void ReplayStartEndPoint(AnalyticalModelProfile AProfile, TransformRvt transform)
            {
                // Driving curve ends, not the solid's curves, mark the beam's ends.
                XYZ origEndPoint1 = AProfile.DrivingCurve.get_EndPoint(0);
                XYZ origEndPoint2 = AProfile.DrivingCurve.get_EndPoint(1);

                XYZ origEndPoint1Tr = GeometryMath.InverseTransformPoint(origEndPoint1, transform);
                XYZ origEndPoint2Tr = GeometryMath.InverseTransformPoint(origEndPoint2, transform);

                // Y is zeroed and Z kept, so the end keeps its local height.
                origEndPoint1Tr = new XYZ(origEndPoint1Tr.X, 0, origEndPoint1Tr.Z);
                origEndPoint1Tr = GeometryMath.TransformPoint(origEndPoint1Tr, transform);
                origEndPoint2Tr = new XYZ(origEndPoint2Tr.X, 0, origEndPoint2Tr.Z);
                origEndPoint2Tr = GeometryMath.TransformPoint(origEndPoint2Tr, transform);
                // replay start-end point
                m_StartPoint = origEndPoint1Tr;
                m_EndPoint = origEndPoint2Tr;
            }

            /// <summary>
            /// Builds the final beam frame: axes copied from the geometry frame, origin at the
            /// start point moved to that frame's Z = 0.
            /// </summary>
            private TransformRvt CreateDrawTransform(TransformRvt transform)
            {
                // Start is taken into the geometry frame, its local Z removed, and brought back,
                // which gives a world point on the local Z = 0 plane.
                XYZ checkX = GeometryMath.InverseTransformPoint(m_StartPoint, transform);
                checkX = new XYZ(checkX.X, checkX.Y, 0);
                checkX = GeometryMath.TransformPoint(checkX, transform);
                TransformRvt newTransform = new TransformRvt();
                newTransform.BasisX = transform.BasisX;
                newTransform.BasisY = transform.BasisY;
                newTransform.BasisZ = transform.BasisZ;
                // Only the origin differs from the geometry frame.
                newTransform.Origin = checkX;

                return newTransform;
            }

            /// <summary>
            /// Profile variant of the beam frame: the origin takes world X and Z from the driving
            /// curve's start, and Y from the start point placed on the geometry frame's Z = 0
            /// plane.
            /// </summary>
            private TransformRvt CreateDrawTransform(TransformRvt transform, AnalyticalModelProfile AProfile)
            {
                // Driving curve start provides the X and Z of the origin.
                XYZ origEndPoint1 = AProfile.DrivingCurve.get_EndPoint(0);
                // The start point is brought to local Z = 0 and back to world, as in the other
                // overload.
                XYZ originXYZ = GeometryMath.InverseTransformPoint(m_StartPoint, transform);
                originXYZ = new XYZ(originXYZ.X, originXYZ.Y, 0);
                originXYZ = GeometryMath.TransformPoint(originXYZ, transform);
                // World X and Z are overwritten by the driving curve start's coordinates; only Y
                // from the projected start remains.
                originXYZ = new XYZ(origEndPoint1.X, originXYZ.Y, origEndPoint1.Z);

                TransformRvt newTransform = new TransformRvt();
                newTransform.BasisX = transform.BasisX;
                newTransform.BasisY = transform.BasisY;
                newTransform.BasisZ = transform.BasisZ;
                // Axes are copied from the geometry frame.
                newTransform.Origin = originXYZ;
                return newTransform;
            }

            /// <summary>
            /// Profile section for beams: the swept profile's contour, possibly replaced by a b × h
            /// rectangle offset by the driving curve's start expressed in the geometry frame. A
            /// null profile gives an empty array.
            /// </summary>
            private XYZArray GetSectionForProfile(AnalyticalModelProfile AProfile, TransformRvt AprofTranfaormRvt, Autodesk.Revit.Geometry.Options geomOptions)
            {
                Autodesk.Revit.Geometry.Profile profile = AProfile.SweptProfile;
                if (profile != null)
                {
                    XYZArray planeXYZ = base.GetSectionForProfile(profile);
                    // Driving curve start in world coordinates, moved into the geometry frame just
                    // below.
                    XYZ originXYZ = AProfile.DrivingCurve.get_EndPoint(0);
                    originXYZ = GeometryMath.InverseTransformPoint(originXYZ, AprofTranfaormRvt);
                    // The offset passed on is turned into the rectangle centre (o.Y, −o.Z) by
                    // CreateRectangleSection.
                    return CreateRectangleSection(planeXYZ, originXYZ, geomOptions);
                }
                return new XYZArray();
            }

            /// <summary>
            /// Arc beams use the third contour of the arc cut, moved so its bounding box is centred
            /// on the origin.
            /// </summary>
            private XYZArray GetArcSection(List<Face[]> Faceslist, Autodesk.Revit.Geometry.Arc ra, TransformRvt transform, bool isLiniaFace)
            {
                // Получим массив контуров в одной плоскости нормали
                List<XYZArray> newlist = base.GetSectionListForSolid(Faceslist, ra, transform, isLiniaFace);
                // At least three contours are required; otherwise empty.
                if (newlist.Count >= 3)
                {
                    return CenterSection(newlist[2]);
                }
                return new XYZArray();
            }

            /// <summary>
            /// Straight beams use the third contour of the solid cut, passed through the rectangle
            /// replacement with a zero offset.
            /// </summary>
            private XYZArray GetSolidSection(List<Face[]> Faceslist, XYZArray boxArray, TransformRvt transform, bool isLiniaFace, Autodesk.Revit.Geometry.Options geomOptions)
            {
                // Получим массив контуров в одной плоскости нормали 
                List<XYZArray> newlist = base.GetSectionListForSolid(Faceslist, boxArray, transform, isLiniaFace);
                if (newlist.Count >= 3)
                {
                    return CreateRectangleSection(newlist[2], new XYZ(), geomOptions);
                }
                return new XYZArray();
            }

            /// <summary>
            /// Same frame-to-frame conversion as the column version: old local to world, then world
            /// to new local.
            /// </summary>
            private XYZArray SetPointForTransform(XYZArray boxArray, TransformRvt oldTransform, TransformRvt newTransform)
            {
                XYZArray newBox = GeometryMath.TransformPoints(boxArray, oldTransform);
                newBox = GeometryMath.InverseTransformPoints(newBox, newTransform);
                return newBox;
            }

            /// <summary>
            /// World point to the beam's final frame.
            /// </summary>
            private XYZ SetPointTransformForReplay(XYZ oldXYZ, TransformRvt newTransform)
            {
                return GeometryMath.InverseTransformPoint(oldXYZ, newTransform);
            }

            /// <summary>
            /// Returns the contour moved so its bounding box centre is at (0, 0). Example: X 2 to 6
            /// and Y 1 to 3 give centre (4, 2), and (2, 1) becomes (−2, −1). If the bounding box
            /// does not consist of two points, an empty array is returned.
            /// </summary>
            private XYZArray CenterSection(XYZArray Contur)
            {
                XYZArray newlist = new XYZArray();
                XYZArray boundBox = GeometryMath.BoundingBox(Contur);
                if (boundBox.Size == 2)
                {
                    // Midpoints of the X and Y ranges; Z is not shifted.
                    double mXLenght = boundBox[0].X + (boundBox[1].X - boundBox[0].X) / 2d;
                    double mYLenght = boundBox[0].Y + (boundBox[1].Y - boundBox[0].Y) / 2d;

                    for (int ss = 0; ss < Contur.Size; ++ss)
                    {
                        // Each point read from the contour has its X and Y reduced by the centre
                        // before being added to the new list.
                        XYZ tmpPoint = Contur[ss];
                        tmpPoint.X = tmpPoint.X - mXLenght;
                        tmpPoint.Y = tmpPoint.Y - mYLenght;
                        AddPt(tmpPoint, newlist);
                    }
                }
                return newlist;
            }
            
            /// <summary>
            /// For a five-point contour, a closed four-sided outline, the shape is replaced by a b
            /// × h rectangle centred at (o.Y, −o.Z) using the type's b and h values. Example: b
            /// 0.3, h 0.5 and o at the origin give corners ±0.15 by ±0.25, closed back to the first
            /// corner. Other contours, or b or h equal to 0, return the input unchanged.
            /// </summary>
            private XYZArray CreateRectangleSection(XYZArray r, XYZ o, Autodesk.Revit.Geometry.Options geomOptions)
            {
                XYZArray r2 = new XYZArray();
                // The offset's local Y becomes the rectangle's X and its negated local Z the
                // rectangle's Y.
                XYZ o2 = new XYZ(o.Y, -o.Z, 0);
                // Only five-point contours are replaced; all other shapes pass through.
                if (r.Size == 5)
                {
                    // прямоугольная балка
                    double b = GeometryMath.GetParameterValue(m_familyInst.ObjectType, "b");
                    double h = GeometryMath.GetParameterValue(m_familyInst.ObjectType, "h");

                    // Both dimensions must be non-zero, or the cut contour is kept.
                    if (b != 0 && h != 0)
                    {
                        XYZ DSBottomLeftRL = new XYZ(o2.X - b / 2d, o2.Y - h / 2d, 0d);
                        AddPt(DSBottomLeftRL, r2);
                        DSBottomLeftRL = new XYZ(o2.X - b / 2d, o2.Y + h / 2d, 0d);
                        AddPt(DSBottomLeftRL, r2);
                        DSBottomLeftRL = new XYZ(o2.X + b / 2d, o2.Y + h / 2d, 0d);
                        AddPt(DSBottomLeftRL, r2);
                        DSBottomLeftRL = new XYZ(o2.X + b / 2d, o2.Y - h / 2d, 0d);
                        AddPt(DSBottomLeftRL, r2);
                        DSBottomLeftRL = new XYZ(o2.X - b / 2d, o2.Y - h / 2d, 0d);
                        // The fifth point repeats the first so the rectangle is closed; this final
                        // append passes false.
                        AddPt(DSBottomLeftRL, r2, false);
                    }
                    else
                    {
                        return r;
                    }
                }
                else
                {
                    return r;
                }
                return r2;
            }
        }

        /// <summary>
        /// Builder for structural foundations and continuous footings. It chooses an analysis by
        /// the kind of analytical model and fills BASE and TOP sections, plus WIDTH and ALONG where
        /// they can be created.
        /// </summary>
        class FoundationElementBuilder : REXElement
        {
            public FoundationElementBuilder(Autodesk.Revit.Element familyInst)
                : base(familyInst)
            {
                // Every result from this builder reports the FOUNDATION type.
                m_typeElement = REXElementType.FOUNDATION;
            }

            /// <summary>
            /// Tries the analytical model as a point location first, then as a 3D model, and
            /// otherwise falls back to GetBoxFoundation.
            /// </summary>
            public REXElement AnalyseFoundation(Autodesk.Revit.Geometry.Options geomOptions, FamilyInstance fi, REXAnalizeType analizeType)
            {
                m_anlizeType = analizeType;
                // Point-located foundations, such as isolated footings, get a vertical line
                // through the analytical point.
                AnalyticalModelLocation af = fi.AnalyticalModel as AnalyticalModelLocation;
                if (af != null)
                {
                    return GetFoundationAnalycy(geomOptions, af);
                }
                // 3D analytical models are analysed from their curves and faces.
                AnalyticalModel3D af3d = fi.AnalyticalModel as AnalyticalModel3D;
                if (af3d != null)
                {
                    return GetFoundationAnalycy(geomOptions, af3d);
                }
                return GetBoxFoundation(geomOptions);
            }

           
            /// <summary>
            /// Continuous footings need a 3D analytical model; without one the result is null.
            /// </summary>
            public REXElement AnalyseContFooting(Autodesk.Revit.Geometry.Options geomOptions, ContFooting cf, REXAnalizeType analizeType)
            {
                m_anlizeType = analizeType;
                AnalyticalModel3D af3d = cf.AnalyticalModel as AnalyticalModel3D;
                if (af3d != null)
                {
                    return GetFoundationAnalycy(geomOptions, af3d);
                }
                return null;
            }


            /// <summary>
            /// Point foundation: box and sections come from faces in the geometry frame, and start
            /// and end are the analytical point at box bottom and top. Base and top must be
            /// created; width and along are attempted but their results are not checked. The result
            /// is a REXElementLine or null.
            /// </summary>
            private REXElement GetFoundationAnalycy(Autodesk.Revit.Geometry.Options geomOptions, AnalyticalModelLocation afl)
            {
                Autodesk.Revit.Geometry.Element geoRValement = m_familyInst.get_Geometry(geomOptions);
                if (geoRValement != null && geoRValement.Objects.Size != 0)
                {
                    bool isLiniaFace = false;
                    TransformRvt transformRvt = null;
                    List<Face[]> Faceslist = new List<Face[]>();
                    List<Curve> curvelist = new List<Curve>();

                    // Curves are collected but not required here; only the frame and faces are
                    // checked.
                    m_typeCurveObj = GetGeomElement(geoRValement, curvelist, Faceslist, ref transformRvt, ref isLiniaFace);

                    if (transformRvt != null && Faceslist.Count != 0)
                    {
                        // The geometry frame becomes the element's frame directly.
                        m_transform = transformRvt;

                        if (isLiniaFace)
                        {
                            m_Box = GetBox(Faceslist);
                        }
                        else
                        {
                            m_Box = GetBox(Faceslist, m_transform);
                        }

                        // Four contours are required: base, top, width and along.
                        List<XYZArray> newlist = GetSectionListForSolid(Faceslist, m_Box, m_transform, isLiniaFace);
                        if (newlist.Count >= 4)
                        {
                            // Base and top decide success; width and along are created afterwards
                            // without affecting the result.
                            if (CreateGeomSection(newlist[0], REXSectionTypeCut.BASE)
                                && CreateGeomSection(newlist[1], REXSectionTypeCut.TOP))
                            {
                                CreateGeomSection(newlist[2], REXSectionTypeCut.WIDTH);
                                CreateGeomSection(newlist[3], REXSectionTypeCut.ALONG);

                                // When the base is a rectangle with h below b, the sections are
                                // turned a quarter turn and the frame is rotated about Z to match.
                                if (RotateSectionsIfNeeded(newlist))
                                {
                                    // Rotated only when the sections were rotated, so sections and
                                    // frame stay consistent.
                                    m_transform = RotateTransformAixsZ(m_transform);
                                }

                                // replay start-end point
                                m_StartPoint = SetPointTransformForReplay(afl.Point, m_transform);
                                // Start and end are the same analytical point in the final frame,
                                // differing only in the Z set next.
                                m_EndPoint = SetPointTransformForReplay(afl.Point, m_transform);

                                // Start at box bottom, end at box top, so the line runs vertically
                                // through the foundation.
                                m_StartPoint.Z = m_Box[0].Z;
                                m_EndPoint.Z = m_Box[1].Z;

                                // Face axis swaps are applied only to sections that exist.
                                if (m_sectionLong != null) { m_sectionLong.transformFace = ReplaceTransformAixsX(m_sectionLong.transformFace); }
                                if (m_sectionWidth != null) { m_sectionWidth.transformFace = ReplaceTransformAixsZ(m_sectionWidth.transformFace); }
                                if (m_sectionWidth != null) { m_sectionWidth.transformFace = ReplaceTransformAixsX(m_sectionWidth.transformFace); }

                                SetSectionHeight(m_sectionBase, m_Box[0]);
                                SetSectionHeight(m_sectionTop, m_Box[1]);

                                // The curve type is forced to line, whatever GetGeomElement
                                // reported, so the element is treated as a line.
                                m_typeCurveObj = REXCurveType.IS_LINE;

                                REXElementLine rfoundation = new REXElementLine(this);

                                return rfoundation;
                            }
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// 3D foundation analysis: the frame is built from the geometry curves, then arc and
            /// straight shapes are handled as for walls. Base and top must be created, while width
            /// and along are attempted without checking their results.
            /// </summary>
            private REXElement GetFoundationAnalycy(Autodesk.Revit.Geometry.Options geomOptions, AnalyticalModel3D af)
            {
                Autodesk.Revit.Geometry.Element geoRValement = m_familyInst.get_Geometry(geomOptions);
                if (geoRValement != null && geoRValement.Objects.Size != 0)
                {
                    bool isLiniaFace = false;
                    List<Face[]> Faceslist = new List<Face[]>();
                    List<Curve> curvelist = new List<Curve>();

                    // Face and curve lists are filled with the overload that returns no frame.
                    m_typeCurveObj = GetGeomElement(geoRValement, curvelist, Faceslist);
                    // Both faces and curves are needed, because the frame comes from the curves.
                    if (Faceslist.Count != 0 && curvelist.Count != 0)
                    {
                        m_transform = CreateTransformFromCurves(curvelist);
                        // Arc footings yield a REXElementArc with the centre flattened to Z = 0.
                        if (m_typeCurveObj == REXCurveType.IS_ARC)
                        {
                            Autodesk.Revit.Geometry.Arc ra = GetArc(curvelist);

                            if (isLiniaFace)
                            {
                                m_Box = GetBox(Faceslist);
                            }
                            else
                            {
                                m_Box = GetBox(Faceslist, m_transform);
                            }

                            // At least three contours are needed, and along is optional.
                            List<XYZArray> newlist = GetSectionListForSolid(Faceslist, ra, m_transform, isLiniaFace);
                            if (newlist.Count >= 3)
                            {
                                // Base and top must both be created.
                                if (CreateGeomSection(newlist[0], REXSectionTypeCut.BASE)
                                && CreateGeomSection(newlist[1], REXSectionTypeCut.TOP))
                                {
                                    CreateGeomSection(newlist[2], REXSectionTypeCut.WIDTH);
                                    // Along is created only when a fourth contour exists.
                                    if (newlist.Count >= 4)
                                    {
                                        CreateGeomSection(newlist[3], REXSectionTypeCut.ALONG);
                                    }

                                    // replay start-end point
                                    m_StartPoint = SetPointTransformForReplay(ra.get_EndPoint(0), m_transform);
                                    // Start and end are the arc's ends in the local frame.
                                    m_EndPoint = SetPointTransformForReplay(ra.get_EndPoint(1), m_transform);

                                    if (m_sectionLong != null) { m_sectionLong.transformFace = ReplaceTransformAixsX(m_sectionLong.transformFace); }
                                    if (m_sectionWidth != null) { m_sectionWidth.transformFace = ReplaceTransformAixsZ(m_sectionWidth.transformFace); }
                                    if (m_sectionWidth != null) { m_sectionWidth.transformFace = ReplaceTransformAixsX(m_sectionWidth.transformFace); }

                                    SetSectionHeight(m_sectionBase, m_Box[0]);
                                    SetSectionHeight(m_sectionTop, m_Box[1]);

                                    REXElementArc rfoundation = new REXElementArc(this);

                                    // The centre is moved into the local frame before Z is
                                    // cleared.
                                    XYZ centerPointRb = GeometryMath.InverseTransformPoint(ra.Center, m_transform);
                                    // устанавливаем начальную отметку по Z
                                    centerPointRb.Z = 0d;

                                    // Arc data: centre, radius and length in model units, scaled
                                    // later by AnalyzeElem when enabled.
                                    rfoundation.rvtCenterPoint = centerPointRb;
                                    rfoundation.radius = ra.Radius;
                                    rfoundation.Length = ra.Length;

                                    rfoundation.sideOrient = GetOrientSetionArc(ra);

                                    return rfoundation;
                                }
                            }
                        }
                        else
                        {
                            // теперь определим трансформацию геометрии 
                            // по повороту сборки
                            m_transform = CreateTransformFromSolid(Faceslist, m_transform);

                            if (isLiniaFace)
                            {
                                m_Box = GetBox(Faceslist);
                            }
                            else
                            {
                                m_Box = GetBox(Faceslist, m_transform);
                            }

                            // The straight case passes an extra true argument to the section cut.
                            List<XYZArray> newlist = GetSectionListForSolid(Faceslist, m_Box, m_transform, isLiniaFace, true);
                            // Four contours are required.
                            if (newlist.Count >= 4)
                            {
                                // Base and top decide success; width and along are created
                                // afterwards without checking.
                                if (CreateGeomSection(newlist[0], REXSectionTypeCut.BASE)
                                    && CreateGeomSection(newlist[1], REXSectionTypeCut.TOP))
                                {
                                    CreateGeomSection(newlist[2], REXSectionTypeCut.WIDTH);
                                    CreateGeomSection(newlist[3], REXSectionTypeCut.ALONG);

                                    // Ends come from the first curve's start and the last curve's
                                    // end, in the final frame.
                                    m_StartPoint = SetPointTransformForReplay(curvelist[0].get_EndPoint(0), m_transform);
                                    m_EndPoint = SetPointTransformForReplay(curvelist[curvelist.Count - 1].get_EndPoint(1), m_transform);

                                    if (m_sectionLong != null) { m_sectionLong.transformFace = ReplaceTransformAixsX(m_sectionLong.transformFace); }
                                    if (m_sectionWidth != null) { m_sectionWidth.transformFace = ReplaceTransformAixsZ(m_sectionWidth.transformFace); }
                                    if (m_sectionWidth != null) { m_sectionWidth.transformFace = ReplaceTransformAixsX(m_sectionWidth.transformFace); }

                                    SetSectionHeight(m_sectionBase, m_Box[0]);
                                    SetSectionHeight(m_sectionTop, m_Box[1]);

                                    // Line curves yield a REXElementLine; other curve types return
                                    // the builder.
                                    if (m_typeCurveObj == REXCurveType.IS_LINE)
                                    {
                                        REXElementLine rfoundation = new REXElementLine(this);
                                        return rfoundation;
                                    }
                                    else
                                    {
                                        return this;
                                    }
                                }
                            }
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// Fallback used by AnalyseFoundation when the analytical model is neither an
            /// AnalyticalModelLocation nor an AnalyticalModel3D; it reads the instance geometry
            /// with the same GetGeomElement call as the other foundation paths.
            /// </summary>
            private REXElement GetBoxFoundation(Autodesk.Revit.Geometry.Options geomOptions)
            {
                Autodesk.Revit.Geometry.Element geoRValement = m_familyInst.get_Geometry(geomOptions);
                if (geoRValement != null && geoRValement.Objects.Size != 0)
                {
                    bool isLiniaFace = false;
                    Autodesk.Revit.Geometry.Plane planeRvt = null;
                    Curve locGeometry = null;
                    Sketch arhSketch = null;
                    TransformRvt transformRvt = null;
                    List<Face[]> Faceslist = new List<Face[]>();
                    List<Curve> curvelist = new List<Curve>();

                    m_typeCurveObj = GetGeomElement(geoRValement, curvelist, Faceslist, ref transformRvt, ref isLiniaFace);

                    if (transformRvt != null)
                    {
                        FamilyInstance fimm = m_familyInst as FamilyInstance;
                        if (fimm != null)
                        {
                            Family fm = fimm.Symbol.Family;
                        }
                    }

                    if (Faceslist.Count != 0 && arhSketch != null && locGeometry != null && planeRvt != null && m_typeCurveObj == REXCurveType.IS_OTHER)
                    {
                        Autodesk.Revit.Geometry.Arc ra = locGeometry as Autodesk.Revit.Geometry.Arc;
                        Autodesk.Revit.Geometry.Line ln = locGeometry as Autodesk.Revit.Geometry.Line;

                        m_transform = CreateTransformFromCurve(locGeometry);
                        if (ra != null)
                        {
                            m_typeCurveObj = REXCurveType.IS_ARC;
                            m_Box = GetBox(Faceslist, m_transform);
                            XYZArray secview = GetSectionForSketch(arhSketch, planeRvt);

                            List<XYZArray> newlist = GetSectionListForArc(ra, secview);
                            if (newlist.Count >= 3)
                            {
                                if (CreateGeomSection(newlist[0], REXSectionTypeCut.BASE)
                                    && CreateGeomSection(newlist[1], REXSectionTypeCut.TOP))
                                {
                                    CreateGeomSection(newlist[2], REXSectionTypeCut.WIDTH);
                                    CreateGeomSection(newlist[3], REXSectionTypeCut.ALONG);


                                    // replay start-end point
                                    m_StartPoint = SetPointTransformForReplay(locGeometry.get_EndPoint(0), m_transform);
                                    m_EndPoint = SetPointTransformForReplay(locGeometry.get_EndPoint(1), m_transform);

                                    if (m_sectionLong != null) { m_sectionLong.transformFace = ReplaceTransformAixsX(m_sectionLong.transformFace); }
                                    if (m_sectionWidth != null) { m_sectionWidth.transformFace = ReplaceTransformAixsZ(m_sectionWidth.transformFace); }
                                    if (m_sectionWidth != null) { m_sectionWidth.transformFace = ReplaceTransformAixsX(m_sectionWidth.transformFace); }

                                    SetSectionHeight(m_sectionBase, m_Box[0]);
                                    SetSectionHeight(m_sectionTop, m_Box[1]);

                                    REXElementArc rfoundation = new REXElementArc(this);

                                    XYZ centerFor2 = GeometryMath.InverseTransformPoint(ra.Center, m_transform);
                                    centerFor2.Z = 0d;
                                    rfoundation.rvtCenterPoint = centerFor2;
                                    rfoundation.radius = ra.Radius;
                                    rfoundation.Length = ra.Length;

                                    rfoundation.sideOrient = GetOrientSetionArc(ra);
                                    return rfoundation;
                                }
                            }
                        }
                        else
                        {
                            m_transform = CreateTransformFromSolid(Faceslist, m_transform);

                            // и получим новый импровизированный бокс 
                            m_Box = GetBox(Faceslist, m_transform);

                            List<XYZArray> newlist = GetSectionListForSolid(Faceslist, m_Box, m_transform, false);
                            if (newlist.Count >= 4)
                            {
                                if (CreateGeomSection(newlist[0], REXSectionTypeCut.BASE)
                                    && CreateGeomSection(newlist[1], REXSectionTypeCut.TOP))
                                {
                                    CreateGeomSection(newlist[2], REXSectionTypeCut.WIDTH);
                                    CreateGeomSection(newlist[3], REXSectionTypeCut.ALONG);


                                    m_StartPoint = SetPointTransformForReplay(locGeometry.get_EndPoint(0), m_transform);
                                    m_EndPoint = SetPointTransformForReplay(locGeometry.get_EndPoint(1), m_transform);

                                    if (m_sectionLong != null) { m_sectionLong.transformFace = ReplaceTransformAixsX(m_sectionLong.transformFace); }
                                    if (m_sectionWidth != null) { m_sectionWidth.transformFace = ReplaceTransformAixsZ(m_sectionWidth.transformFace); }
                                    if (m_sectionWidth != null) { m_sectionWidth.transformFace = ReplaceTransformAixsX(m_sectionWidth.transformFace); }

                                    SetSectionHeight(m_sectionBase, m_Box[0]);
                                    SetSectionHeight(m_sectionTop, m_Box[1]);


                                    if (ln != null)
                                    {
                                        m_typeCurveObj = REXCurveType.IS_LINE;
                                        REXElementLine rfoundation = new REXElementLine(this);

                                        return rfoundation;
                                    }
                                    else
                                    {
                                        return this;
                                    }
                                }
                            }
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// Moves a section face to the given height. Unlike the wall version it does not check
            /// for null, so the section must exist; callers reach it only after CreateGeomSection
            /// returned true for BASE and TOP.
            /// </summary>
            private void SetSectionHeight(ParamSection sectHeight, XYZ Height)
            {
                sectHeight.transformFace.Origin.Z = Height.Z;
            }

            /// <summary>
            /// World point to the foundation's frame.
            /// </summary>
            private XYZ SetPointTransformForReplay(XYZ PointXYZ, TransformRvt newTransform)
            {
                return GeometryMath.InverseTransformPoint(PointXYZ, newTransform);
            }

            /// <summary>
            /// When the base section is a rectangle with h smaller than b, base and top are rotated
            /// a quarter turn about Z, width and along are swapped, and all four sections are
            /// rebuilt. Returns whether this happened, so the caller can rotate the frame. Example:
            /// b = 2, h = 1 rotates; equal values do not.
            /// </summary>
            private bool RotateSectionsIfNeeded(List<XYZArray> sections)
            {
                // Only rectangular base sections are considered; other section types keep their
                // orientation.
                if (m_sectionBase.Dimens.h < m_sectionBase.Dimens.b && m_sectionBase.type == REXSectionType.RECTANGLE)
                {
                    // переворачиваем секцию на 90 градусов
                    sections[0] = GeometryMath.RotateZPointsReverse(sections[0], Math.PI / 2d);
                    sections[1] = GeometryMath.RotateZPointsReverse(sections[1], Math.PI / 2d);
                    // Width and along swap places because the quarter turn exchanges the two
                    // horizontal directions.
                    XYZArray tmpSection = sections[2];

                    sections[2] = sections[3];
                    sections[3] = tmpSection;
                    // All four sections are rebuilt from the changed contours; their results are
                    // not checked here.
                    CreateGeomSection(sections[0], REXSectionTypeCut.BASE);
                    CreateGeomSection(sections[1], REXSectionTypeCut.TOP);
                    CreateGeomSection(sections[2], REXSectionTypeCut.WIDTH);
                    CreateGeomSection(sections[3], REXSectionTypeCut.ALONG);
                    // True tells the caller to rotate m_transform about Z so the frame matches the
                    // rotated sections.
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Re-expresses an existing REXElement in another frame. It copies the element's state into
        /// itself, converts points and box from the old frame to the new one, re-orients section
        /// faces, and returns a new line or arc element or itself.
        /// </summary>
        class ElementTransformer : REXElement
        {
            /// <summary>
            /// Built without a Revit element; the element reference is copied from the source in
            /// CopyFrom.
            /// </summary>
            public ElementTransformer()
                : base(null)
            {
            }

            /// <summary>
            /// Order matters: CopyFrom first, then the section transform, then point conversions,
            /// all while m_transform still holds the source frame. m_transform is set to the target
            /// only when the result is built. A curve type other than line, arc or other gives
            /// null.
            /// </summary>
            public REXElement Transform(REXElement rexElem, TransformRvt transform)
            {
                CopyFrom(rexElem);
                // Must run before any conversion, because it compares the target axis with the
                // source frame's axis.
                TransformRvt sectionTransform = GetSectionTransform(rexElem, transform);

                // Each point goes from the source frame to world and then into the target frame.
                m_EndPoint = TransformPointTo(m_EndPoint, transform);
                m_StartPoint = TransformPointTo(m_StartPoint, transform);
                m_Box = TransformPointsTo(m_Box, transform);

                // Each existing section face is re-oriented with the section transform and
                // expressed in the target frame; missing sections are skipped.
                if (m_sectionTop != null) { m_sectionTop.transformFace = TransformSectionFace(m_sectionTop.transformFace, sectionTransform, transform); }
                if (m_sectionBase != null) { m_sectionBase.transformFace = TransformSectionFace(m_sectionBase.transformFace, sectionTransform, transform); }
                if (m_sectionLong != null) { m_sectionLong.transformFace = TransformSectionFace(m_sectionLong.transformFace, sectionTransform, transform); }
                if (m_sectionWidth != null) { m_sectionWidth.transformFace = TransformSectionFace(m_sectionWidth.transformFace, sectionTransform, transform); }

                // Line elements get the target frame and a new REXElementLine built from this
                // state.
                if (rexElem.typeCurveObj == REXCurveType.IS_LINE)
                {
                    m_transform = transform;
                    REXElementLine rline = new REXElementLine(this);
                    return rline;
                }
                if (rexElem.typeCurveObj == REXCurveType.IS_ARC)
                {
                    // The arc length, radius, side orientation and centre are set on the new arc
                    // here. The centre is moved into the new frame while m_transform still holds
                    // the source frame.
                    REXElementArc sourceArc = (REXElementArc)rexElem;
                    XYZ centerPoint = TransformPointTo(sourceArc.rvtCenterPoint, transform);
                    m_transform = transform;
                    REXElementArc rarc = new REXElementArc(this);
                    rarc.Length = sourceArc.Length;
                    rarc.radius = sourceArc.radius;
                    rarc.sideOrient = sourceArc.sideOrient;
                    rarc.rvtCenterPoint = centerPoint;
                    return rarc;
                }
                // Other-shaped elements return the transformer itself with the target frame.
                if (rexElem.typeCurveObj == REXCurveType.IS_OTHER)
                {
                    m_transform = transform;
                    return this;
                }
                return null;
            }

            /// <summary>
            /// Takes over the source element's box, end points, frame, four sections, Revit
            /// element, curve type and element type. Arc-specific values are not read here;
            /// Transform reads them from the source arc.
            /// </summary>
            private void CopyFrom(REXElement rexElem)
            {
                m_Box = rexElem.rvtBox;
                m_EndPoint = rexElem.rvtEndPoint;
                m_StartPoint = rexElem.rvtStartPoint;
                m_transform = rexElem.rvtTransform;
                m_sectionBase = rexElem.sectionBase;
                m_sectionLong = rexElem.sectionLong;
                m_sectionTop = rexElem.sectionTop;
                m_sectionWidth = rexElem.sectionWidth;
                m_familyInst = rexElem.familyInst;
                m_typeCurveObj = rexElem.typeCurveObj;
                m_typeElement = rexElem.typeElement;
            }

            /// <summary>
            /// Decides how section faces follow the change of frame. If the target X axis equals
            /// the source X axis, the target axes are used with the source origin. For arcs, if the
            /// target X axis equals the source X axis turned by an angle derived from the arc's
            /// start and end angles, the target axes are used with the origin at the arc's end
            /// point. Otherwise the source frame is kept.
            /// </summary>
            private TransformRvt GetSectionTransform(REXElement rexElem, TransformRvt transform)
            {
                XYZ newBasisX = transform.BasisX;
                XYZ oldBasisX = m_transform.BasisX;

                // Same X direction: faces can be re-expressed directly with the target axes.
                if (IsSameDirection(newBasisX, oldBasisX))
                {
                    return CopyTransform(transform);
                }

                // проверка разницы углов для арки
                if (rexElem.typeCurveObj == REXCurveType.IS_ARC)
                {
                    REXElementArc rexarc = rexElem as REXElementArc;
                    // Centre, start and end are converted to world coordinates so the angles are
                    // measured in one common frame.
                    XYZ oldCenter = GeometryMath.TransformPoint(rexarc.rvtCenterPoint, m_transform);
                    XYZ oldStart = GeometryMath.TransformPoint(rexarc.rvtStartPoint, m_transform);
                    XYZ oldEnd = GeometryMath.TransformPoint(rexarc.rvtEndPoint, m_transform);

                    // Angles of start and end as seen from the centre.
                    double startAngle = GeometryMath.AngleOfDirection(oldCenter, oldStart);
                    double endAngle = GeometryMath.AngleOfDirection(oldCenter, oldEnd);
                    // Arcs with sideOrient set have negative angles shifted up by 2π, so both
                    // angles lie in the non-negative range before they are subtracted.
                    if (rexarc.sideOrient)
                    {
                        if (startAngle < 0d)
                        {
                            startAngle += 2d * Math.PI;
                        }
                        if (endAngle < 0d)
                        {
                            endAngle += 2d * Math.PI;
                        }
                    }

                    // определим из углов угол арки
                    startAngle = startAngle - endAngle - Math.PI;

                    // The source X axis is turned by start − end − π. Example: start 0 and end π/2
                    // give −3π/2.
                    oldBasisX = GeometryMath.RotateZReverse(m_transform.BasisX, startAngle);

                    // A match means the target frame is the source frame turned by the arc's
                    // sweep.
                    if (IsSameDirection(newBasisX, oldBasisX))
                    {
                        TransformRvt arcTransform = CopyTransform(transform);
                        // In that case the face transform's origin is the arc's end point in world
                        // coordinates.
                        arcTransform.Origin = GeometryMath.TransformPoint(m_EndPoint, m_transform);
                        return arcTransform;
                    }
                }
                // No match: faces keep their orientation relative to the source frame.
                return m_transform;
            }

            /// <summary>
            /// New axes copied from the given transform, combined with the origin of the current
            /// m_transform, the source frame during Transform.
            /// </summary>
            private TransformRvt CopyTransform(TransformRvt transform)
            {
                TransformRvt newTransform = new TransformRvt();

                // New XYZ instances, so the result does not share axis objects with the argument.
                newTransform.BasisX = new XYZ(transform.BasisX);
                newTransform.BasisY = new XYZ(transform.BasisY);
                newTransform.BasisZ = new XYZ(transform.BasisZ);
                // Origin from m_transform, not from the argument: the faces rotate with the new
                // axes but keep the source position.
                newTransform.Origin = new XYZ(m_transform.Origin);

                return newTransform;
            }

            /// <summary>
            /// True when the dot product is within m_Epsilon of 1. This holds for unit vectors
            /// pointing the same way; opposite vectors give −1 and are not the same direction.
            /// </summary>
            private bool IsSameDirection(XYZ first, XYZ second)
            {
                double scalarmult = GeometryMath.Dot(first, second);
                // Example: a dot of 0.9999 passes only when m_Epsilon is larger than 0.0001.
                if (1d - scalarmult < m_Epsilon)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Converts a point from the current m_transform to the target frame through world
            /// coordinates. It is correct only while m_transform still holds the source frame,
            /// which is why Transform sets the new frame last.
            /// </summary>
            private XYZ TransformPointTo(XYZ point, TransformRvt newTransform)
            {
                point = GeometryMath.TransformPoint(point, m_transform);
                return GeometryMath.InverseTransformPoint(point, newTransform);
            }

            /// <summary>
            /// Array version of TransformPointTo; the same rule about m_transform holding the
            /// source frame applies.
            /// </summary>
            private XYZArray TransformPointsTo(XYZArray points, TransformRvt newTransform)
            {
                points = GeometryMath.TransformPoints(points, m_transform);
                return GeometryMath.InverseTransformPoints(points, newTransform);
            }

            /// <summary>
            /// Re-expresses a section face: its axes and origin are taken to world coordinates
            /// through sectionTransform and then into the target frame. With the source frame as
            /// sectionTransform, the face keeps its world position. With target axes, the face
            /// turns together with the element.
            /// </summary>
            private TransformRvt TransformSectionFace(TransformRvt faceTransform, TransformRvt sectionTransform, TransformRvt newTransform)
            {
                TransformRvt result = new TransformRvt();
                // Axes go through the vector transform, which uses only the rotation, so they are
                // not shifted by the origin.
                XYZ basisX = GeometryMath.TransformVector(faceTransform.BasisX, sectionTransform);
                XYZ basisY = GeometryMath.TransformVector(faceTransform.BasisY, sectionTransform);
                XYZ basisZ = GeometryMath.TransformVector(faceTransform.BasisZ, sectionTransform);
                result.BasisX = GeometryMath.TransformVectorInverse(basisX, newTransform);
                result.BasisY = GeometryMath.TransformVectorInverse(basisY, newTransform);
                result.BasisZ = GeometryMath.TransformVectorInverse(basisZ, newTransform);
                // The origin goes through the point transform, so it is moved by the frame origins
                // as well.
                result.Origin = GeometryMath.TransformPoint(faceTransform.Origin, sectionTransform);
                result.Origin = GeometryMath.InverseTransformPoint(result.Origin, newTransform);
                return result;
            }
        }
    }
}
