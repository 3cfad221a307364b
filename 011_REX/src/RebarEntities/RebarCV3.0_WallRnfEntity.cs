/*
 * Loads one reinforcement entity by id and caches its bar, shape, cover, hook and boundary data in
 * public fields. The constructor opens an editor for the entity's object type and reads everything
 * in a fixed order before releasing it. That order matters: segment covers need SegmentCount and
 * BarType from the general properties, and the boundary needs Matrix from the coordinate system.
 * After loading, helpers compute points along a boundary segment offset by its cover, segment
 * angles, and points on the circle through the node points. Lengths are converted from work units
 * to user units as they are read.
 */
using System;
using System.Text;
using System.Collections.Generic;
using rbc = DrasaRex;
using Rcad.Common.Reinforcement;
using Rcad.Common;
using RebarAttributes;

namespace RebarEntities
{
    internal class RebarEntity : RCADRnfEntity
    {
        public string ShapeClass;
        public double ShapeDiameter;
        public string DiameterLabel;
        public double RealDiameter;
        public double Cover;
        public double NodeCoverStart;
        public double NodeCoverEnd;
        /// <summary>
        /// One cover per boundary segment. It is filled only for Bar, Stirrup and Special bar types
        /// and stays all zeros otherwise.
        /// </summary>
        public double[] SegmentCovers;
        public double HookA1;
        public double HookA2;
        public double HookLength1;
        public double HookLength2;
        public int SegmentCount;
        /// <summary>
        /// Boundary points transformed by Matrix and then converted to user units. The segment and
        /// arc helpers use these.
        /// </summary>
        public RCADPointArray NodePoints;
        public RCADPoint[] TransformedCurvePoints;
        /// <summary>
        /// The same boundary points without the transform, converted to user units.
        /// </summary>
        public RCADPointArray BoundaryPoints;
        /// <summary>
        /// Stays null unless some segment has type 1. Slots for segments of other types stay null.
        /// </summary>
        public RCADPoint[] CurveSecondPoints;
        public RCADPoint Origin;
        public RCADVector XVector;
        /// <summary>
        /// A 4x4 matrix applied to homogeneous points by TransformPoint.
        /// </summary>
        public double[,] Matrix;
        public double LapLength;
        public EBarType BarType;
        public Int64 EntityId;

        internal RebarEntity(RCADSystem _sys, Int64 _id)
            : base(_sys, _sys.Trash.DefaultAreaName())
        {
            this.EntityId = _id;
            // The object type picks which reinforcement editor to create. SetId and Open must then
            // come before GetData.
            this.ObjType = this.rcSys.Tool.IdToRcadEnt((int)this.EntityId).ObjectType();
            this.irEd = this.rcSys.SELROZOService.CreateReinforcementEditor(this.ObjType, rbc.ERbcrEditorType.RbcrEtRegular);
            this.irEd.SetId((int)EntityId);
            this.irEd.Open(0);
            this.pData = this.irEd.GetData();
            this.ReadGeneralProperties();
            this.ReadSegmentCovers();
            this.ReadHooks();
            this.ReadCoordinateSystem();
            this.ReadBoundary();
            // Every attribute read happens above this line, because the editor and data are
            // released here.
            this.KillEdAll();
        }

        private void ReadGeneralProperties()
        {
            // SegmentCount is the number of boundary segment attributes. The shared pAtt field is
            // overwritten by each GetAttribute call below.
            this.SegmentCount = this.pData.GetAttributeNumber(RebarAttributeNames.BoundarySegmentAttribute);
            //общие свойства
            this.pAtt = this.pData.GetAttribute(RebarAttributeNames.BarGenAttribute, -1);
            // The bar type comes back as a long, is turned into text and is parsed as an enum. A
            // numeric string such as "2" maps to the EBarType member whose value is 2.
            this.BarType = (EBarType)System.Enum.Parse(typeof(EBarType), this.pAtt.GetLongValue("RBCR_PAR_BAR_TYPE").ToString());
            this.Cover = rcSys.Pref.Convert(this.pAtt.GetDoubleValue("RBCR_PAR_BAR_COV"), rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);

            //свойства сортамента
            this.pAtt = this.pData.GetAttribute(RebarAttributeNames.ShapeGenAttribute, -1);
            this.ShapeClass = this.pAtt.GetStringValue("RBCR_PAR_CLASS");
            this.ShapeDiameter = rcSys.Pref.Convert(this.pAtt.GetDoubleValue("RBCR_PAR_DIAMETER"), rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
            // The same diameter parameter read as a string, with no unit conversion.
            this.DiameterLabel = this.pAtt.GetStringValue("RBCR_PAR_DIAMETER");
            this.RealDiameter = rcSys.Pref.Convert(this.pAtt.GetDoubleValue("RBCR_PAR_DIAMETER_REAL"), rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
        }

        private void ReadSegmentCovers()
        {
            // The array is sized before the type check, so non-bar types still get a zero-filled
            // array of SegmentCount entries.
            this.SegmentCovers = new double[this.SegmentCount];
            if (this.BarType == EBarType.Bar || this.BarType == EBarType.Stirrup || this.BarType == EBarType.Special)
            {
                for (int i = 0; i < this.SegmentCount; i++)
                {
                    this.pAtt = this.pData.GetAttribute(RebarAttributeNames.BoundarySegmentAttribute, (short)i);
                    this.SegmentCovers[i] = rcSys.Pref.Convert(this.pAtt.GetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_COVER"), rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
                }
                // The start node cover comes from segment 0 and the end node cover from the last
                // segment. With one segment, both come from segment 0.
                this.pAtt = this.pData.GetAttribute(RebarAttributeNames.BoundarySegmentAttribute, 0);
                this.NodeCoverStart = rcSys.Pref.Convert(this.pAtt.GetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_NODECOVER"), rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);

                this.pAtt = this.pData.GetAttribute(RebarAttributeNames.BoundarySegmentAttribute, (short)(this.SegmentCount - 1));
                this.NodeCoverEnd = rcSys.Pref.Convert(this.pAtt.GetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_NODECOVER"), rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
            }
        }
        private void ReadHooks()
        {
            //определение гиба
            this.pAtt = this.pData.GetAttribute(RebarAttributeNames.BarDefParamAttribute, -1);
            // The hook angles are stored as read. Only the two hook lengths are converted to user
            // units.
            this.HookA1 = this.pAtt.GetDoubleValue("RBCR_PAR_BAR_HOOKA1");
            this.HookA2 = this.pAtt.GetDoubleValue("RBCR_PAR_BAR_HOOKA2");
            this.HookLength1 = rcSys.Pref.Convert(this.pAtt.GetDoubleValue("RBCR_PAR_BAR_HOOKL1"), rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
            this.HookLength2 = rcSys.Pref.Convert(this.pAtt.GetDoubleValue("RBCR_PAR_BAR_HOOKL2"), rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
        }

        private void ReadCoordinateSystem()
        {
            //local coordinate system
            this.pAtt = this.pData.GetAttribute(RebarAttributeNames.LcsAttribute, 0);
            // The matrix and the two vectors are read through the same point-value accessor and
            // cast to the needed array shape. Only the origin is converted to user units.
            this.Matrix = (double[,])this.pAtt.GetPoint3dValue("RBCR_PAR_MATRIX");
            this.XVector = new RCADVector((double[])this.pAtt.GetPoint3dValue("RBCR_PAR_X_VECTOR"));
            this.Origin = new RCADPoint(rcSys.Pref.Convert((double[])this.pAtt.GetPoint3dValue("RBCR_PAR_ORIGIN"), rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User));
        }

        /// <summary>
        /// общие точки
        /// </summary>
        public RCADPoint TransformPoint(RCADPoint _pt)
        {
            // The point is copied into a homogeneous vector with w = 1 and multiplied row by row
            // by Matrix. For example, Matrix[0,3] = 10 on an identity matrix moves (1,2,3) to
            // (11,2,3). Any exception inside the loop, such as a missing or too small matrix,
            // returns the input point unchanged.
            double[] pta = new double[4];
            _pt.ToArray().CopyTo(pta, 0);
            pta[3] = 1;
            double[] ptb = new double[4];
            try
            {
                for (int i = 0; i < 4; i++)
                    for (int j = 0; j < 4; j++)
                        ptb[i] += this.Matrix[i, j] * pta[j];
                return new RCADPoint(ptb);
            }
            catch
            {
                return _pt;
            }
        }

        private void ReadBoundary()
        {
            this.BoundaryPoints = new RCADPointArray();

            // A single segment stores three points: first, curve second and circle third.
            // GetArcPoint builds its circle from these three. The lap length is read only here and
            // falls back to 0 if the read fails.
            if (this.SegmentCount == 1)
            {
                this.pAtt = this.pData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", 0);
                this.BoundaryPoints.Add(new RCADPoint((double[])this.pAtt.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT")));
                this.BoundaryPoints.Add(new RCADPoint((double[])this.pAtt.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT")));
                this.BoundaryPoints.Add(new RCADPoint((double[])this.pAtt.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CIRCLETHIRDPOINT")));

                try/*определение величины нахлеста - только для стержня*/
                {
                    this.pAtt = this.pData.GetAttribute("RBCR_ATT_BAR_DEFPARAM", -1);
                    this.LapLength = rcSys.Pref.Convert(this.pAtt.GetDoubleValue("RBCR_PAR_BAR_LAP"), rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
                }
                catch{this.LapLength = 0;}
            }
            else
            {
                // With several segments, only each segment's first point goes into the boundary.
                // Segments of type 1 also store their curve second point at the same index.
                for (int i = 0; i < this.SegmentCount; i++)
                {
                    this.pAtt = this.pData.GetAttribute(RebarAttributeNames.BoundarySegmentAttribute, (short)i);
                    this.BoundaryPoints.Add(new RCADPoint((double[])this.pAtt.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT")));
                    if (1 == this.pAtt.GetLongValue("RBCR_PAR_BOUNDARYSEGMENT_TYPE"))
                    {
                        if (this.CurveSecondPoints == null)
                            this.CurveSecondPoints = new RCADPoint[SegmentCount];
                        this.CurveSecondPoints[i] = new RCADPoint((double[])this.pAtt.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT"));
                    }
                }
            }
            // The transform runs on work-unit coordinates. Both arrays are converted to user units
            // only after it.
            this.NodePoints = new RCADPointArray();
            for (int i = 0; i < this.BoundaryPoints.Count; i++)
                this.NodePoints.Add(this.TransformPoint(this.BoundaryPoints[i]));

            this.BoundaryPoints = rcSys.Pref.Convert(this.BoundaryPoints, rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
            this.NodePoints = rcSys.Pref.Convert(this.NodePoints, rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);

            if (this.CurveSecondPoints != null)
            {
                this.TransformedCurvePoints = new RCADPoint[this.CurveSecondPoints.Length];
                for (int i = 0; i < this.TransformedCurvePoints.Length; i++)
                    if ((RCADPoint)null != this.CurveSecondPoints[i])
                    {
                        // This transform must use the work-unit point before the next line
                        // converts CurveSecondPoints in place.
                        this.TransformedCurvePoints[i] = this.TransformPoint(this.CurveSecondPoints[i]);
                        this.CurveSecondPoints[i] = rcSys.Pref.Convert(this.CurveSecondPoints[i], rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
                        this.TransformedCurvePoints[i] = rcSys.Pref.Convert(this.TransformedCurvePoints[i], rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
                    }
            }
        }
        internal override long DrawEntity()
        {
            // Draws nothing and returns 0.
            return 0;
        }

        internal RCADPoint GetPointOnSegment(int _i, double _d)
        {
            // _i selects the segment from NodePoints[_i] to NodePoints[_i + 1], so _i + 1 must be
            // a valid node index. _d is the fraction of the way along that segment. For example,
            // nodes (0,0) and (10,0) with _d = 0.5 and a cover of 2 give the point 5 units along
            // the side, moved 2 units along side.Normal.
            RCADVector side = new RCADVector(this.NodePoints[_i], this.NodePoints[_i + 1]);
            RCADPoint normalend = side.Start + side.Unitary * (_d * side.Length) + side.Normal * this.SegmentCovers[_i];
            return normalend;
        }

        internal double GetSegmentAngle(int _i)
        {
            // Returns the segment's angle against the global X axis, as computed by
            // RCADVector.Angle.
            RCADVector side = new RCADVector(this.NodePoints[_i], this.NodePoints[_i + 1]);
            return side.Angle(new RCADVector(1, 0, 0));
        }

        /// <summary>
        /// функция узнать круговые координаты точки на основании параметра окружности
        /// </summary>
        public RCADPoint GetArcPoint(double _angle)
        {
            // The center is the circle through NodePoints, and the radius is the distance from the
            // first node to that center. A non-negative Cover is subtracted from the radius. A
            // negative Cover also adds ShapeDiameter. For example, r = 100 with Cover 25 gives 75,
            // and with Cover -25 and ShapeDiameter 12 gives 137. _angle goes straight into
            // Math.Cos and Math.Sin, so it is in radians.
            RCADPoint center = RCADGeom.CircleCenter(this.NodePoints);
            //вычислить радиус окружности
            double r = new RCADVector(this.NodePoints[0], center).Length;
            int add = (this.Cover >= 0) ? 0 : 1;
            r += add * ShapeDiameter - Cover;
            double angle = _angle;
            return center + new RCADPoint(r * Math.Cos(angle), r * Math.Sin(angle), 0);
        }
    }
}
