using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using REX.Common.Revit.Geometry;
using REX.Common;
using App.Geometry;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Symbols;
using REX.Common.Revit;
using Autodesk.Revit;
using Autodesk.REX.Common;
using Element = Autodesk.Revit.Element;

namespace RebarLengths
{
  /// <summary>
  /// Расстановка арматурных стержней сразу для всех элементов из списка элементов.
  /// </summary>
  internal partial class RebarLengthCalculator : RebarCore.RebarGenerator
  {
    /// <summary>
    /// дополнительное событие, которое возникает после расстановки очередного стержня
    /// </summary>
    private RebarAddedHandler rebarAdded;

    /// <summary>
    /// Показ прогресса выполнения. Включен при значении true
    /// </summary>
    private bool reportProgress;
    /// <summary>
    /// для показа прогресса выполнения
    /// </summary>
    private IREXProgress progress;

    /// <summary>
    /// Список с id стержней каждой траектории
    /// </summary>
    private List<int[]> barPathIds;
    /// <summary>
    /// Список с id стержней, расставленных вдоль прямой
    /// </summary>
    private List<int[]> straightPathIds;

    /// <summary>
    /// последние созданные арматурные стержни
    /// </summary>
    private Autodesk.Revit.Elements.Rebar lastRebar;

    /// <summary>
    /// Список элементов, на которые стержни расставляются сразу
    /// </summary>
    private RebarElementList elementList;

    /// <summary>
    /// Конструктор
    /// </summary>
    public RebarLengthCalculator(REXExtension Extension) : base(Extension)
    {
      lastRebar = null;
      reportProgress = false;
      barPathIds = new List<int[]>();
      straightPathIds = new List<int[]>();
      elementList = null;
      progress = Extension.System.SystemBase.Tools.Prograss;
    }
    /// <summary>
    /// Событие
    /// Возникает после создания очередного стержня
    /// </summary>
    public event RebarAddedHandler RebarAdded
    {
      add
      {
        this.rebarAdded += value;
      }
      remove
      {
        this.rebarAdded -= value;
      }
    }
    /// <summary>
    /// Включение показа прогресса выполнения
    /// </summary>
    public void SetReportProgress(bool value)
    {
      this.reportProgress = value;
    }
    /// <summary>
    /// Определение включения показа прогресса выполнения.
    /// </summary>
    /// <returns>true - если включен показ прогресса выполнения</returns>
    public bool GetReportProgress()
    {
      return this.reportProgress;
    }
    /// <summary>
    /// Получение списка элементов
    /// </summary>
    public RebarElementList GetElementList()
    {
      return elementList;
    }
    /// <summary>
    /// Задание списка элементов
    /// </summary>
    public void SetElementList(RebarElementList value)
    {
      elementList = value;
    }
    /// <summary>
    /// Очищение памяти
    /// </summary>
    public override void Clear()
    {
      if (barPathIds != null)
        barPathIds.Clear();
      if (straightPathIds != null)
        straightPathIds.Clear();
      base.Clear();
    }
    #region Определение длины кривой после расстановки стержней

    /// <summary>
    /// Определение длины последних созданных стержней
    /// </summary>
    public double GetRebarLength()
    {
      // Returns the length of the bar set created most recently; lastRebar is set to null in the
      // constructor and is not assigned anywhere in this file, so any other value must come from
      // code outside it.
      return ix(this.lastRebar);
    }
    #region без использования объектов-траекторий

    /// <summary>
    /// Определение длины кривой
    /// По заданным точкам
    /// точки задаются в глобальной системе координат
    /// </summary>
    /// <param name="xyz">контрольные точки</param>
    public double ComputeBentLength(double[] xyz, RebarBarType barType, RebarHookType hookTypeBeg, RebarHookType hookTypeEnd)
    {
      // определяем длину кривой с учетом типоразмера арматуры
      double length = 0.0;
      // храним три координаты
      double[] begCoords = new double[3];
      double[] endCoords = new double[3];
      double[] centerCoords = new double[3];
      double barDiameter = GetBarDiameter(barType);
      double bendDiameter = GetBendDiameter(barType);

      int index;
      // для прямых участков
      for (index = 0; index < xyz.Length - 3; ++index)
      {
        begCoords[0] = xyz[index];
        ++index;
        begCoords[1] = xyz[index];
        ++index;
        begCoords[2] = xyz[index];
        endCoords[0] = xyz[index + 1];
        endCoords[1] = xyz[index + 2];
        endCoords[2] = xyz[index + 3];
        length += GeometryMath.Distance(begCoords, endCoords);
      }
      // для участков с перегибом
      for (int arcIndex = 0; arcIndex < xyz.Length - 6; ++arcIndex)
      {
        // точка начала
        begCoords[0] = xyz[arcIndex];
        ++arcIndex;
        begCoords[1] = xyz[arcIndex];
        ++arcIndex;
        begCoords[2] = xyz[arcIndex];
        ++arcIndex;
        // точка перегиба
        centerCoords[0] = xyz[arcIndex];
        ++arcIndex;
        centerCoords[1] = xyz[arcIndex];
        ++arcIndex;
        centerCoords[2] = xyz[arcIndex];
        // конечная точка
        endCoords[0] = xyz[arcIndex + 1];
        endCoords[1] = xyz[arcIndex + 2];
        endCoords[2] = xyz[arcIndex + 3];
        // The vectors run from the bend point toward each of its neighbours. Their normalised sum
        // bisects the corner, so angle is half of the corner's interior angle.
        double[] startVector = GeometryMath.Normalize(GeometryMath.Subtract(begCoords, centerCoords));
        double[] endVector = GeometryMath.Normalize(GeometryMath.Subtract(endCoords, centerCoords));
        double[] middleVector = GeometryMath.Normalize(GeometryMath.Add(startVector, endVector));
        double middleLength = GeometryMath.Length(middleVector);
        double startLength = GeometryMath.Length(startVector);
        // вычисляем угол
        double angle = System.Math.Acos(GeometryMath.DotProduct(middleVector, startVector) / (middleLength * startLength));
        // The tangent cut uses the radius measured to the bar axis, which is half the bend
        // diameter plus half the bar diameter. Example: bend diameter 0.2 and bar diameter 0.02
        // give a radius of 0.11.
        double radius = (bendDiameter + barDiameter) / 2.0;
        // This is the length cut from each straight leg where the bend begins. For a 90 degree
        // corner the half angle is pi/4 and tan of it is 1, so the cut equals the radius. A
        // straight-through point (half angle pi/2) gives a cut near 0, but a half angle near 0
        // makes the cut grow without bound.
        double cut = radius / System.Math.Tan(angle);
        // вычитаем срезаемые перегибом участки
        length -= GeometryMath.Length(GeometryMath.Scale(startVector, cut));
        length -= GeometryMath.Length(GeometryMath.Scale(endVector, cut));
        // One bar diameter is also subtracted at each bend, on top of the two tangent cuts.
        length -= barDiameter;
        // дополняем длиной дуги перегиба
        radius = bendDiameter / 2.0;
        angle = 1.5707963267948966 - angle;
        // The 2*pi factors cancel, so this is radius * (pi - 2*halfAngle), i.e. the arc swept by
        // the direction change. Example: a 90 degree corner with radius 0.1 adds 0.1 * pi/2, about
        // 0.157.
        length += 6.283185307179586 * radius * (2.0 * angle) / 6.283185307179586;
        // следующий перегиб начинается со следующей точки
        arcIndex -= 3;
      }
      // объект траектория арматурного стержня может являться дугой окружности
      REX.Common.Revit.Geometry.REXElement element = elementList.FirstElement();
      if (element != null)
      {
        if (element.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
        {
          REX.Common.Revit.Geometry.REXElementArc arc = element as REX.Common.Revit.Geometry.REXElementArc;
          // координаты точки начала арматурного стержня
          Autodesk.Revit.Geometry.XYZ arcStart = new Autodesk.Revit.Geometry.XYZ(xyz[0], xyz[1], xyz[2]);
          // координаты точки конца арматурного стержня
          Autodesk.Revit.Geometry.XYZ arcEnd = new Autodesk.Revit.Geometry.XYZ(xyz[3], xyz[4], xyz[5]);

          double startX = arcStart.X;
          // The end chord is shortened by op() of the element list, while the start chord uses the
          // raw X value. Both are then turned into angles by GetChordAngle.
          double endX = arcEnd.X - elementList.GetLength();

          // центральная точка
          Autodesk.Revit.Geometry.XYZ rvtCenterPoint = arc.rvtCenterPoint;
          // The start point is moved by the element transform before the radius is measured, and
          // the centre is placed at the same height. This keeps the radius as a horizontal
          // distance.
          arcStart = GeometryMath.TransformPoint(arcStart, element.rvtTransform);
          rvtCenterPoint.Z = arcStart.Z;
          // определяем радиус дуги через координаты
          double arcRadius = GeometryMath.Distance(arcStart, rvtCenterPoint);
          double startAngle = GetArcStartAngle(element);
          double endAngle = GetArcEndAngle(element);
          startAngle += GetChordAngle(startX, arcRadius);
          endAngle += GetChordAngle(endX, arcRadius);
          double sweep = 0.0;

          // When the start angle is past the end angle, the arc crosses the zero direction, so a
          // full turn is added. Example: start 5.5 rad and end 0.5 rad give a sweep of 0.5 + (2*pi
          // - 5.5), about 1.28.
          if (startAngle > endAngle)
            sweep = endAngle + (6.283185307179586 - startAngle);
          else
            sweep = endAngle - startAngle;
          // длина дуги
          length = sweep * arcRadius;
        }
        // дополняем длину арматурных стержней крюками
        length += GetHookLength(hookTypeBeg, bendDiameter, barDiameter);
        length += GetHookLength(hookTypeEnd, bendDiameter, barDiameter);
      }
      return length;
    }
    #endregion
    #region полномасштабное создание арматуры

    /// <summary>
    /// Создание траекторий стержней для каждого элемента списка.
    /// Возвращает индекс набора созданных траекторий.
    /// </summary>
    public override int AddBarPaths(double[] xyz, double[] vector, RebarBarType barType, RebarHookType hookTypeBeg, RebarHookType hookTypeEnd, HookEnd hookEndBeg, HookEnd hookEndEnd)
    {
      // Each method in this group creates one path per element, in the order of the element list,
      // and stores the resulting ids as one array. The returned index into barPathIds (or into
      // straightPathIds for the straight group) is what the IsPathClear* methods expect as
      // pathIndex later.
      int[] ids = new int[elementList.Count()];
      // будем двигаться по каждому элементу
      for (int index = 0; index < elementList.Count(); ++index)
      {
        // The flat arrays are rebuilt on every pass. Because curve is reassigned inside the
        // structural branch, each element must start again from the untransformed global input.
        XYZArray curve = GeometryMath.ToXYZArray(xyz);
        XYZArray vectors = GeometryMath.ToXYZArray(vector);
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(index);
        TransformRvt rvtTransform = restElement.rvtTransform;
        // вектор с разворотом
        XYZ localVector = GeometryMath.TransformVector(vectors[0], rvtTransform);
        // линия траектории не является структурной
        if (!IsStructuralCurve(curve))
        {
          // трансформируем из глобальной в локальную систему
          XYZArray localCurve = GeometryMath.TransformPoints(curve, rvtTransform);
          ids[index] = base.AddBarPathsFromArray(localCurve, localVector, barType, hookTypeBeg, hookTypeEnd, hookEndBeg, hookEndEnd);
        }
        // линия траектории является структурной
        else
        {
          double length = GeometryHelper.QUfobNxknb(curve);
          XYZArray points = GeometryHelper.rgVoCbdCmf(curve);
          // центральная точка
          XYZ center = new XYZ(points[0].X + (points[1].X - points[0].X) / 2.0, points[0].Y + (points[1].Y - points[0].Y) / 2.0, points[0].Z + (points[1].Z - points[0].Z) / 2.0);
          curve = GeometryMath.TransformPoints(curve, rvtTransform);
          center = GeometryMath.TransformPoint(center, rvtTransform);
          // beg and end are the directional values from the transformed midpoint to the first and
          // last curve points, and they are passed to the base class together with the length
          // measured before the transform.
          double beg = GeometryMath.AngleOfDirection(center, curve[0]);
          double end = GeometryMath.AngleOfDirection(center, curve[curve.Size - 1]);
          ids[index] = base.cSqcW4SQOT(center, beg, end, length, localVector, barType, hookTypeBeg, hookTypeEnd, hookEndBeg, hookEndEnd);
        }
      }
      // A set of paths is added even when the element list is empty, so indices keep growing until
      // Clear is called.
      barPathIds.Add(ids);
      return barPathIds.Count - 1;
    }
    /// <summary>
    /// Создание траекторий стержней для каждого элемента списка.
    /// Возвращает индекс набора созданных траекторий.
    /// </summary>
    public override int AddBarPathsFiltered(double[] xyz, double[] vector, BarGroup barGroup, HookAngleOption hookOptionBeg, HookAngleOption hookOptionEnd, HookEnd hookEndBeg, HookEnd hookEndEnd, BarEnd barEnd)
    {
      int[] ids = new int[elementList.Count()];
      // будем двигаться по каждому элементу
      for (int index = 0; index < elementList.Count(); ++index)
      {
        XYZArray curve = GeometryMath.ToXYZArray(xyz);
        XYZArray vectors = GeometryMath.ToXYZArray(vector);
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(index);
        TransformRvt rvtTransform = restElement.rvtTransform;
        // вектор с разворотом
        XYZ localVector = GeometryMath.TransformVector(vectors[0], rvtTransform);
        // линия траектории не является структурной
        if (!IsStructuralCurve(curve))
        {
          // трансформируем из глобальной в локальную систему
          XYZArray localCurve = GeometryMath.TransformPoints(curve, rvtTransform);
          ids[index] = base.AddBarPathsFromArrayFiltered(localCurve, localVector, barGroup, hookOptionBeg, hookOptionEnd, hookEndBeg, hookEndEnd, barEnd);
        }
        // линия траектории является структурной
        else
        {
          double length = GeometryHelper.QUfobNxknb(curve);
          XYZArray points = GeometryHelper.rgVoCbdCmf(curve);
          // центральная точка
          XYZ center = new XYZ(points[0].X + (points[1].X - points[0].X) / 2.0, points[0].Y + (points[1].Y - points[0].Y) / 2.0, points[0].Z + (points[1].Z - points[0].Z) / 2.0);
          curve = GeometryMath.TransformPoints(curve, rvtTransform);
          center = GeometryMath.TransformPoint(center, rvtTransform);
          double beg = GeometryMath.AngleOfDirection(center, curve[0]);
          double end = GeometryMath.AngleOfDirection(center, curve[curve.Size - 1]);
          ids[index] = base.AddArcBarPathsFromPoint(center, beg, end, length, localVector, barGroup, hookOptionBeg, hookOptionEnd, hookEndBeg, hookEndEnd, barEnd);
        }
      }
      barPathIds.Add(ids);
      return barPathIds.Count - 1;
    }
    /// <summary>
    /// Создание траекторий стержней для каждого элемента списка.
    /// Возвращает индекс набора созданных траекторий.
    /// </summary>
    public override int AddBarPathsFromArray(XYZArray xyz, XYZ vector, RebarBarType barType, RebarHookType hookTypeBeg, RebarHookType hookTypeEnd, HookEnd hookEndBeg, HookEnd hookEndEnd)
    {
      int[] ids = new int[elementList.Count()];
      // будем двигаться по каждому элементу
      for (int index = 0; index < elementList.Count(); ++index)
      {
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(index);
        TransformRvt rvtTransform = restElement.rvtTransform;
        // The caller's array is used directly and not copied; the local transform is applied to a
        // separate result, so xyz is only read.
        XYZArray curve = xyz;
        // вектор с разворотом
        XYZ localVector = GeometryMath.TransformVector(vector, rvtTransform);
        // линия траектории не является структурной
        if (!IsStructuralCurve(curve))
        {
          // трансформируем из глобальной в локальную систему
          XYZArray localCurve = GeometryMath.TransformPoints(curve, rvtTransform);
          ids[index] = base.AddBarPathsFromArray(localCurve, localVector, barType, hookTypeBeg, hookTypeEnd, hookEndBeg, hookEndEnd);
        }
        // линия траектории является структурной
        else
        {
          double length = GeometryHelper.QUfobNxknb(curve);
          XYZArray points = GeometryHelper.rgVoCbdCmf(curve);
          // центральная точка
          XYZ center = new XYZ(points[0].X + (points[1].X - points[0].X) / 2.0, points[0].Y + (points[1].Y - points[0].Y) / 2.0, points[0].Z + (points[1].Z - points[0].Z) / 2.0);
          curve = GeometryMath.TransformPoints(curve, rvtTransform);
          center = GeometryMath.TransformPoint(center, rvtTransform);
          double beg = GeometryMath.AngleOfDirection(center, curve[0]);
          // The last index comes from the original xyz size, which matches the transformed curve
          // as long as the transform keeps the point count.
          double end = GeometryMath.AngleOfDirection(center, curve[xyz.Size - 1]);
          ids[index] = base.cSqcW4SQOT(center, beg, end, length, localVector, barType, hookTypeBeg, hookTypeEnd, hookEndBeg, hookEndEnd);
        }
      }
      barPathIds.Add(ids);
      return barPathIds.Count - 1;
    }
    /// <summary>
    /// Создание траекторий стержней для каждого элемента списка.
    /// Возвращает индекс набора созданных траекторий.
    /// </summary>
    public override int AddBarPathsFromArrayFiltered(XYZArray xyz, XYZ vector, BarGroup barGroup, HookAngleOption hookOptionBeg, HookAngleOption hookOptionEnd, HookEnd hookEndBeg, HookEnd hookEndEnd, BarEnd barEnd)
    {
      int[] ids = new int[elementList.Count()];
      // будем двигаться по каждому элементу
      for (int index = 0; index < elementList.Count(); ++index)
      {
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(index);
        TransformRvt rvtTransform = restElement.rvtTransform;
        XYZArray curve = xyz;
        // вектор с разворотом
        XYZ localVector = GeometryMath.TransformVector(vector, rvtTransform);
        // линия траектории не является структурной
        if (!IsStructuralCurve(curve))
        {
          // трансформируем из глобальной в локальную систему
          XYZArray localCurve = GeometryMath.TransformPoints(curve, rvtTransform);
          ids[index] = base.AddBarPathsFromArrayFiltered(localCurve, localVector, barGroup, hookOptionBeg, hookOptionEnd, hookEndBeg, hookEndEnd, barEnd);
        }
        // линия траектории является структурной
        else
        {
          double length = GeometryHelper.QUfobNxknb(curve);
          XYZArray points = GeometryHelper.rgVoCbdCmf(curve);
          // центральная точка
          XYZ center = new XYZ(points[0].X + (points[1].X - points[0].X) / 2.0, points[0].Y + (points[1].Y - points[0].Y) / 2.0, points[0].Z + (points[1].Z - points[0].Z) / 2.0);
          curve = GeometryMath.TransformPoints(curve, rvtTransform);
          center = GeometryMath.TransformPoint(center, rvtTransform);
          double beg = GeometryMath.AngleOfDirection(center, curve[0]);
          double end = GeometryMath.AngleOfDirection(center, curve[xyz.Size - 1]);
          ids[index] = base.AddArcBarPathsFromPoint(center, beg, end, length, localVector, barGroup, hookOptionBeg, hookOptionEnd, hookEndBeg, hookEndEnd, barEnd);
        }
      }
      barPathIds.Add(ids);
      return barPathIds.Count - 1;
    }
    #endregion
    #region Прямые траектории
    /// <summary>
    /// Создание прямых траекторий стержней для каждого элемента списка.
    /// Возвращает индекс набора созданных траекторий.
    /// </summary>
    public override int AddStraightPaths(double[] xyz, double[] vector, RebarBarType barType, RebarHookType hookTypeBeg, RebarHookType hookTypeEnd, HookEnd hookEndBeg, HookEnd hookEndEnd)
    {
      int[] ids = new int[elementList.Count()];
      // будем двигаться по каждому элементу
      for (int index = 0; index < elementList.Count(); ++index)
      {
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(index);
        TransformRvt rvtTransform = restElement.rvtTransform;
        // Straight paths are always transformed into the element's coordinate system, with no
        // structural-curve check, and their ids go into a list separate from the one used by
        // AddBarPaths*.
        XYZArray curve = GeometryMath.ToXYZArray(xyz);
        XYZArray vectors = GeometryMath.ToXYZArray(vector);
        // трансформируем из глобальной в локальную систему
        curve = GeometryMath.TransformPoints(curve, rvtTransform);
        // вектор с разворотом
        XYZ localVector = GeometryMath.TransformVector(vectors[0], rvtTransform);
        ids[index] = base.AddStraightPathsFromArray(curve, localVector, barType, hookTypeBeg, hookTypeEnd, hookEndBeg, hookEndEnd);
      }
      straightPathIds.Add(ids);
      return straightPathIds.Count - 1;
    }
    /// <summary>
    /// Создание прямых траекторий стержней для каждого элемента списка.
    /// Возвращает индекс набора созданных траекторий.
    /// </summary>
    public override int AddStraightPathsFiltered(double[] xyz, double[] vector, BarGroup barGroup, HookAngleOption hookOptionBeg, HookAngleOption hookOptionEnd, HookEnd hookEndBeg, HookEnd hookEndEnd, BarEnd barEnd)
    {
      int[] ids = new int[elementList.Count()];
      // будем двигаться по каждому элементу
      for (int index = 0; index < elementList.Count(); ++index)
      {
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(index);
        TransformRvt rvtTransform = restElement.rvtTransform;
        // трансформируем из глобальной в локальную систему
        XYZArray curve = GeometryMath.ToXYZArray(xyz);
        XYZArray vectors = GeometryMath.ToXYZArray(vector);
        curve = GeometryMath.TransformPoints(curve, rvtTransform);
        XYZ localVector = GeometryMath.TransformVector(vectors[0], rvtTransform);
        ids[index] = base.AddStraightPathsFromArrayFiltered(curve, localVector, barGroup, hookOptionBeg, hookOptionEnd, hookEndBeg, hookEndEnd, barEnd);
      }
      straightPathIds.Add(ids);
      return straightPathIds.Count - 1;
    }
    /// <summary>
    /// Создание прямых траекторий стержней для каждого элемента списка.
    /// Возвращает индекс набора созданных траекторий.
    /// </summary>
    public override int AddStraightPathsFromArray(XYZArray xyz, XYZ vector, RebarBarType barType, RebarHookType hookTypeBeg, RebarHookType hookTypeEnd, HookEnd hookEndBeg, HookEnd hookEndEnd)
    {
      int[] ids = new int[elementList.Count()];
      // будем двигаться по каждому элементу
      for (int index = 0; index < elementList.Count(); ++index)
      {
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(index);
        TransformRvt rvtTransform = restElement.rvtTransform;
        // трансформируем из глобальной в локальную систему
        XYZArray localCurve = GeometryMath.TransformPoints(xyz, rvtTransform);
        // вектор с разворотом
        XYZ localVector = GeometryMath.TransformVector(vector, rvtTransform);
        ids[index] = base.AddStraightPathsFromArray(localCurve, localVector, barType, hookTypeBeg, hookTypeEnd, hookEndBeg, hookEndEnd);
      }
      straightPathIds.Add(ids);
      return straightPathIds.Count - 1;
    }
    /// <summary>
    /// Создание прямых траекторий стержней для каждого элемента списка.
    /// Возвращает индекс набора созданных траекторий.
    /// </summary>
    public override int AddStraightPathsFromArrayFiltered(XYZArray xyz, XYZ vector, BarGroup barGroup, HookAngleOption hookOptionBeg, HookAngleOption hookOptionEnd, HookEnd hookEndBeg, HookEnd hookEndEnd, BarEnd barEnd)
    {
      int[] ids = new int[elementList.Count()];
      // будем двигаться по каждому элементу
      for (int index = 0; index < elementList.Count(); ++index)
      {
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(index);
        TransformRvt rvtTransform = restElement.rvtTransform;
        // трансформируем из глобальной в локальную систему
        XYZArray localCurve = GeometryMath.TransformPoints(xyz, rvtTransform);
        // вектор с разворотом
        XYZ localVector = GeometryMath.TransformVector(vector, rvtTransform);
        ids[index] = base.AddStraightPathsFromArrayFiltered(localCurve, localVector, barGroup, hookOptionBeg, hookOptionEnd, hookEndBeg, hookEndEnd, barEnd);
      }
      straightPathIds.Add(ids);
      return straightPathIds.Count - 1;
    }
    #endregion

    #endregion
    #region Расстановка по созданным траекториям

    /// <summary>
    /// Расстановка стержней по ранее созданному набору траекторий
    /// </summary>
    public bool IsPathClear(int pathIndex, double start, double finish, int count)
    {
      // pathIndex must be a value returned by one of the AddBarPaths* methods since the last
      // Clear. The ids array is indexed by element position, so the element list must not have
      // grown since then.
      int[] ids = barPathIds[pathIndex];
      for (int index = 0; index < elementList.Count(); index++)
      {
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(index);
        TransformRvt rvtTransform = restElement.rvtTransform;
        Element objectCreation = restElement.familyInst;
        // Progress advances once per element before placement is attempted, so an early false
        // still leaves the step counted for the element that failed.
        if (reportProgress)
        {
          progress.Step();
        }
        // For arc elements the centre is moved into place by the element's own transform, and
        // sideOrient chooses Left or Right orientation. All other elements use the linear
        // placement overload.
        if (restElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
        {
          REX.Common.Revit.Geometry.REXElementArc arc = restElement as REX.Common.Revit.Geometry.REXElementArc;
          double radius = arc.radius;
          XYZ center = GeometryMath.TransformPoint(arc.rvtCenterPoint, rvtTransform);
          ArcOrientation orientation = arc.sideOrient ? ArcOrientation.Left : ArcOrientation.Right;
          // The first failure ends the whole loop. Bars already placed on earlier elements stay,
          // and the event has been raised only for those elements.
          if (!base.CreateBarPathRebarSet(ids[index], objectCreation, center, radius, start, finish, count, orientation))
            return false;
        }
        else if (!base.CreateBarPathRebar(ids[index], objectCreation, start, finish, count))
          return false;
        // Raised once per element after a successful placement, reporting only the newest rebar in
        // the collection.
        RaiseRebarAdded();
      }
      return true;
    }
    /// <summary>
    /// Расстановка стержней по ранее созданному набору траекторий
    /// </summary>
    public bool IsPathClearReversed(int pathIndex, double start, double finish, int count)
    {
      int[] ids = barPathIds[pathIndex];
      for (int index = 0; index < elementList.Count(); index++)
      {
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(index);
        TransformRvt rvtTransform = restElement.rvtTransform;
        Element objectCreation = restElement.familyInst;
        if (reportProgress)
        {
          progress.Step();
        }
        if (restElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
        {
          REX.Common.Revit.Geometry.REXElementArc arc = restElement as REX.Common.Revit.Geometry.REXElementArc;
          double radius = arc.radius;
          XYZ center = GeometryMath.TransformPoint(arc.rvtCenterPoint, rvtTransform);
          ArcOrientation orientation = arc.sideOrient ? ArcOrientation.Left : ArcOrientation.Right;
          if (!base.kMAcUMhZO3(ids[index], objectCreation, center, radius, start, finish, count, orientation))
            return false;
        }
        else if (!base.gvkcdIt1sN(ids[index], objectCreation, start, finish, count))
          return false;
        RaiseRebarAdded();
      }
      return true;
    }
    /// <summary>
    /// Расстановка стержней по ранее созданному набору траекторий на заданные элементы
    /// </summary>
    public bool IsPathClearWithElements(int pathIndex, double start, double finish, int count, List<Element> elements)
    {
      int[] ids = barPathIds[pathIndex];
      for (int index = 0; index < elementList.Count(); index++)
      {
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(index);
        TransformRvt rvtTransform = restElement.rvtTransform;
        Element objectCreation = restElement.familyInst;
        // A supplied element replaces the host only at positions it covers. A shorter list leaves
        // the remaining elements on their own family instance, and extra entries are ignored.
        if (elements.Count > index)
          objectCreation = elements[index];
        if (reportProgress)
        {
          progress.Step();
        }
        if (restElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
        {
          REX.Common.Revit.Geometry.REXElementArc arc = restElement as REX.Common.Revit.Geometry.REXElementArc;
          double radius = arc.radius;
          XYZ center = GeometryMath.TransformPoint(arc.rvtCenterPoint, rvtTransform);
          ArcOrientation orientation = arc.sideOrient ? ArcOrientation.Left : ArcOrientation.Right;
          if (!base.CreateBarPathRebarSet(ids[index], objectCreation, center, radius, start, finish, count, orientation))
            return false;
        }
        else if (!base.CreateBarPathRebar(ids[index], objectCreation, start, finish, count))
          return false;
        RaiseRebarAdded();
      }
      return true;
    }
    /// <summary>
    /// Расстановка стержней по ранее созданному набору траекторий на заданные элементы
    /// </summary>
    public bool IsPathClearWithElementsReversed(int pathIndex, double start, double finish, int count, List<Element> elements)
    {
      int[] ids = barPathIds[pathIndex];
      for (int index = 0; index < elementList.Count(); index++)
      {
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(index);
        TransformRvt rvtTransform = restElement.rvtTransform;
        Element objectCreation = restElement.familyInst;
        if (elements.Count > index)
          objectCreation = elements[index];
        if (reportProgress)
        {
          progress.Step();
        }
        if (restElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
        {
          REX.Common.Revit.Geometry.REXElementArc arc = restElement as REX.Common.Revit.Geometry.REXElementArc;
          double radius = arc.radius;
          XYZ center = GeometryMath.TransformPoint(arc.rvtCenterPoint, rvtTransform);
          ArcOrientation orientation = arc.sideOrient ? ArcOrientation.Left : ArcOrientation.Right;
          if (!base.kMAcUMhZO3(ids[index], objectCreation, center, radius, start, finish, count, orientation))
            return false;
        }
        else if (!base.gvkcdIt1sN(ids[index], objectCreation, start, finish, count))
          return false;
        RaiseRebarAdded();
      }
      return true;
    }
    /// <summary>
    /// Расстановка стержней по ранее созданному набору прямых траекторий
    /// </summary>
    public bool IsStraightPathClear(int pathIndex, double start, double finish, int count)
    {
      // pathIndex must come from the AddStraightPaths* methods, because these ids are kept apart
      // from barPathIds.
      int[] ids = straightPathIds[pathIndex];
      for (int index = 0; index < elementList.Count(); index++)
      {
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(index);
        TransformRvt rvtTransform = restElement.rvtTransform;
        Element objectCreation = restElement.familyInst;
        if (reportProgress)
        {
          progress.Step();
        }
        if (restElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
        {
          REX.Common.Revit.Geometry.REXElementArc arc = restElement as REX.Common.Revit.Geometry.REXElementArc;
          double radius = arc.radius;
          XYZ center = GeometryMath.TransformPoint(arc.rvtCenterPoint, rvtTransform);
          ArcOrientation orientation = arc.sideOrient ? ArcOrientation.Left : ArcOrientation.Right;
          if (!base.CreateStraightRebarSet(ids[index], objectCreation, center, radius, start, finish, count, orientation))
            return false;
        }
        else if (!base.CreateStraightRebar(ids[index], objectCreation, start, finish, count))
          return false;
        RaiseRebarAdded();
      }
      return true;
    }
    /// <summary>
    /// Расстановка стержней по ранее созданному набору прямых траекторий
    /// </summary>
    public bool IsStraightPathClearReversed(int pathIndex, double start, double finish, int count)
    {
      int[] ids = straightPathIds[pathIndex];
      for (int index = 0; index < elementList.Count(); index++)
      {
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(index);
        TransformRvt rvtTransform = restElement.rvtTransform;
        Element objectCreation = restElement.familyInst;
        if (reportProgress)
        {
          progress.Step();
        }
        if (restElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
        {
          REX.Common.Revit.Geometry.REXElementArc arc = restElement as REX.Common.Revit.Geometry.REXElementArc;
          double radius = arc.radius;
          XYZ center = GeometryMath.TransformPoint(arc.rvtCenterPoint, rvtTransform);
          ArcOrientation orientation = arc.sideOrient ? ArcOrientation.Left : ArcOrientation.Right;
          if (!base.HrBcHYmMGv(ids[index], objectCreation, center, radius, start, finish, count, orientation))
            return false;
        }
        else if (!base.ZDhckj9GEU(ids[index], objectCreation, start, finish, count))
          return false;
        RaiseRebarAdded();
      }
      return true;
    }
    /// <summary>
    /// Расстановка стержней по ранее созданному набору прямых траекторий на заданные элементы
    /// </summary>
    public bool IsStraightPathClearWithElements(int pathIndex, double start, double finish, int count, List<Element> elements)
    {
      int[] ids = straightPathIds[pathIndex];
      for (int index = 0; index < elementList.Count(); index++)
      {
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(index);
        TransformRvt rvtTransform = restElement.rvtTransform;
        Element objectCreation = restElement.familyInst;
        if (elements.Count > index)
          objectCreation = elements[index];
        if (reportProgress)
        {
          progress.Step();
        }
        if (restElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
        {
          REX.Common.Revit.Geometry.REXElementArc arc = restElement as REX.Common.Revit.Geometry.REXElementArc;
          double radius = arc.radius;
          XYZ center = GeometryMath.TransformPoint(arc.rvtCenterPoint, rvtTransform);
          ArcOrientation orientation = arc.sideOrient ? ArcOrientation.Left : ArcOrientation.Right;
          if (!base.CreateStraightRebarSet(ids[index], objectCreation, center, radius, start, finish, count, orientation))
            return false;
        }
        else if (!base.CreateStraightRebar(ids[index], objectCreation, start, finish, count))
          return false;
        RaiseRebarAdded();
      }
      return true;
    }
    /// <summary>
    /// Расстановка стержней по ранее созданному набору прямых траекторий на заданные элементы
    /// </summary>
    public bool IsStraightPathClearWithElementsReversed(int pathIndex, double start, double finish, int count, List<Element> elements)
    {
      int[] ids = straightPathIds[pathIndex];
      for (int index = 0; index < elementList.Count(); index++)
      {
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(index);
        TransformRvt rvtTransform = restElement.rvtTransform;
        Element objectCreation = restElement.familyInst;
        if (elements.Count > index)
          objectCreation = elements[index];
        if (reportProgress)
        {
          progress.Step();
        }
        if (restElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
        {
          REX.Common.Revit.Geometry.REXElementArc arc = restElement as REX.Common.Revit.Geometry.REXElementArc;
          double radius = arc.radius;
          XYZ center = GeometryMath.TransformPoint(arc.rvtCenterPoint, rvtTransform);
          ArcOrientation orientation = arc.sideOrient ? ArcOrientation.Left : ArcOrientation.Right;
          if (!base.HrBcHYmMGv(ids[index], objectCreation, center, radius, start, finish, count, orientation))
            return false;
        }
        else if (!base.ZDhckj9GEU(ids[index], objectCreation, start, finish, count))
          return false;
        RaiseRebarAdded();
      }
      return true;
    }
    #endregion
    #region 1 - Расстановка вдоль расчлененных направляющих

    #region Вспомогательные функции
    /// <summary>
    /// Вызов события о создании очередного стержня
    /// </summary>
    private void RaiseRebarAdded()
    {
      // Only the last rebar of the collection is passed on. The event does not fire when there are
      // no rebars or no subscribers.
      ReadOnlyCollection<Autodesk.Revit.Elements.Rebar> rebars = GetCreatedRebars();
      if (rebars.Count > 0 && rebarAdded != null)
        rebarAdded(rebars[rebars.Count - 1]);
    }
    /// <summary>
    /// Если есть крюк, точка смещается на половину диаметра стержня в сторону от другой точки
    /// </summary>
    private XYZ ShiftByHook(XYZ point, XYZ otherPoint, RebarHookType hookType, double barDiameter)
    {
      // определение вектора в сторону крюка
      XYZ shift = GeometryMath.Subtract(otherPoint, point);
      shift = GeometryMath.Normalize(shift);
      // изменение длины отрезка до радиуса стержня
      shift = GeometryMath.Scale(shift, barDiameter / 2.0);
      // Without a hook the original point object is returned as is; with a hook a new point is
      // returned.
      if ((object)hookType != null)
      {
        XYZ shifted = new XYZ(point);
        shifted.X += shift.X;
        shifted.Y += shift.Y;
        shifted.Z += shift.Z;
        return shifted;
      }
      return point;
    }
    /// <summary>
    /// Центральный угол, опирающийся на хорду заданной длины
    /// </summary>
    private double GetChordAngle(double chord, double radius)
    {
      double x = 0.0;
      // A zero radius gives an angle of 0. A chord longer than the diameter makes Asin return NaN,
      // and NaN then spreads into the arc angles.
      if (radius != 0.0)
        x = chord / 2.0 / radius;
      // Central angle = 2*asin(c/2r). Example: a chord of 1 on a radius of 1 gives 2*asin(0.5),
      // about 1.047 rad (60 degrees).
      return System.Math.Asin(x) * 2.0;
    }
    /// <summary>
    /// Длина крюка
    /// </summary>
    private double GetHookLength(RebarHookType hookType, double bendDiameter, double barDiameter)
    {
      double length = 0.0;
      if ((object)hookType != null)
      {
        // The hook angle is used in radians. The 2*pi factors cancel, so the middle term is angle
        // * bendDiameter/2.
        double angle = ((BarLengthSource)this).GetHookAngle(hookType);
        length -= bendDiameter / 2.0;
        length += angle * 2.0 * 3.141592653589793 * (bendDiameter / 2.0) / 6.283185307179586;
        // The hook length is the arc at half the bend diameter, plus iv(hookType) bar diameters of
        // straight extension, minus half the bend diameter, plus half the bar diameter. Example:
        // angle pi/2, bend diameter 0.2, bar diameter 0.02 and a multiplier of 10 give -0.1 +
        // 0.157 + 0.2 + 0.01 = 0.267.
        length += GetHookExtension(hookType) * barDiameter;
        length += barDiameter / 2.0;
      }
      return length;
    }
    /// <summary>
    /// Проверка кривой на то, является ли она структурной
    /// </summary>
    private bool IsStructuralCurve(XYZArray curve)
    {
      // Any nonzero length counts as structural, so a zero-length curve is the only case sent down
      // the non-structural route.
      double length = GeometryHelper.QUfobNxknb(curve);
      if (length != 0.0)
        return true;
      return false;
    }
    /// <summary>
    /// Начальный угол дуги
    /// </summary>
    private double GetArcStartAngle(REX.Common.Revit.Geometry.REXElement element)
    {
      REXElementArc rexElementArc = element as REXElementArc;
      if (rexElementArc != null)
      {
        // трансформируем координаты точек начала и конца и центра дуги
        XYZ startPoint = GeometryMath.TransformPoint(rexElementArc.rvtStartPoint, rexElementArc.rvtTransform);
        XYZ endPoint = GeometryMath.TransformPoint(rexElementArc.rvtEndPoint, rexElementArc.rvtTransform);
        XYZ centerPoint = GeometryMath.TransformPoint(rexElementArc.rvtCenterPoint, rexElementArc.rvtTransform);

        double startAngle = GeometryMath.AngleOfDirection(centerPoint, startPoint);
        double endAngle = GeometryMath.AngleOfDirection(centerPoint, endPoint);
        // начало выбирается по ориентации дуги
        if (rexElementArc.sideOrient)
          return endAngle;
        else
          return startAngle;
      }
      return 0.0;
    }
    /// <summary>
    /// Конечный угол дуги
    /// </summary>
    private double GetArcEndAngle(REX.Common.Revit.Geometry.REXElement element)
    {
      REXElementArc rexElementArc = element as REXElementArc;
      if (rexElementArc != null)
      {
        // трансформируем координаты точек начала и конца и центра дуги
        XYZ startPoint = GeometryMath.TransformPoint(rexElementArc.rvtStartPoint, rexElementArc.rvtTransform);
        XYZ endPoint = GeometryMath.TransformPoint(rexElementArc.rvtEndPoint, rexElementArc.rvtTransform);
        XYZ centerPoint = GeometryMath.TransformPoint(rexElementArc.rvtCenterPoint, rexElementArc.rvtTransform);

        double startAngle = GeometryMath.AngleOfDirection(centerPoint, startPoint);
        double endAngle = GeometryMath.AngleOfDirection(centerPoint, endPoint);

        // конец выбирается по ориентации дуги
        if (rexElementArc.sideOrient)
          return startAngle;
        else
          return endAngle;
      }
      return 0.0;
    }
    #endregion
    #region основные функции

    /// <summary>
    /// Расстановка по траектории, заданной массивом координат
    /// </summary>
    public bool CheckArcBarPath(double[] xyz, double[] vector, double step, RebarBarType barType, RebarHookType hookTypeBeg, RebarHookType hookTypeEnd, HookEnd hookEndBeg, HookEnd hookEndEnd)
    {
      XYZArray curve = GeometryMath.ToXYZArray(xyz);
      XYZArray vectors = GeometryMath.ToXYZArray(vector);
      return CheckBarPathSegments(curve, vectors[0], step, barType, hookTypeBeg, hookTypeEnd, hookEndBeg, hookEndEnd);
    }
    /// <summary>
    /// Расстановка по траектории, заданной массивом координат
    /// </summary>
    public bool CheckArcBarPathFiltered(double[] xyz, double[] vector, double step, BarGroup barGroup, HookAngleOption hookOptionBeg, HookAngleOption hookOptionEnd, HookEnd hookEndBeg, HookEnd hookEndEnd, BarEnd barEnd)
    {
      XYZArray curve = GeometryMath.ToXYZArray(xyz);
      XYZArray vectors = GeometryMath.ToXYZArray(vector);
      return CheckBarPathSegmentsFiltered(curve, vectors[0], step, barGroup, hookOptionBeg, hookOptionEnd, hookEndBeg, hookEndEnd, barEnd);
    }
    /// <summary>
    /// Расстановка по траектории, заданной массивом координат, на заданные элементы
    /// </summary>
    public bool CheckArcBarPathWithElements(double[] xyz, double[] vector, double step, RebarBarType barType, RebarHookType hookTypeBeg, RebarHookType hookTypeEnd, HookEnd hookEndBeg, HookEnd hookEndEnd, List<Element> elements)
    {
      XYZArray curve = GeometryMath.ToXYZArray(xyz);
      XYZArray vectors = GeometryMath.ToXYZArray(vector);
      return CheckBarPathSegmentsWithElements(curve, vectors[0], step, barType, hookTypeBeg, hookTypeEnd, hookEndBeg, hookEndEnd, elements);
    }
    /// <summary>
    /// Расстановка по траектории, заданной массивом координат, на заданные элементы
    /// </summary>
    public bool CheckArcBarPathWithElementsFiltered(double[] xyz, double[] vector, double step, BarGroup barGroup, HookAngleOption hookOptionBeg, HookAngleOption hookOptionEnd, HookEnd hookEndBeg, HookEnd hookEndEnd, List<Element> elements, BarEnd barEnd)
    {
      XYZArray curve = GeometryMath.ToXYZArray(xyz);
      XYZArray vectors = GeometryMath.ToXYZArray(vector);
      return CheckBarPathSegmentsWithElementsFiltered(curve, vectors[0], step, barGroup, hookOptionBeg, hookOptionEnd, hookEndBeg, hookEndEnd, elements, barEnd);
    }
    /// <summary>
    /// От точки начала по линии траектории по всему объекту с учетом крюков на концах
    /// </summary>
    /// <param name="hookTypeBeg">Головная часть по направлению движения точки в линии траектории</param>
    /// <param name="hookTypeEnd">Хвостовая часть по направлению движения точки в линии траектории</param>
    public bool CheckBarPathSegments(XYZArray curvXYZs, XYZ startPoint, double step, RebarBarType barType, RebarHookType hookTypeBeg, RebarHookType hookTypeEnd, HookEnd hookEndBeg, HookEnd hookEndEnd)
    {
      // траектория должна иметь хотя бы одну линию
      if (curvXYZs.Size < 2)
        return false;
      for(int n=0; n<elementList.Count(); n++)
      {
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(n);
        TransformRvt rvtTransform = restElement.rvtTransform;
        // объект создания
        Element objectCreation = restElement.familyInst;
        // Внутренняя траектория с учетом разворотов
        XYZArray localCurve = GeometryMath.TransformPoints(curvXYZs, rvtTransform);
        // вектор с учетом разворота
        XYZ vector = GeometryMath.TransformVector(startPoint, rvtTransform);
        // если включен показ прогресса
        if (reportProgress)
        {
          // зафиксировать шаг
          progress.Step();
        }
        // элемент является дугой
        if (restElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
        {
          REX.Common.Revit.Geometry.REXElementArc arc = restElement as REX.Common.Revit.Geometry.REXElementArc;
          // точка центра дуги после трансформации
          XYZ center = GeometryMath.TransformPoint(arc.rvtCenterPoint, rvtTransform);
          ArcOrientation orientation = arc.sideOrient ? ArcOrientation.Left : ArcOrientation.Right;
          double barDiameter = GetBarDiameter(barType);
          // The hook shifts use the untransformed global points. The end point is shifted away
          // from the begin point after that point has already been moved, which is why the order
          // of these two calls matters.
          XYZ begPoint = new XYZ(curvXYZs[0]);
          XYZ endPoint = new XYZ(curvXYZs[curvXYZs.Size - 1]);
          begPoint = ShiftByHook(begPoint, endPoint, hookTypeBeg, barDiameter);
          endPoint = ShiftByHook(endPoint, begPoint, hookTypeEnd, barDiameter);
          // Only the X coordinates feed the chord offsets, measured from step; the end also
          // subtracts this element's oq(n) value. The offsets then widen the arc's own start and
          // end angles through GetChordAngle.
          double begOffset = begPoint.X - step;
          double endOffset = endPoint.X - (step + elementList.oq(n));
          begPoint = GeometryMath.TransformPoint(begPoint, rvtTransform);
          // The centre is brought to the height of the transformed start point so that the radius
          // is measured in the horizontal plane.
          center.Z = begPoint.Z;
          double radius = GeometryMath.Distance(begPoint, center);
          double begAngle = GetArcStartAngle(restElement);
          double endAngle = GetArcEndAngle(restElement);
          begAngle += GetChordAngle(begOffset, radius);
          endAngle += GetChordAngle(endOffset, radius);
          // создание арматурных стержней вдоль дуги окружности с определенным центром и радиусом
          if (!base.__ne3419427e3fa8138c7a8598f(objectCreation, center, vector, radius, begAngle, endAngle, orientation, barType, hookTypeBeg, hookTypeEnd, hookEndBeg, hookEndEnd))
            return false;
        }
        // траектория не является структурной
        else if (!IsStructuralCurve(localCurve))
        {
          if (!base.K6Hc3tKVad(objectCreation, localCurve, vector, barType, hookTypeBeg, hookTypeEnd, hookEndBeg, hookEndEnd))
            return false;
        }
        // траектория является структурной
        else
        {
          // получаем длину траектории
          double length = GeometryHelper.QUfobNxknb(localCurve);
          // извлекаем точки
          XYZArray points = GeometryHelper.rgVoCbdCmf(localCurve);
          // берем центральную точку
          XYZ center = new XYZ(points[0].X + (points[1].X - points[0].X) / 2.0, points[0].Y + (points[1].Y - points[0].Y) / 2.0, points[0].Z + (points[1].Z - points[0].Z) / 2.0);
          if (!base.K6Hc3tKVad(objectCreation, center, length, vector, barType, hookTypeBeg, hookTypeEnd, hookEndBeg, hookEndEnd))
            return false;
        }
        RaiseRebarAdded();
      }
      return true;
    }
    /// <summary>
    /// От точки начала по линии траектории по всему объекту с учетом крюков на концах
    /// </summary>
    /// <param name="hookOptionBeg">Головная часть по направлению движения точки в линии траектории</param>
    /// <param name="hookOptionEnd">Хвостовая часть по направлению движения точки в линии траектории</param>
    public bool CheckBarPathSegmentsFiltered(XYZArray curvXYZs, XYZ startPoint, double step, BarGroup barGroup, HookAngleOption hookOptionBeg, HookAngleOption hookOptionEnd, HookEnd hookEndBeg, HookEnd hookEndEnd, BarEnd barEnd)
    {
      // траектория должна иметь хотя бы одну линию
      if (curvXYZs.Size < 2)
        return false;
      for (int p = 0; p < elementList.Count(); p++)
      {
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(p);
        TransformRvt rvtTransform = restElement.rvtTransform;
        // объект создания
        Element objectCreation = restElement.familyInst;
        // Внутренняя траектория с учетом разворотов
        XYZArray localCurve = GeometryMath.TransformPoints(curvXYZs, rvtTransform);
        // вектор с учетом разворота
        XYZ vector = GeometryMath.TransformVector(startPoint, rvtTransform);
        // если включен показ прогресса
        if (reportProgress)
        {
          // зафиксировать шаг
          progress.Step();
        }
        // элемент является дугой
        if (restElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
        {
          REX.Common.Revit.Geometry.REXElementArc arc = restElement as REX.Common.Revit.Geometry.REXElementArc;
          // точка центра дуги после трансформации
          XYZ center = GeometryMath.TransformPoint(arc.rvtCenterPoint, rvtTransform);
          ArcOrientation orientation = arc.sideOrient ? ArcOrientation.Left : ArcOrientation.Right;
          // Unlike the typed variant, the bar diameter comes from the bar group, and the end shift
          // is done by rd using the hook angle option.
          double barDiameter = barGroup.GetDiameter();
          XYZ begPoint = new XYZ(curvXYZs[0]);
          XYZ endPoint = new XYZ(curvXYZs[curvXYZs.Size - 1]);
          begPoint = GetBias(begPoint, endPoint, hookOptionBeg, barDiameter);
          endPoint = GetBias(endPoint, begPoint, hookOptionEnd, barDiameter);
          double begOffset = begPoint.X - step;
          double endOffset = endPoint.X - (step + elementList.oq(p));
          begPoint = GeometryMath.TransformPoint(begPoint, rvtTransform);
          center.Z = begPoint.Z;
          double radius = GeometryMath.Distance(begPoint, center);
          double begAngle = GetArcStartAngle(restElement);
          double endAngle = GetArcEndAngle(restElement);
          begAngle += GetChordAngle(begOffset, radius);
          endAngle += GetChordAngle(endOffset, radius);
          // создание арматурных стержней вдоль дуги окружности с определенным центром и радиусом
          if (!base.CreateArcRebar(objectCreation, center, vector, radius, begAngle, endAngle, orientation, barGroup, hookOptionBeg, hookOptionEnd, hookEndBeg, hookEndEnd, barEnd))
            return false;
        }
        // траектория не является структурной
        else if (!IsStructuralCurve(localCurve))
        {
          if (!base.CreateFreeRebar(objectCreation, localCurve, vector, barGroup, hookOptionBeg, hookOptionEnd, hookEndBeg, hookEndEnd, barEnd))
            return false;
        }
        // траектория является структурной
        else
        {
          // получаем длину траектории
          double length = GeometryHelper.QUfobNxknb(localCurve);
          // извлекаем точки
          XYZArray points = GeometryHelper.rgVoCbdCmf(localCurve);
          // берем центральную точку
          XYZ center = new XYZ(points[0].X + (points[1].X - points[0].X) / 2.0, points[0].Y + (points[1].Y - points[0].Y) / 2.0, points[0].Z + (points[1].Z - points[0].Z) / 2.0);
          if (!base.CreateFreeRebar(objectCreation, center, length, vector, barGroup, hookOptionBeg, hookOptionEnd, hookEndBeg, hookEndEnd, barEnd))
            return false;
        }
        RaiseRebarAdded();
      }
      return true;
    }
    /// <summary>
    /// От точки начала по линии траектории по всему объекту с учетом крюков на концах.
    /// Стержни создаются на заданных элементах, если они указаны.
    /// </summary>
    /// <param name="hookTypeBeg">Головная часть по направлению движения точки в линии траектории</param>
    /// <param name="hookTypeEnd">Хвостовая часть по направлению движения точки в линии траектории</param>
    public bool CheckBarPathSegmentsWithElements(XYZArray curvXYZs, XYZ startPoint, double step, RebarBarType barType, RebarHookType hookTypeBeg, RebarHookType hookTypeEnd, HookEnd hookEndBeg, HookEnd hookEndEnd, System.Collections.Generic.List<Element> elements)
    {
      // траектория имеет меньше двух точек
      if (curvXYZs.Size < 2)
        return false;
      for (int p = 0; p < elementList.Count(); p++)
      {
        // получаем объект
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(p);
        TransformRvt rvtTransform = restElement.rvtTransform;
        // объект создания
        Element objectCreation = restElement.familyInst;
        // заданный элемент заменяет объект создания
        if (elements.Count > p)
          objectCreation = elements[p];
        // Внутренняя траектория с учетом разворотов
        XYZArray localCurve = GeometryMath.TransformPoints(curvXYZs, rvtTransform);
        // вектор с учетом разворота
        XYZ vector = GeometryMath.TransformVector(startPoint, rvtTransform);
        // если включен показ прогресса
        if (reportProgress)
        {
          // зафиксировать шаг
          progress.Step();
        }
        // элемент является дугой
        if (restElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
        {
          REX.Common.Revit.Geometry.REXElementArc arc = restElement as REX.Common.Revit.Geometry.REXElementArc;
          // точка центра дуги после трансформации
          XYZ center = GeometryMath.TransformPoint(arc.rvtCenterPoint, rvtTransform);
          ArcOrientation orientation = arc.sideOrient ? ArcOrientation.Left : ArcOrientation.Right;
          double barDiameter = GetBarDiameter(barType);
          XYZ begPoint = new XYZ(curvXYZs[0]);
          XYZ endPoint = new XYZ(curvXYZs[curvXYZs.Size - 1]);
          begPoint = ShiftByHook(begPoint, endPoint, hookTypeBeg, barDiameter);
          endPoint = ShiftByHook(endPoint, begPoint, hookTypeEnd, barDiameter);
          double begOffset = begPoint.X - step;
          double endOffset = endPoint.X - (step + elementList.oq(p));
          begPoint = GeometryMath.TransformPoint(begPoint, rvtTransform);
          center.Z = begPoint.Z;
          double radius = GeometryMath.Distance(begPoint, center);
          double begAngle = GetArcStartAngle(restElement);
          double endAngle = GetArcEndAngle(restElement);
          begAngle += GetChordAngle(begOffset, radius);
          endAngle += GetChordAngle(endOffset, radius);
          // создание арматурных стержней вдоль дуги окружности с определенным центром и радиусом
          if (!base.__ne3419427e3fa8138c7a8598f(objectCreation, center, vector, radius, begAngle, endAngle, orientation, barType, hookTypeBeg, hookTypeEnd, hookEndBeg, hookEndEnd))
            return false;
        }
        // траектория не является структурной
        else if (!IsStructuralCurve(localCurve))
        {
          if (!base.K6Hc3tKVad(objectCreation, localCurve, vector, barType, hookTypeBeg, hookTypeEnd, hookEndBeg, hookEndEnd))
            return false;
        }
        // траектория является структурной
        else
        {
          // получаем длину траектории
          double length = GeometryHelper.QUfobNxknb(localCurve);
          // извлекаем точки
          XYZArray points = GeometryHelper.rgVoCbdCmf(localCurve);
          // берем центральную точку
          XYZ center = new XYZ(points[0].X + (points[1].X - points[0].X) / 2.0, points[0].Y + (points[1].Y - points[0].Y) / 2.0, points[0].Z + (points[1].Z - points[0].Z) / 2.0);
          if (!base.K6Hc3tKVad(objectCreation, center, length, vector, barType, hookTypeBeg, hookTypeEnd, hookEndBeg, hookEndEnd))
            return false;
        }
        RaiseRebarAdded();
      }
      return true;
    }
    /// <summary>
    /// От точки начала по линии траектории по всему объекту с учетом крюков на концах.
    /// Стержни создаются на заданных элементах, если они указаны.
    /// </summary>
    /// <param name="hookOptionBeg">Головная часть по направлению движения точки в линии траектории</param>
    /// <param name="hookOptionEnd">Хвостовая часть по направлению движения точки в линии траектории</param>
    public bool CheckBarPathSegmentsWithElementsFiltered(XYZArray curvXYZs, XYZ startPoint, double step, BarGroup barGroup, HookAngleOption hookOptionBeg, HookAngleOption hookOptionEnd, HookEnd hookEndBeg, HookEnd hookEndEnd, System.Collections.Generic.List<Element> elements, BarEnd barEnd)
    {
      // траектория имеет меньше двух точек
      if (curvXYZs.Size < 2)
        return false;
      for (int r = 0; r < elementList.Count(); r++)
      {
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(r);
        TransformRvt rvtTransform = restElement.rvtTransform;
        // объект создания
        Element objectCreation = restElement.familyInst;
        // заданный элемент заменяет объект создания
        if (elements.Count > r)
          objectCreation = elements[r];
        // Внутренняя траектория с учетом разворотов
        XYZArray localCurve = GeometryMath.TransformPoints(curvXYZs, rvtTransform);
        // вектор с учетом разворота
        XYZ vector = GeometryMath.TransformVector(startPoint, rvtTransform);
        // если включен показ прогресса
        if (reportProgress)
        {
          // зафиксировать шаг
          progress.Step();
        }
        // элемент является дугой
        if (restElement.typeCurveObj == REX.Common.Revit.Geometry.REXCurveType.IS_ARC)
        {
          REX.Common.Revit.Geometry.REXElementArc arc = restElement as REX.Common.Revit.Geometry.REXElementArc;
          // точка центра дуги после трансформации
          XYZ center = GeometryMath.TransformPoint(arc.rvtCenterPoint, rvtTransform);
          ArcOrientation orientation = arc.sideOrient ? ArcOrientation.Left : ArcOrientation.Right;
          double barDiameter = barGroup.GetDiameter();
          XYZ begPoint = new XYZ(curvXYZs[0]);
          XYZ endPoint = new XYZ(curvXYZs[curvXYZs.Size - 1]);
          begPoint = GetBias(begPoint, endPoint, hookOptionBeg, barDiameter);
          endPoint = GetBias(endPoint, begPoint, hookOptionEnd, barDiameter);
          double begOffset = begPoint.X - step;
          double endOffset = endPoint.X - (step + elementList.oq(r));
          begPoint = GeometryMath.TransformPoint(begPoint, rvtTransform);
          center.Z = begPoint.Z;
          double radius = GeometryMath.Distance(begPoint, center);
          double begAngle = GetArcStartAngle(restElement);
          double endAngle = GetArcEndAngle(restElement);
          begAngle += GetChordAngle(begOffset, radius);
          endAngle += GetChordAngle(endOffset, radius);
          // создание арматурных стержней вдоль дуги окружности с определенным центром и радиусом
          if (!base.CreateArcRebar(objectCreation, center, vector, radius, begAngle, endAngle, orientation, barGroup, hookOptionBeg, hookOptionEnd, hookEndBeg, hookEndEnd, barEnd))
            return false;
        }
        // траектория не является структурной
        else if (!IsStructuralCurve(localCurve))
        {
          if (!base.CreateFreeRebar(objectCreation, localCurve, vector, barGroup, hookOptionBeg, hookOptionEnd, hookEndBeg, hookEndEnd, barEnd))
            return false;
        }
        // траектория является структурной
        else
        {
          // получаем длину траектории
          double length = GeometryHelper.QUfobNxknb(localCurve);
          // извлекаем точки
          XYZArray points = GeometryHelper.rgVoCbdCmf(localCurve);
          // берем центральную точку
          XYZ center = new XYZ(points[0].X + (points[1].X - points[0].X) / 2.0, points[0].Y + (points[1].Y - points[0].Y) / 2.0, points[0].Z + (points[1].Z - points[0].Z) / 2.0);
          if (!base.CreateFreeRebar(objectCreation, center, length, vector, barGroup, hookOptionBeg, hookOptionEnd, hookEndBeg, hookEndEnd, barEnd))
            return false;
        }
        RaiseRebarAdded();
      }
      return true;
    }
    #endregion

    #endregion
    #region 2 - Расстановка вдоль прямой

    #region Основные 
    /// <summary>
    /// Расстановка вдоль прямой по траектории, заданной массивом координат
    /// </summary>
    public bool CheckLinearBarPath(double[] xyz, double[] vector, double offsetBeg, double offsetEnd, RebarBarType barTypeBeg, RebarBarType barTypeEnd, RebarHookType hookTypeBeg, RebarHookType hookTypeEnd, int barCount)
    {
      // Only the first vector of the vector array is used. An empty array raises an index error.
      XYZArray curve = GeometryMath.ToXYZArray(xyz);
      XYZArray vectors = GeometryMath.ToXYZArray(vector);
      return CheckLinearPathSegments(curve, vectors[0], offsetBeg, offsetEnd, barTypeBeg, barTypeEnd, hookTypeBeg, hookTypeEnd, barCount);
    }
    /// <summary>
    /// Расстановка вдоль прямой по траектории, заданной массивом координат, на заданные элементы
    /// </summary>
    public bool CheckLinearBarPathWithElements(double[] xyz, double[] vector, double offsetBeg, double offsetEnd, RebarBarType barTypeBeg, RebarBarType barTypeEnd, RebarHookType hookTypeBeg, RebarHookType hookTypeEnd, int barCount, System.Collections.Generic.List<Element> elements)
    {
      XYZArray curve = GeometryMath.ToXYZArray(xyz);
      XYZArray vectors = GeometryMath.ToXYZArray(vector);
      return CheckLinearPathSegmentsWithElements(curve, vectors[0], offsetBeg, offsetEnd, barTypeBeg, barTypeEnd, hookTypeBeg, hookTypeEnd, barCount, elements);
    }
    /// <summary>
    /// Расстановка вдоль прямой для каждого элемента списка
    /// </summary>
    public bool CheckLinearPathSegments(XYZArray curvXYZs, XYZ startPoint, double offsetBeg, double offsetEnd, RebarBarType barTypeBeg, RebarBarType barTypeEnd, RebarHookType hookTypeBeg, RebarHookType hookTypeEnd, int barCount)
    {
      // траектория не имеет элементов вдоль которых создавать арматурные стержни
      if (curvXYZs.Size < 2)
        return false;
      for (int p = 0; p < elementList.Count(); p++)
      {
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(p);
        TransformRvt rvtTransform = restElement.rvtTransform;
        // объект создания
        Element objectCreation = restElement.familyInst;
        // Внутренняя траектория с учетом разворотов
        XYZArray localCurve = GeometryMath.TransformPoints(curvXYZs, rvtTransform);
        // вектор с учетом разворота
        XYZ vector = GeometryMath.TransformVector(startPoint, rvtTransform);
        // если включен показ прогресса
        if (reportProgress)
        {
          // зафиксировать шаг
          progress.Step();
        }
        // создание вдоль прямой
        if (!base.sftcO5cShX(objectCreation, localCurve, vector, offsetBeg, offsetEnd, barTypeBeg, barTypeEnd, hookTypeBeg, hookTypeEnd, barCount))
          return false;
        RaiseRebarAdded();
      }
      return true;
    }
    /// <summary>
    /// Расстановка вдоль прямой для каждого элемента списка.
    /// Стержни создаются на заданных элементах, если они указаны.
    /// </summary>
    public bool CheckLinearPathSegmentsWithElements(XYZArray curvXYZs, XYZ startPoint, double offsetBeg, double offsetEnd, RebarBarType barTypeBeg, RebarBarType barTypeEnd, RebarHookType hookTypeBeg, RebarHookType hookTypeEnd, int barCount, System.Collections.Generic.List<Element> elements)
    {
      // траектория не имеет элементов вдоль которых создавать арматурные стержни
      if (curvXYZs.Size < 2)
        return false;
      for (int r = 0; r < elementList.Count(); r++)
      {
        REX.Common.Revit.Geometry.REXElement restElement = elementList.ZiL06eZQj(r);
        TransformRvt rvtTransform = restElement.rvtTransform;
        // объект создания
        Element objectCreation = restElement.familyInst;
        if (elements.Count > r)
          objectCreation = elements[r];
        // Внутренняя траектория с учетом разворотов
        XYZArray localCurve = GeometryMath.TransformPoints(curvXYZs, rvtTransform);
        // вектор с учетом разворота
        XYZ vector = GeometryMath.TransformVector(startPoint, rvtTransform);
        // если включен показ прогресса
        if (reportProgress)
        {
          // зафиксировать шаг
          progress.Step();
        }
        // создание вдоль прямой
        if (!base.sftcO5cShX(objectCreation, localCurve, vector, offsetBeg, offsetEnd, barTypeBeg, barTypeEnd, hookTypeBeg, hookTypeEnd, barCount))
          return false;
        RaiseRebarAdded();
      }
      return true;
    }
    #endregion
    #endregion
  }
}
