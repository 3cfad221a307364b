/*
 * Converts reinforcement bar shapes into export records: lists of CurveParameters, SeriesData for
 * shaped bars, and spacing groups that describe runs of equal gaps between bar positions. An
 * instance holds the shape code and settings, plus either section width and height or a
 * TransformDbl. The private TransformPoints and TransformVector helpers choose between applying
 * that transform and a fixed axis permutation, depending on whether a transform is present.
 * ConvertAllBars and ConvertAllBarsWithSpacing walk a list of bars and classify each by its amq()
 * bar type. They send it either to CreateBarShape plus a spacing builder or to ConvertBarGroup,
 * and show a message box rather than stopping when one bar throws. The vectorMath and arrayMath
 * helpers are created per instance and shared by every method that needs them.
 */
using System;
using System.Collections.Generic;
using butl;
using REX.Common.Robot;
using REX.Common.Robot.Reinforcement;
using REX.Common.Revit.Geometry;
using Arrays;
using Curves;
using Geometry2;
using RebarShapes;
using ZcMnVBgogNaBvMpJFCh;
using ZloI9igYfZfCnQl2hYW;
using x2yv8hguxcwxyXu7sHM;
using CwjOlEoROICibgIDRB4;
using agOmfWoJk0L0v3D30CC;
using uSkqjQ417v46E11nd7d;
using v;

namespace RebarExport
    {
   /// <summary>
   /// Which constructor runs decides the coordinate mapping used for every later conversion: the
   /// section-based one leaves transform null, the transform-based one leaves section width and
   /// height at zero.
   /// </summary>
   internal class RebarConverter
  {

    #region static fields
    /// <summary>
    /// Multiplies lengths and coordinates on the way out; at 1 the values pass through unchanged.
    /// </summary>
    public const double UnitScale = 1d;

    #endregion static fields

    #region fields

    private  ag.Point3D startPoint;
    /// <summary>
    /// Width and height are read only by TransformPoints when no transform is set, to centre points
    /// on the section: half of each is subtracted.
    /// </summary>
    private  double sectionWidth;
    private  double sectionHeight;

    /// <summary>
    /// GetBarShapeKind switches on this code, and CreateBarShape hands it to a ShapeCodeChecker.
    /// </summary>
    private  REX.Common.Robot.Reinforcement.eRobotRnfShapeCode shapeCode;
    private  agOmfWoJk0L0v3D30CC.VectorMath vectorMath;
    private  CwjOlEoROICibgIDRB4.TripleArrayMath arrayMath;
    private  REX.Common.Robot.RobotReinfSettings settings;

    /// <summary>
    /// Stays null when the section-based constructor is used, which makes TransformPoints and
    /// TransformVector take their axis-permutation branch.
    /// </summary>
    private REX.Common.Revit.Geometry.TransformDbl transform;

    #endregion fields


    #region constructors
    /// <summary>
    /// Leaves transform null, so the permutation branch with section centring is used for points.
    /// </summary>
    public RebarConverter(ag.Point3D _StartPnt, double _SectionB,
     double _SectionH, REX.Common.Robot.Reinforcement.eRobotRnfShapeCode _Code, REX.Common.Robot.RobotReinfSettings _Settings)
    {
      this.startPoint = _StartPnt;
      this.sectionWidth= _SectionB;
      this.sectionHeight= _SectionH;
      this.shapeCode= _Code;
      this.vectorMath = new agOmfWoJk0L0v3D30CC.VectorMath();
      this.arrayMath = new CwjOlEoROICibgIDRB4.TripleArrayMath();
      this.settings = _Settings;
    }

    /// <summary>
    /// Section width and height stay zero here, but with a non-null transform they are not read.
    /// </summary>
    public RebarConverter(REX.Common.Robot.Reinforcement.eRobotRnfShapeCode _Code,
    REX.Common.Robot.RobotReinfSettings _Settings, REX.Common.Revit.Geometry.TransformDbl _Tran)
    {
     this.transform=_Tran;
      this.shapeCode= _Code;
      this.vectorMath = new agOmfWoJk0L0v3D30CC.VectorMath();
      this.arrayMath = new CwjOlEoROICibgIDRB4.TripleArrayMath();
      this.settings = _Settings;
    }
    #endregion constructors

    #region methods

    #region export
    /// <summary>
    /// Builds one CurveParameters for each entry in amn. Every record gets the same bar-level
    /// values (label, transformed vectors, counts, offsets), and only XCount and Xs differ, taken
    /// from polyline i. The result list is as long as amn, so an empty amn gives an empty list.
    /// </summary>
    public List<Curves.CurveParameters> ConvertBarGroup(RebarShapes.RebarShape _Bar)
    {
      int numStrip = _Bar.amn.Count;
      List<Curves.CurveParameters> straightBar1s = new List<Curves.CurveParameters>(numStrip);
      for (int i = 0; i < _Bar.amn.Count; i++)
      {
        Curves.CurveParameters straightBar1 = new Curves.CurveParameters();
        straightBar1.Tolerance = 0;
        straightBar1.MinValue = _Bar.bPgvS7LAP()*UnitScale;
        straightBar1.Step = _Bar.amt()*UnitScale;
        double[] normVec = _Bar.xHypv6kbe().QWSoCS0As();
        straightBar1.Weights = TransformVector(normVec);
        // Transversal steel takes the transversal name from settings; any other steel type gets
        // the longitudinal name.
        if (_Bar.amo() == IRCSteelType.Transversal)
        {
          straightBar1.Label = settings.TranSteelName;
        }
        else
        {
          straightBar1.Label = settings.LongSteelName;
        }
        straightBar1.Coefficients = TransformVector(_Bar.aml.HRpI2RQ3l().QWSoCS0As());
        straightBar1.Knots = TransformVector(_Bar.amm.HRpI2RQ3l().QWSoCS0As());
        double[] directionVec = _Bar.xbhA6ZPUw().QWSoCS0As();
        straightBar1.Residuals = TransformVector(directionVec);

        // Integer casts of the aml and amm QWSoCS0As values fill the count-like fields, and their
        // v3d5XaD67 values fill Start and End.
        straightBar1.UBaltatDT = (int)_Bar.aml.QWSoCS0As();
        straightBar1.Start = (_Bar.aml.v3d5XaD67());
        straightBar1.Steps = (int)_Bar.amm.QWSoCS0As();
        straightBar1.End = (_Bar.amm.v3d5XaD67());

        straightBar1.Offset = (_Bar.amp());

        straightBar1.Scale = (straightBar1.Offset);

        // XCount is the number of points in polyline i, while Xs is the flat x,y,z array of the
        // same points after TransformPoints, so Xs holds three times XCount values.
        straightBar1.XCount = _Bar.GetPolyline(i).Count;
        straightBar1.Xs = TransformPoints(_Bar.GetPolylineCoordinates(i));
        straightBar1.YCount = straightBar1.XCount;
        // Ys gets its own array copy, so a later change to Xs does not show up in Ys.
        straightBar1.Ys = (double[])straightBar1.Xs.Clone();
        straightBar1s.Add(straightBar1);
      }

      return straightBar1s;
    }

    /// <summary>
    /// Builds a single record from polyline 0 only, using the same field mapping as ConvertBarGroup
    /// except for Weights.
    /// </summary>
    public Curves.CurveParameters CreateBarOutput(RebarShapes.RebarShape _Bar)
    {
      int numStrip = _Bar.amn.Count;
      Curves.CurveParameters straightBar1 = new Curves.CurveParameters();
      straightBar1.Tolerance =0;
      straightBar1.MinValue = (_Bar.bPgvS7LAP()*UnitScale);
      straightBar1.Step = _Bar.amt()*UnitScale;
      // Picks +Y for a LEFT subtype and -Y for any other subtype, before Weights is set again
      // below.
      straightBar1.Weights = _Bar.amr() == IRCBarSubType.LEFT ? new double[] { 0.0, 1.0, 0.0 } : new double[] { 0.0, -1.0, 0.0 };
      if (_Bar.amo() == IRCSteelType.Transversal)
      {
        straightBar1.Label = settings.TranSteelName;
      }
      else
      {
        straightBar1.Label = settings.LongSteelName;
      }
      straightBar1.Coefficients = TransformVector(_Bar.aml.HRpI2RQ3l().QWSoCS0As());
      straightBar1.Knots = TransformVector(_Bar.amm.HRpI2RQ3l().QWSoCS0As());
      double[] directionVec = _Bar.xbhA6ZPUw().QWSoCS0As();
      straightBar1.Residuals = TransformVector(directionVec);

      straightBar1.UBaltatDT = (int)_Bar.aml.QWSoCS0As();
      straightBar1.Start = (_Bar.aml.v3d5XaD67());
      straightBar1.Steps = (int)_Bar.amm.QWSoCS0As();
      straightBar1.End = (_Bar.amm.v3d5XaD67());

      straightBar1.Offset = (_Bar.amp());

      straightBar1.Scale = (straightBar1.Offset);

      straightBar1.XCount = _Bar.GetPolyline(0).Count;
      straightBar1.Xs = TransformPoints(_Bar.GetPolylineCoordinates(0));
      straightBar1.YCount = straightBar1.XCount;
      straightBar1.Ys = (double[])straightBar1.Xs.Clone();

      // Weights leaves this method as the transformed xbhA6ZPUw vector, so callers see that value
      // and not the subtype-based one.
      straightBar1.Weights = TransformVector(_Bar.xbhA6ZPUw().QWSoCS0As());
      return straightBar1;
    }

    /// <summary>
    /// Reads the code through the BarCodeSource cast and returns true only for the six listed
    /// values; any other code returns false.
    /// </summary>
    public bool IsSpecialBarCode(RebarShapes.RebarShape _Bar)
    {
      ushort code = ((BarCodeSource)_Bar).JICN2fZfI();
      if (code == 800 ||
        code == 8001 || code == 8002 ||
        code == 9930 || code == 9931 ||
        code == 9932)
        return true;
      else
        return false;
    }

    /// <summary>
    /// Builds SeriesData from polyline 0. It marks the polyline closed when its first and last
    /// points compare equal, optionally zeroes one coordinate of every point, transforms the
    /// points, and then applies the first two modifiers at fixed positions.
    /// </summary>
    public Arrays.SeriesData CreateBarShape(RebarShapes.RebarShape _Bar,bool flattenX)
    {
      Arrays.SeriesData straightBar1 = new Arrays.SeriesData();
      x2yv8hguxcwxyXu7sHM.ShapeCodeChecker checker = new x2yv8hguxcwxyXu7sHM.ShapeCodeChecker(shapeCode);

      int numStrip = _Bar.amn.Count;

      straightBar1.Span = 0;
      straightBar1.Tolerance = (_Bar.bPgvS7LAP()*UnitScale);
      if (_Bar.amo() == IRCSteelType.Transversal)
      {
        straightBar1.Title = settings.TranSteelName;
      }
      else
      {
        straightBar1.Title = settings.LongSteelName;
      }
      straightBar1.Weights = TransformVector(_Bar.aml.HRpI2RQ3l().QWSoCS0As());
      straightBar1.UBaltatDT = TransformVector(_Bar.amm.HRpI2RQ3l().QWSoCS0As());
      double[] normVec = _Bar.xbhA6ZPUw().QWSoCS0As();
      straightBar1.Offsets = TransformVector(normVec);

      straightBar1.Steps = (int)_Bar.aml.QWSoCS0As();
      straightBar1.Ratio = (_Bar.aml.v3d5XaD67());
      straightBar1.Pitch = (int)_Bar.amm.QWSoCS0As();
      straightBar1.Rate = (_Bar.amm.v3d5XaD67());

      straightBar1.Threshold = (_Bar.amp());
      straightBar1.Limit = (straightBar1.Threshold);
      // A closed polyline repeats its first point at the end; for example, 5 points with first
      // equal to last give Count 4, so the repeated point is not counted.
      straightBar1.IsSorted = (_Bar.GetPolyline(0)[0] == _Bar.GetPolyline(0)[_Bar.GetPolyline(0).Count-1]);

      if (straightBar1.IsSorted)
      {
        straightBar1.Count = _Bar.GetPolyline(0).Count - 1;
      }
      else
      {
        straightBar1.Count = _Bar.GetPolyline(0).Count;
      }
      straightBar1.Values = _Bar.GetPolylineCoordinates(0);
      // arrayMath is given 1-based vector indexes throughout this class, hence i + 1. The loop
      // keeps the Y and the UBaltatDT component and writes 0 as the first coordinate of each
      // point.
      if (flattenX)
      {
        int num = straightBar1.Values.GetLength(0) / 3;
        for (int i = 0; i < num; i++)
        {
          arrayMath.SetVector(straightBar1.Values, i + 1, 0, arrayMath.GetY(straightBar1.Values, i + 1),
          arrayMath.UBaltatDT(straightBar1.Values, i + 1));
        }
      }

      // Flattening happens on raw bar coordinates before the transform. Without a transform, raw
      // index 0 becomes output Z, so a flattened point (5, 0.3, 0.2) on a 0.4 by 0.6 section maps
      // to (0.1, -0.1, 0).
      straightBar1.Values = TransformPoints(straightBar1.Values);

      straightBar1.Rank = straightBar1.Count;
      // Minimums starts as an independent copy of the transformed values, so the RADIUS adjustment
      // below does not touch Values.
      straightBar1.Minimums = (double[])straightBar1.Values.Clone();
      // Only the first modifier is checked for RADIUS, and it changes only Minimums[0], the first
      // coordinate of the first point.
      if (_Bar.dyRo5jBL0T.Count > 0)
      {
        BarModifier z = _Bar.dyRo5jBL0T[0];
        if (z.QWSoCS0As() == "RADIUS")
        {
          straightBar1.Minimums[0] = straightBar1.Minimums[0] + z.osTlUyYgx();
        }
      }
      // Only the second modifier is checked for LAPSPLICE; otherwise Baseline keeps its default.
      if (_Bar.dyRo5jBL0T.Count > 1)
      {
        BarModifier z = _Bar.dyRo5jBL0T[1];
        if (z.QWSoCS0As() == "LAPSPLICE")
        {
          straightBar1.Baseline = z.osTlUyYgx();
        }
      }
      return straightBar1;
    }

    /// <summary>
    /// Returns LSao3J7GU unless the bar is non-null, the converter's shape code is NF and the bar
    /// code is one of those listed. A null bar or any other shape code gives the default.
    /// </summary>
    public BarShapeKind GetBarShapeKind(RebarShapes.RebarShape _Bar)
    {
      BarShapeKind result = BarShapeKind.LSao3J7GU;
      if (_Bar != null)
      {
        switch (this.shapeCode)
        {
          case REX.Common.Robot.Reinforcement.eRobotRnfShapeCode.NF:
            ushort code = ((BarCodeSource)_Bar).JICN2fZfI();
            // For example, code 420 gives BIxC8Fmna and 624 gives u83MrxqVGnn; the 500 group
            // returns the same kind as the default, and unlisted codes fall through to it.
            if (code == 400 || code == 420 || code == 422 || code == 429)
              {
              return BarShapeKind.BIxC8Fmna;
              }
            if (code == 500 || code == 520 ||
              code == 521 ||
              code == 522)
            {
              return BarShapeKind.LSao3J7GU;
            }
              if (code == 624)
                return BarShapeKind.u83MrxqVGnn;
            break;
        }
      }
      return result;
    }
    /// <summary>
    /// Groups consecutive bar positions, read as amu()[n].ct54Uqvih() and scaled, into runs of
    /// equal gap. Each Point3D holds X as the run start, Z as the gap, Y as the accumulated length
    /// and Mode as a counter. Fewer than two positions give an empty list, and locVec is always
    /// returned as {0,0,1}.
    /// </summary>
    public List<Vectors.Point3D> BuildLinearSpacingGroups(RebarShapes.RebarShape _Bar, out double[] locVec )
    {
      List<Vectors.Point3D> barGaps1s = new List<Vectors.Point3D>();
      locVec = new double[] { 0, 0, 1 };

      if (_Bar.amu().Count > 1)
      {
        double spacing = _Bar.amw();
        Vectors.Point3D group = new Vectors.Point3D();
        // Example: positions 0, 100, 200, 300, 450 give a first group with X 0, Z 100, Y 300, Mode
        // 3. They then give a final group with X 300, Z 150, Y 150, whose Mode becomes 2 after the
        // increment after the loop.
        group.X = _Bar.amu()[0].ct54Uqvih() * UnitScale;
        group.Z = _Bar.amu()[1].ct54Uqvih() * UnitScale - group.X;
        group.Y = group.Z;
        group.Mode = 1;


        for (int n = 2; n < _Bar.amu().Count; n++)
        {
          double gap = (_Bar.amu()[n].ct54Uqvih() - _Bar.amu()[n - 1].ct54Uqvih()) *UnitScale;
          // Gaps within 0.001 of the current group's gap count as equal and extend the group;
          // anything else closes it.
          if (Math.Abs(gap - group.Z) < 0.001)
          {
            group.Y = group.Y + group.Z;
            group.Mode = group.Mode + 1;
          }
          else
          {
            // A new group starts at the previous bar, the last one that shared the old gap.
            barGaps1s.Add(group);
            group = new Vectors.Point3D();
            group.X = _Bar.amu()[n-1].ct54Uqvih() * UnitScale;
            group.Z = gap;
            group.Y = group.Z;
            group.Mode = 1;
          }
        }
        // Only the last group gets this extra increment; groups closed inside the loop keep their
        // count.
        group.Mode = group.Mode +1;
        barGaps1s.Add(group);
      }

      return barGaps1s;
    }


    /// <summary>
    /// Measures gaps in the bar's own frame instead of on raw coordinates. Each position is mapped
    /// with GeometryHelper.fQYhJ4xxV into a frame built from xbhA6ZPUw, JTOBwHqQN and xHypv6kbe
    /// with a zero origin, and only the first local coordinate is compared. Gaps are taken as
    /// absolute values, so descending positions group the same way as ascending ones.
    /// </summary>
    public List<Vectors.Point3D> BuildSpacingGroups(RebarShapes.RebarShape _Bar, out double[] locVec)
    {

      List<Vectors.Point3D> barGaps1s = new List<Vectors.Point3D>();

      // This default is kept only if neither branch below replaces it; both do, so callers always
      // get the processed vector.
      locVec = _Bar.xbhA6ZPUw().QWSoCS0As();
      if (_Bar.amu().Count > 1)
      {

        double[] vec = _Bar.amu()[0].QWSoCS0As();
        // With two or more bars, locVec is derived from the first two positions through
        // GeometryHelper.ahu, then transformed and passed through mr1jrimxm.
        locVec = GeometryHelper.ahu(_Bar.amu()[1].QWSoCS0As(), vec);
        locVec = GeometryHelper.mr1jrimxm(this.TransformVector(locVec));
        Vectors.Point3D group = new Vectors.Point3D();
        TransformDbl tran = new TransformDbl();
        tran.Origin = new double[3];
        tran.BasisX = _Bar.xbhA6ZPUw().QWSoCS0As();
        tran.BasisY = _Bar.JTOBwHqQN().QWSoCS0As();
        tran.BasisZ = _Bar.xHypv6kbe().QWSoCS0As();
        double[] current = new double[3];
        double[] previous = new double[3];
        current = GeometryHelper.fQYhJ4xxV(_Bar.amu()[0].QWSoCS0As(), tran);
        group.X = current[0];
        group.X = 0;
        // position measures along the local axis from the first bar, which sits at 0; it becomes X
        // for each new group.
        double position = group.X;
        previous = GeometryHelper.fQYhJ4xxV(_Bar.amu()[1].QWSoCS0As(), tran);
        group.Z = Math.Abs(previous[0] - current[0]);
        group.Y = group.Z;
        group.Mode = 1;
        position = position + group.Z;

        for (int n = 2; n < _Bar.amu().Count; n++)
        {
          current = GeometryHelper.fQYhJ4xxV(_Bar.amu()[n].QWSoCS0As(), tran);
          previous = GeometryHelper.fQYhJ4xxV(_Bar.amu()[n-1].QWSoCS0As(), tran);
          // The gap is the absolute difference of first local coordinates; for example, locals
          // 0.25 then 0.10 give a gap of 0.15.
          double gap = Math.Abs(current[0] - previous[0]);
          if (Math.Abs(gap - group.Z) < 0.001)
          {
            group.Y = group.Y + Math.Abs(group.Z);
            group.Mode = group.Mode + 1;
          }
          else
          {
            group.Z =Math.Abs( group.Z);
            barGaps1s.Add(group);
            group = new Vectors.Point3D();
            vec = TransformPoints(_Bar.amu()[n].QWSoCS0As());
            group.X = position;
            group.Z = gap;
            group.Y = Math.Abs(group.Z);
            group.Mode = 1;
          }
          // position advances on every step, matched or not, so a new group's X is the offset of
          // bar n-1 from the first bar.
          position = position + gap;
        }
        group.Mode = group.Mode +1;
        barGaps1s.Add(group);
      }
      else
      {
        // A single bar (or none) still yields one group, using bPgvS7LAP() as both gap and length
        // with Mode 1.
        Vectors.Point3D group = new Vectors.Point3D();
        group.X = 0;
        group.Z = _Bar.bPgvS7LAP();
        group.Y = _Bar.bPgvS7LAP();
        group.Mode = 1;
        barGaps1s.Add(group);
        locVec = _Bar.xbhA6ZPUw().QWSoCS0As();
        locVec = GeometryHelper.mr1jrimxm(this.TransformVector(locVec));
      }
      return barGaps1s;
    }


    /// <summary>
    /// Shaped bar types go to CreateBarShape with flattening and to BuildLinearSpacingGroups. All
    /// other bar types go to ConvertBarGroup and get no spacing. _Curved1s and _Gaps1s grow
    /// together, so index k in one matches index k in the other.
    /// </summary>
    public void ConvertAllBars(ref
      List<RebarShapes.RebarShape> _FormBar,
      out List<Curves.CurveParameters> _Straight1s,
      out List<Arrays.SeriesData> _Curved1s,
      out List<List<Vectors.Point3D>> _Gaps1s)
    {

      _Straight1s = new List<Curves.CurveParameters>();
      _Curved1s = new List<Arrays.SeriesData>();
      _Gaps1s = new List<List<Vectors.Point3D>>();
      int i = 0;
      foreach (RebarShapes.RebarShape bar in _FormBar)
      {
        try
        {
          // Raw integer values 128, 512, 2048 and 8192 are matched alongside the named POLYLINE,
          // BEND and LINEAR types; any other type takes the else branch.
          if ((((int)bar.amq() == 128) || ((int)bar.amq() == 512)) ||
            ((((bar.amq() == IRCBarType.POLYLINE) || ((int)bar.amq() == 2048)) ||
            (bar.amq() == IRCBarType.BEND)) ||
            ((int)bar.amq() == 8192)) ||
            (bar.amq() == IRCBarType.LINEAR))
          {
            double[] locVec;
            Arrays.SeriesData straightBar1 = CreateBarShape(bar, true);
            locVec = new double[] { 0, 0, 0 };
            List<Vectors.Point3D> gaps;
            // The locVec from the spacing builder is not passed out by this method.
            gaps = BuildLinearSpacingGroups(bar,out locVec);

              // Both adds come after both conversions, so a throw in either one adds nothing and
              // the two lists stay aligned.
              _Curved1s.Add(straightBar1);
            _Gaps1s.Add(gaps);
          }
          else
          {
            List<Curves.CurveParameters> straightBar1s = ConvertBarGroup(bar);
              _Straight1s.AddRange(straightBar1s);
          }
        }
        catch (Exception)
        {
          // A failing bar is reported with its position in the input list and its code, and the
          // loop then goes on to the next bar.
          System.Windows.Forms.MessageBox.Show("Bar convertion problem: bar index = " + i.ToString() +
           " ShapeCode = " + ((BarCodeSource)bar).JICN2fZfI().ToString());
        }

        // The index advances for failed bars too, so the reported index matches the bar's position
        // in _FormBar.
        i++;
      }
    }


    /// <summary>
    /// Splits bars like ConvertAllBars but keeps spacing and direction data for both kinds. Shaped
    /// bars fill _Curved1s, _Gaps1s1 and _LoceVec1. Other bars fill _Straight1s, _Gaps1s and
    /// _LoceVec with exactly one entry each per successful bar, so each triple of lists stays
    /// index-aligned.
    /// </summary>
    public void ConvertAllBarsWithSpacing(ref
        List<RebarShapes.RebarShape> _FormBar,
        out List<Curves.CurveParameters> _Straight1s,
        out List<List<Vectors.Point3D>> _Gaps1s,
        out List<double[]> _LoceVec,
        out List<Arrays.SeriesData> _Curved1s,
        out List<List<Vectors.Point3D>> _Gaps1s1,
        out List<double[]> _LoceVec1)
    {
      _Straight1s = new List<Curves.CurveParameters>();
      _Curved1s = new List<Arrays.SeriesData>();
      _Gaps1s = new List<List<Vectors.Point3D>>();
      _Gaps1s1 = new List<List<Vectors.Point3D>>();
      _LoceVec = new List<double[]>();
      _LoceVec1 = new List<double[]>();
      int i = 0;
      foreach (RebarShapes.RebarShape j in _FormBar)
      {
        try
        {
          if ((((int)j.amq() == 128) || ((int)j.amq() == 512)) ||
            ((((j.amq() == IRCBarType.POLYLINE) || ((int)j.amq() == 2048)) ||
            (j.amq() == IRCBarType.BEND)) ||
            ((int)j.amq() == 8192)) ||
            (j.amq() == IRCBarType.LINEAR))
          {
            // Shaped bars here are built without flattening, so all three coordinates of every
            // point are kept.
            Arrays.SeriesData straightBar1 = CreateBarShape(j, false);
            double[] locVec = new double[] { 0, 0, 0 };
            List<Vectors.Point3D> gaps;
            gaps = BuildSpacingGroups(j, out locVec);
            // Only the shaped-bar direction is reversed; for example, {0, 1, 0} is stored as {0,
            // -1, 0}. The other branch stores its vector as returned.
            locVec[0] = -locVec[0];
            locVec[1] = -locVec[1];
            locVec[2] = -locVec[2];

            _Curved1s.Add(straightBar1);
            _Gaps1s1.Add(gaps);
            _LoceVec1.Add(locVec);
          }
          else
          {
            double[] locVec = { 0, 0, 0 };
            List<Curves.CurveParameters> straightBar1s = ConvertBarGroup(j);

            List<Vectors.Point3D> gaps;
            gaps = BuildSpacingGroups(j, out locVec);

            // Keeps only the first record so that _Straight1s has one entry per bar, matching
            // _Gaps1s and _LoceVec. With an empty list, RemoveRange throws
            // ArgumentOutOfRangeException, the bar is reported through the catch, and nothing is
            // added for it.
            straightBar1s.RemoveRange(1, straightBar1s.Count -1);
            _Straight1s.AddRange(straightBar1s);

            _Gaps1s.Add(gaps);
            _LoceVec.Add(locVec);
          }
        }
        catch (Exception)
        {
          System.Windows.Forms.MessageBox.Show("Bar convertion problem: bar index = " + i.ToString() +
            " ShapeCode = " + ((BarCodeSource)j).JICN2fZfI().ToString());
        }

        i++;
      }
    }

    #endregion export
    #region auxillary methods
    /// <summary>
    /// Treats the input as a flat x,y,z array and returns a new array, leaving the input untouched.
    /// With a transform, each triple goes through GeometryHelper.fQYhJ4xxV. Without one, the axes
    /// are permuted and centred: for a 0.4 by 0.6 section, (2.0, 0.3, 0.5) becomes (0.1, 0.2, 2.0).
    /// </summary>
    private  double[] TransformPoints(double[] _BarA)
    {

      double[] bar = (double[])_BarA.Clone();
      // The triple count uses integer division; for example, 9 values give (9 + 1) / 3 = 3 points.
      int BearCount = (_BarA.GetLength(0) + 1) / 3;
      double[] vector3d1 = new double[]{0,0,0};
      for (int index = 0; index < BearCount; index++)
      {
        if (transform != null)
         {
            vector3d1[0]=_BarA[index * 3];
            vector3d1[1]=_BarA[index * 3 + 1];
            vector3d1[2]=_BarA[index * 3 + 2];
            vector3d1 = GeometryHelper.fQYhJ4xxV(vector3d1, transform);
            bar[index * 3] = vector3d1[0];
            bar[index * 3 + 1] = vector3d1[1];
             bar[index * 3 + 2] = vector3d1[2];
        }
        else
        {
          bar[index * 3] = UnitScale * (_BarA[index * 3 + 1] - 0.5 * this.sectionWidth);
          bar[index * 3 + 1] = UnitScale * (_BarA[index * 3 + 2] - 0.5 * this.sectionHeight);
          bar[index * 3 + 2] = UnitScale * (_BarA[index * 3]);

        }

      }
      return bar;
    }

    /// <summary>
    /// Maps a direction the same way as TransformPoints but without centring or UnitScale, since a
    /// direction must not be shifted. Without a transform, (a, b, c) becomes (b, c, a); for
    /// example, (1, 0, 0) becomes (0, 0, 1). With a transform, GeometryHelper.PXvsMaXhS is used
    /// instead.
    /// </summary>
    private double[] TransformVector(double[] _BarA)
    {

      double[] vector3d1 = new double[] { 0, 0, 0 };
      if (transform != null)
      {
        vector3d1 = GeometryHelper.PXvsMaXhS(_BarA, transform);
      }
      else
      {
        vector3d1[0]=_BarA[1];
        vector3d1[1]=_BarA[2];
        vector3d1[2]=_BarA[0];
      }
      return vector3d1;
    }

    /// <summary>
    /// Returns a new array of the same point count in which each point has been combined with
    /// offset through vectorMath.hn. An empty input gives an empty array.
    /// </summary>
    private double[] OffsetPoints(double[] points, double[] offset)
    {
      int BearCount = (points.GetLength(0) + 1) / 3;
      double[] bar = new double[BearCount * 3];
      if (BearCount > 0)
      {
        for (int index = 1; index <= BearCount; index++)
        {
          double[] vector3d1;
          double[] point = new double[3];
          vector3d1 = point;
            // The point is copied out by 1-based index into a fresh three-element array, so the
            // input array is never written.
            arrayMath.CopyVector(vector3d1, 1, points, index);
          vector3d1 = vectorMath.hn(vector3d1, offset);
          arrayMath.SetVector(bar, index, vector3d1[0], vector3d1[1], vector3d1[2]);
        }
      }
      return bar;
    }

    /// <summary>
    /// Builds a section outline in a local plane from the bar's segment list, then places it in 3D.
    /// Points are mapped onto the JTOBwHqQN and xHypv6kbe axes, shifted so the reference point (or
    /// the hook point) lands at zero, and then offset by amn[basePointIndex]. It returns false with
    /// null arrays and a zero count when there are no segments.
    /// </summary>
    private bool BuildSectionOutline(RebarShapes.RebarShape _Bar, int basePointIndex, int referenceIndex,
      int bearingLeft, int bearingRight, bool closeEnds, bool checkFullTurn,
      out double[] segmentStarts, out double[] outline, out int pointCount)
    {
      // A bend treated as a full turn is emitted as this many arc points.
      const int arcSegments = 32;
      segmentStarts = null;
      pointCount = 0;
      outline = null;

      if (_Bar.peBoYoq0xl.Count > 0)
      {
        segmentStarts = new double[_Bar.peBoYoq0xl.Count * 3];
        double[] segmentEnds = new double[_Bar.peBoYoq0xl.Count * 3];
        double[] direction = new double[] { 1.0, 0.0, 0.0 };
        double[] position = new double[3];
        int num = 0;
        // The first pass lays out each segment's start and end from the origin, starting along +X.
        // GetX() acts as the bend angle at the segment start, GetY() scales the run along the
        // direction, and later segments are also displaced by half of GetZ(), with the sign set by
        // the sign of GetX().
        foreach (Vector3 segment in _Bar.peBoYoq0xl)
        {
          if (num > 0)
          {
            double[] shiftVec = vectorMath.UBaltatDT(direction);
            shiftVec = vectorMath.x0CYQwSW5(shiftVec);
            if (segment.GetX() > 0)
            {
              shiftVec = vectorMath.ZiL06eZQj(shiftVec, -0.5 * segment.GetZ());
            }
            else
            {
              shiftVec = vectorMath.ZiL06eZQj(shiftVec, 0.5 * segment.GetZ());
            }
            position = vectorMath.hn(position, shiftVec);
            shiftVec = vectorMath.ZiL06eZQj(shiftVec, -1);
            shiftVec = vectorMath.uPlGqEG5b(shiftVec, segment.GetX());
            position = vectorMath.hn(position, shiftVec);
          }
          direction = vectorMath.uPlGqEG5b(direction, segment.GetX());
          arrayMath.CopyVector(segmentStarts, num + 1, position, 1);
          direction = vectorMath.x0CYQwSW5(direction);
          direction = vectorMath.ZiL06eZQj(direction, segment.GetY());
          position = vectorMath.hn(position, direction);
          arrayMath.CopyVector(segmentEnds, num + 1, position, 1);
          num++;
        }

        // One vertex per segment plus one end point, less one for each side with a nonzero
        // bearing. A left bearing also moves referenceIndex down by one, because the first start
        // point is skipped.
        pointCount = _Bar.peBoYoq0xl.Count + 1;
        double[] point = new double[3];
        if (bearingLeft != 0)
        {
          pointCount = pointCount - 1;
          referenceIndex--;
        }
        if (bearingRight != 0)
        {
          pointCount = pointCount - 1;
        }
        // 96 doubles are room for arcSegments points, plus two points per vertex. For example, 4
        // segments with no bearings give pointCount 5 and 126 doubles.
        outline = new double[96 + pointCount * 2 * 3];

        double[] first = new double[3];
        double[] second = new double[3];
        double[] currentChord = new double[3];
        double[] nextChord = new double[3];
        double[] currentNormal = new double[3];
        double[] nextNormal = new double[3];
        bool hasHookPoint = false;
        double[] hookPoint = new double[3];
        double[] offset;
        int outlineIndex = 1;
        // The segment count is halved in integer arithmetic before rounding; for example, 5
        // segments give 2. Bends at k up to this value offset from the next segment's start, and
        // later bends offset from the current segment's end.
        double half = Math.Round((double)(_Bar.peBoYoq0xl.Count / 2));

        for (int k = 0; k < _Bar.peBoYoq0xl.Count; k++)
        {
          // With a left bearing, segment 0 is skipped entirely, so its start point never enters
          // the outline.
          if (k != 0 || bearingLeft == 0)
          {
            if (k == 0 && bearingLeft == 0)
            {
              arrayMath.CopyVector(outline, outlineIndex, segmentStarts, 1);
              outlineIndex++;
            }
            if (k > 0)
            {
              arrayMath.CopyVector(first, 1, segmentStarts, k);
              arrayMath.CopyVector(second, 1, segmentEnds, k);
              currentChord = vectorMath.hm(first, second);
              currentNormal = vectorMath.h5iuAlGtX(second, currentChord);
              arrayMath.CopyVector(first, 1, segmentEnds, k + 1);
              arrayMath.CopyVector(second, 1, segmentStarts, k + 1);
              nextChord = vectorMath.hm(first, second);
              nextNormal = vectorMath.h5iuAlGtX(second, nextChord);

              // Each bend at k > 0 is classified by its absolute angle. A full turn becomes an
              // arc; an angle from π up to 2π becomes one or two offset points; about 0.75π
              // without closeEnds becomes an offset point; anything else becomes one point from
              // the two segment normals.
              Vector3 bend = _Bar.peBoYoq0xl[k];
              double angle = Math.Abs(bend.GetX());
              // With exactly two segments, an angle within 0.1 of 2π is pushed over the full-turn
              // threshold; for example, 6.2 becomes 6.3, which is at least 2π - 0.0001.
              if (checkFullTurn && _Bar.peBoYoq0xl.Count == 2)
              {
                if (Math.Abs(bend.GetX() - 2 * Math.PI) < 0.1)
                {
                  angle += 0.1;
                }
              }

              if (angle >= 2 * Math.PI - 0.0001)
              {
                double startAngle = 0.0;
                for (int t = 0; t < k; t++)
                {
                  startAngle += _Bar.peBoYoq0xl[t].GetX();
                }
                double step = angle / arcSegments;
                double centerAngle = startAngle + 0.5 * Math.PI;
                double radius = 0.5 * _Bar.peBoYoq0xl[k].GetZ();
                arrayMath.CopyVector(first, 1, segmentStarts, k);
                arrayMath.CopyVector(second, 1, first, 1);
                second[0] += radius * Math.Cos(centerAngle);
                second[1] += radius * Math.Sin(centerAngle);
                currentChord = vectorMath.hm(second, first);

                double correction = 0;
                double[] firstPoint = new double[3];
                double[] delta = new double[3];
                // Once points already exist, the sweep is widened by twice atan(distance / radius)
                // and the start angle moves by that amount; for example, a distance equal to the
                // radius adds π/4 on each side.
                if (outlineIndex > 1)
                {
                  arrayMath.CopyVector(firstPoint, 1, outline, 1);
                  delta = vectorMath.hm(first, firstPoint);
                  double distance = vectorMath.Wj4AqCwgZ(delta);
                  correction = Math.Atan(distance / radius);
                  currentChord = vectorMath.hm(second, firstPoint);
                  step = (angle + 2 * correction) / arcSegments;
                  centerAngle += correction;
                  arrayMath.CopyVector(first, 1, segmentStarts, k);
                  arrayMath.CopyVector(second, 1, first, 1);
                  second[0] += radius * Math.Cos(centerAngle);
                  second[1] += radius * Math.Sin(centerAngle);
                  currentChord = vectorMath.hm(second, firstPoint);
                }
                for (int s = 0; s < arcSegments; s++)
                {
                  currentChord = vectorMath.uPlGqEG5b(currentChord, step);
                  first = vectorMath.hn(second, currentChord);
                  arrayMath.CopyVector(outline, outlineIndex, first, 1);
                  outlineIndex++;
                }
                // The 32 arc points raise the count by 30, so 3 becomes 33. The break stops the
                // loop, so later segments and the end point below are not emitted.
                pointCount = pointCount + arcSegments - 2;
                break;
              }

              bool obliqueBend = angle >= 0.75 * Math.PI - Math.PI / 100 &&
                angle <= 0.75 * Math.PI + Math.PI / 100 && !closeEnds;

              // The innerBend test checks whether the bend is away from a bearing end; only then
              // are both sides offset by half of amp().
              if (angle >= Math.PI - 0.0001 && angle < 2 * Math.PI)
              {
                bool innerBend = (k > 1 && bearingLeft > 0 || bearingLeft == 0) &&
                  (k < _Bar.peBoYoq0xl.Count - 1 && bearingRight > 0 || bearingRight == 0);
                if (innerBend)
                {
                  offset = vectorMath.x0CYQwSW5(currentChord);
                  offset = vectorMath.ZiL06eZQj(offset, 0.5 * _Bar.amp());
                  arrayMath.CopyVector(point, 1, segmentEnds, k);
                  point = vectorMath.hn(point, offset);
                  arrayMath.SetVector(outline, outlineIndex, point[0], point[1], 0);
                  // A point inserted at or before the reference position pushes the reference one
                  // slot later, so it keeps pointing at the same vertex.
                  if (referenceIndex >= outlineIndex - 1)
                  {
                    referenceIndex++;
                  }
                  pointCount = pointCount + 1;
                  outlineIndex++;

                  offset = vectorMath.x0CYQwSW5(nextChord);
                  offset = vectorMath.ZiL06eZQj(offset, 0.5 * _Bar.amp());
                  arrayMath.CopyVector(point, 1, segmentStarts, k + 1);
                  point = vectorMath.hn(point, offset);
                  arrayMath.SetVector(outline, outlineIndex, point[0], point[1], 0);
                }
                else if (k <= half)
                {
                  // Near a bearing end, a single point is pushed out by half of amp() plus
                  // bPgvS7LAP().
                  offset = vectorMath.x0CYQwSW5(nextChord);
                  offset = vectorMath.ZiL06eZQj(offset, 0.5 * _Bar.amp() + _Bar.bPgvS7LAP());
                  arrayMath.CopyVector(point, 1, segmentStarts, k + 1);
                  point = vectorMath.hn(point, offset);
                  arrayMath.SetVector(outline, outlineIndex, point[0], point[1], 0);
                }
                else
                {
                  offset = vectorMath.x0CYQwSW5(currentChord);
                  offset = vectorMath.ZiL06eZQj(offset, 0.5 * _Bar.amp() + _Bar.bPgvS7LAP());
                  arrayMath.CopyVector(point, 1, segmentEnds, k);
                  point = vectorMath.hn(point, offset);
                  arrayMath.SetVector(outline, outlineIndex, point[0], point[1], 0);
                }
              }
              else if (obliqueBend && (k != 1 || bearingLeft != 0) &&
                (k != _Bar.peBoYoq0xl.Count - 1 || bearingRight != 0))
              {
                // This branch handles an oblique bend that is not the first bend beside a free
                // left end nor the last bend beside a free right end.
                if (k <= half)
                {
                  offset = vectorMath.x0CYQwSW5(nextChord);
                  offset = vectorMath.ZiL06eZQj(offset, 0.5 * _Bar.amp() + _Bar.bPgvS7LAP());
                  arrayMath.CopyVector(point, 1, segmentStarts, k + 1);
                  point = vectorMath.hn(point, offset);
                  arrayMath.SetVector(outline, outlineIndex, point[0], point[1], 0);
                }
                else
                {
                  offset = vectorMath.x0CYQwSW5(currentChord);
                  offset = vectorMath.ZiL06eZQj(offset, 0.5 * _Bar.amp() + _Bar.bPgvS7LAP());
                  arrayMath.CopyVector(point, 1, segmentEnds, k);
                  point = vectorMath.hn(point, offset);
                  arrayMath.SetVector(outline, outlineIndex, point[0], point[1], 0);
                }
              }
              else
              {
                // Outline points are stored in the local plane with z set to 0; only x and y are
                // used when they are placed in 3D below.
                point = vectorMath.blbnGCxOG(currentNormal, nextNormal);
                arrayMath.SetVector(outline, outlineIndex, point[0], point[1], 0);
                point = new double[3];
                // An oblique first bend beside a free left end records a separate hook point with
                // half the usual extra offset, but only when the reference is at index 0 or 1.
                if (obliqueBend && k == 1 && bearingLeft == 0)
                {
                  if (referenceIndex == 0 || referenceIndex == 1)
                  {
                    hasHookPoint = true;
                    if (k <= half)
                    {
                      offset = vectorMath.x0CYQwSW5(nextChord);
                      offset = vectorMath.ZiL06eZQj(offset, 0.5 * _Bar.amp() + 0.5 * _Bar.bPgvS7LAP());
                      arrayMath.CopyVector(point, 1, segmentStarts, k + 1);
                      point = vectorMath.hn(point, offset);
                      arrayMath.SetVector(hookPoint, 1, point[0], point[1], 0);
                    }
                    else
                    {
                      offset = vectorMath.x0CYQwSW5(currentChord);
                      offset = vectorMath.ZiL06eZQj(offset, 0.5 * _Bar.amp() + 0.5 * _Bar.bPgvS7LAP());
                      arrayMath.CopyVector(point, 1, segmentEnds, k);
                      point = vectorMath.hn(point, offset);
                      arrayMath.SetVector(hookPoint, 1, point[0], point[1], 0);
                    }
                  }
                }
              }
              // Every handled bend advances the write position, except a full turn, which leaves
              // the loop through its break.
              outlineIndex++;
            }
            // The last segment's end is appended only when the right side has no bearing.
            if (k == _Bar.peBoYoq0xl.Count - 1 && bearingRight == 0)
            {
              arrayMath.CopyVector(outline, outlineIndex, segmentEnds, k + 1);
              outlineIndex++;
            }
          }
        }

        // Keeps only the first pointCount points of the oversized buffer.
        double[] trimmed = new double[pointCount * 3];
        for (int j = 0; j < pointCount; j++)
        {
          arrayMath.CopyVector(trimmed, j + 1, outline, j + 1);
        }
        outline = trimmed;

        // Reads outline points 1, 2, 4 and 5, then replaces both the first and the last point with
        // the point derived from the two segment normals.
        if (closeEnds)
        {
          arrayMath.CopyVector(first, 1, outline, 1);
          arrayMath.CopyVector(second, 1, outline, 2);
          currentChord = vectorMath.hm(first, second);
          currentNormal = vectorMath.h5iuAlGtX(first, currentChord);
          arrayMath.CopyVector(first, 1, outline, 4);
          arrayMath.CopyVector(second, 1, outline, 5);
          nextChord = vectorMath.hm(first, second);
          nextNormal = vectorMath.h5iuAlGtX(first, nextChord);
          point = vectorMath.blbnGCxOG(currentNormal, nextNormal);
          arrayMath.SetVector(outline, 1, point[0], point[1], 0);
          arrayMath.SetVector(outline, pointCount, point[0], point[1], 0);
        }

        // Each local point (x, y) becomes x times the JTOBwHqQN axis plus y times the xHypv6kbe
        // axis, both after passing through x0CYQwSW5.
        double[] axisY = new double[3] { _Bar.JTOBwHqQN().ct54Uqvih(),
          _Bar.JTOBwHqQN().hg(), _Bar.JTOBwHqQN().bPgvS7LAP() };
        axisY = vectorMath.x0CYQwSW5(axisY);
        double[] axisZ = new double[3] { _Bar.xHypv6kbe().ct54Uqvih(),
          _Bar.xHypv6kbe().hg(), _Bar.xHypv6kbe().bPgvS7LAP() };
        axisZ = vectorMath.x0CYQwSW5(axisZ);
        double[] alongY = new double[3];
        double[] alongZ = new double[3];
        for (int j = 0; j < pointCount; j++)
        {
          arrayMath.CopyVector(first, 1, outline, j + 1);
          alongY = vectorMath.ZiL06eZQj(axisY, first[0]);
          alongZ = vectorMath.ZiL06eZQj(axisZ, first[1]);
          second = vectorMath.hn(alongY, alongZ);
          arrayMath.CopyVector(outline, j + 1, second, 1);
        }
        if (hasHookPoint)
        {
          arrayMath.CopyVector(first, 1, hookPoint, 1);
          alongY = vectorMath.ZiL06eZQj(axisY, first[0]);
          alongZ = vectorMath.ZiL06eZQj(axisZ, first[1]);
          second = vectorMath.hn(alongY, alongZ);
          arrayMath.CopyVector(hookPoint, 1, second, 1);
        }

        // When a hook point exists it replaces the outline point as the shift source, so after the
        // shift the hook point, not the reference vertex, sits at zero.
        double[] shift = new double[3];
        arrayMath.CopyVector(shift, 1, outline, referenceIndex + 1);
        if (hasHookPoint)
        {
          arrayMath.CopyVector(shift, 1, hookPoint, 1);
        }
        shift[0] = -shift[0];
        shift[1] = -shift[1];
        shift[2] = -shift[2];
        for (int j = 0; j < pointCount; j++)
        {
          point = arrayMath.GetVector(outline, j + 1);
          point[0] += shift[0];
          point[1] += shift[1];
          point[2] += shift[2];
          arrayMath.CopyVector(outline, j + 1, point, 1);
        }

        // The last step offsets every point by the bar point at basePointIndex, so basePointIndex
        // must be a valid index into amn.
        double[] basePoint = new double[3];
        basePoint[0] = _Bar.amn[basePointIndex].ct54Uqvih();
        basePoint[1] = _Bar.amn[basePointIndex].hg();
        basePoint[2] = _Bar.amn[basePointIndex].bPgvS7LAP();
        for (int j = 0; j < pointCount; j++)
        {
          arrayMath.CopyVector(first, 1, outline, j + 1);
          second = vectorMath.hn(first, basePoint);
          arrayMath.CopyVector(outline, j + 1, second, 1);
        }
        // Returns true once the outline has been filled, shifted and placed.
        return true;
      }

     // Returns false when the bar has no segments.
     return false;
    }
    #endregion auxillary methods
    #endregion methods
  }
  }
