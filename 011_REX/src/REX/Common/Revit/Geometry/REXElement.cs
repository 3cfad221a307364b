/*
 * Extracts the geometry of one Revit element and turns it into flat outlines and local frames for
 * section analysis. GetGeomElement sorts the element's geometry objects into a curve list and a
 * face list, reports a REXCurveType and returns the transform of the last Instance it met. The
 * GetBox overloads, the CreateTransformFrom* methods and the GetSection* methods then work on
 * those lists, in model or local coordinates as the localCoord flag says. Outlines are chained
 * from polylines by GetSectionForListArray and unioned by the nested LoopMerger, and
 * CreateGeomSection analyses one outline into one of four section fields. The protected fields
 * hold the element, points, box, transform and sections that the properties expose and Dispose
 * releases.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit;
using App.Geometry;

namespace REX.Common.Revit.Geometry
{
    /// <summary>
    /// Pairs one element with its derived start and end points, box, transform and up to four
    /// analysed sections; the geometry helpers fill these and the properties read them back.
    /// </summary>
    public class REXElement : IDisposable
    {
        /// <summary>
        /// Tolerance of 1e-5 for unit-vector tests: an axis or normal counts as vertical or as
        /// parallel to a direction when the magnitude of its dot product or cosine is within this
        /// of 1. LoopWalker also ignores crossing points closer than this to its current point.
        /// </summary>
        protected const double TinyTolerance = 0.00001;
        /// <summary>
        /// General tolerance of 1e-4. It is used to match face heights to the box's bottom and top
        /// Z, to treat normals as vertical, to compare angles, Y levels and curve lengths, and to
        /// decide when a curve is horizontal.
        /// </summary>
        protected const double m_Epsilon = 0.0001;

        #region Protected fieldes     
        /// <summary>
        /// Analysed outlines for the four REXSectionTypeCut values. CreateGeomSection sets one of
        /// them when the analysis succeeds and nulls it when the analysis fails; each stays null
        /// until then.
        /// </summary>
        protected ParamSection m_sectionTop;
        protected ParamSection m_sectionBase;
        protected ParamSection m_sectionLong;
        protected ParamSection m_sectionWidth;

        /// <summary>
        /// Mode passed to REXSectionGeometry.Analyse; the constructor sets AREAS and nothing in
        /// this class changes it.
        /// </summary>
        protected Common.Geometry.REXAnalizeType m_anlizeType;
        protected REXElementType m_typeElement;
        protected REXCurveType m_typeCurveObj;

        /// <summary>
        /// The wrapped element; Dispose calls its Dispose, so disposing this object also disposes
        /// the element.
        /// </summary>
        protected Autodesk.Revit.Element m_familyInst;
        /// <summary>
        /// Box corners exposed by rvtBox and dblBox; the constructor leaves the field null, and
        /// Dispose disposes it when it is set.
        /// </summary>
        protected Autodesk.Revit.Geometry.XYZArray m_Box;
        protected Autodesk.Revit.Geometry.XYZ m_EndPoint;
        protected Autodesk.Revit.Geometry.XYZ m_StartPoint;
        /// <summary>
        /// Local frame exposed by rvtTransform and dblTransform; it stays null until Set_Transform
        /// assigns it.
        /// </summary>
        protected TransformRvt m_transform;
        #endregion

        #region Constructor

        /// <summary>
        /// Starts with no curve or element type and both points at the origin, so Length reads 0
        /// until Set_StartPoint and Set_EndPoint are used. Every section field starts null.
        /// </summary>
        public REXElement(Autodesk.Revit.Element familyInst)
        {
            m_typeCurveObj = REXCurveType.NULL;
            m_typeElement = REXElementType.NULL;
            m_anlizeType = Common.Geometry.REXAnalizeType.AREAS;

            m_Box = null;
            m_EndPoint = new Autodesk.Revit.Geometry.XYZ();
            m_StartPoint = new Autodesk.Revit.Geometry.XYZ();
            m_transform = null;
            m_familyInst = familyInst;
            m_sectionTop = null;
            m_sectionBase = null;
            m_sectionLong = null;
            m_sectionTop = null;
            m_sectionWidth = null;

        }
        #endregion

        #region Properties

        /// <summary>
        /// Read-only access to the stored frame, box and points, as left by the constructor or by
        /// the Set_* properties.
        /// </summary>
        public TransformRvt rvtTransform { get { return m_transform; } }

        public Autodesk.Revit.Geometry.XYZArray rvtBox { get { return m_Box; } }

        public Autodesk.Revit.Geometry.XYZ rvtEndPoint { get { return m_EndPoint; } }

        public Autodesk.Revit.Geometry.XYZ rvtStartPoint { get { return m_StartPoint; } }


        public TransformDbl dblTransform
        {
            get
            {
                TransformDbl transform = new TransformDbl();
                transform.BasisX = GeometryMath.ToDoubleArray(m_transform.BasisX);
                transform.BasisY = GeometryMath.ToDoubleArray(m_transform.BasisY);
                transform.BasisZ = GeometryMath.ToDoubleArray(m_transform.BasisZ);
                transform.Origin = GeometryMath.ToDoubleArray(m_transform.Origin);
                return transform;
            }
        }

        public double[] dblBox { get { return GeometryMath.ToDoubleArray(m_Box); } }

        public double[] dblEndPoint { get { return GeometryMath.ToDoubleArray(m_EndPoint); } }

        public double[] dblStartPoint { get { return GeometryMath.ToDoubleArray(m_StartPoint); } }

        public Autodesk.Revit.Element familyInst { get { return m_familyInst; } }

        public REXElementType typeElement { get { return m_typeElement; } }

        public REXCurveType typeCurveObj { get { return m_typeCurveObj; } }

        public ParamSection sectionTop { get { return m_sectionTop; } }

        public ParamSection sectionBase { get { return m_sectionBase; } }

        public ParamSection sectionLong { get { return m_sectionLong; } }

        public ParamSection sectionWidth { get { return m_sectionWidth; } }

        /// <summary>
        /// Straight-line distance between the stored start and end points, not the length along a
        /// curve. The setter is empty, so assigning Length on this class has no effect.
        /// </summary>
        public virtual double Length
        {
            get
            {
                return GeometryMath.Distance(m_StartPoint, m_EndPoint);
            }
            set { }
        }

        /// <summary>
        /// Write-only setters that fill the transform and the end points after construction; Length
        /// and the dbl* properties read whatever they assign.
        /// </summary>
        public TransformRvt Set_Transform { set { m_transform = value; } }

        public Autodesk.Revit.Geometry.XYZ Set_StartPoint { set { m_StartPoint = value; } }

        public Autodesk.Revit.Geometry.XYZ Set_EndPoint { set { m_EndPoint = value; } }

        #endregion

        #region Methods execute

        /// <summary>
        /// Runs REXSectionGeometry.Analyse on the points (converted by GeometryMath.ToRexList) with
        /// m_anlizeType. On success, the analysis parameters become a ParamSection whose
        /// transformSect is a frame turned by the section's own angle. That ParamSection is stored
        /// in the field that sectionCut selects. On failure, that same field is set to null. The
        /// method returns the analysis result, so a cut value outside the four cases still returns
        /// true or false while storing nothing.
        /// </summary>
        protected bool CreateGeomSection(Autodesk.Revit.Geometry.XYZArray points,
            REXSectionTypeCut sectionCut)
        {

            Common.Geometry.REXSectionGeometry section = new Common.Geometry.REXSectionGeometry();

            if (section.Analyse(GeometryMath.ToRexList(points), m_anlizeType))
            {
                ParamSection parameters = new ParamSection(section.Params);
                // Uses the private double overload: the unit axes turned about Z by the section
                // angle, with the origin left at TransformRvt's default.
                parameters.transformSect = RotateTransformAixsZ(parameters.angle);

                switch (sectionCut)
                {
                    case REXSectionTypeCut.BASE:
                        {
                            m_sectionBase = parameters;
                        }
                        break;
                    case REXSectionTypeCut.TOP:
                        {
                            m_sectionTop = parameters;
                        }
                        break;
                    case REXSectionTypeCut.ALONG:
                        {
                            m_sectionLong = parameters;
                        }
                        break;
                    case REXSectionTypeCut.WIDTH:
                        {
                            m_sectionWidth = parameters;
                        }
                        break;
                    default:
                        break;
                }

                return true;
            }
            else
            {
                // Clearing the field stops a result from an earlier call from outliving a failed
                // analysis of the same cut.
                switch (sectionCut)
                {
                    case REXSectionTypeCut.BASE:
                        {
                            m_sectionBase = null;
                        }
                        break;
                    case REXSectionTypeCut.TOP:
                        {
                            m_sectionTop = null;
                        }
                        break;
                    case REXSectionTypeCut.ALONG:
                        {
                            m_sectionLong = null;
                        }
                        break;
                    case REXSectionTypeCut.WIDTH:
                        {
                            m_sectionWidth = null;
                        }
                        break;
                    default:
                        break;
                }

                return false;
            }
        }

        /// <summary>
        /// Same as the full overload, but the transform and the local-coordinate flag it reports
        /// are dropped.
        /// </summary>
        protected REXCurveType GetGeomElement(Autodesk.Revit.Geometry.Element geoElement,
            List<Autodesk.Revit.Geometry.Curve> curves, List<Autodesk.Revit.Geometry.Face[]> faces)
        {
            bool flagEx = false;
            TransformRvt transform = null;
            return GetGeomElement(geoElement, curves, faces, ref transform, ref flagEx);
        }

        /// <summary>
        /// Sorts each top-level geometry object. Arcs, lines and other curves go to curves. Each
        /// solid with non-zero volume, faces and edges adds its whole face array to faces, so faces
        /// holds one entry per solid. An Instance adds the qualifying solids of its SymbolGeometry
        /// and supplies its Transform. Both lists are appended to, never cleared. localCoord comes
        /// back true only when some instance solid added faces: those faces are then in the
        /// symbol's own coordinates, and transform carries them into the model.
        /// </summary>
        protected REXCurveType GetGeomElement(Autodesk.Revit.Geometry.Element geoElement,
            List<Autodesk.Revit.Geometry.Curve> curves, List<Autodesk.Revit.Geometry.Face[]> faces,
            ref TransformRvt transform, ref bool localCoord)
        {
            localCoord = false;
            // flagEx locks the curve type once an arc or a curve that is neither arc nor line has
            // been seen. A line only sets IS_LINE while nothing is locked.
            bool flagEx = false;
            Autodesk.Revit.Geometry.Transform trans = null;
            // Worked cases for the result. [Line, Arc] gives IS_LINE, then IS_ARC, which locks.
            // [Arc, Line] stays IS_ARC. Any other curve kind resets the type to NULL and locks it,
            // so [Arc, spline] ends as NULL, which turns into IS_OTHER when faces were found.
            // Faces with no curves also give IS_OTHER, and nothing at all gives NULL. More than 50
            // curves always give IS_OTHER.
            REXCurveType typeRval = REXCurveType.NULL;

            foreach (Autodesk.Revit.Geometry.GeometryObject geoObj in geoElement.Objects)
            {
                Autodesk.Revit.Geometry.Arc arc = geoObj as Autodesk.Revit.Geometry.Arc;
                if (arc != null)
                {
                    curves.Add(arc);
                    if (!flagEx)
                    {
                        typeRval = REXCurveType.IS_ARC;
                        flagEx = true;
                    }
                }

                Autodesk.Revit.Geometry.Line line = geoObj as Autodesk.Revit.Geometry.Line;
                if (line != null)
                {
                    curves.Add(line);
                    if (!flagEx)
                    {
                        typeRval = REXCurveType.IS_LINE;
                    }
                }

                // Arcs and lines are Curves too, so the extra checks keep them from being added
                // twice and from resetting the type.
                Autodesk.Revit.Geometry.Curve curve = geoObj as Autodesk.Revit.Geometry.Curve;
                if (curve != null && arc == null && line == null)
                {
                    curves.Add(curve);
                    typeRval = REXCurveType.NULL;
                    flagEx = true;
                }

                Autodesk.Revit.Geometry.Solid solid = geoObj as Autodesk.Revit.Geometry.Solid;
                if (solid != null)
                {
                    // Solids with zero volume, or with no faces or edges, add nothing to the face
                    // list.
                    if (0 != solid.Volume)
                    {
                        if (solid.Faces.Size != 0 && solid.Edges.Size != 0)
                        {
                            Autodesk.Revit.Geometry.FaceArray array = solid.Faces;

                            Autodesk.Revit.Geometry.Face[] listFaces = new Autodesk.Revit.Geometry.Face[array.Size];

                            for (int i = 0; i < array.Size; i++)
                            {
                                listFaces[i] = array[i];
                            }
                            if (listFaces.Length != 0)
                            {
                                faces.Add(listFaces);
                            }
                        }
                    }
                }

                Autodesk.Revit.Geometry.Instance instance = geoObj as Autodesk.Revit.Geometry.Instance;
                if (instance != null)
                {
                    // Only solids are taken from an instance's symbol geometry; curves inside an
                    // instance are not collected.
                    foreach (Autodesk.Revit.Geometry.GeometryObject geo in instance.SymbolGeometry.Objects)
                    {
                        solid = geo as Autodesk.Revit.Geometry.Solid;
                        if (solid != null)
                        {
                            if (0 != solid.Volume)
                            {
                                if (solid.Faces.Size != 0 && solid.Edges.Size != 0)
                                {
                                    Autodesk.Revit.Geometry.FaceArray array = solid.Faces;

                                    Autodesk.Revit.Geometry.Face[] listFaces = new Autodesk.Revit.Geometry.Face[array.Size];

                                    for (int i = 0; i < array.Size; i++)
                                    {
                                        listFaces[i] = array[i];
                                    }
                                    if (listFaces.Length != 0)
                                    {
                                        faces.Add(listFaces);
                                        localCoord = true;
                                    }
                                }
                            }
                        }
                    }
                    // Each instance overwrites trans, so with several instances the last one's
                    // transform is returned for the faces of all of them.
                    trans = instance.Transform;
                }
            }
            // With no instance, trans is null and ConvertTransformRvt returns a TransformRvt whose
            // fields are left at their defaults.
            transform = ConvertTransformRvt(trans);

            if (curves.Count > 50)
            {
                typeRval = REXCurveType.IS_OTHER;
            }

            // NULL stands only when no faces were collected; otherwise a NULL type is reported as
            // IS_OTHER.
            if (typeRval != REXCurveType.NULL || faces.Count == 0)
            {
                return typeRval;
            }

            return typeRval = REXCurveType.IS_OTHER;
        }

        #region Bounding box       

        /// <summary>
        /// Boxes all triangulated vertices of all faces, in whatever coordinates the faces are in.
        /// AddPt drops a vertex equal to the last or first one collected, which does not change the
        /// box.
        /// </summary>
        protected Autodesk.Revit.Geometry.XYZArray GetBox(List<Autodesk.Revit.Geometry.Face[]> faces)
        {
            Autodesk.Revit.Geometry.XYZArray box = new Autodesk.Revit.Geometry.XYZArray();
            foreach (var arrayFace in faces)
            {
                for (int i = 0; i < arrayFace.Length; i++)
                {
                    Autodesk.Revit.Geometry.XYZArray vertices = GetFacePoints(arrayFace[i]);

                    foreach (Autodesk.Revit.Geometry.XYZ vert in vertices)
                    {
                        AddPt(vert, box);
                    }
                }
            }
            return GeometryMath.BoundingBox(box);
        }

        /// <summary>
        /// Only the two end points of each curve are boxed, so an arc's points between its ends do
        /// not widen the box.
        /// </summary>
        protected Autodesk.Revit.Geometry.XYZArray GetBox(List<Autodesk.Revit.Geometry.Curve> curve)
        {
            Autodesk.Revit.Geometry.XYZArray box = new Autodesk.Revit.Geometry.XYZArray();

            foreach (var cur in curve)
            {
                AddPt(cur.get_EndPoint(0), box);
                AddPt(cur.get_EndPoint(1), box);
            }
            return GeometryMath.BoundingBox(box);
        }

        /// <summary>
        /// Boxes each polyline first, then boxes the corners of those boxes; this gives the same
        /// result as boxing every point at once.
        /// </summary>
        protected Autodesk.Revit.Geometry.XYZArray GetBox(List<Autodesk.Revit.Geometry.XYZArray> section)
        {
            Autodesk.Revit.Geometry.XYZArray section_BorderGab = new Autodesk.Revit.Geometry.XYZArray();
            for (int i = 0; i < section.Count; i++)
            {
                Autodesk.Revit.Geometry.XYZArray array = GeometryMath.BoundingBox(section[i]);
                AddPt(array[0], section_BorderGab);
                AddPt(array[1], section_BorderGab);
            }
            Autodesk.Revit.Geometry.XYZArray box = GeometryMath.BoundingBox(section_BorderGab);

            return box;
        }

        /// <summary>
        /// Maps every face vertex into the transform's frame with InverseTransformPoint before
        /// boxing, so the box is aligned with that frame rather than with the model axes.
        /// </summary>
        protected Autodesk.Revit.Geometry.XYZArray GetBox(List<Autodesk.Revit.Geometry.Face[]> faces,
            TransformRvt transform)
        {
            Autodesk.Revit.Geometry.XYZArray box = new Autodesk.Revit.Geometry.XYZArray();
            foreach (var arrayFace in faces)
            {
                for (int i = 0; i < arrayFace.Length; i++)
                {
                    Autodesk.Revit.Geometry.XYZArray vertices = GetFacePoints(arrayFace[i]);
                    foreach (Autodesk.Revit.Geometry.XYZ vert in vertices)
                    {
                        AddPt(GeometryMath.InverseTransformPoint(vert, transform), box);
                    }
                }
            }
            return GeometryMath.BoundingBox(box);
        }

        /// <summary>
        /// Curve end points are mapped into the transform's frame before boxing; as in the
        /// model-space overload, only the ends count.
        /// </summary>
        protected Autodesk.Revit.Geometry.XYZArray GetBox(List<Autodesk.Revit.Geometry.Curve> curve,
            TransformRvt transform)
        {
            Autodesk.Revit.Geometry.XYZArray box = new Autodesk.Revit.Geometry.XYZArray();

            foreach (var cur in curve)
            {
                AddPt(GeometryMath.InverseTransformPoint(cur.get_EndPoint(0), transform), box);
                AddPt(GeometryMath.InverseTransformPoint(cur.get_EndPoint(1), transform), box);
            }
            return GeometryMath.BoundingBox(box);
        }

        /// <summary>
        /// Only the two corners of each polyline's model-space box are mapped into the frame, so
        /// for a rotated frame the result can differ from boxing every point in that frame.
        /// </summary>
        protected Autodesk.Revit.Geometry.XYZArray GetBox(List<Autodesk.Revit.Geometry.XYZArray> section,
            TransformRvt transform)
        {
            Autodesk.Revit.Geometry.XYZArray section_Box = new Autodesk.Revit.Geometry.XYZArray();
            for (int i = 0; i < section.Count; i++)
            {
                Autodesk.Revit.Geometry.XYZArray array = GeometryMath.BoundingBox(section[i]);
                AddPt(GeometryMath.InverseTransformPoint(array[0], transform), section_Box);
                AddPt(GeometryMath.InverseTransformPoint(array[1], transform), section_Box);
            }
            return GeometryMath.BoundingBox(section_Box);
        }

        /// <summary>
        /// Width along X of the points' bounding box; an empty box gives 0.
        /// </summary>
        protected double GetRect_B(Autodesk.Revit.Geometry.XYZArray section)
        {
            Autodesk.Revit.Geometry.XYZArray array = GeometryMath.BoundingBox(section);
            if (array.Size != 0)
            {
                Autodesk.Revit.Geometry.XYZ pt1 = array[0];
                Autodesk.Revit.Geometry.XYZ pt2 = array[1];
                return Math.Abs(pt1.X - pt2.X);
            }
            return 0;
        }

        /// <summary>
        /// Height along Y of the points' bounding box; an empty box gives 0.
        /// </summary>
        protected double GetRect_H(Autodesk.Revit.Geometry.XYZArray section)
        {
            Autodesk.Revit.Geometry.XYZArray array = GeometryMath.BoundingBox(section);
            if (array.Size != 0)
            {
                Autodesk.Revit.Geometry.XYZ pt1 = array[0];
                Autodesk.Revit.Geometry.XYZ pt2 = array[1];
                return Math.Abs(pt1.Y - pt2.Y);
            }
            return 0;
        }

        #endregion

        #region GetSection
        /// <summary>
        /// Builds a closed rectangle at Z = 0 from the XY extent of the two box corners, in the
        /// order (x1,y1), (x1,y2), (x2,y2), (x2,y1) and back to the start. The closing point is
        /// added with the duplicate check off, because the checked AddPt rejects any point equal to
        /// the first one. Example: corners (0,0,5) and (2,3,7) give (0,0), (0,3), (2,3), (2,0),
        /// (0,0).
        /// </summary>
        protected virtual Autodesk.Revit.Geometry.XYZArray GetSectionForBox(
            Autodesk.Revit.Geometry.XYZArray boxLoc)
        {
            Autodesk.Revit.Geometry.XYZArray profile = new Autodesk.Revit.Geometry.XYZArray();

            Autodesk.Revit.Geometry.XYZ pt1 = boxLoc[0];
            Autodesk.Revit.Geometry.XYZ pt2 = boxLoc[1];
            Autodesk.Revit.Geometry.XYZ ptNew1 = new Autodesk.Revit.Geometry.XYZ(pt1.X, pt1.Y, 0);
            Autodesk.Revit.Geometry.XYZ ptNew2 = new Autodesk.Revit.Geometry.XYZ(pt1.X, pt2.Y, 0);
            Autodesk.Revit.Geometry.XYZ ptNew3 = new Autodesk.Revit.Geometry.XYZ(pt2.X, pt2.Y, 0);
            Autodesk.Revit.Geometry.XYZ ptNew4 = new Autodesk.Revit.Geometry.XYZ(pt2.X, pt1.Y, 0);

            AddPt(ptNew1, profile);
            AddPt(ptNew2, profile);
            AddPt(ptNew3, profile);
            AddPt(ptNew4, profile);
            AddPt(ptNew1, profile, false);
            return profile;
        }

        /// <summary>
        /// Takes the first curve loop of the sketch profile and chains it into one outline. That
        /// outline is mapped into a frame built from the plane, with its X, Y and normal as axes
        /// and its origin as origin. When the plane's Y points downward, the frame is first turned
        /// half a turn about X, which negates Y and Z. It is then always turned half a turn about
        /// Y, which negates X and Z. A null sketch, or a profile with no loops, gives an empty
        /// array.
        /// </summary>
        protected virtual Autodesk.Revit.Geometry.XYZArray GetSectionForSketch(
            Autodesk.Revit.Elements.Sketch profile, Autodesk.Revit.Geometry.Plane plane)
        {
            Autodesk.Revit.Geometry.CurveArray arraySketch = null;
            TransformRvt transform = new TransformRvt();
            if (profile != null)
            {
                arraySketch = profile.Profile.Size > 0 ? profile.Profile[0] : null;
            }
            if (plane != null)
            {
                transform.BasisX = plane.XVec;
                transform.BasisY = plane.YVec;
                transform.BasisZ = plane.Normal;
                transform.Origin = plane.Origin;

                // After this flip, the frame's Y has a non-negative Z component.
                if (plane.YVec.Z < 0)
                {
                    transform = RotateTransformAixsX(transform);
                }
                transform = RotateTransformAixsY(transform);
            }
            if (arraySketch != null)
            {
                Autodesk.Revit.Geometry.XYZArray point = GetSectionForCurveArray(arraySketch);
                return GeometryMath.InverseTransformPoints(point, transform);
            }
            return new Autodesk.Revit.Geometry.XYZArray();
        }

        /// <summary>
        /// Chains the profile's curves into one outline in the profile's own coordinates; a null
        /// Curves collection gives an empty array.
        /// </summary>
        protected virtual Autodesk.Revit.Geometry.XYZArray GetSectionForProfile(
            Autodesk.Revit.Geometry.Profile profile)
        {
            Autodesk.Revit.Geometry.CurveArray arraySketch = profile.Curves;
            if (arraySketch != null)
            {
                return GetSectionForCurveArray(arraySketch);
            }
            return new Autodesk.Revit.Geometry.XYZArray();
        }

        /// <summary>
        /// Tessellates each curve into a polyline and hands the list to GetSectionForListArray,
        /// which joins them end to end.
        /// </summary>
        protected virtual Autodesk.Revit.Geometry.XYZArray GetSectionForCurveArray(
            Autodesk.Revit.Geometry.CurveArray curves)
        {
            Autodesk.Revit.Geometry.XYZArray point;
            List<Autodesk.Revit.Geometry.XYZArray> listSection = new List<Autodesk.Revit.Geometry.XYZArray>();
            for (int i = 0; i < curves.Size; i++)
            {
                point = curves[i].Tessellate();
                listSection.Add(point);
            }
            return GetSectionForListArray(listSection);
        }

        /// <summary>
        /// Joins polylines whose ends meet (by GeometryMath.PointsEqual) into closed outlines. The
        /// first polyline starts a chain, and the remaining polylines are scanned from the front.
        /// The first one that meets the chain's end is appended, forwards or backwards, and the
        /// scan restarts. A polyline that meets both chain ends closes the chain, which is then
        /// copied into the result. A chain that no remaining polyline extends is dropped, and a new
        /// one begins. Several closed outlines are returned one after another in one array. The
        /// input list is consumed as polylines are used.
        /// </summary>
        protected virtual Autodesk.Revit.Geometry.XYZArray GetSectionForListArray
            (List<Autodesk.Revit.Geometry.XYZArray> listArray)
        {

            int beginIndex = -1;
            Autodesk.Revit.Geometry.XYZArray sectionBegin = null;
            Autodesk.Revit.Geometry.XYZArray sectionTemp = new Autodesk.Revit.Geometry.XYZArray();
            Autodesk.Revit.Geometry.XYZArray section = new Autodesk.Revit.Geometry.XYZArray();
            if (listArray.Count > 0)
            {
                sectionBegin = listArray[0];

                if (sectionBegin != null)
                {
                    for (int j = 0; j < sectionBegin.Size; j++)
                    {
                        Autodesk.Revit.Geometry.XYZ point = sectionBegin[j];
                        AddPt(point, sectionTemp);
                    }
                    // The starting polyline goes through the checked AddPt, so a repeated point,
                    // including a closing point equal to its first point, is dropped here.
                    listArray.RemoveAt(0);
                }

                if (sectionTemp.Size != 0 && listArray.Count >= 1)
                {
                    // Example with unit-square edges A (0,0)→(1,0), B (1,0)→(1,1), C (0,1)→(1,1)
                    // and D (0,1)→(0,0). The chain starts as A. B starts at the chain's end and is
                    // appended forwards. C ends at the chain's end and is appended backwards,
                    // adding (0,1). D runs from the chain's end back to its start, so it closes
                    // the loop, giving (0,0), (1,0), (1,1), (0,1), (0,0).
                    do
                    {
                        beginIndex++;
                        sectionBegin = listArray[beginIndex];
                        if (sectionBegin != null)
                        {
                            Autodesk.Revit.Geometry.XYZ end = sectionBegin[0];
                            Autodesk.Revit.Geometry.XYZ end1 = sectionBegin[sectionBegin.Size - 1];

                            Autodesk.Revit.Geometry.XYZ start = sectionTemp[0];
                            Autodesk.Revit.Geometry.XYZ start1 = sectionTemp[sectionTemp.Size - 1];

                            if ((GeometryMath.PointsEqual(start, end1) && GeometryMath.PointsEqual(start1, end))
                                || GeometryMath.PointsEqual(start, end) && GeometryMath.PointsEqual(start1, end1))
                            {
                                // reversed is false when the polyline runs from the chain's end to
                                // its start, so its points after the first are taken in order;
                                // otherwise they are taken from the back. Either way, the last
                                // point added equals the chain's start and closes the outline.
                                bool reversed = !(GeometryMath.PointsEqual(start, end1) && GeometryMath.PointsEqual(start1, end));
                                for (int j = 1; j < sectionBegin.Size; j++)
                                {
                                    Autodesk.Revit.Geometry.XYZ point = sectionBegin[reversed ? sectionBegin.Size - 1 - j : j];
                                    // The duplicate check is off here so that the closing point,
                                    // equal to the chain's first point, is kept.
                                    AddPt(point, sectionTemp, false);
                                }
                                listArray.RemoveAt(beginIndex);
                                beginIndex = 0;
                                for (int j = 0; j < sectionTemp.Size; j++)
                                {
                                    AddPt(sectionTemp[j], section, false);
                                }
                                if (listArray.Count == 0)
                                {
                                    break;
                                }

                                // Starts a new chain from the next unused polyline; beginIndex -1
                                // makes the next pass scan from index 0.
                                sectionTemp = new Autodesk.Revit.Geometry.XYZArray();
                                sectionBegin = listArray[0];
                                for (int j = 0; j < sectionBegin.Size; j++)
                                {
                                    Autodesk.Revit.Geometry.XYZ point = sectionBegin[j];
                                    AddPt(point, sectionTemp);
                                }
                                listArray.RemoveAt(0);
                                beginIndex = -1;
                            }
                            else if (GeometryMath.PointsEqual(start1, end))
                            {
                                for (int j = 1; j < sectionBegin.Size; j++)
                                {
                                    Autodesk.Revit.Geometry.XYZ point = sectionBegin[j];
                                    AddPt(point, sectionTemp);
                                }
                                listArray.RemoveAt(beginIndex);
                                beginIndex = -1;
                            }

                            else if (GeometryMath.PointsEqual(start1, end1))
                            {
                                for (int j = sectionBegin.Size - 2; j >= 0; j--)
                                {
                                    Autodesk.Revit.Geometry.XYZ point = sectionBegin[j];
                                    AddPt(point, sectionTemp);
                                }
                                listArray.RemoveAt(beginIndex);
                                beginIndex = -1;
                            }
                        }
                        // Reached when the last remaining polyline was tried without a match. The
                        // open chain is discarded and the next polyline starts a fresh one, so
                        // only closed outlines reach the result.
                        if (beginIndex == listArray.Count - 1 && listArray.Count != 0)
                        {
                            sectionTemp.Clear();
                            sectionBegin = listArray[0];
                            for (int j = 0; j < sectionBegin.Size; j++)
                            {
                                Autodesk.Revit.Geometry.XYZ point = sectionBegin[j];
                                AddPt(point, sectionTemp);
                            }
                            listArray.RemoveAt(0);
                            beginIndex = -1;
                        }
                    }
                    while (listArray.Count > 0);
                }
            }
            return section;
        }

        /// <summary>
        /// Builds four closed rectangles from the two box corners, each with five points, the first
        /// repeated, added without duplicate checks, and all at Z = 0. Two identical ones come from
        /// the X and Y extent. One uses the Y extent as X and the Z extent as Y. One uses the X
        /// extent as X and the Z extent as Y. They are returned in the order XY, XY, Y–Z, X–Z, the
        /// same order of views that GetSectionListForSolid returns.
        /// </summary>
        protected virtual List<Autodesk.Revit.Geometry.XYZArray> GetSectionListForBox(
            Autodesk.Revit.Geometry.XYZArray boxLoc)
        {

            Autodesk.Revit.Geometry.XYZArray sideX_1 = new Autodesk.Revit.Geometry.XYZArray();
            Autodesk.Revit.Geometry.XYZArray sideX_2 = new Autodesk.Revit.Geometry.XYZArray();

            Autodesk.Revit.Geometry.XYZArray sideY_1 = new Autodesk.Revit.Geometry.XYZArray();
            Autodesk.Revit.Geometry.XYZArray sideY_2 = new Autodesk.Revit.Geometry.XYZArray();

            Autodesk.Revit.Geometry.XYZ minXminYminZ = boxLoc[0];
            Autodesk.Revit.Geometry.XYZ maxXmaxYmaxZ = boxLoc[1];

            Autodesk.Revit.Geometry.XYZ pt0 = new Autodesk.Revit.Geometry.XYZ(minXminYminZ.X, minXminYminZ.Y, 0);
            Autodesk.Revit.Geometry.XYZ pt1 = new Autodesk.Revit.Geometry.XYZ(minXminYminZ.X, maxXmaxYmaxZ.Y, 0);
            Autodesk.Revit.Geometry.XYZ pt2 = new Autodesk.Revit.Geometry.XYZ(maxXmaxYmaxZ.X, maxXmaxYmaxZ.Y, 0);
            Autodesk.Revit.Geometry.XYZ pt3 = new Autodesk.Revit.Geometry.XYZ(maxXmaxYmaxZ.X, minXminYminZ.Y, 0);

            sideX_1.Append(pt0);
            sideX_1.Append(pt1);
            sideX_1.Append(pt2);
            sideX_1.Append(pt3);
            sideX_1.Append(pt0);

            pt0 = new Autodesk.Revit.Geometry.XYZ(minXminYminZ.X, minXminYminZ.Y, 0);
            pt1 = new Autodesk.Revit.Geometry.XYZ(minXminYminZ.X, maxXmaxYmaxZ.Y, 0);
            pt2 = new Autodesk.Revit.Geometry.XYZ(maxXmaxYmaxZ.X, maxXmaxYmaxZ.Y, 0);
            pt3 = new Autodesk.Revit.Geometry.XYZ(maxXmaxYmaxZ.X, minXminYminZ.Y, 0);

            sideX_2.Append(pt0);
            sideX_2.Append(pt1);
            sideX_2.Append(pt2);
            sideX_2.Append(pt3);
            sideX_2.Append(pt0);

            pt0 = new Autodesk.Revit.Geometry.XYZ(minXminYminZ.X, minXminYminZ.Z, 0);
            pt1 = new Autodesk.Revit.Geometry.XYZ(minXminYminZ.X, maxXmaxYmaxZ.Z, 0);
            pt2 = new Autodesk.Revit.Geometry.XYZ(maxXmaxYmaxZ.X, maxXmaxYmaxZ.Z, 0);
            pt3 = new Autodesk.Revit.Geometry.XYZ(maxXmaxYmaxZ.X, minXminYminZ.Z, 0);

            sideY_1.Append(pt0);
            sideY_1.Append(pt1);
            sideY_1.Append(pt2);
            sideY_1.Append(pt3);
            sideY_1.Append(pt0);

            pt0 = new Autodesk.Revit.Geometry.XYZ(minXminYminZ.Y, minXminYminZ.Z, 0);
            pt1 = new Autodesk.Revit.Geometry.XYZ(minXminYminZ.Y, maxXmaxYmaxZ.Z, 0);
            pt2 = new Autodesk.Revit.Geometry.XYZ(maxXmaxYmaxZ.Y, maxXmaxYmaxZ.Z, 0);
            pt3 = new Autodesk.Revit.Geometry.XYZ(maxXmaxYmaxZ.Y, minXminYminZ.Z, 0);

            sideY_2.Append(pt0);
            sideY_2.Append(pt1);
            sideY_2.Append(pt2);
            sideY_2.Append(pt3);
            sideY_2.Append(pt0);

            List<Autodesk.Revit.Geometry.XYZArray> listSection = new List<Autodesk.Revit.Geometry.XYZArray>();
            listSection.Add(sideX_1);
            listSection.Add(sideX_2);
            listSection.Add(sideY_2);
            listSection.Add(sideY_1);
            return listSection;
        }

        /// <summary>
        /// Shortcut with middleBotTopSection false, so the bottom and top outlines keep every face
        /// vertex.
        /// </summary>
        protected virtual List<Autodesk.Revit.Geometry.XYZArray> GetSectionListForSolid
            (List<Autodesk.Revit.Geometry.Face[]> faces, Autodesk.Revit.Geometry.XYZArray boxLoc,
                TransformRvt transform, bool localCoord)
        {
            return GetSectionListForSolid(faces, boxLoc, transform, localCoord, false);
        }

        /// <summary>
        /// Builds four flat outlines of one or more solids in the frame of transform. Face data is
        /// mapped into that frame unless localCoord is true, in which case it is used as it stands.
        /// Horizontal planar faces at the box's bottom Z (boxLoc[0].Z) or top Z (boxLoc[1].Z)
        /// become the bottom and top outlines. Every face array is also cut along the frame's X and
        /// Y directions by GetSideSection. Each group is oriented and unioned by MergeLoops, and
        /// CompleteEndSections fills a still-empty end with a rectangle. The result always holds
        /// bottom, top, the cut along X and the cut along Y, in that order.
        /// </summary>
        protected virtual List<Autodesk.Revit.Geometry.XYZArray> GetSectionListForSolid
            (List<Autodesk.Revit.Geometry.Face[]> faces, Autodesk.Revit.Geometry.XYZArray boxLoc,
                TransformRvt transform, bool localCoord, bool middleBotTopSection)
        {
            List<Autodesk.Revit.Geometry.XYZArray> listSideX_TB = new List<Autodesk.Revit.Geometry.XYZArray>();
            List<Autodesk.Revit.Geometry.XYZArray> listSideX_LR = new List<Autodesk.Revit.Geometry.XYZArray>();
            List<Autodesk.Revit.Geometry.XYZArray> listSideX_HL = new List<Autodesk.Revit.Geometry.XYZArray>();
            List<Autodesk.Revit.Geometry.XYZArray> listSideY_HL = new List<Autodesk.Revit.Geometry.XYZArray>();

            double m_zBottomRid = 0;
            double m_zTopRid = 0;
            double angle = 0;
            double pyPlaneCut = 0;

            // Without exactly two box corners, both heights stay 0, so only faces at Z = 0 count
            // as bottom or top faces.
            if (boxLoc.Size == 2)
            {
                m_zBottomRid = boxLoc[0].Z;
                m_zTopRid = boxLoc[1].Z;
            }

            Autodesk.Revit.Geometry.XYZ zeroPT = new Autodesk.Revit.Geometry.XYZ(0, 0, 1);
            foreach (var arrayFace in faces)
            {
                foreach (var face in arrayFace)
                {
                    Autodesk.Revit.Geometry.PlanarFace planarFace = face as Autodesk.Revit.Geometry.PlanarFace;
                    if (planarFace != null)
                    {
                        Autodesk.Revit.Geometry.XYZ normal = planarFace.Normal;
                        if (!localCoord)
                        {
                            normal = GeometryMath.TransformVectorInverse(normal, transform);
                        }

                        // A face counts as horizontal when |normal.Z| is within m_Epsilon of 1, so
                        // faces pointing up and faces pointing down are both taken.
                        if (Math.Abs(Math.Abs(normal.Z) - Math.Abs(zeroPT.Z)) < m_Epsilon)
                        {
                            Autodesk.Revit.Geometry.XYZArray arrayPT = GetFacePoints(planarFace);
                            if (!localCoord)
                            {
                                arrayPT = GeometryMath.InverseTransformPoints(arrayPT, transform);
                            }

                            // Face points are turned by −angle (the angle
                            // GeometryMath.FindAxisAlignedAngle reports) before boxing. The
                            // outline built from them is turned back by angle before it is stored.
                            angle = GeometryMath.FindAxisAlignedAngle(arrayPT);

                            if (angle != 0)
                            {
                                arrayPT = GeometryMath.RotateZPointsReverse(arrayPT, angle);
                            }

                            Autodesk.Revit.Geometry.XYZArray array = GeometryMath.BoundingBox(arrayPT);

                            Autodesk.Revit.Geometry.XYZArray lineSideX_TB = new Autodesk.Revit.Geometry.XYZArray();
                            Autodesk.Revit.Geometry.XYZArray lineSideX_LR = new Autodesk.Revit.Geometry.XYZArray();
                            // A face is a bottom face only when both corners of its box lie within
                            // m_Epsilon of the bottom height, and likewise for the top. Horizontal
                            // faces at other heights add nothing.
                            if (Math.Abs(array[0].Z - m_zBottomRid) < m_Epsilon
                                && Math.Abs(array[1].Z - m_zBottomRid) < m_Epsilon)
                            {
                                BuildCapSection(array, arrayPT, middleBotTopSection, lineSideX_TB);
                            }
                            else if (Math.Abs(array[0].Z - m_zTopRid) < m_Epsilon
                                 && Math.Abs(array[1].Z - m_zTopRid) < m_Epsilon)
                            {
                                BuildCapSection(array, arrayPT, middleBotTopSection, lineSideX_LR);
                            }

                            if (lineSideX_TB.Size != 0)
                            {
                                listSideX_TB.Add(EnsureOrientation(GeometryMath.RotateZPoints(lineSideX_TB, angle)));
                            }
                            if (lineSideX_LR.Size != 0)
                            {
                                listSideX_LR.Add(EnsureOrientation(GeometryMath.RotateZPoints(lineSideX_LR, angle)));
                            }
                        }
                    }
                }
            }

            // MergeLoops keeps only the first group's outer loop, so of several separate bottom or
            // top faces only one survives, and holes are dropped.
            Autodesk.Revit.Geometry.XYZArray sideX_TB = MergeLoops(listSideX_TB);
            Autodesk.Revit.Geometry.XYZArray sideX_LR = MergeLoops(listSideX_LR);

            double secAngle1 = GeometryMath.FindAxisAlignedAngle(sideX_LR);
            double secAngle = GeometryMath.FindAxisAlignedAngle(sideX_TB);

            // The side cuts use the bottom outline's angle, except when the top outline's angle is
            // within m_Epsilon of zero and differs from it; in that case they use 0.
            if (Math.Abs(secAngle1 - secAngle) > m_Epsilon && Math.Abs(secAngle1) < m_Epsilon
                && Math.Abs(secAngle1) < 0.01)
            {
                secAngle = 0;
            }

            foreach (var arrayFace in faces)
            {
                Autodesk.Revit.Geometry.XYZArray lineSideY_HL_1 = new Autodesk.Revit.Geometry.XYZArray();
                Autodesk.Revit.Geometry.XYZArray lineSideY_HL_2 = new Autodesk.Revit.Geometry.XYZArray();

                this.GetSideSection(arrayFace, secAngle, transform, localCoord,
                    new Autodesk.Revit.Geometry.XYZ(1, 0, 0), ref lineSideY_HL_1);
                this.GetSideSection(arrayFace, secAngle, transform, localCoord,
                    new Autodesk.Revit.Geometry.XYZ(0, 1, 0), ref lineSideY_HL_2);

                // Projects each cut into the XY plane. The cut along X keeps (y, z) as (X, Y), and
                // the cut along Y keeps (x, z). Example: the point (4, 1, 3) becomes (1, 3, 0) in
                // the first cut and (4, 3, 0) in the second.
                Autodesk.Revit.Geometry.XYZ point;
                for (int i = 0; i < lineSideY_HL_1.Size; i++)
                {
                    point = lineSideY_HL_1[i];
                    point.X = point.Y;
                    point.Y = point.Z;
                    point.Z = 0;
                }
                for (int i = 0; i < lineSideY_HL_2.Size; i++)
                {
                    point = lineSideY_HL_2[i];
                    point.Y = point.Z;
                    point.Z = 0;
                }

                listSideX_HL.Add(EnsureOrientation(lineSideY_HL_1));
                listSideY_HL.Add(EnsureOrientation(lineSideY_HL_2));
            }

            Autodesk.Revit.Geometry.XYZArray sideX_HL = MergeLoops(listSideX_HL);
            Autodesk.Revit.Geometry.XYZArray sideY_HL = MergeLoops(listSideY_HL);

            // When either end outline is missing, rectangles are derived from the side cuts and
            // the box.
            if (sideX_TB.Size == 0 || sideX_LR.Size == 0)
            {
                this.CompleteEndSections(sideX_HL, sideY_HL, boxLoc, sideX_TB, sideX_LR);
            }

            List<Autodesk.Revit.Geometry.XYZArray> result = new List<Autodesk.Revit.Geometry.XYZArray>();
            result.Add(sideX_TB);
            result.Add(sideX_LR);
            result.Add(sideX_HL);
            result.Add(sideY_HL);
            return result;
        }

        /// <summary>
        /// Develops a curved solid along an arc. For each face array it collects one segment per
        /// qualifying face, in a plane where X is the offset from the arc's radius and Y is height.
        /// A cylindrical face with a vertical axis gives a vertical segment at (arc.Radius − r)·k
        /// across the face's height, where r is the face's distance from the arc centre. A
        /// horizontal planar face gives a horizontal segment from (arc.Radius − largest distance)·k
        /// to (arc.Radius − smallest distance)·k. The segments are chained into one cross-section
        /// per array, unioned, and then expanded by GetSectionListForArc.
        /// </summary>
        protected virtual List<Autodesk.Revit.Geometry.XYZArray> GetSectionListForSolid
            (List<Autodesk.Revit.Geometry.Face[]> faces, Autodesk.Revit.Geometry.Arc arc,
                TransformRvt transform, bool localCoord)
        {
            // k is −1 when GetOrientSetionArc accepts the arc's first, middle and last points, and
            // 1 otherwise; the sign of every offset follows that test.
            int k = this.GetOrientSetionArc(arc) ? -1 : 1;

            Autodesk.Revit.Geometry.XYZ m_center = GeometryMath.InverseTransformPoint(arc.Center, transform);
            List<Autodesk.Revit.Geometry.XYZArray> listSeciton = new List<Autodesk.Revit.Geometry.XYZArray>();
            List<Autodesk.Revit.Geometry.XYZArray> listSeciton_t = new List<Autodesk.Revit.Geometry.XYZArray>();

            Autodesk.Revit.Geometry.XYZ zeroPt = new Autodesk.Revit.Geometry.XYZ(0, 0, 1);
            foreach (var arrayFace in faces)
            {
                // listSeciton is cleared for each face array, so each solid gives its own
                // cross-section before the union.
                listSeciton.Clear();
                for (int face = 0; face < arrayFace.Length; face++)
                {
                    Autodesk.Revit.Geometry.CylindricalFace cylFace = arrayFace[face]
                        as Autodesk.Revit.Geometry.CylindricalFace;

                    if (cylFace != null)
                    {
                        Autodesk.Revit.Geometry.XYZ normal_1 = GeometryMath.TransformVectorInverse(cylFace.Axis, transform);
                        if (Math.Abs(Math.Abs(GeometryMath.Dot(normal_1, zeroPt)) - 1) < TinyTolerance)
                        {
                            Autodesk.Revit.Geometry.XYZArray arrayPT_1 = GetFacePoints(cylFace);
                            if (!localCoord)
                            {
                                arrayPT_1 = GeometryMath.InverseTransformPoints(arrayPT_1, transform);
                            }
                            Autodesk.Revit.Geometry.XYZArray array1 = GeometryMath.BoundingBox(arrayPT_1);

                            Autodesk.Revit.Geometry.XYZ ptStart = arrayPT_1[0];
                            // The centre is lifted to the height of the face's first point, so r
                            // is a horizontal distance.
                            m_center.Z = ptStart.Z;

                            double m_r = GeometryMath.Distance(ptStart, m_center);

                            Autodesk.Revit.Geometry.XYZArray array = new Autodesk.Revit.Geometry.XYZArray();
                            // Example: arc radius 10, a cylinder face at r = 10.5 and k = 1 give a
                            // segment at X = −0.5 running from the face's lowest Z to its highest.
                            ptStart = new Autodesk.Revit.Geometry.XYZ((arc.Radius - m_r) * k, array1[0].Z, 0);
                            AddPt(ptStart, array);
                            ptStart = new Autodesk.Revit.Geometry.XYZ((arc.Radius - m_r) * k, array1[1].Z, 0);
                            AddPt(ptStart, array);
                            listSeciton.Add(array);
                        }
                    }

                    Autodesk.Revit.Geometry.PlanarFace planarFace = arrayFace[face]
                        as Autodesk.Revit.Geometry.PlanarFace;

                    if (planarFace != null)
                    {
                        Autodesk.Revit.Geometry.XYZ normal_2 = GeometryMath.TransformVectorInverse(planarFace.Normal, transform);

                        if (Math.Abs(Math.Abs(GeometryMath.Dot(normal_2, zeroPt)) - 1) < TinyTolerance)
                        {
                            Autodesk.Revit.Geometry.XYZArray arrayPT_2 = GetFacePoints(planarFace);
                            if (!localCoord)
                            {
                                arrayPT_2 = GeometryMath.InverseTransformPoints(arrayPT_2, transform);
                            }
                            Autodesk.Revit.Geometry.XYZArray array1 = GeometryMath.BoundingBox(arrayPT_2);
                            // kk[0] is the largest and kk[1] the smallest horizontal distance of
                            // the face's points from the centre. With radius 10, kk = [10.5, 9.5]
                            // and k = 1, the segment runs from X = −0.5 to X = 0.5 at the face's
                            // height.
                            double[] kk = GetRadialExtents(arrayPT_2, m_center);

                            Autodesk.Revit.Geometry.XYZArray array = new Autodesk.Revit.Geometry.XYZArray();
                            Autodesk.Revit.Geometry.XYZ ptStart = new Autodesk.Revit.Geometry.XYZ((arc.Radius - kk[0]) * k, array1[0].Z, 0);
                            AddPt(ptStart, array);
                            ptStart = new Autodesk.Revit.Geometry.XYZ((arc.Radius - kk[1]) * k, array1[1].Z, 0);
                            AddPt(ptStart, array);
                            listSeciton.Add(array);
                        }
                    }
                }
                listSeciton_t.Add(GetSectionForListArray(listSeciton));
            }
            Autodesk.Revit.Geometry.XYZArray sectionW_L = MergeLoops(listSeciton_t);

            if (sectionW_L != null)
            {
                return this.GetSectionListForArc(arc, sectionW_L);
            }

            return new List<Autodesk.Revit.Geometry.XYZArray>();
        }

        /// <summary>
        /// Turns the arc cross-section into three more outlines drawn on the developed arc. In
        /// these, X runs from 0 to arc.Length and Y takes the cross-section's X offsets. The points
        /// go into a 3×n matrix with rows X, Y and Z, and GeometryMath.SortMatrixColumns is called
        /// with row 1 as the key. The result is m_B1, m_B2, the cross-section itself and m_B, or an
        /// empty list when the cross-section is empty.
        /// </summary>
        protected virtual List<Autodesk.Revit.Geometry.XYZArray> GetSectionListForArc(
            Autodesk.Revit.Geometry.Arc arc, Autodesk.Revit.Geometry.XYZArray sectionW)
        {
            Autodesk.Revit.Geometry.XYZArray m_B = new Autodesk.Revit.Geometry.XYZArray();
            Autodesk.Revit.Geometry.XYZArray m_B1 = new Autodesk.Revit.Geometry.XYZArray();
            Autodesk.Revit.Geometry.XYZArray m_B2 = new Autodesk.Revit.Geometry.XYZArray();

            if (sectionW != null && sectionW.Size > 0)
            {
                double[,] pt = this.ToMatrix(sectionW);
                GeometryMath.SortMatrixColumns(ref pt, 1);

                int yMin = 0;
                int xMin = 0;
                int yMax = pt.GetUpperBound(1);
                int xMax = pt.GetUpperBound(1);

                // Among columns at the same Y as the first column, yMin ends on the smallest X and
                // xMin on the largest. Among columns at the same Y as the last column, yMax ends
                // on the smallest X and xMax on the largest. Each index only moves to a column at
                // its own current Y.
                for (int i = 0; i <= pt.GetUpperBound(1); i++)
                {
                    if (Math.Abs(pt[1, yMin] - pt[1, i]) < m_Epsilon && pt[0, yMin] > pt[0, i])
                    {
                        yMin = i;
                    }
                    if (Math.Abs(pt[1, yMax] - pt[1, i]) < m_Epsilon && pt[0, yMax] > pt[0, i])
                    {
                        yMax = i;
                    }
                    if (Math.Abs(pt[1, xMin] - pt[1, i]) < m_Epsilon && pt[0, xMin] < pt[0, i])
                    {
                        xMin = i;
                    }
                    if (Math.Abs(pt[1, xMax] - pt[1, i]) < m_Epsilon && pt[0, xMax] < pt[0, i])
                    {
                        xMax = i;
                    }
                }

                double lengthArc = arc.Length;

                // m_B1 spans the developed length between the two X offsets found at the first
                // column's height. Example: offsets −0.5 and 0.5 with arc length 15.7 give
                // (0,−0.5), (15.7,−0.5), (15.7,0.5), (0,0.5), (0,−0.5). m_B2 does the same for the
                // last column's height.
                Autodesk.Revit.Geometry.XYZ pt1 = new Autodesk.Revit.Geometry.XYZ(0, pt[0, yMin], 0);
                AddPt(pt1, m_B1);
                pt1 = new Autodesk.Revit.Geometry.XYZ(lengthArc, pt[0, yMin], 0);
                AddPt(pt1, m_B1);
                pt1 = new Autodesk.Revit.Geometry.XYZ(lengthArc, pt[0, xMin], 0);
                AddPt(pt1, m_B1);
                pt1 = new Autodesk.Revit.Geometry.XYZ(0, pt[0, xMin], 0);
                AddPt(pt1, m_B1);
                pt1 = new Autodesk.Revit.Geometry.XYZ(0, pt[0, yMin], 0);
                AddPt(pt1, m_B1, false);

                pt1 = new Autodesk.Revit.Geometry.XYZ(0, pt[0, yMax], 0);
                AddPt(pt1, m_B2);
                pt1 = new Autodesk.Revit.Geometry.XYZ(lengthArc, pt[0, yMax], 0);
                AddPt(pt1, m_B2);
                pt1 = new Autodesk.Revit.Geometry.XYZ(lengthArc, pt[0, xMax], 0);
                AddPt(pt1, m_B2);
                pt1 = new Autodesk.Revit.Geometry.XYZ(0, pt[0, xMax], 0);
                AddPt(pt1, m_B2);
                pt1 = new Autodesk.Revit.Geometry.XYZ(0, pt[0, yMax], 0);
                AddPt(pt1, m_B2, false);

                // max_s is the X of the last column, or of the one before it when the last column
                // has the same X as the first. m_B spans from the first column's X to max_s across
                // the arc length.
                double max_s = Math.Abs(pt[0, pt.GetUpperBound(1)] - pt[0, 0]) < m_Epsilon 
                    ?  pt[0, pt.GetUpperBound(1) - 1] : pt[0, pt.GetUpperBound(1)];

                pt1 = new Autodesk.Revit.Geometry.XYZ(0, pt[0, 0], 0);
                AddPt(pt1, m_B);
                pt1 = new Autodesk.Revit.Geometry.XYZ(0, max_s, 0);
                AddPt(pt1, m_B);
                pt1 = new Autodesk.Revit.Geometry.XYZ(lengthArc, max_s, 0);
                AddPt(pt1, m_B);
                pt1 = new Autodesk.Revit.Geometry.XYZ(lengthArc, pt[0, 0], 0);
                AddPt(pt1, m_B);
                pt1 = new Autodesk.Revit.Geometry.XYZ(0, pt[0, 0], 0);
                AddPt(pt1, m_B, false);

                List<Autodesk.Revit.Geometry.XYZArray> list = new List<Autodesk.Revit.Geometry.XYZArray>();
                list.Add(m_B1);
                list.Add(m_B2);
                list.Add(sectionW);
                list.Add(m_B);

                return list;
            }

            return new List<Autodesk.Revit.Geometry.XYZArray>();
        }

        #endregion

        #region Transform
        /// <summary>
        /// Half turn about X. X is kept, Z is negated and Y is rebuilt as Z × X, which for a
        /// right-handed orthonormal input equals −Y.
        /// </summary>
        protected TransformRvt RotateTransformAixsX(TransformRvt transform)
        {
            TransformRvt rval = new TransformRvt();
            rval.BasisZ = new Autodesk.Revit.Geometry.XYZ(
            -transform.BasisZ.X, -transform.BasisZ.Y, -transform.BasisZ.Z);
            rval.BasisX = transform.BasisX;
            rval.BasisY = GeometryMath.Cross(rval.BasisZ, rval.BasisX);
            rval.Origin = transform.Origin;
            return rval;
        }

        /// <summary>
        /// Half turn about Y. Y is kept, X is negated and Z is rebuilt as X × Y, which for a
        /// right-handed orthonormal input equals −Z. Y and the origin are built as new XYZ copies.
        /// </summary>
        protected TransformRvt RotateTransformAixsY(TransformRvt transform)
        {
            TransformRvt rval = new TransformRvt();
            rval.BasisY = new Autodesk.Revit.Geometry.XYZ(transform.BasisY);
            rval.BasisX = new Autodesk.Revit.Geometry.XYZ(
                    -transform.BasisX.X, -transform.BasisX.Y, -transform.BasisX.Z);
            rval.BasisZ = GeometryMath.Cross(rval.BasisX, rval.BasisY);
            rval.Origin = new Autodesk.Revit.Geometry.XYZ(transform.Origin);
            return rval;
        }

        /// <summary>
        /// Quarter turn about Z. X becomes the old Y, Y becomes the old −X, and Z is rebuilt as X ×
        /// Y, which for a right-handed orthonormal input is the old Z again.
        /// </summary>
        protected TransformRvt RotateTransformAixsZ(TransformRvt transform)
        {
            TransformRvt rval = new TransformRvt();
            Autodesk.Revit.Geometry.XYZ normal = new Autodesk.Revit.Geometry.XYZ(
                -transform.BasisX.X, -transform.BasisX.Y, -transform.BasisX.Z);

            rval.BasisX = transform.BasisY;
            rval.BasisY = normal;
            rval.BasisZ = GeometryMath.Cross(rval.BasisX, rval.BasisY);
            rval.Origin = transform.Origin;
            return rval;
        }
        /// <summary>
        /// Each Replace method exchanges two axes and keeps the third axis and the origin: this one
        /// swaps Y and Z, the next swaps X and Z, the last swaps X and Y. Exchanging two axes
        /// reverses the frame's handedness.
        /// </summary>
        protected TransformRvt ReplaceTransformAixsX(TransformRvt transform)
        {
            TransformRvt rval = new TransformRvt();
            rval.BasisX = transform.BasisX;
            rval.BasisY = transform.BasisZ;
            rval.BasisZ = transform.BasisY;
            rval.Origin = transform.Origin;
            return rval;
        }

        protected TransformRvt ReplaceTransformAixsY(TransformRvt transform)
        {
            TransformRvt rval = new TransformRvt();
            rval.BasisX = transform.BasisZ;
            rval.BasisY = transform.BasisY;
            rval.BasisZ = transform.BasisX;
            rval.Origin = transform.Origin;
            return rval;
        }

        protected TransformRvt ReplaceTransformAixsZ(TransformRvt transform)
        {
            TransformRvt rval = new TransformRvt();
            rval.BasisX = transform.BasisY;
            rval.BasisY = transform.BasisX;
            rval.BasisZ = transform.BasisZ;
            rval.Origin = transform.Origin;
            return rval;
        }

        /// <summary>
        /// A null transform gives a TransformDbl with whatever defaults its constructor sets.
        /// </summary>
        protected TransformDbl ConvertTransformDbl(Autodesk.Revit.Geometry.Transform transform)
        {
            TransformDbl rval = new TransformDbl();
            if (transform != null)
            {
                rval.BasisX = GeometryMath.ToDoubleArray(transform.BasisX);
                rval.BasisY = GeometryMath.ToDoubleArray(transform.BasisY);
                rval.BasisZ = GeometryMath.ToDoubleArray(transform.BasisZ);
                rval.Origin = GeometryMath.ToDoubleArray(transform.Origin);
            }
            return rval;
        }

        /// <summary>
        /// Copies the axes and origin of a Revit transform; for null, the new TransformRvt is
        /// returned without them. GetGeomElement gets exactly this when no instance was found.
        /// </summary>
        protected TransformRvt ConvertTransformRvt(Autodesk.Revit.Geometry.Transform transform)
        {
            TransformRvt rval = new TransformRvt();
            if (transform != null)
            {
                rval.BasisX = transform.BasisX;
                rval.BasisY = transform.BasisY;
                rval.BasisZ = transform.BasisZ;
                rval.Origin = transform.Origin;
            }
            return rval;
        }

        #endregion
        #region Creat and Set Transform Rvt
        /// <summary>
        /// Frame from the first two points. X points from the first point to the second. Y is X
        /// turned a quarter turn in the horizontal plane, (−x.Y, x.X, 0), then normalised. Z = X ×
        /// Y, and the origin is the first point. Example: (0,0,0) to (3,4,0) gives X = (0.6,0.8,0)
        /// and Y = (−0.8,0.6,0).
        /// </summary>
        protected TransformRvt CreateTransformFromArray(Autodesk.Revit.Geometry.XYZArray drivingLine)
        {
            TransformRvt transform = new TransformRvt();
            Autodesk.Revit.Geometry.XYZ start = drivingLine[0];
            Autodesk.Revit.Geometry.XYZ end = drivingLine[1];

            Autodesk.Revit.Geometry.XYZ vec_1 = GeometryMath.Subtract(end, start);
            transform.BasisX = GeometryMath.Normalize(vec_1);
            transform.BasisY = new Autodesk.Revit.Geometry.XYZ(-transform.BasisX.Y, transform.BasisX.X, 0);
            transform.BasisY = GeometryMath.Normalize(transform.BasisY);
            transform.BasisZ = GeometryMath.Cross(transform.BasisX, transform.BasisY);
            transform.Origin = start;
            return transform;
        }

        /// <summary>
        /// Frame at a curve's start point. For a line, X runs from start to end, Y is X turned a
        /// quarter turn about Z with its Z part cleared, and Z = X × Y. For an arc with at least
        /// two tessellated points, Z is vertical, Y points from the start towards the centre, and X
        /// = Y × Z. If the first tessellated step's dot product with that X is below 0.9, Y is
        /// flipped to point from the centre to the start and X is rebuilt.
        /// </summary>
        protected TransformRvt CreateTransformFromCurve(Autodesk.Revit.Geometry.Curve curve)
        {
            Autodesk.Revit.Geometry.XYZ start = curve.get_EndPoint(0);
            Autodesk.Revit.Geometry.XYZ end = curve.get_EndPoint(1);

            TransformRvt rval = new TransformRvt();
            Autodesk.Revit.Geometry.XYZ origin = start;
            Autodesk.Revit.Geometry.XYZ basisX = GeometryMath.Subtract(end, start);
            basisX = GeometryMath.Normalize(basisX);
            Autodesk.Revit.Geometry.XYZ dir = GeometryMath.RotateZ(basisX, Math.PI / 2);
            dir.Z = 0;
            Autodesk.Revit.Geometry.XYZ basisZ = GeometryMath.Cross(basisX, dir);

            Autodesk.Revit.Geometry.Arc arc = curve as Autodesk.Revit.Geometry.Arc;
            if (arc != null)
            {
                Autodesk.Revit.Geometry.XYZArray xyzTest = curve.Tessellate();

                if (xyzTest.Size >= 2)
                {
                    Autodesk.Revit.Geometry.XYZ m_DirPt = GeometryMath.Subtract(xyzTest[1], xyzTest[0]);
                    m_DirPt = GeometryMath.Normalize(m_DirPt);
                    dir = GeometryMath.Subtract(arc.Center, start);
                    dir = GeometryMath.Normalize(dir);
                    basisZ = new Autodesk.Revit.Geometry.XYZ(0, 0, 1);
                    basisX = GeometryMath.Cross(dir, basisZ);
                    double m_TempValue = GeometryMath.Dot(m_DirPt, basisX);
                    if (m_TempValue < 0.9)
                    {
                        dir = GeometryMath.Subtract(start, arc.Center);
                        dir = GeometryMath.Normalize(dir);
                        basisX = GeometryMath.Cross(dir, basisZ);
                    }
                }
            }
            rval.BasisX = basisX;
            rval.BasisY = dir;
            rval.BasisZ = basisZ;
            rval.Origin = origin;
            return rval;
        }

        /// <summary>
        /// Frame for a set of curves. The longest horizontal curve (start and end Z within
        /// m_Epsilon, and longer than the previous best by more than m_Epsilon) gives X. The
        /// longest sloped curve gives Z, pointing upward; without a sloped curve Z stays (0,0,1)
        /// and the height is 0. Y = Z × X. The origin is the horizontal curve's start in plan, at
        /// the sloped curve's mid-height. Example: a line (0,0,0)–(5,0,0) and a post
        /// (0,0,0)–(0,0,3) give X = (1,0,0), Z = (0,0,1) and origin (0,0,1.5). If an arc is
        /// present, the first arc's frame is used instead, with only its origin height set to that
        /// mid-height.
        /// </summary>
        protected TransformRvt CreateTransformFromCurves(List<Autodesk.Revit.Geometry.Curve> curves)
        {
            double longCurveIsLine = 0;
            double longCurveIsVert = 0;
            Autodesk.Revit.Geometry.Arc curveArc = null;

            Autodesk.Revit.Geometry.XYZ startLine = new Autodesk.Revit.Geometry.XYZ();
            Autodesk.Revit.Geometry.XYZ endLine = new Autodesk.Revit.Geometry.XYZ();
            Autodesk.Revit.Geometry.XYZ startVert = new Autodesk.Revit.Geometry.XYZ();
            Autodesk.Revit.Geometry.XYZ endVert = new Autodesk.Revit.Geometry.XYZ();

            Autodesk.Revit.Geometry.XYZ start = new Autodesk.Revit.Geometry.XYZ();
            Autodesk.Revit.Geometry.XYZ end = new Autodesk.Revit.Geometry.XYZ();

            TransformRvt transform = new TransformRvt();

            foreach (var cure in curves)
            {
                start = cure.get_EndPoint(0);
                end = cure.get_EndPoint(1);

                double m_TempValue = GeometryMath.Distance(end, start);

                // Once an arc has been seen, curveArc stays set. The horizontal branch is then
                // skipped for that arc and every later curve, while sloped curves are still
                // measured.
                if (curveArc == null)
                {
                    curveArc = cure as Autodesk.Revit.Geometry.Arc;
                }

                if (Math.Abs(start.Z - end.Z) < m_Epsilon
                    && curveArc == null)
                {
                    if (longCurveIsLine < m_TempValue
                        && Math.Abs(longCurveIsLine - m_TempValue) > m_Epsilon)
                    {
                        startLine = start;
                        endLine = end;
                        longCurveIsLine = m_TempValue;
                    }
                }
                else if (Math.Abs(start.Z - end.Z) > m_Epsilon && longCurveIsVert < m_TempValue)
                {
                    startVert = start;
                    endVert = end;

                    longCurveIsVert = m_TempValue;
                }
            }

            if (curveArc == null)
            {
                transform.BasisX = GeometryMath.Normalize(GeometryMath.Subtract(endLine, startLine));

                Autodesk.Revit.Geometry.XYZ zeroPt = new Autodesk.Revit.Geometry.XYZ(0, 0, 1);
                // The sloped curve's ends are ordered by height so Z always points upward; equal
                // heights leave (0,0,1).
                if (startVert.Z < endVert.Z)
                {
                    zeroPt = GeometryMath.Normalize(GeometryMath.Subtract(endVert, startVert));
                }

                if (startVert.Z > endVert.Z)
                {
                    zeroPt = GeometryMath.Normalize(GeometryMath.Subtract(startVert, endVert));
                }

                transform.BasisZ = zeroPt;

                transform.BasisY = GeometryMath.Cross(transform.BasisZ, transform.BasisX);

                Autodesk.Revit.Geometry.XYZ origin = new Autodesk.Revit.Geometry.XYZ(startLine.X, startLine.Y,
                    startVert.Z + (endVert.Z - startVert.Z) / 2);

                transform.Origin = origin;
            }
            else
            {
                transform = this.CreateTransformFromCurve(curveArc);
                transform.Origin.Z = startVert.Z + (endVert.Z - startVert.Z) / 2;
            }
            return transform;
        }

        /// <summary>
        /// Re-centres a frame on its faces. It boxes the faces in the frame, takes the point at the
        /// box's smallest X, its mid Y and local Z = 0, maps that point back through the frame and
        /// makes it the origin. The transform passed in is changed and then returned.
        /// </summary>
        protected TransformRvt CreateTransformFromSolid(List<Autodesk.Revit.Geometry.Face[]> faces,
                 TransformRvt transformRvt)
        {
            Autodesk.Revit.Geometry.XYZArray box = this.GetBox(faces, transformRvt);
            Autodesk.Revit.Geometry.XYZ point = new Autodesk.Revit.Geometry.XYZ(box[0].X, box[0].Y + (box[1].Y - box[0].Y) / 2, 0);
            point = GeometryMath.TransformPoint(point, transformRvt);
            transformRvt.Origin = point;
            return transformRvt;
        }

        #endregion

        /// <summary>
        /// Takes the arc's first, middle and last tessellated points as a three-point polygon and
        /// returns GeometryMath.IsPolygonValid for it; GetSectionListForSolid turns the result into
        /// the sign k.
        /// </summary>
        protected bool GetOrientSetionArc(Autodesk.Revit.Geometry.Arc arc)
        {
            Autodesk.Revit.Geometry.XYZArray sectionArc = arc.Tessellate();
            Autodesk.Revit.Geometry.XYZArray comparsion = new Autodesk.Revit.Geometry.XYZArray();

            Autodesk.Revit.Geometry.XYZ compPT = new Autodesk.Revit.Geometry.XYZ(sectionArc[0]);
            AddPt(compPT, comparsion);
            compPT = new Autodesk.Revit.Geometry.XYZ(sectionArc[sectionArc.Size / 2]);
            AddPt(compPT, comparsion);
            compPT = new Autodesk.Revit.Geometry.XYZ(sectionArc[sectionArc.Size - 1]);
            AddPt(compPT, comparsion);

            return GeometryMath.IsPolygonValid(comparsion);
        }

        /// <summary>
        /// Returns the first Arc in the list, or null when there is none; GetLine does the same for
        /// Line.
        /// </summary>
        protected Autodesk.Revit.Geometry.Arc GetArc(List<Autodesk.Revit.Geometry.Curve> curves)
        {
            foreach (var curv in curves)
            {
                Autodesk.Revit.Geometry.Arc arc = curv as Autodesk.Revit.Geometry.Arc;
                if (arc != null)
                {
                    return arc;
                }
            }
            return null;
        }

        protected Autodesk.Revit.Geometry.Line GetLine(List<Autodesk.Revit.Geometry.Curve> curves)
        {
            foreach (var curv in curves)
            {
                Autodesk.Revit.Geometry.Line line = curv as Autodesk.Revit.Geometry.Line;
                if (line != null)
                {
                    return line;
                }
            }
            return null;
        }

        /// <summary>
        /// Appends with the duplicate check on.
        /// </summary>
        protected bool AddPt(Autodesk.Revit.Geometry.XYZ point, Autodesk.Revit.Geometry.XYZArray section)
        {
            return AddPt(point, section, true);
        }

        /// <summary>
        /// Appends point and returns true. With checkTheSame on, however, a point equal (by
        /// GeometryMath.PointsEqual) to the last or the first existing point is skipped and false
        /// is returned. An empty section always takes the point. Because the first point counts
        /// too, a checked AddPt can never close an outline, so closing points are added with the
        /// check off.
        /// </summary>
        protected bool AddPt(Autodesk.Revit.Geometry.XYZ point,
            Autodesk.Revit.Geometry.XYZArray section, bool checkTheSame)
        {
            if (section.Size != 0)
            {
                if (checkTheSame)
                {
                    if (!GeometryMath.PointsEqual(section[section.Size - 1], point)
                        && !GeometryMath.PointsEqual(section[0], point))
                    {
                        section.Append(point);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            section.Append(point);
            return true;
        }

        #endregion

        #region Private method

        /// <summary>
        /// Copies points into a 3×n array, with X, Y and Z in rows 0, 1 and 2 and one column per
        /// point; an empty array gives null.
        /// </summary>
        private double[,] ToMatrix(Autodesk.Revit.Geometry.XYZArray points)
        {
            double[,] numArray = null;
            if (points.Size != 0)
            {
                numArray = new double[3, points.Size];
                for (int i = 0; i < points.Size; i++)
                {
                    numArray[0, i] = points[i].X;
                    numArray[1, i] = points[i].Y;
                    numArray[2, i] = points[i].Z;
                }
            }
            return numArray;
        }

        /// <summary>
        /// Frame whose axes are the unit X, Y and Z turned about Z by angle with
        /// GeometryMath.RotateZReverse; the origin is left at TransformRvt's default.
        /// </summary>
        private TransformRvt RotateTransformAixsZ(double angle)
        {
            Autodesk.Revit.Geometry.XYZ XVec = new Autodesk.Revit.Geometry.XYZ(1, 0, 0);
            Autodesk.Revit.Geometry.XYZ YVec = new Autodesk.Revit.Geometry.XYZ(0, 1, 0);
            Autodesk.Revit.Geometry.XYZ zeroPt = new Autodesk.Revit.Geometry.XYZ(0, 0, 1);

            XVec = GeometryMath.RotateZReverse(XVec, angle);
            YVec = GeometryMath.RotateZReverse(YVec, angle);
            zeroPt = GeometryMath.RotateZReverse(zeroPt, angle);

            TransformRvt rval = new TransformRvt();
            rval.BasisX = XVec;
            rval.BasisY = YVec;
            rval.BasisZ = zeroPt;

            return rval;
        }

        /// <summary>
        /// Produces the cut of one face array along direction (axisDir turned by −angle), in the
        /// element frame turned by −angle. When more than one cylindrical face has its axis along
        /// direction, their tessellated edges are chained into the section. Only edges with more
        /// than two points are used, each flattened onto the smallest X of its own points.
        /// Otherwise, every planar face parallel to direction (normal at right angles to it, within
        /// m_Epsilon) is reduced to one line by GetSideLine. Those lines, together with the edges
        /// of a single matching cylinder if there was one, are chained instead.
        /// </summary>
        private void GetSideSection(Autodesk.Revit.Geometry.Face[] faces, double angle,
            TransformRvt transform, bool localCoord, Autodesk.Revit.Geometry.XYZ axisDir,
            ref Autodesk.Revit.Geometry.XYZArray section)
        {
            int num = 0;
            Autodesk.Revit.Geometry.XYZArray p;
            List<Autodesk.Revit.Geometry.XYZArray> listArray = new List<Autodesk.Revit.Geometry.XYZArray>();
            TransformRvt RVect = new TransformRvt();
            Autodesk.Revit.Geometry.XYZ direction = GeometryMath.RotateZReverse(axisDir, angle);

            for (int j = 0; j < faces.Length; j++)
            {
                Autodesk.Revit.Geometry.CylindricalFace normal = faces[j] as Autodesk.Revit.Geometry.CylindricalFace;

                if (normal != null)
                {
                    Autodesk.Revit.Geometry.XYZ axis = normal.Axis;
                    if (!localCoord)
                    {
                        axis = GeometryMath.TransformVectorInverse(axis, transform);
                    }
                    if (angle != 0)
                    {
                        axis = GeometryMath.RotateZReverse(axis, angle);
                    }

                    if (Math.Abs(Math.Abs(GeometryMath.CosAngle(axis, direction)) - 1) < TinyTolerance)
                    {
                        num++;
                        foreach (Autodesk.Revit.Geometry.EdgeArray edgeArr in normal.EdgeLoops)
                        {
                            foreach (Autodesk.Revit.Geometry.Edge edg in edgeArr)
                            {
                                p = edg.Tessellate();

                                if (p.Size > 2)
                                {
                                    if (!localCoord)
                                    {
                                        p = GeometryMath.InverseTransformPoints(p, transform);
                                    }
                                    if (angle != 0)
                                    {
                                        p = GeometryMath.RotateZPointsReverse(p, angle);
                                    }

                                    Autodesk.Revit.Geometry.XYZArray edgeBox = GeometryMath.BoundingBox(p);
                                    Autodesk.Revit.Geometry.XYZArray numPs = new Autodesk.Revit.Geometry.XYZArray();

                                    for (int k = 0; k < p.Size; k++)
                                    {
                                        Autodesk.Revit.Geometry.XYZ normal1 = p[k];
                                        normal1 = new Autodesk.Revit.Geometry.XYZ(edgeBox[0].X, normal1.Y, normal1.Z);
                                        AddPt(normal1, numPs);
                                    }
                                    listArray.Add(numPs);
                                }
                            }
                        }
                    }
                }
            }

            if (num > 1)
            {
                section = GetSectionForListArray(listArray);
            }
            else
            {
                section.Clear();
                for (int l = 0; l < faces.Length; l++)
                {
                    Autodesk.Revit.Geometry.PlanarFace item = faces[l] as Autodesk.Revit.Geometry.PlanarFace;
                    if (item != null)
                    {
                        Autodesk.Revit.Geometry.XYZ normal = item.Normal;
                        if (!localCoord)
                        {
                            normal = GeometryMath.TransformVectorInverse(normal, transform);
                        }
                        if (angle != 0)
                        {
                            normal = GeometryMath.RotateZReverse(normal, angle);
                        }
                        if (Math.Abs(GeometryMath.CosAngle(normal, direction)) < m_Epsilon)
                        {
                            // RVect has direction as X and the face normal as Z, so in this frame
                            // the face lies flat and GetSideLine works on X and Y. The two ends of
                            // the line are mapped back with TransformPoint.
                            RVect.BasisX = direction;
                            RVect.BasisY = GeometryMath.Cross(normal, direction);
                            RVect.BasisZ = normal;
                            p = GetFacePoints(item);
                            if (!localCoord)
                            {
                                p = GeometryMath.InverseTransformPoints(p, transform);
                            }
                            p = GeometryMath.InverseTransformPoints(p, RVect);
                            p = this.GetSideLine(p);
                            if (p.Size >= 2)
                            {
                                Autodesk.Revit.Geometry.XYZ startPt = GeometryMath.TransformPoint(p[0], RVect);
                                Autodesk.Revit.Geometry.XYZ endPt = GeometryMath.TransformPoint(p[1], RVect);
                                Autodesk.Revit.Geometry.XYZArray profile = new Autodesk.Revit.Geometry.XYZArray();
                                AddPt(startPt, profile, false);
                                AddPt(endPt, profile, false);
                                listArray.Add(profile);
                            }
                        }
                    }
                }
                section = GetSectionForListArray(listArray);
            }
        }

        /// <summary>
        /// From points lying flat in a frame, picks a line across the Y extent. b holds the
        /// smallest and largest Y. a holds the smallest X found at each of those two Y levels; both
        /// start at the box's largest X. The line runs from (a[0], b[0]) to (a[1], b[1]) at the
        /// smallest Z. Example: (0,0), (4,0), (1,2), (4,2) give (0,0)–(1,2). When all points share
        /// one Y, the line runs from the smallest X to the largest. If both ends coincide, AddPt
        /// keeps one point.
        /// </summary>
        private Autodesk.Revit.Geometry.XYZArray GetSideLine(Autodesk.Revit.Geometry.XYZArray points)
        {
            Autodesk.Revit.Geometry.XYZArray array = GeometryMath.BoundingBox(points);

            double[] b = { array[0].Y, array[1].Y };
            double[] a = { array[1].X, array[1].X };

            for (int i = 0; i < points.Size; i++)
            {
                if (Math.Abs(b[0] - points[i].Y) < m_Epsilon)
                {
                    if (a[0] > points[i].X)
                    {
                        a[0] = points[i].X;
                    }
                }
                else if (Math.Abs(b[1] - points[i].Y) < m_Epsilon && a[1] > points[i].X)
                {
                    a[1] = points[i].X;
                }
            }

            Autodesk.Revit.Geometry.XYZArray numPs = new Autodesk.Revit.Geometry.XYZArray();
            Autodesk.Revit.Geometry.XYZ numPt = new Autodesk.Revit.Geometry.XYZ(a[0], b[0], array[0].Z);
            Autodesk.Revit.Geometry.XYZ endPt = new Autodesk.Revit.Geometry.XYZ(a[1], b[1], array[0].Z);
            AddPt(numPt, numPs);
            AddPt(endPt, numPs);
            return numPs;
        }

        /// <summary>
        /// Fills a missing bottom (sideX_TB) or top (sideX_LR) outline with a rectangle, starting
        /// from the box's X and Y ranges. In the cut along X, the X values hold model Y and the Y
        /// values hold height. Points above the box's mid-height therefore set the Y range for the
        /// top, and points below set it for the bottom. The cut along Y supplies the X ranges in
        /// the same way. Each range used starts reversed (max, min), so the first point sets both
        /// bounds; a side with no point keeps the box range reversed. Points exactly at mid-height
        /// are ignored.
        /// </summary>
        private void CompleteEndSections(Autodesk.Revit.Geometry.XYZArray sideX_HL, Autodesk.Revit.Geometry.XYZArray sideY_HL,
            Autodesk.Revit.Geometry.XYZArray boxLoc, Autodesk.Revit.Geometry.XYZArray sideX_TB,
            Autodesk.Revit.Geometry.XYZArray sideX_LR)
        {
            if (boxLoc.Size >= 2)
            {
                double[] xSq_1 = { boxLoc[0].X, boxLoc[1].X };
                double[] xSq_2 = { boxLoc[0].X, boxLoc[1].X };
                double[] ySq_1 = { boxLoc[0].Y, boxLoc[1].Y };
                double[] ySq_2 = { boxLoc[0].Y, boxLoc[1].Y };
                // Example: box heights 0 to 4 give a mid-height of 2. Cut points (1,3) and (3,3)
                // then give the top a Y range of [1,3], while (0,1) and (4,1) give the bottom
                // [0,4].
                double mdRval_tb_lr = boxLoc[0].Z + (boxLoc[1].Z - boxLoc[0].Z) / 2;

                #region change from TB to LH and from LH to TB
                if (sideX_HL.Size != 0)
                {
                    ySq_1[0] = boxLoc[1].Y;
                    ySq_1[1] = boxLoc[0].Y;
                    ySq_2[0] = boxLoc[1].Y;
                    ySq_2[1] = boxLoc[0].Y;
                    for (int i = 0; i < sideX_HL.Size; i++)
                    {
                        if (sideX_HL[i].Y > mdRval_tb_lr)
                        {
                            if (ySq_2[0] > sideX_HL[i].X)
                            {
                                ySq_2[0] = sideX_HL[i].X;
                            }

                            if (ySq_2[1] < sideX_HL[i].X)
                            {
                                ySq_2[1] = sideX_HL[i].X;
                            }
                        }
                        else if (sideX_HL[i].Y < mdRval_tb_lr)
                        {
                            if (ySq_1[0] > sideX_HL[i].X)
                            {
                                ySq_1[0] = sideX_HL[i].X;
                            }

                            if (ySq_1[1] < sideX_HL[i].X)
                            {
                                ySq_1[1] = sideX_HL[i].X;
                            }
                        }
                    }
                }

                if (sideY_HL.Size != 0)
                {
                    xSq_1[0] = boxLoc[1].X;
                    xSq_1[1] = boxLoc[0].X;
                    xSq_2[0] = boxLoc[1].X;
                    xSq_2[1] = boxLoc[0].X;
                    for (int i = 0; i < sideY_HL.Size; i++)
                    {
                        if (sideY_HL[i].Y > mdRval_tb_lr)
                        {
                            if (xSq_2[0] > sideY_HL[i].X)
                            {
                                xSq_2[0] = sideY_HL[i].X;
                            }

                            if (xSq_2[1] < sideY_HL[i].X)
                            {
                                xSq_2[1] = sideY_HL[i].X;
                            }
                        }
                        else if (sideY_HL[i].Y < mdRval_tb_lr)
                        {
                            if (xSq_1[0] > sideY_HL[i].X)
                            {
                                xSq_1[0] = sideY_HL[i].X;
                            }

                            if (xSq_1[1] < sideY_HL[i].X)
                            {
                                xSq_1[1] = sideY_HL[i].X;
                            }
                        }
                    }
                }
                #endregion

                // Only empty outlines are filled. Each rectangle runs (x0,y0), (x0,y1), (x1,y1),
                // (x1,y0), (x0,y0) at Z = 0 and is appended without duplicate checks.
                if (sideX_TB.Size == 0)
                {
                    sideX_TB.Append(new Autodesk.Revit.Geometry.XYZ(xSq_1[0], ySq_1[0], 0));
                    sideX_TB.Append(new Autodesk.Revit.Geometry.XYZ(xSq_1[0], ySq_1[1], 0));
                    sideX_TB.Append(new Autodesk.Revit.Geometry.XYZ(xSq_1[1], ySq_1[1], 0));
                    sideX_TB.Append(new Autodesk.Revit.Geometry.XYZ(xSq_1[1], ySq_1[0], 0));
                    sideX_TB.Append(new Autodesk.Revit.Geometry.XYZ(xSq_1[0], ySq_1[0], 0));
                }

                if (sideX_LR.Size == 0)
                {
                    sideX_LR.Append(new Autodesk.Revit.Geometry.XYZ(xSq_2[0], ySq_2[0], 0));
                    sideX_LR.Append(new Autodesk.Revit.Geometry.XYZ(xSq_2[0], ySq_2[1], 0));
                    sideX_LR.Append(new Autodesk.Revit.Geometry.XYZ(xSq_2[1], ySq_2[1], 0));
                    sideX_LR.Append(new Autodesk.Revit.Geometry.XYZ(xSq_2[1], ySq_2[0], 0));
                    sideX_LR.Append(new Autodesk.Revit.Geometry.XYZ(xSq_2[0], ySq_2[0], 0));
                }
            }
        }

        /// <summary>
        /// Returns points unchanged when GeometryMath.IsPolygonValid accepts them; otherwise it
        /// returns a new array with the points in reverse order.
        /// </summary>
        private Autodesk.Revit.Geometry.XYZArray EnsureOrientation(Autodesk.Revit.Geometry.XYZArray points)
        {
            if (!GeometryMath.IsPolygonValid(points))
            {
                Autodesk.Revit.Geometry.XYZArray listPt = new Autodesk.Revit.Geometry.XYZArray();
                for (int i = points.Size - 1; i >= 0; i--)
                {
                    AddPt(points[i], listPt, false);
                }
                return listPt;
            }
            return points;
        }

        /// <summary>
        /// Unions a list of outlines with LoopMerger and returns the outer boundary of the first
        /// resulting group. Loops rejected on the first pass are offered once more after all the
        /// others are in, so a loop that only meets a loop added later can still join. Holes and
        /// any further groups are dropped. An empty list, or a merge with no group, gives a new
        /// empty array.
        /// </summary>
        private Autodesk.Revit.Geometry.XYZArray MergeLoops(List<Autodesk.Revit.Geometry.XYZArray> listPT)
        {
            if (listPT.Count > 0)
            {
                LoopMerger listBorders = new LoopMerger();

                List<int> rvalMod = new List<int>();
                for (int i = 0; i < listPT.Count; i++)
                {
                    if (listBorders.AddLoop(listPT[i]))
                    {
                        rvalMod.Add(1);
                    }
                    else
                    {
                        rvalMod.Add(0);
                    }
                }

                for (int i = 0; i < listPT.Count; i++)
                {
                    if (rvalMod[i] == 0)
                    {
                        listBorders.AddLoop(listPT[i]);
                    }
                }

                if (listBorders.Result().Count > 0)
                {
                    return listBorders.Result()[0].Outer;
                }
            }
            return new Autodesk.Revit.Geometry.XYZArray();
        }

        /// <summary>
        /// Among the edges of crossS (the last edge wraps to the first point), finds where segment
        /// a–b crosses. It keeps the crossing nearest to a and ignores crossings within m_Epsilon
        /// of a; on a tie, a crossing at an edge's start point wins. ePt2 receives the crossing and
        /// crosIndexLine the crossing edge's index plus one. If dirAnode lies strictly inside an
        /// edge running from c towards dirAnode, b is returned at once as the crossing. The return
        /// value tells whether any crossing was found.
        /// </summary>
        private bool FindNearestCrossing(Autodesk.Revit.Geometry.XYZArray crossS,
            Autodesk.Revit.Geometry.XYZ aXYZ, Autodesk.Revit.Geometry.XYZ bXYZ,
            Autodesk.Revit.Geometry.XYZ cXYZ, Autodesk.Revit.Geometry.XYZ dirAnode,
            ref int crosIndexLine, ref Autodesk.Revit.Geometry.XYZ ePt2)
        {

            crosIndexLine = 0;
            bool isSetCros2 = false;
            Autodesk.Revit.Geometry.XYZ cros2 = new Autodesk.Revit.Geometry.XYZ();

            double difDist1 = GeometryMath.Distance(aXYZ, bXYZ);
            Autodesk.Revit.Geometry.XYZ dir1 = GeometryMath.Normalize(GeometryMath.Subtract(
                dirAnode, cXYZ));
            for (int i = 0; i < crossS.Size; i++)
            {
                // Index of the edge's end point, with the last edge wrapping back to point 0.
                int size = i == crossS.Size - 1 ? 0 : (i + 1);

                Autodesk.Revit.Geometry.XYZ xYZ1 = crossS[i];
                Autodesk.Revit.Geometry.XYZ xYZ2 = crossS[size];
                Autodesk.Revit.Geometry.XYZ value = GeometryMath.Normalize(GeometryMath.Subtract(xYZ2, xYZ1));

                bool flag = GeometryMath.PointsEqual(dir1, value);

                if (!GeometryMath.PointsEqual(xYZ1, xYZ2))
                {
                    if (GeometryMath.IntersectLines(aXYZ, bXYZ, xYZ1, xYZ2, true, out cros2))
                    {
                        if (!GeometryMath.IsPointOnSegment(xYZ1, xYZ2, bXYZ) && !GeometryMath.IsPointOnSegment(bXYZ, bXYZ, xYZ2) || !flag)
                        {
                            double m_dRval = GeometryMath.Distance(cros2, aXYZ);
                            if (!(m_dRval > m_Epsilon))
                            {
                                continue;
                            }

                            if (Math.Abs(difDist1 - m_dRval) < m_Epsilon && GeometryMath.PointsEqual(cros2, xYZ1))
                            {
                                ePt2 = cros2;
                                difDist1 = m_dRval;
                                crosIndexLine = i + 1;
                            }
                            else if (difDist1 > m_dRval && Math.Abs(difDist1 - m_dRval) > m_Epsilon
                                || !isSetCros2)
                            {
                                ePt2 = cros2;
                                difDist1 = m_dRval;
                                crosIndexLine = i + 1;
                            }
                            isSetCros2 = true;
                            continue;
                        }
                    }
                    if (GeometryMath.IsPointOnSegment(xYZ1, xYZ2, dirAnode))
                    {
                        if (flag && !GeometryMath.PointsEqual(xYZ2, dirAnode) && !GeometryMath.PointsEqual(xYZ1, dirAnode))
                        {
                            ePt2 = bXYZ;
                            crosIndexLine = i + 1;

                            return true;
                        }

                    }
                }
            }
            return isSetCros2;
        }

        /// <summary>
        /// True when the array is non-empty and its first point equals point.
        /// </summary>
        private bool StartsWith(Autodesk.Revit.Geometry.XYZArray junt, Autodesk.Revit.Geometry.XYZ point)
        {
            if (junt.Size != 0 && GeometryMath.PointsEqual(junt[0], point))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns [largest, smallest] horizontal distance of the points from center, measuring
        /// each one with the centre lifted to the point's Z. A slot holding exactly 0 counts as
        /// unset and takes the next distance. Example: distances 9.5, 10.5 and 10 give [10.5, 9.5].
        /// </summary>
        private double[] GetRadialExtents(Autodesk.Revit.Geometry.XYZArray points, Autodesk.Revit.Geometry.XYZ center)
        {
            double[] numArray;

            int num = 0;

            double[] numArray1 = new double[2];
            numArray = numArray1;

            for (num = 0; num < points.Size; num++)
            {
                Autodesk.Revit.Geometry.XYZ item = points[num];
                Autodesk.Revit.Geometry.XYZ numPs = new Autodesk.Revit.Geometry.XYZ(center)
                {
                    Z = item.Z
                };

                double dRval = GeometryMath.Distance(item, numPs);
                if (numArray[0] == 0)
                {
                    numArray[0] = dRval;
                }
                if (numArray[1] == 0)
                {
                    numArray[1] = dRval;
                }
                if (numArray[0] < dRval)
                {
                    numArray[0] = dRval;
                }
                if (numArray[1] > dRval)
                {
                    numArray[1] = dRval;
                }
            }
            return numArray;
        }

        /// <summary>
        /// Writes one end outline into junta. With middleBotTopSection off, it copies every point
        /// flattened to Z = 0 and keeps duplicates. With it on, points are split into quadrants
        /// around the box centre, and the result is a closed rectangle at the box's lower Z. Its
        /// left side is the larger of the two left quadrants' smallest X, its right side the
        /// smaller of the right quadrants' largest X, and likewise for bottom and top, so the
        /// rectangle shrinks to fit inside a notched outline. Points on either centre line belong
        /// to no quadrant, and all four corners start from the first point.
        /// </summary>
        private void BuildCapSection(Autodesk.Revit.Geometry.XYZArray array, Autodesk.Revit.Geometry.XYZArray arrayPT,
            bool middleBotTopSection, Autodesk.Revit.Geometry.XYZArray junta)
        {
            if (middleBotTopSection)
            {
                Autodesk.Revit.Geometry.XYZ center = new Autodesk.Revit.Geometry.XYZ(array[0].X + (array[1].X - array[0].X) / 2,
                    array[0].Y + (array[1].Y - array[0].Y) / 2, array[0].Z + (array[1].Z - array[0].Z) / 2);

                if (arrayPT.Size != 0)
                {
                    Autodesk.Revit.Geometry.XYZ junt_1 = new Autodesk.Revit.Geometry.XYZ(arrayPT[0]);
                    Autodesk.Revit.Geometry.XYZ junt_2 = new Autodesk.Revit.Geometry.XYZ(arrayPT[0]);
                    Autodesk.Revit.Geometry.XYZ junt_3 = new Autodesk.Revit.Geometry.XYZ(arrayPT[0]);
                    Autodesk.Revit.Geometry.XYZ junt_4 = new Autodesk.Revit.Geometry.XYZ(arrayPT[0]);

                    for (int i = 0; i < arrayPT.Size; i++)
                    {
                        Autodesk.Revit.Geometry.XYZ pt = arrayPT[i];
                        if (pt.X < center.X && pt.Y < center.Y)
                        {
                            if (junt_1.X > pt.X)
                            {
                                junt_1.X = pt.X;
                            }
                            if (junt_1.Y > pt.Y)
                            {
                                junt_1.Y = pt.Y;
                            }
                        }
                        if (pt.X < center.X && pt.Y > center.Y)
                        {
                            if (junt_2.X > pt.X)
                            {
                                junt_2.X = pt.X;
                            }
                            if (junt_2.Y < pt.Y)
                            {
                                junt_2.Y = pt.Y;
                            }
                        }
                        if (pt.X > center.X && pt.Y > center.Y)
                        {
                            if (junt_3.X < pt.X)
                            {
                                junt_3.X = pt.X;
                            }
                            if (junt_3.Y < pt.Y)
                            {
                                junt_3.Y = pt.Y;
                            }
                        }
                        if (pt.X > center.X && pt.Y < center.Y)
                        {
                            if (junt_4.X < pt.X)
                            {
                                junt_4.X = pt.X;
                            }
                            if (junt_4.Y > pt.Y)
                            {
                                junt_4.Y = pt.Y;
                            }
                        }
                    }

                    // Example: a square 0–4 with corners (0,0), (0,4), (4,4), (4,0) and centre
                    // (2,2) has its quadrant extremes at the four corners. The rectangle is then
                    // (0,0), (0,4), (4,4), (4,0), (0,0).
                    junt_1 = new Autodesk.Revit.Geometry.XYZ(
                        junt_1.X > junt_2.X ? junt_1.X : junt_2.X,
                        junt_1.Y > junt_4.Y ? junt_1.Y : junt_4.Y, array[0].Z);
                    junt_3 = new Autodesk.Revit.Geometry.XYZ(
                        junt_3.X < junt_4.X ? junt_3.X : junt_4.X,
                        junt_2.Y < junt_3.Y ? junt_2.Y : junt_3.Y, array[0].Z);

                    junt_2 = new Autodesk.Revit.Geometry.XYZ(junt_1.X, junt_3.Y, junt_1.Z);
                    junt_4 = new Autodesk.Revit.Geometry.XYZ(junt_3.X, junt_1.Y, junt_3.Z);
                    AddPt(junt_1, junta);
                    AddPt(junt_2, junta);
                    AddPt(junt_3, junta);
                    AddPt(junt_4, junta);
                    AddPt(junt_1, junta, false);
                    return;
                }
            }
            else
            {
                for (int i = 0; i < arrayPT.Size; i++)
                {
                    Autodesk.Revit.Geometry.XYZ xYZ = new Autodesk.Revit.Geometry.XYZ(arrayPT[i]);
                    xYZ.Z = 0;
                    AddPt(xYZ, junta, false);
                }
            }
        }

        /// <summary>
        /// Triangulates the face and returns the mesh vertices in the order the mesh lists them.
        /// The first vertex is repeated at the end when the last one differs. A null face gives an
        /// empty array.
        /// </summary>
        private Autodesk.Revit.Geometry.XYZArray GetFacePoints(Autodesk.Revit.Geometry.Face face)
        {
            Autodesk.Revit.Geometry.Mesh mesh = null;
            Autodesk.Revit.Geometry.XYZArray vertices = new Autodesk.Revit.Geometry.XYZArray();
            Autodesk.Revit.Geometry.XYZArray arrayPT = new Autodesk.Revit.Geometry.XYZArray();
            if (face != null)
            {
                mesh = face.Triangulate();
            }
            if (mesh != null)
            {
                vertices = mesh.Vertices;
            }
            for (int i = 0; i < vertices.Size; i++)
            {
                arrayPT.Append(vertices[i]);
            }
            if (arrayPT.Size > 0 && !GeometryMath.PointsEqual(arrayPT[0], arrayPT[arrayPT.Size - 1]))
            {
                arrayPT.Append(arrayPT[0]);
            }
            return arrayPT;
        }

        #endregion

        /// <summary>
        /// Disposes whichever sections and box are held, disposes the element and clears the
        /// fields. The element is disposed without a null check, so the constructor must have
        /// received one.
        /// </summary>
        public void Dispose()
        {
            if (m_sectionTop != null)
            {
                m_sectionTop.Dispose();
            }
            if (m_sectionBase != null)
            {
                m_sectionBase.Dispose();
            }
            if (m_sectionLong != null)
            {
                m_sectionLong.Dispose();
            }
            if (m_sectionWidth != null)
            {
                m_sectionWidth.Dispose();
            }

            m_sectionTop = null;
            m_sectionBase = null;
            m_sectionLong = null;
            m_sectionWidth = null;

            m_familyInst.Dispose();
            if (m_Box != null)
            {
                m_Box.Dispose();
            }
            m_EndPoint = null;
            m_StartPoint = null;
            m_transform = null;
        }

        /// <summary>
        /// Unions closed outlines into groups, each an outer loop with holes. A new loop is tested
        /// against the stored groups in turn. When it crosses a group's outer loop, a walk that
        /// switches loops at every crossing traces the combined boundary.
        /// </summary>
        private class LoopMerger
        {
            /// <summary>
            /// Groups stored so far; Result hands back this list itself.
            /// </summary>
            private List<LoopGroup> m_groups = new List<LoopGroup>();

            /// <summary>
            /// Orients the loop, which can reverse the caller's array in place, and tests it
            /// against each group. Absorbed replaces the working loop with the union and removes
            /// the group; num is stepped back so the next group is not skipped. Enclosed makes the
            /// working group the new loop with the group as a hole, and leaves the group in the
            /// list. Unrelated or Blocked end at once with false and store nothing; Blocked has
            /// already added the loop as a hole of that group. With no groups, the loop is stored
            /// when it is non-empty and true is returned.
            /// </summary>
            public bool AddLoop(Autodesk.Revit.Geometry.XYZArray loop)
            {
                LoopGroup workOut1 = new LoopGroup();
                LoopGroup workOut2 = new LoopGroup();
                workOut1.Outer = this.Orient(loop);

                int num = 0;
                if (this.m_groups.Count > 0)
                {
                    do
                    {
                        LoopMerger.MergeOutcome outcome = this.Merge(this.m_groups[num], workOut1, workOut2);
                        if (outcome == LoopMerger.MergeOutcome.Absorbed)
                        {
                            workOut1 = workOut2;
                            workOut2 = new LoopGroup();
                            this.m_groups.Remove(this.m_groups[num]);
                            num--;
                        }
                        else if (outcome == LoopMerger.MergeOutcome.Enclosed)
                        {
                            workOut1 = workOut2;
                            workOut2 = new LoopGroup();
                        }
                        else if (outcome == LoopMerger.MergeOutcome.Unrelated
                            || outcome == LoopMerger.MergeOutcome.Blocked)
                        {
                            return false;
                        }
                        num++;
                    }
                    while (num < this.m_groups.Count);
                }
                // Only a group with a non-empty outer loop is stored.
                if (workOut1.IsValid())
                {
                    this.m_groups.Add(workOut1);
                }
                return true;
            }

            public List<LoopGroup> Result()
            {
                return this.m_groups;
            }

            /// <summary>
            /// Tests target against added. If their outer loops cross, the union becomes result's
            /// outer loop, possibly with holes, and the outcome is Absorbed. Otherwise: if added
            /// lies wholly inside target, it is added reversed to target's holes (Blocked); if
            /// target lies wholly inside added, result becomes added with target reversed as a hole
            /// (Enclosed); anything else is Unrelated.
            /// </summary>
            private LoopMerger.MergeOutcome Merge(LoopGroup target, LoopGroup added, LoopGroup result)
            {
                result.ResetGroup();
                LoopMerger.LoopWalker walkerA = new LoopMerger.LoopWalker();
                LoopMerger.LoopWalker walkerB = new LoopMerger.LoopWalker();
                walkerA.Reset();
                walkerA.Loop = target.Outer;
                walkerB.Reset();
                walkerB.Loop = added.Outer;
                if (this.FindIntersections(walkerA, walkerB))
                {
                    this.BuildOuter(walkerA, walkerB, result);
                    // Holes of the two groups are compared pairwise. Crossing holes are combined
                    // into one of result's holes. An added hole that does not lie inside the
                    // target's hole is kept in result. A target hole lying inside an added hole is
                    // replaced in target by that added hole.
                    for (int i = 0; i < target.Holes.Count; i++)
                    {
                        for (int j = 0; j < added.Holes.Count; j++)
                        {
                            walkerA.Reset();
                            walkerA.Loop = target.Holes[i];
                            walkerB.Reset();
                            walkerB.Loop = added.Holes[j];
                            if (this.FindIntersections(walkerA, walkerB))
                            {
                                this.BuildHole(walkerA, walkerB, result);
                            }
                            else
                            {
                                if (!this.ContainsAll(walkerA.Loop, walkerB.Loop))
                                {
                                    result.Holes.Add(walkerB.Loop);
                                }
                                if (this.ContainsAll(walkerB.Loop, walkerA.Loop))
                                {
                                    target.Holes[i] = added.Holes[j];
                                }
                            }
                        }
                    }
                    return LoopMerger.MergeOutcome.Absorbed;
                }
                else
                {
                    if (this.ContainsAll(walkerA.Loop, walkerB.Loop))
                    {
                        target.Holes.Add(this.Reverse(walkerB.Loop));
                        return LoopMerger.MergeOutcome.Blocked;
                    }
                    if (this.ContainsAll(walkerB.Loop, walkerA.Loop))
                    {
                        result.Outer = walkerB.Loop;
                        result.Holes.Add(this.Reverse(walkerA.Loop));
                        return LoopMerger.MergeOutcome.Enclosed;
                    }
                    return LoopMerger.MergeOutcome.Unrelated;
                }
            }

            /// <summary>
            /// Records every crossing between the edges of the two loops on both walkers, keyed by
            /// edge index; a closing point equal to the start does not count as a vertex.
            /// touchCount counts crossings that sit on a vertex of the first loop and on an end of
            /// the second loop's edge. The method returns false when no crossing was kept, or when
            /// the touches are at least as many as the first loop's vertices.
            /// </summary>
            private bool FindIntersections(LoopMerger.LoopWalker first, LoopMerger.LoopWalker second)
            {
                int touchCount = 0;
                Autodesk.Revit.Geometry.XYZ crossPt = new Autodesk.Revit.Geometry.XYZ();
                Autodesk.Revit.Geometry.XYZArray loopA = first.Loop;
                Autodesk.Revit.Geometry.XYZArray loopB = second.Loop;

                int countA = loopA.Size;

                int countB = loopB.Size;
                if (loopA.Size > 0 && GeometryMath.PointsEqual(loopA[0], loopA[loopA.Size - 1]))
                {
                    countA--;
                }
                if (loopB.Size > 0 && GeometryMath.PointsEqual(loopB[0], loopB[loopB.Size - 1]))
                {
                    countB--;
                }
                for (int i = 0; i < countA; i++)
                {
                    int nextA = i + 1;
                    if (nextA == countA)
                    {
                        nextA = 0;
                    }
                    int prevA = GeometryMath.PositiveModulo(countA, i - 1);
                    Autodesk.Revit.Geometry.XYZ prevPtA = loopA[prevA];
                    Autodesk.Revit.Geometry.XYZ ptA = loopA[i];
                    Autodesk.Revit.Geometry.XYZ nextPtA = loopA[nextA];
                    Autodesk.Revit.Geometry.XYZ dirInA = GeometryMath.Subtract(ptA, prevPtA);
                    Autodesk.Revit.Geometry.XYZ dirOutA = GeometryMath.Subtract(nextPtA, ptA);
                    dirInA = GeometryMath.Normalize(dirInA);
                    dirOutA = GeometryMath.Normalize(dirOutA);
                    for (int j = 0; j < countB; j++)
                    {
                        int nextB = j + 1;
                        if (nextB == countB)
                        {
                            nextB = 0;
                        }
                        Autodesk.Revit.Geometry.XYZ ptB = loopB[j];
                        Autodesk.Revit.Geometry.XYZ nextPtB = loopB[nextB];
                        if (GeometryMath.IntersectLines(ptA, nextPtA, ptB, nextPtB, true, out crossPt))
                        {
                            int prevB = GeometryMath.PositiveModulo(countB, j - 1);
                            Autodesk.Revit.Geometry.XYZ prevPtB = loopB[prevB];
                            Autodesk.Revit.Geometry.XYZ dirInB = GeometryMath.Subtract(ptB, prevPtB);
                            Autodesk.Revit.Geometry.XYZ dirOutB = GeometryMath.Subtract(nextPtB, ptB);
                            dirInB = GeometryMath.Normalize(dirInB);
                            dirOutB = GeometryMath.Normalize(dirOutB);
                            // Skips a crossing at ptB where the second loop arrives along the
                            // first loop's outgoing direction, and one at ptA where the first loop
                            // arrives along the second loop's outgoing direction; there the loops
                            // only run on through a shared point.
                            if (!GeometryMath.PointsEqual(ptB, crossPt) || !GeometryMath.PointsEqual(dirInB, dirOutA))
                            {
                                if (!GeometryMath.PointsEqual(ptA, crossPt) || !GeometryMath.PointsEqual(dirInA, dirOutB))
                                {
                                    if (GeometryMath.PointsEqual(ptA, crossPt)
                                        && (GeometryMath.PointsEqual(ptB, crossPt) || GeometryMath.PointsEqual(nextPtB, crossPt)))
                                    {
                                        touchCount++;
                                    }
                                    first.AddIntersection(crossPt, i);
                                    second.AddIntersection(crossPt, j);
                                }
                            }
                        }
                    }
                }
                if (first.ChainCount() == 0 || touchCount >= countA)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// True when every point of inner lies in outer by GeometryMath.IsPointInPolygon; an
            /// empty inner gives true.
            /// </summary>
            private bool ContainsAll(Autodesk.Revit.Geometry.XYZArray outer, Autodesk.Revit.Geometry.XYZArray inner)
            {
                for (int i = 0; i < inner.Size; i++)
                {
                    if (!GeometryMath.IsPointInPolygon(outer, inner[i]))
                    {
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Traces the union from the first vertex of the first loop that lies outside the
            /// second. If the first walker has not made as many jumps as there are distinct
            /// crossings, a second walk is made from the index that FirstPointInside finds. It
            /// checks against the first loop first, then against the second loop, and that walk is
            /// stored reversed as a hole.
            /// </summary>
            private void BuildOuter(LoopMerger.LoopWalker first, LoopMerger.LoopWalker second, LoopGroup result)
            {
                int num = this.FirstPointOutside(first.Loop, second.Loop);
                Autodesk.Revit.Geometry.XYZArray traced = this.TraceLoop(first, second, num);
                result.Outer = traced;
                if (!first.IsComplete())
                {
                    num = this.FirstPointInside(traced, first.Loop);
                    if (num >= 0)
                    {
                        traced = this.TraceLoop(first, second, num);
                        result.Holes.Add(this.Reverse(traced));
                        return;
                    }
                    num = this.FirstPointInside(result.Outer, second.Loop);
                    if (num >= 0)
                    {
                        traced = this.TraceLoop(second, first, num);
                        result.Holes.Add(this.Reverse(traced));
                    }
                }
            }

            /// <summary>
            /// Combines two crossing holes with the same trace, started at the first hole's first
            /// vertex outside the second, and adds the result as a hole.
            /// </summary>
            private void BuildHole(LoopMerger.LoopWalker first, LoopMerger.LoopWalker second, LoopGroup result)
            {
                int num = this.FirstPointOutside(first.Loop, second.Loop);
                Autodesk.Revit.Geometry.XYZArray traced = this.TraceLoop(first, second, num);
                result.Holes.Add(traced);
            }

            /// <summary>
            /// Walks first from startIndex, appending each point. When the current edge holds a
            /// crossing ahead, the walker moves onto it, the other walker is placed on the same
            /// point, and the walk continues on the other loop. The walk stops when a walker comes
            /// back to the first point it visited, or when the other loop has no chain holding the
            /// crossing. It also stops after more steps than the two loop sizes together, and in
            /// that case the trace is emptied. A non-empty trace is closed by repeating its first
            /// point.
            /// </summary>
            private Autodesk.Revit.Geometry.XYZArray TraceLoop(LoopMerger.LoopWalker first, LoopMerger.LoopWalker second, int startIndex)
            {
                bool flag = false;
                Autodesk.Revit.Geometry.XYZArray traced = new Autodesk.Revit.Geometry.XYZArray();

                // second.StartAt(0) clears its first-point marker and jump count before any jump
                // lands on it.
                first.StartAt(startIndex);
                second.StartAt(0);

                LoopMerger.LoopWalker walker = first;

                int num = 0;
                int limit = first.Loop.Size + second.Loop.Size;

                while (walker.Advance())
                {
                    traced.Append(walker.CurrentPoint());
                    if (walker.TryJumpAtIntersection())
                    {
                        Autodesk.Revit.Geometry.XYZ point = walker.CurrentPoint();
                        flag = !flag;
                        walker = (flag ? second : first);

                        if (!walker.TryJumpTo(point))
                        {
                            break;
                        }
                    }
                    num++;
                    if (num > limit)
                    {
                        traced.Clear();
                        break;
                    }
                }
                if (traced.Size > 0)
                {
                    traced.Append(traced[0]);
                }
                return traced;
            }

            /// <summary>
            /// Index of the first point outside polygon, or −1 when every point lies inside.
            /// </summary>
            private int FirstPointOutside(Autodesk.Revit.Geometry.XYZArray points, Autodesk.Revit.Geometry.XYZArray polygon)
            {
                for (int i = 0; i < points.Size; i++)
                {
                    Autodesk.Revit.Geometry.XYZ item = points[i];
                    if (!GeometryMath.IsPointInPolygon(polygon, item))
                    {
                        return i;
                    }
                }
                return -1;
            }

            /// <summary>
            /// Index of the first point inside polygon, or −1 when none does.
            /// </summary>
            private int FirstPointInside(Autodesk.Revit.Geometry.XYZArray points, Autodesk.Revit.Geometry.XYZArray polygon)
            {
                for (int i = 0; i < points.Size; i++)
                {
                    Autodesk.Revit.Geometry.XYZ item = points[i];
                    if (GeometryMath.IsPointInPolygon(polygon, item))
                    {
                        return i;
                    }
                }
                return -1;
            }

            private Autodesk.Revit.Geometry.XYZArray Orient(Autodesk.Revit.Geometry.XYZArray loop)
            {

                if (!GeometryMath.IsPolygonValid(loop))
                {
                    return this.Reverse(loop);
                }

                return loop;
            }

            /// <summary>
            /// Reverses the array in place, copying each swapped point, and returns the same array,
            /// so every holder of the array sees the new order.
            /// </summary>
            private Autodesk.Revit.Geometry.XYZArray Reverse(Autodesk.Revit.Geometry.XYZArray points)
            {
                int num = points.Size - 1;
                int num1 = 0;
                while (num1 <= num)
                {
                    if (num1 != num)
                    {
                        Autodesk.Revit.Geometry.XYZ xYZ = new Autodesk.Revit.Geometry.XYZ(points[num1]);
                        Autodesk.Revit.Geometry.XYZ item = new Autodesk.Revit.Geometry.XYZ(points[num]);
                        points[num1] = item;
                        points[num] = xYZ;
                    }
                    num--;
                    num1++;
                }
                return points;
            }

            /// <summary>
            /// Crossing points found on one edge of a loop; LineShape is the index of that edge's
            /// start vertex.
            /// </summary>
            internal class PointChain
            {
                public int LineShape;

                public List<Autodesk.Revit.Geometry.XYZ> Points = new List<Autodesk.Revit.Geometry.XYZ>();

                public PointChain(Autodesk.Revit.Geometry.XYZ pt, int lineShape)
                {
                    this.Points.Add(pt);
                    this.LineShape = lineShape;
                }
            }

            /// <summary>
            /// Cursor over one loop that knows where another loop crosses it. m_index is the edge
            /// being walked, and m_current is the current point, either a vertex or a crossing.
            /// m_first is the first point visited and marks the end of a walk. m_onIntersection
            /// marks m_current as a crossing so the next Advance keeps it. m_jumps counts jumps for
            /// IsComplete.
            /// </summary>
            private class LoopWalker
            {
                private const double Tolerance = 0.00001;

                public Autodesk.Revit.Geometry.XYZArray Loop;

                public List<LoopMerger.PointChain> Chains;

                private int m_index;

                private int m_jumps;

                private Autodesk.Revit.Geometry.XYZ m_current;

                private Autodesk.Revit.Geometry.XYZ m_first;

                private bool m_onIntersection;

                public LoopWalker()
                {
                    List<LoopMerger.PointChain> chains = new List<LoopMerger.PointChain>();
                    this.Chains = chains;
                    this.m_index = -1;
                }

                /// <summary>
                /// Clears the loop and its chains so the walker can be reused for another pair;
                /// StartAt, by contrast, clears only the walk state and keeps the chains.
                /// </summary>
                public void Reset()
                {
                    this.Loop = null;
                    this.Chains.Clear();
                    this.m_index = -1;
                    this.m_current = null;
                    this.m_onIntersection = false;
                    this.m_jumps = 0;
                }

                /// <summary>
                /// m_index is set one below index because Advance increments it before reading.
                /// </summary>
                public void StartAt(int index)
                {
                    this.m_index = index - 1;
                    this.m_current = null;
                    this.m_first = null;
                    this.m_onIntersection = false;
                    this.m_jumps = 0;
                }

                /// <summary>
                /// Adds the point to the chain for lineIndex, creating that chain on first use.
                /// </summary>
                public void AddIntersection(Autodesk.Revit.Geometry.XYZ point, int lineIndex)
                {
                    int num = this.FindChain(lineIndex);
                    if (num != -1)
                    {
                        this.Chains[num].Points.Add(point);
                        return;
                    }
                    this.Chains.Add(new LoopMerger.PointChain(point, lineIndex));
                }

                public int ChainCount()
                {
                    return this.Chains.Count;
                }

                /// <summary>
                /// True when m_jumps equals the number of distinct crossing points. A point that
                /// also appears in a later chain is counted only there, and a point equal to the
                /// previously counted one is skipped.
                /// </summary>
                public bool IsComplete()
                {
                    int num = 0;
                    Autodesk.Revit.Geometry.XYZ item = null;
                    for (int i = 0; i < this.ChainCount(); i++)
                    {
                        List<Autodesk.Revit.Geometry.XYZ> points = this.Chains[i].Points;
                        for (int j = 0; j < points.Count; j++)
                        {
                            bool flag = true;
                            for (int k = i + 1; k < this.ChainCount(); k++)
                            {
                                if (this.ChainContains(points[j], this.Chains[k]))
                                {
                                    flag = false;
                                    break;
                                }
                            }

                            if (!flag || item != null && GeometryMath.PointsEqual(item, points[j]))
                            {
                                continue;
                            }

                            item = points[j];
                            num++;
                        }
                    }

                    if (this.m_jumps != num)
                    {
                        return false;
                    }
                    return true;
                }

                public Autodesk.Revit.Geometry.XYZ CurrentPoint()
                {
                    return this.m_current;
                }

                /// <summary>
                /// Moves to the next vertex, wrapping by PointCount. Right after a jump, m_current
                /// stays on the crossing for this step while the index moves on. Returns false once
                /// m_current is back at the first point visited, which ends TraceLoop.
                /// </summary>
                public bool Advance()
                {
                    this.m_index++;
                    int num = GeometryMath.PositiveModulo(this.PointCount(), this.m_index);
                    Autodesk.Revit.Geometry.XYZ item = this.Loop[num];
                    if (!this.m_onIntersection)
                    {
                        this.m_current = item;
                    }

                    if (this.m_first == null || !GeometryMath.PointsEqual(this.m_current, this.m_first))
                    {
                        if (this.m_first == null)
                        {
                            this.m_first = (this.m_onIntersection ? this.m_current : item);
                        }
                        this.m_onIntersection = false;
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Searches the chain for the current edge for the nearest crossing ahead of
                /// m_current, in the direction of the edge's next vertex and farther than
                /// TinyTolerance. If one is found, m_current moves there, the jump is counted and
                /// true is returned.
                /// </summary>
                public bool TryJumpAtIntersection()
                {
                    int num = this.FindChain(this.m_index);

                    if (num != -1)
                    {
                        int num1 = GeometryMath.PositiveModulo(this.PointCount(), this.m_index + 1);
                        Autodesk.Revit.Geometry.XYZ xYZ = GeometryMath.Subtract(this.Loop[num1], this.m_current);
                        xYZ = GeometryMath.Normalize(xYZ);
                        double dRval = 0;
                        List<Autodesk.Revit.Geometry.XYZ> points = this.Chains[num].Points;

                        num = -1;

                        for (int i = 0; i < points.Count; i++)
                        {
                            Autodesk.Revit.Geometry.XYZ xYZ1 = GeometryMath.Subtract(points[i], this.m_current);
                            double distance = GeometryMath.Length(xYZ1);
                            xYZ1 = GeometryMath.Normalize(xYZ1);

                            if (!GeometryMath.PointsEqual(xYZ1, xYZ))
                            {
                                continue;
                            }
                            if (dRval < TinyTolerance)
                            {
                                dRval = distance;
                            }

                            if (distance > dRval || distance <= TinyTolerance)
                            {
                                continue;
                            }

                            num = i;
                            dRval = distance;
                        }

                        if (num != -1)
                        {
                            this.m_jumps++;
                            this.m_current = points[num];
                            this.m_onIntersection = true;
                            return true;
                        }
                    }
                    return false;
                }

                /// <summary>
                /// Finds the chain holding point and sets m_index so the next Advance continues
                /// along that chain's edge. When the point is not the edge's end vertex, m_index
                /// becomes LineShape − 1, so Advance lands on the edge's start index. When the
                /// point is the end vertex, m_index becomes LineShape and the search goes on, so a
                /// later chain holding the point inside its edge takes precedence. Returns false
                /// when no chain holds the point.
                /// </summary>
                public bool TryJumpTo(Autodesk.Revit.Geometry.XYZ point)
                {
                    int num = -2;
                    bool found = false;
                    for (int i = 0; i < this.Chains.Count && !found; i++)
                    {
                        for (int j = 0; j < this.Chains[i].Points.Count; j++)
                        {
                            if (!GeometryMath.PointsEqual(this.Chains[i].Points[j], point))
                            {
                                continue;
                            }

                            int num1 = GeometryMath.PositiveModulo(this.PointCount(), this.Chains[i].LineShape + 1);

                            Autodesk.Revit.Geometry.XYZ item = this.Loop[num1];
                            if (!GeometryMath.PointsEqual(item, point))
                            {
                                num = this.Chains[i].LineShape - 1;
                                found = true;
                                break;
                            }
                            else
                            {
                                num = this.Chains[i].LineShape;
                            }
                        }
                    }

                    if (num != -2)
                    {
                        this.m_current = point;
                        this.m_onIntersection = true;
                        this.m_jumps++;
                        this.m_index = num;
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Wraps lineIndex into range before matching it against LineShape, so −1 or
                /// PointCount finds the right edge.
                /// </summary>
                private int FindChain(int lineIndex)
                {
                    lineIndex = GeometryMath.PositiveModulo(this.PointCount(), lineIndex);
                    for (int i = 0; i < this.Chains.Count; i++)
                    {
                        if (this.Chains[i].LineShape == lineIndex)
                        {
                            return i;
                        }
                    }
                    return -1;
                }

                private bool ChainContains(Autodesk.Revit.Geometry.XYZ point, LoopMerger.PointChain chain)
                {
                    if (point != null)
                    {
                        for (int i = 0; i < chain.Points.Count; i++)
                        {
                            if (GeometryMath.PointsEqual(point, chain.Points[i]))
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                }

                /// <summary>
                /// Vertex count without the closing duplicate.
                /// </summary>
                private int PointCount()
                {
                    if (this.Loop.Size > 0 && GeometryMath.PointsEqual(this.Loop[0], this.Loop[this.Loop.Size - 1]))
                    {
                        return this.Loop.Size - 1;
                    }
                    return this.Loop.Size;
                }
            }

            /// <summary>
            /// Absorbed: the outer loops crossed and were unioned. Enclosed: the added loop
            /// encloses the group. Blocked: the group encloses the added loop, which became a hole
            /// of the group. Unrelated: none of these.
            /// </summary>
            private enum MergeOutcome
            {
                Unrelated,
                Absorbed,
                Enclosed,
                Blocked
            }
        }

        /// <summary>
        /// An outer loop with the hole loops found inside it; IsValid requires a non-empty outer
        /// loop.
        /// </summary>
        private class LoopGroup
        {
            public Autodesk.Revit.Geometry.XYZArray Outer;

            public List<Autodesk.Revit.Geometry.XYZArray> Holes = new List<Autodesk.Revit.Geometry.XYZArray>();

            public void ResetGroup()
            {
                this.Outer = null;
                this.Holes.Clear();
            }

            public bool IsValid()
            {
                if (this.Outer != null && this.Outer.Size != 0)
                {
                    return true;
                }
                return false;
            }
        }
    }
}
