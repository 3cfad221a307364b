/*
 * Turns a rebar shape description into reinforcing bars through the butl bar collection and the
 * ROBarShapeDb2010Lib editor data, and reads a bar back into the same description. Lengths, hook
 * lengths and shape parameters are multiplied by 1000 on the way into the editor and divided by
 * 1000 on the way out. Hook angles are held in degrees and passed to the editor in radians. Bar
 * geometry is kept as one point list per placement position, and CreateBarsWithProgress pairs the
 * Nth position with the Nth polyline. The equality operator, Equals and AreShapesEquivalent
 * compare two shapes by their bar data and by their polyline 0 segment lengths, within a tolerance
 * of 0.002.
 */
namespace RebarShapes
{
    internal class RebarShape : BarCodeSource
    {
        /// <summary>
        /// Number of degrees in one radian; the hook angle conversions below divide or multiply by
        /// this same value.
        /// </summary>
        private const double DegreesPerRadian = 57.2957795131;

        /// <summary>
        /// Shape code passed to the bar collection. An empty string makes CreateBars refuse to
        /// create anything, and the value "RoundStirrup" makes CreateBarsWithProgress build a
        /// circle instead.
        /// </summary>
        protected string BarCode;

        /// <summary>
        /// One point list per bar placement, in the order of the positions; ReadFromBar fills entry
        /// 0 only.
        /// </summary>
        protected System.Collections.Generic.List<System.Collections.Generic.List<Point3D>>
            Polylines;

        /// <summary>
        /// Starts with an empty bar code and no polylines, so GetPolyline returns null for every
        /// index until SetPolyline is called.
        /// </summary>
        public RebarShape()
        {
            this.BarCode = "";
            this.Polylines =
                new System.Collections.Generic.List<System.Collections.Generic.List<Point3D>>();
        }

        /// <summary>
        /// Same empty start state as the default constructor; only the LongBar flag is handed on to
        /// the base constructor.
        /// </summary>
        public RebarShape(bool LongBar) : base(LongBar)
        {
            this.BarCode = "";
            this.Polylines =
                new System.Collections.Generic.List<System.Collections.Generic.List<Point3D>>();
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string GetBarCode()
        {
            return this.BarCode;
        }

        [System.Runtime.CompilerServices.SpecialName]
        internal void SetBarCode(string code)
        {
            this.BarCode = code;
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, so changes made by the caller change this
        /// shape; returns null for a negative or too large index.
        /// </summary>
        public System.Collections.Generic.List<Point3D> GetPolyline(int index)
        {
            if (index >= 0 && index < this.Polylines.Count)
            {
                return this.Polylines[index];
            }

            return null;
        }

        /// <summary>
        /// Replaces the entry at an existing index. Any larger index appends at the end, and a
        /// negative index is ignored. The live outer list is returned.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.List<Point3D>>
            SetPolyline(int index,
                System.Collections.Generic.List<Point3D> polyline)
        {
            if (index >= 0 && index < this.Polylines.Count)
            {
                this.Polylines[index] = polyline;
            }
            else if (index >= 0)
            {
                // The list is not padded: with 0 entries, index 5 stores the polyline at index 0.
                this.Polylines.Add(polyline);
            }

            return this.Polylines;
        }

        /// <summary>
        /// Flattens one polyline into x, y, z triples. For example, 2 points give 6 values ordered
        /// x0, y0, z0, x1, y1, z1. Returns null for an index out of range.
        /// </summary>
        public double[] GetPolylineCoordinates(int index)
        {
            if (index >= 0 && index < this.Polylines.Count)
            {
                double[] result = new double[3 * this.Polylines[index].Count];
                int pointIndex = 0;
                foreach (Point3D point in this.Polylines[index])
                {
                    result[pointIndex * 3] = point.GetX();
                    result[pointIndex * 3 + 1] = point.GetY();
                    result[pointIndex * 3 + 2] = point.GetZ();
                    checked
                    {
                        pointIndex++;
                    }
                }

                return result;
            }

            return null;
        }

        /// <summary>
        /// Adds one bar per position with a parameterised shape code, then writes the shape
        /// parameters, the hooks, the directions and the position into each bar. Returns false only
        /// when bars is null or the code is empty; with no positions it creates nothing and returns
        /// true.
        /// </summary>
        public bool CreateBars(butl.IRCReinforcingBars bars, double Lap)
        {
            bool result;
            if (bars != null && this.BarCode != "")
            {
                foreach (Point3D position in this.Positions)
                {
                    butl.RCReinforcingBar rCReinforcingBar;
                    // A bend diameter of zero passes Type.Missing, so the collection is given no
                    // bend diameter value.
                    if (this.BendDiameter == 0.0)
                    {
                        rCReinforcingBar = bars.Add2(this.BarCode, this.Diameter, this.Grade, Lap, System.Type.Missing);
                    }
                    else
                    {
                        rCReinforcingBar =
                            bars.Add2(this.BarCode, this.Diameter, this.Grade, Lap, this.BendDiameter);
                    }

                    // Parameters are written through the bar's shape editor data and only take
                    // effect once the editor is handed back by SetROBarEditor.
                    ROBarShapeDb2010Lib.IROBarEditor robarEditor =
                        (ROBarShapeDb2010Lib.IROBarEditor)rCReinforcingBar.GetROBarEditor(false);
                    ROBarShapeDb2010Lib.ISelrozoData selrozoData = robarEditor.GetData();
                    short parameterIndex = 0;
                    // Parameter N goes to template parameter slot N, scaled by 1000; the count of
                    // slots the shape code provides is not checked here.
                    foreach (BarModifier parameter in this.Parameters)
                    {
                        selrozoData.GetAttribute("RBCR_ATT_BAR_TEMPLATE_PARAM", parameterIndex)
                            .SetDoubleValue("RBCR_PAR_SHAPEPARAM", parameter.GetValue() * 1000.0, -1);
                        checked
                        {
                            parameterIndex += 1;
                        }
                    }

                    // Hook angles are stored in degrees and divided by DegreesPerRadian, so 90
                    // degrees is written as about 1.5708 radians.
                    selrozoData.GetAttribute("RBCR_ATT_BAR_DEFPARAM", -1).SetDoubleValue(
                        "RBCR_PAR_BAR_HOOKA1",
                        this.StartHook.GetAngle() / 57.2957795131,
                        -1);
                    selrozoData.GetAttribute("RBCR_ATT_BAR_DEFPARAM", -1)
                        .SetDoubleValue("RBCR_PAR_BAR_HOOKL1", this.StartHook.GetLength() * 1000.0, -1);
                    selrozoData.GetAttribute("RBCR_ATT_BAR_DEFPARAM", -1).SetDoubleValue(
                        "RBCR_PAR_BAR_HOOKA2",
                        this.EndHook.GetAngle() / 57.2957795131,
                        -1);
                    selrozoData.GetAttribute("RBCR_ATT_BAR_DEFPARAM", -1)
                        .SetDoubleValue("RBCR_PAR_BAR_HOOKL2", this.EndHook.GetLength() * 1000.0, -1);
                    // The editor must be given back to the bar before it is closed, or the values
                    // written above are not applied to it.
                    rCReinforcingBar.SetROBarEditor(robarEditor);
                    robarEditor.Close();
                    // Distribution direction first, then the local X axis, both as plain
                    // components.
                    rCReinforcingBar.SetDirections(this.DistributionDirection.GetX(), this.DistributionDirection.GetY(),
                        this.DistributionDirection.GetZ(), this.LocalAxisX.GetX(), this.LocalAxisX.GetY(), this.LocalAxisX.GetZ());
                    rCReinforcingBar.Position.X = position.GetX();
                    rCReinforcingBar.Position.Y = position.GetY();
                    rCReinforcingBar.Position.Z = position.GetZ();
                    rCReinforcingBar.Span = (short)this.SpanNumber;
                    rCReinforcingBar.SteelType = this.SteelType;
                    // Overwritten for each position, so after the loop these hold the length and
                    // weight of the last bar created.
                    this.BarLength = rCReinforcingBar.Shape.Length;
                    this.BarWeight = rCReinforcingBar.Weight;
                    if (this.Segments.Count > 0)
                    {
                        // Segment i of this shape is written to bar segment i + 1, so the bar's
                        // segment collection is addressed from 1.
                        for (int i = 0; i < this.Segments.Count; i = checked(i + 1))
                        {
                            rCReinforcingBar.Shape.Segments[i + 1].Angle = this.Segments[i].GetAngle();
                            rCReinforcingBar.Shape.Segments[i + 1].Diameter = this.Segments[i].GetDiameter();
                            rCReinforcingBar.Shape.Segments[i + 1].Length = this.Segments[i].GetLength();
                        }
                    }

                    rCReinforcingBar = null;
                }

                // Bars already added stay in the collection whatever happens afterwards; nothing
                // here removes them.
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Like CreateBars, but it handles three shape kinds: a parameterised code, a round stirrup
        /// built as one circular boundary segment, and a free shape built from the polyline that
        /// belongs to each position. Returns false when bars is null, when Add2 returns null, or
        /// when a free-shape polyline has fewer than 2 points; bars added before that stay in the
        /// collection. Progress, if given, advances once per bar.
        /// </summary>
        public bool CreateBarsWithProgress(butl.IRCReinforcingBars bars, double Lap, Autodesk.REX.Common.IREXProgress Progress)
        {
            bool result;
            if (bars != null)
            {
                string reinforcingBarCode = "";
                bool isRoundStirrup = false;
                // "RoundStirrup" is not passed on as a code; the bar is created with an empty code
                // and its geometry is written by hand below.
                if (this.BarCode == "RoundStirrup")
                {
                    reinforcingBarCode = "";
                    isRoundStirrup = true;
                }
                else
                {
                    reinforcingBarCode = this.BarCode;
                }

                // Starts at -1 and is incremented first, so the first position uses polyline 0.
                // Polylines needs at least as many entries as there are positions for the
                // free-shape branch.
                int polylineIndex = -1;
                foreach (Point3D position in this.Positions)
                {
                    checked
                    {
                        polylineIndex++;
                    }

                    butl.RCReinforcingBar rCReinforcingBar;
                    if (this.BendDiameter == 0.0)
                    {
                        rCReinforcingBar = bars.Add2(reinforcingBarCode, this.Diameter, this.Grade, Lap,
                            System.Type.Missing);
                    }
                    else
                    {
                        rCReinforcingBar =
                            bars.Add2(reinforcingBarCode, this.Diameter, this.Grade, Lap, this.BendDiameter);
                    }

                    // Stops at the first failed Add2 and skips any positions still left.
                    if (rCReinforcingBar == null)
                    {
                        return false;
                    }
                    else
                    {
                        ROBarShapeDb2010Lib.IROBarEditor robarEditor =
                            (ROBarShapeDb2010Lib.IROBarEditor)rCReinforcingBar.GetROBarEditor(false);
                        ROBarShapeDb2010Lib.ISelrozoData selrozoData = robarEditor.GetData();
                        ROBarShapeDb2010Lib.ISelrozoAttribute selrozoAttribute = null;
                        short parameterIndex = 0;
                        // Parameterised codes write at most as many parameters as the editor
                        // reports boundary segments. For example, with 3 segments and 5 parameters
                        // only slots 0 to 2 are written.
                        if (!isRoundStirrup && this.BarCode != "")
                        {
                            int segmentCount = selrozoData.GetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT");
                            foreach (BarModifier parameter in this.Parameters)
                            {
                                if (parameterIndex > segmentCount - 1)
                                {
                                    break;
                                }

                                selrozoData.GetAttribute("RBCR_ATT_BAR_TEMPLATE_PARAM", (short)parameterIndex)
                                    .SetDoubleValue("RBCR_PAR_SHAPEPARAM", parameter.GetValue() * 1000.0, -1);
                                checked
                                {
                                    parameterIndex += 1;
                                }
                            }
                        }
                        else if (isRoundStirrup && this.Parameters.Count > 1)
                        {
                            // Round stirrup with at least 2 parameters: marks the bar with fixed
                            // type values and reduces it to one boundary segment of type 2, the
                            // same type ReadFromBar treats as a circle. With fewer than 2
                            // parameters the code falls through to the polyline branch.
                            selrozoAttribute = selrozoData.GetAttribute("RBCR_ATT_BAR_GEN", -1);
                            selrozoAttribute.SetLongValue("RBCR_PAR_BAR_TYPE", 2, -1);
                            selrozoAttribute.SetLongValue("RBCR_PAR_BAR_ETYP", 1, -1);
                            selrozoData.SetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT", 1);
                            selrozoAttribute = selrozoData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", 0);
                            selrozoAttribute.SetLongValue("RBCR_PAR_BOUNDARYSEGMENT_TYPE", 2, -1);
                            // Parameters[0] is the radius; the circle centre is placed at (0,
                            // -radius, 0) in the bar's local plane.
                            double radius = this.Parameters[0].GetValue();
                            Point3D center =
                                new Point3D(0.0, -radius, 0.0);
                            // The circle is given to the editor as three points: a first point,
                            // then a second and a third point on the circle at two fixed angles
                            // from the centre.
                            Point3D[] points = new Point3D[5];
                            points[0] = new Point3D(center);
                            Point3D shiftedFirst = points[0];
                            shiftedFirst.SetY(shiftedFirst.GetY() + radius);
                            Point3D firstX = points[0];
                            firstX.SetX(firstX.GetX() * 1000.0);
                            Point3D firstY = points[0];
                            firstY.SetY(firstY.GetY() * 1000.0);
                            Point3D firstZ = points[0];
                            firstZ.SetZ(firstZ.GetZ() * 1000.0);
                            selrozoAttribute.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT", points[0].ToArray(),
                                -1);
                            double secondAngle = 5.75958653158128841;
                            points[1] = new Point3D(
                                center.GetX() + radius * System.Math.Cos(secondAngle),
                                center.GetY() + radius * System.Math.Sin(secondAngle), center.GetZ());
                            Point3D secondX = points[1];
                            secondX.SetX(secondX.GetX() * 1000.0);
                            Point3D secondY = points[1];
                            secondY.SetY(secondY.GetY() * 1000.0);
                            Point3D secondZ = points[1];
                            secondZ.SetZ(secondZ.GetZ() * 1000.0);
                            selrozoAttribute.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT", points[1].ToArray(),
                                -1);
                            double thirdAngle = 3.66519142918809023;
                            points[2] = new Point3D(
                                center.GetX() + radius * System.Math.Cos(thirdAngle),
                                center.GetY() + radius * System.Math.Sin(thirdAngle), center.GetZ());
                            Point3D thirdX = points[2];
                            thirdX.SetX(thirdX.GetX() * 1000.0);
                            Point3D thirdY = points[2];
                            thirdY.SetY(thirdY.GetY() * 1000.0);
                            Point3D thirdZ = points[2];
                            thirdZ.SetZ(thirdZ.GetZ() * 1000.0);
                            selrozoAttribute.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CIRCLETHIRDPOINT",
                                points[2].ToArray(), -1);
                            // Bend radius is half the bend diameter, scaled by 1000 like the other
                            // lengths; cover is set to zero and switched off.
                            selrozoAttribute.SetDoubleValue("RBCR_PAR_BEND_RADIUS", 0.5 * this.BendDiameter * 1000.0, -1);
                            selrozoAttribute.SetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_COVER", 0.0, -1);
                            selrozoAttribute.SetLongValue("RBCR_PAR_BOUNDARYSEGMENT_HAVE_COVER", 0, -1);
                            selrozoAttribute.SetLongValue("RBCR_PAR_BOUNDARYSEGMENT_HAVE_NODECOVER", 0, -1);
                            selrozoAttribute = selrozoData.GetAttribute("RBCR_ATT_BAR_DEFPARAM", -1);
                        }
                        else
                        {
                            // A free shape needs at least 2 points. The editor is closed before
                            // the early return so that it is not left open.
                            if (this.Polylines[polylineIndex].Count <= 1)
                            {
                                robarEditor.Close();
                                return false;
                            }

                            // One boundary segment per polyline point; Convert.ToInt16 throws if
                            // the count does not fit in a short.
                            selrozoData.SetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT",
                                System.Convert.ToInt16(this.Polylines[polylineIndex].Count));
                            // The local frame has its origin at the polyline's first point, X and
                            // Y along LocalAxisX and LocalAxisY, and Z as the cross product of Y
                            // by X.
                            REX.Common.Revit.Geometry.TransformDbl transform =
                                new REX.Common.Revit.Geometry.TransformDbl();
                            transform.Origin = this.Polylines[polylineIndex][0].ToArray();
                            transform.BasisX = this.LocalAxisX.ToArray();
                            transform.BasisY = this.LocalAxisY.ToArray();
                            transform.BasisZ =
                                GeometryHelper
                                    .CrossProduct(this.LocalAxisY.ToArray(), this.LocalAxisX.ToArray());
                            short segmentIndex = 0;
                            // Each point becomes the first point of its own segment, so segment k
                            // starts at polyline point k, converted to the local frame.
                            while ((int)segmentIndex < this.Polylines[polylineIndex].Count)
                            {
                                selrozoAttribute = selrozoData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", segmentIndex);
                                double[] localPoint = new double[3];
                                localPoint =
                                    GeometryHelper
                                        .TransformPointToLocal(this.Polylines[polylineIndex][(int)segmentIndex].ToArray(), transform);
                                // Scaled by 1000 only after the transform, since the transform is
                                // built from unscaled values.
                                localPoint[0] *= 1000.0;
                                localPoint[1] *= 1000.0;
                                localPoint[2] *= 1000.0;
                                selrozoAttribute.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT", localPoint, -1);
                                selrozoAttribute.SetDoubleValue("RBCR_PAR_BEND_RADIUS", 0.5 * this.BendDiameter * 1000.0, -1);
                                selrozoAttribute.SetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_COVER", 0.0, -1);
                                selrozoAttribute.SetLongValue("RBCR_PAR_BOUNDARYSEGMENT_HAVE_COVER", 0, -1);
                                selrozoAttribute.SetLongValue("RBCR_PAR_BOUNDARYSEGMENT_HAVE_NODECOVER", 0, -1);
                                checked
                                {
                                    segmentIndex += 1;
                                }
                            }
                        }

                        // Hooks are written for all three shape kinds, in the same units as in
                        // CreateBars.
                        selrozoAttribute = selrozoData.GetAttribute("RBCR_ATT_BAR_DEFPARAM", -1);
                        selrozoAttribute.SetDoubleValue("RBCR_PAR_BAR_HOOKA1", this.StartHook.GetAngle() / 57.2957795131, -1);
                        selrozoAttribute.SetDoubleValue("RBCR_PAR_BAR_HOOKL1", this.StartHook.GetLength() * 1000.0, -1);
                        selrozoAttribute.SetDoubleValue("RBCR_PAR_BAR_HOOKA2", this.EndHook.GetAngle() / 57.2957795131, -1);
                        selrozoAttribute.SetDoubleValue("RBCR_PAR_BAR_HOOKL2", this.EndHook.GetLength() * 1000.0, -1);
                        rCReinforcingBar.SetROBarEditor(robarEditor);
                        // The bar is refreshed from the editor before the editor is closed.
                        robarEditor.RefreshObject();
                        selrozoAttribute = null;
                        selrozoData = null;
                        robarEditor.Close();
                        rCReinforcingBar.SetDirections(this.DistributionDirection.GetX(), this.DistributionDirection.GetY(),
                            this.DistributionDirection.GetZ(), this.LocalAxisX.GetX(), this.LocalAxisX.GetY(), this.LocalAxisX.GetZ());
                        rCReinforcingBar.Position.X = position.GetX();
                        rCReinforcingBar.Position.Y = position.GetY();
                        rCReinforcingBar.Position.Z = position.GetZ();
                        rCReinforcingBar.Span = (short)this.SpanNumber;
                        rCReinforcingBar.SteelType = this.SteelType;
                        // As in CreateBars, these end up describing the last bar created.
                        this.BarLength = rCReinforcingBar.Shape.Length;
                        this.BarWeight = rCReinforcingBar.Weight;
                        robarEditor = null;
                        rCReinforcingBar = null;
                        // Called once per bar created; Progress may be null.
                        if (Progress != null)
                        {
                            Progress.Step();
                        }
                    }
                }

                result = true;
            }
            else
            {
                result =
                    false;
            }

            return result;
        }

        /// <summary>
        /// Fills this shape from an existing bar: the code, the hooks, the bend diameter and
        /// polyline 0 in global coordinates, then the hook directions. For a single circular
        /// segment it also appends RADIUS and LAPSPLICE parameters and approximates the circle with
        /// 35 points. Returns false only for a null bar.
        /// </summary>
        public bool ReadFromBar(butl.RCReinforcingBar MyBar)
        {
            bool result;
            if (MyBar != null)
            {
                ReadBarProperties(MyBar, "22.0.0");
                ROBarShapeDb2010Lib.IROBarEditor robarEditor =
                    (ROBarShapeDb2010Lib.IROBarEditor)MyBar.GetROBarEditor(true);
                ROBarShapeDb2010Lib.ISelrozoData selrozoData = robarEditor.GetData();
                ROBarShapeDb2010Lib.ISelrozoAttribute selrozoAttribute = null;
                selrozoAttribute = selrozoData.GetAttribute("RBCR_ATT_BAR_CODE", -1);
                // The bar's code is read back as stored, so a round stirrup created with an empty
                // code reads back an empty code.
                this.SetBarCode(selrozoAttribute.GetStringValue("RBCR_PAR_CODE", -1));
                selrozoAttribute = selrozoData.GetAttribute("RBCR_ATT_BAR_DEFPARAM", -1);
                // The reverse of the write path: radians times DegreesPerRadian gives degrees, and
                // lengths are divided by 1000.
                this.StartHook.SetAngle(selrozoAttribute.GetDoubleValue("RBCR_PAR_BAR_HOOKA1", -1) * 57.2957795131);
                this.StartHook.SetLength(selrozoAttribute.GetDoubleValue("RBCR_PAR_BAR_HOOKL1", -1) / 1000.0);
                this.EndHook.SetAngle(selrozoAttribute.GetDoubleValue("RBCR_PAR_BAR_HOOKA2", -1) * 57.2957795131);
                this.EndHook.SetLength(selrozoAttribute.GetDoubleValue("RBCR_PAR_BAR_HOOKL2", -1) / 1000.0);
                // Reset so that the bend diameter is taken from the first segment read below
                // instead of from an earlier value.
                this.BendDiameter = 0.0;
                // barTransform and transform are the same object; its origin is the bar's
                // insertion position.
                REX.Common.Revit.Geometry.TransformDbl transform = new REX.Common.Revit.Geometry.TransformDbl();
                REX.Common.Revit.Geometry.TransformDbl barTransform = transform;
                double[] origin = new double[3];
                origin[0] = MyBar.Position.X;
                origin[1] = MyBar.Position.Y;
                origin[2] = MyBar.Position.Z;
                barTransform.Origin = origin;
                transform.BasisX = this.LocalAxisX.ToArray();
                transform.BasisY = this.LocalAxisY.ToArray();
                // Z here is X cross Y, the reverse operand order of the one used in
                // CreateBarsWithProgress.
                transform.BasisZ =
                    GeometryHelper.CrossProduct(
                        this.LocalAxisX.ToArray(), this.LocalAxisY.ToArray());
                // The first segment's type and the segment count decide between the circle and the
                // polyline path.
                int segmentCount = selrozoData.GetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT");
                selrozoAttribute = selrozoData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", 0);
                int firstSegmentType = selrozoAttribute.GetLongValue("RBCR_PAR_BOUNDARYSEGMENT_TYPE", -1);
                System.Collections.Generic.List<Point3D> polyline =
                    new System.Collections.Generic.List<Point3D>();
                double[] secondPoint = new double[3];
                double[] beforeLastPoint = new double[3];
                double[] firstPoint = new double[3];
                double[] lastPoint = new double[3];
                bool isCircle = false;
                selrozoAttribute = selrozoData.GetAttribute("RBCR_ATT_BAR_GEN", -1);
                // Exactly one segment of type 2 is treated as a full circle, which is the form the
                // round stirrup branch writes.
                if (firstSegmentType == 2 && segmentCount == 1)
                {
                    isCircle = true;
                }

                if (isCircle)
                {
                    System.Collections.Generic.List<Point3D> arcPoints =
                        new System.Collections.Generic.List<Point3D>();
                    selrozoAttribute = selrozoData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", 0);
                    object point3dValue =
                        selrozoAttribute.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT", -1);
                    double[] firstArcPoint = (double[])point3dValue;
                    // The editor returns scaled values; dividing by 1000 brings them back to the
                    // units of the shape.
                    firstArcPoint[0] /= 1000.0;
                    firstArcPoint[1] /= 1000.0;
                    firstArcPoint[2] /= 1000.0;
                    arcPoints.Add(new Point3D(firstArcPoint[0], firstArcPoint[1], firstArcPoint[2]));
                    // Doubling the stored bend radius and undoing the 1000 scale gives the
                    // diameter: a radius of 20 becomes 0.04.
                    if (this.BendDiameter == 0.0)
                    {
                        this.BendDiameter = selrozoAttribute.GetDoubleValue("RBCR_PAR_BEND_RADIUS", -1) * 2.0 / 1000.0;
                    }

                    point3dValue =
                        selrozoAttribute.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT", -1);
                    double[] secondArcPoint = (double[])point3dValue;
                    secondArcPoint[0] /= 1000.0;
                    secondArcPoint[1] /= 1000.0;
                    secondArcPoint[2] /= 1000.0;
                    arcPoints.Add(new Point3D(secondArcPoint[0], secondArcPoint[1], secondArcPoint[2]));
                    point3dValue =
                        selrozoAttribute.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CIRCLETHIRDPOINT", -1);
                    double[] thirdArcPoint = (double[])point3dValue;
                    thirdArcPoint[0] /= 1000.0;
                    thirdArcPoint[1] /= 1000.0;
                    thirdArcPoint[2] /= 1000.0;
                    arcPoints.Add(new Point3D(thirdArcPoint[0], thirdArcPoint[1], thirdArcPoint[2]));
                    Point3D arcCenter = new Point3D();
                    // If the three points are nearly collinear no centre is found, and polyline 0
                    // is left empty.
                    if (this.GetArcCenter(arcPoints, out arcCenter))
                    {
                        double[] centerCoordinates = arcCenter.ToArray();
                        // The radius is the distance from the second stored point to the computed
                        // centre.
                        double radius = GeometryHelper
                            .Distance(secondArcPoint, centerCoordinates);
                        secondPoint = centerCoordinates;
                        firstPoint = centerCoordinates;
                        // The point straight below the centre at one radius is used as both end
                        // points for the end hook direction.
                        double[] bottom = new double[3];
                        bottom[0] = centerCoordinates[0];
                        bottom[1] = centerCoordinates[1] - radius;
                        bottom[2] = centerCoordinates[2];
                        double[] bottomPoint = bottom;
                        beforeLastPoint = bottomPoint;
                        lastPoint = bottomPoint;
                        // Both parameters are appended, so calling ReadFromBar twice on the same
                        // shape adds them twice.
                        BarModifier radiusParameter =
                            default(BarModifier);
                        radiusParameter.SetName("RADIUS");
                        radiusParameter.SetValue(radius);
                        radiusParameter.SetUnit("m");
                        this.Parameters.Add(radiusParameter);
                        BarModifier lapParameter =
                            default(BarModifier);
                        lapParameter.SetName("LAPSPLICE");
                        selrozoAttribute = selrozoData.GetAttribute("RBCR_ATT_BAR_DEFPARAM", -1);
                        lapParameter.SetValue(selrozoAttribute.GetDoubleValue("RBCR_PAR_BAR_LAP", -1) / 1000.0);
                        lapParameter.SetUnit("m");
                        this.Parameters.Add(lapParameter);
                        // Half the lap length times GetLapAngleFactor gives half the lap as an
                        // angle. The sweep starts that far before pi/2 and spans 2*pi plus the
                        // full lap angle.
                        double halfLapAngle = 0.5 * lapParameter.GetValue() * this.GetLapAngleFactor();
                        double startAngle = 1.57079632679489662 - halfLapAngle;
                        // The sweep is split into 36 steps. For a zero lap each step is 2*pi/36,
                        // and the 35 points run from pi/2 through 34 steps after it.
                        double angleStep = (6.28318530717958624 + 2.0 * halfLapAngle) / 36.0;
                        double angle = startAngle;
                        checked
                        {
                            for (int i = 0; i < 35; i++)
                            {
                                centerCoordinates[0] = arcCenter.GetX() +
                                            radius *
                                            System.Math.Cos(angle);
                                centerCoordinates[1] = arcCenter.GetY() +
                                            radius *
                                            System.Math.Sin(angle);
                                centerCoordinates[2] = arcCenter.GetZ();
                                // Each circle point is computed in the local frame and then moved
                                // into global coordinates.
                                centerCoordinates = GeometryHelper
                                    .TransformPointToGlobal(centerCoordinates, transform);
                                polyline.Add(new Point3D(centerCoordinates[0], centerCoordinates[1], centerCoordinates[2]));
                                angle += angleStep;
                            }
                        }
                    }
                }
                else
                {
                    checked
                    {
                        // Free shapes: each segment's first point becomes one polyline point, and
                        // the first, second, next-to-last and last local points are kept for the
                        // hook directions.
                        for (short segmentIndex = 0; (int)segmentIndex < segmentCount; segmentIndex += 1)
                        {
                            selrozoAttribute = selrozoData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", segmentIndex);
                            object point3dValue =
                                selrozoAttribute.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT", -1);
                            double[] segmentPoint = (double[])point3dValue;
                            segmentPoint[0] /= 1000.0;
                            segmentPoint[1] /= 1000.0;
                            segmentPoint[2] /= 1000.0;
                            if (segmentIndex == 0)
                            {
                                firstPoint = segmentPoint;
                            }

                            if (segmentIndex == 1)
                            {
                                secondPoint = segmentPoint;
                            }

                            // With a single segment, segmentCount - 2 is -1, so beforeLastPoint
                            // stays at (0, 0, 0).
                            if ((int)segmentIndex == segmentCount - 2)
                            {
                                beforeLastPoint = segmentPoint;
                            }

                            if ((int)segmentIndex == segmentCount - 1)
                            {
                                lastPoint = segmentPoint;
                            }

                            // The end points above are kept in local coordinates; only the stored
                            // polyline is moved into global coordinates.
                            segmentPoint = GeometryHelper
                                .TransformPointToGlobal(segmentPoint, transform);
                            polyline.Add(new Point3D(segmentPoint[0], segmentPoint[1], segmentPoint[2]));
                            // Only the first segment's bend radius is used, since the check fails
                            // once the diameter is set.
                            if (this.BendDiameter == 0.0)
                            {
                                this.BendDiameter = selrozoAttribute.GetDoubleValue("RBCR_PAR_BEND_RADIUS", -1) * 2.0 / 1000.0;
                            }
                        }
                    }
                }

                // Index 0 replaces the first polyline, or appends it when the shape has none yet.
                this.SetPolyline(0, polyline);
                // The start direction is taken from the first two points and the end direction
                // from the last two, in reverse order.
                double[] startVector =
                    GeometryHelper.GetDirection(firstPoint,
                        secondPoint);
                double[] endVector =
                    GeometryHelper.GetDirection(lastPoint,
                        beforeLastPoint);
                // The buffers copy the full vectors, so the Z component carries over; only X and Y
                // are turned below.
                double[] startNormalBuffer = new double[3];
                startNormalBuffer[0] = startVector[0];
                startNormalBuffer[1] = startVector[1];
                startNormalBuffer[2] = startVector[2];
                double[] startNormal = startNormalBuffer;
                double[] endNormalBuffer = new double[3];
                endNormalBuffer[0] = endVector[0];
                endNormalBuffer[1] = endVector[1];
                endNormalBuffer[2] = endVector[2];
                double[] endNormal = endNormalBuffer;
                // A hook angle of zero or more turns the start direction a quarter turn one way in
                // the local XY plane, and a negative angle turns it the other way. For example,
                // (1, 0) becomes (0, 1) when the angle is 0 or more.
                if (this.StartHook.GetAngle() > -0.001)
                {
                    startNormal[0] = -startVector[1];
                    startNormal[1] = startVector[0];
                }
                else
                {
                    startNormal[0] = startVector[1];
                    startNormal[1] = -startVector[0];
                }

                // Transformed as a vector, not as a point, so the bar origin is not added.
                startNormal = GeometryHelper
                    .TransformVectorToGlobal(startNormal, transform);
                this.StartHook.SetDirection(new Point3D(startNormal[0], startNormal[1], startNormal[2]));
                // The end hook uses the opposite turning sense from the start hook for the same
                // sign of angle.
                if (this.EndHook.GetAngle() > -0.001)
                {
                    endNormal[0] = endVector[1];
                    endNormal[1] = -endVector[0];
                }
                else
                {
                    endNormal[0] = -endVector[1];
                    endNormal[1] = endVector[0];
                }

                endNormal = GeometryHelper
                    .TransformVectorToGlobal(endNormal, transform);
                this.EndHook.SetDirection(new Point3D(endNormal[0], endNormal[1], endNormal[2]));
                selrozoAttribute = null;
                selrozoData = null;
                // The editor is closed only here; any exception thrown earlier would leave it
                // open.
                robarEditor.Close();
                robarEditor = null;
                result = true;
            }
            else
            {
                result =
                    false;
            }

            return result;
        }

        /// <summary>
        /// Rotates MyPtToRotate about MyPtOnPlane in the XY plane by Angle in radians and keeps its
        /// Z. The result is returned as an offset from the pivot: for a pivot (1, 0) and a point
        /// (2, 0) rotated by pi/2, it gives about (0, 1).
        /// </summary>
        private Point3D RotatePoint(
            Point3D MyPtOnPlane, Point3D MyPtToRotate, double Angle)
        {
            MyPtToRotate =
                new Point3D(
                    (MyPtToRotate.GetX() - MyPtOnPlane.GetX()) * System.Math.Cos(Angle) -
                    (MyPtToRotate.GetY() - MyPtOnPlane.GetY()) * System.Math.Sin(Angle) + MyPtOnPlane.GetX(),
                    (MyPtToRotate.GetX() - MyPtOnPlane.GetX()) * System.Math.Sin(Angle) +
                    (MyPtToRotate.GetY() - MyPtOnPlane.GetY()) * System.Math.Cos(Angle) + MyPtOnPlane.GetY(),
                    MyPtToRotate.GetZ());
            return new Point3D(MyPtToRotate - MyPtOnPlane);
        }

        /// <summary>
        /// Finds the centre of the circle through the first three points in the XY plane; Z is
        /// taken from the first point. Returns false, with a default point, for fewer than 3 points
        /// or when the signed area is within 0.001 of zero.
        /// </summary>
        private bool GetArcCenter(
            System.Collections.Generic.List<Point3D> WProfileTArcGenPointList,
            out Point3D RetArcCenterPoint)
        {
            RetArcCenterPoint = new Point3D();
            bool result;
            if (WProfileTArcGenPointList.Count >= 3)
            {
                double area = this.GetTriangleArea(WProfileTArcGenPointList);
                if (System.Math.Abs(area) <= 0.001)
                {
                    result = false;
                }
                else
                {
                    Point3D first = WProfileTArcGenPointList[0];
                    Point3D second = WProfileTArcGenPointList[1];
                    Point3D third = WProfileTArcGenPointList[2];
                    double dy12 = first.GetY() - second.GetY();
                    double dy23 = second.GetY() - third.GetY();
                    double dy31 = third.GetY() - first.GetY();
                    double dx12 = first.GetX() - second.GetX();
                    double dx23 = second.GetX() - third.GetX();
                    double dx31 = third.GetX() - first.GetX();
                    // Four times the signed area equals twice the determinant that the
                    // circumcentre formula divides by. For example, (1,0), (0,1), (-1,0) have an
                    // area of 1 and give the centre (0,0).
                    area *= 4.0;
                    RetArcCenterPoint.SetX((first.GetX() * first.GetX() *
                                          dy23 +
                                          second.GetX() * second.GetX() * dy31 +
                                          third.GetX() * third.GetX() * dy12 -
                                          dy31 * dy23 * dy12) / area);
                    RetArcCenterPoint.SetY(-(first.GetY() * first.GetY() * dx23 +
                                                  second.GetY() * second.GetY() * dx31 +
                                                  third.GetY() * third.GetY() * dx12 -
                                                  dx31 * dx23 * dx12) / area);
                    RetArcCenterPoint.SetZ(first.GetZ());
                    result = true;
                }
            }
            else
            {
                result =
                    false;
            }

            return result;
        }

        /// <summary>
        /// Signed triangle area of the first three points from their X and Y only.
        /// Counter-clockwise order is positive: (0,0), (1,0), (0,1) gives 0.5. Fewer than 3 points
        /// give 0.
        /// </summary>
        private double GetTriangleArea(
            System.Collections.Generic.List<Point3D> WCoordList)
        {
            double result;
            if (WCoordList.Count >= 3)
            {
                Point3D first = WCoordList[0];
                Point3D second = WCoordList[1];
                Point3D third = WCoordList[2];
                result = (first.GetX() * (second.GetY() - third.GetY()) +
                          second.GetX() *
                          (third.GetY() - first.GetY()) +
                          third.GetX() *
                          (first.GetY() - second.GetY())) / 2.0;
            }
            else
            {
                result =
                    0.0;
            }

            return result;
        }

        /// <summary>
        /// A missing polyline counts as 0 points, so shapes without polylines can still be
        /// compared.
        /// </summary>
        private static int GetPolylinePointCount(RebarShape shape, int index)
        {
            System.Collections.Generic.List<Point3D> polyline = shape.GetPolyline(index);
            return polyline == null ? 0 : polyline.Count;
        }

        /// <summary>
        /// True only when both shapes are non-null and match on the base comparison, code,
        /// diameter, grade, steel type, polyline 0 point count and every segment length within
        /// 0.002, and their first positions differ along exactly one of X or Y, with every other
        /// axis within 0.002. For example, positions (0,0,0) and (1,0,0) compare true, but two
        /// identical positions compare false.
        /// </summary>
        public static bool operator ==(RebarShape left, RebarShape right)
        {
            bool result;
            if (!System.Object.ReferenceEquals(left, null) && !System.Object.ReferenceEquals(right, null) &&
                (BarCodeSource)left ==
                (BarCodeSource)right && left.GetBarCode() == right.GetBarCode() &&
                left.GetDiameter() == right.GetDiameter() && left.GetGrade() == right.GetGrade() && left.GetSteelType() == right.GetSteelType() &&
                checked(GetPolylinePointCount(left, 0) == GetPolylinePointCount(right, 0)))
            {
                double tolerance = 0.002;
                // Transverse bars whose first positions share the same X are never equal. Every
                // branch reads Positions[0], so both shapes need at least one position.
                if (left.GetBarType() == butl.IRCBarType.I_RCBT_TRANSVERSAL && System.Math.Abs(left.Positions[0].GetX() - right.Positions[0].GetX()) < tolerance)
                {
                    result = false;
                }
                else
                {
                    checked
                    {
                        // Compares the lengths of consecutive segments, not the coordinates, so a
                        // shape that has been moved as a whole still matches.
                        for (int i = 0; i < GetPolylinePointCount(left, 0) - 1; i++)
                        {
                            double leftSegmentLength =
                                GeometryHelper
                                    .Distance(left.GetPolyline(0)[i + 1].ToArray(), left.GetPolyline(0)[i].ToArray());
                            double rightSegmentLength =
                                GeometryHelper
                                    .Distance(right.GetPolyline(0)[i + 1].ToArray(), right.GetPolyline(0)[i].ToArray());
                            if (System.Math.Abs(rightSegmentLength - leftSegmentLength) > tolerance)
                            {
                                return false;
                            }
                        }

                        // An offset along Z alone, or along both X and Y, gives false.
                        result =
                            ((System.Math.Abs(left.Positions[0].GetX() - right.Positions[0].GetX()) > tolerance &&
                              System.Math.Abs(left.Positions[0].GetY() - right.Positions[0].GetY()) < tolerance &&
                              System.Math.Abs(left.Positions[0].GetZ() - right.Positions[0].GetZ()) < tolerance) ||
                             (System.Math.Abs(left.Positions[0].GetX() - right.Positions[0].GetX()) < tolerance &&
                              System.Math.Abs(left.Positions[0].GetY() - right.Positions[0].GetY()) > tolerance &&
                              System.Math.Abs(left.Positions[0].GetZ() - right.Positions[0].GetZ()) < tolerance));
                    }
                }
            }
            else
            {
                result =
                    false;
            }

            return result;
        }

        /// <summary>
        /// Two references to the same shape are not unequal, even though == returns false for them
        /// because their positions do not differ.
        /// </summary>
        public static bool operator !=(RebarShape left, RebarShape right)
        {
            // Two nulls are not unequal; a null and a shape are.
            return !System.Object.ReferenceEquals(left, right) && !(left == right);
        }

        /// <summary>
        /// Falls back to false when the cast throws; a null argument casts to null and compares
        /// false through ==.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            bool result;
            try
            {
                RebarShape other = (RebarShape)obj;
                result = (this == other);
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// The same checks as ==, minus the position rules, so shapes at identical positions are
        /// equivalent. Two shapes with no polyline 0 pass the length loop and depend only on the
        /// bar data.
        /// </summary>
        public static bool AreShapesEquivalent(RebarShape first,
            RebarShape second)
        {
            bool result;
            if (!System.Object.ReferenceEquals(first, null) && !System.Object.ReferenceEquals(second, null) &&
                (BarCodeSource)first ==
                (BarCodeSource)second && first.GetBarCode() == second.GetBarCode() &&
                first.GetDiameter() == second.GetDiameter() && first.GetGrade() == second.GetGrade() && first.GetSteelType() == second.GetSteelType() &&
                checked(GetPolylinePointCount(first, 0) == GetPolylinePointCount(second, 0)))
            {
                double tolerance = 0.002;
                checked
                {
                    // With 0 or 1 points the upper bound is at most 0, so no lengths are compared.
                    for (int i = 0; i < GetPolylinePointCount(first, 0) - 1; i++)
                    {
                        double firstSegmentLength =
                            GeometryHelper.Distance(
                                first.GetPolyline(0)[i + 1].ToArray(), first.GetPolyline(0)[i].ToArray());
                        double secondSegmentLength =
                            GeometryHelper.Distance(
                                second.GetPolyline(0)[i + 1].ToArray(), second.GetPolyline(0)[i].ToArray());
                        if (System.Math.Abs(secondSegmentLength - firstSegmentLength) > tolerance)
                        {
                            return false;
                        }
                    }

                    result =
                        true;
                }
            }
            else
            {
                result =
                    false;
            }

            return result;
        }
    }
}
