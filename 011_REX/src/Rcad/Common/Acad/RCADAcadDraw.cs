using System.Collections;

namespace Rcad.Common.Acad
{
	/// <summary>
	///AutoCAD 명령어를 대체하기 위한 래핑 소스
	/// </summary>
	public class RCADAcadDraw
	{
		private RCADSystem rcSys;
		private DrasaRex.ISelrozoAcadModelSpace modelSpace;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="_sys">RCAD System</param>
		public RCADAcadDraw(RCADSystem _sys)
		{
			rcSys = _sys;
			modelSpace = ((DrasaRex.ISelrozoAutoCAD)(rcSys.ObjAcad)).ActiveDocument.ModelSpace;

			try
			{
				// Both line types are loaded from acad.lin only when missing, because loading one
				// that already exists would fail.
				if (!IsLineTypeLoaded(ELineType.ACAD_ISO10W100))
				{
					rcSys.ThisDrawing.LineTypes.Load(((ELineType)ELineType.ACAD_ISO10W100).ToString(), "acad.lin");
				}

				if (!IsLineTypeLoaded(ELineType.ACAD_ISO03W100))
				{
					rcSys.ThisDrawing.LineTypes.Load(((ELineType)ELineType.ACAD_ISO03W100).ToString(), "acad.lin");
				}
			}
			catch {}
		}

		/// <summary>
		/// Returns true when a line type with the enum's name is already in the drawing.
		/// </summary>
		private bool IsLineTypeLoaded(ELineType lineType)
		{
			// The line type collection is walked from 1 to Count inclusive, so it is 1-based here.
			for (int i = 1; i <= rcSys.ThisDrawing.LineTypes.Count; i++)
			{
				if (rcSys.ThisDrawing.LineTypes[i].name == ((ELineType)lineType).ToString())
					return true;
			}
			return false;
		}
		/// <summary>
		/// AutoCAD 폴리라인을 그립니다.
		/// </summary>
		/// <param name="_points">폴리라인을 그리는 순서대로 점이 기록된 배열</param>
		/// <returns>폴리라인 객체</returns>
		public RCADPolyline Polyline(RCADPointArray _points)
		{
			// Without an area argument, every drawing method uses the area name from
			// rcSys.Trash.DefaultAreaName().
			return Polyline(_points, rcSys.Trash.DefaultAreaName());
		}

		/// <summary>
		/// AutoCAD 폴리라인을 그립니다.
		/// </summary>
		/// <param name="_points">폴리라인을 그리는 순서대로 점이 기록된 배열</param>
		/// <param name="_area">폴리라인이 그려지는, 한번에 지워질 수 있는 영역</param>
		/// <returns>폴리라인 객체</returns>
		public RCADPolyline Polyline(RCADPointArray _points, string _area)
		{
			// Returns the wrapper object. The area name is kept on it so everything in one area
			// can be erased together.
			return new RCADPolyline(rcSys, _area, _points);
		}

		/// <summary>
		/// AutoCAD 폴리라인을 그립니다.
		/// </summary>
		/// <param name="_points">폴리라인을 그리는 순서대로 점이 기록된 배열</param>
		/// <param name="_line">그리는 폴리라인의 선 종류</param>
		/// <returns>폴리라인 객체</returns>
		public RCADPolyline Polyline(RCADPointArray _points, ELineType _line)
		{
			return Polyline(_points, _line, rcSys.Trash.DefaultAreaName());
		}

		/// <summary>
		/// AutoCAD 폴리라인을 그립니다.
		/// </summary>
		/// <param name="_points">폴리라인을 그리는 순서대로 점이 기록된 배열</param>
		/// <param name="_line">그리는 폴리라인의 선 종류</param>
		/// <param name="_area">폴리라인이 그려지는, 한번에 지워질 수 있는 영역</param>
		/// <returns>폴리라인 객체</returns>
		public RCADPolyline Polyline(RCADPointArray _points, ELineType _line, string _area)
		{
			return new RCADPolyline(rcSys, _area, _points, _line);
		}

		/// <summary>
		/// AutoCAD에 원을 그립니다.
		/// </summary>
		/// <param name="_center">원의 중심점</param>
		/// <param name="_radius">원의 반지름</param>
		/// <returns>원 객체</returns>
		public RCADCircle Circle(RCADPoint _center, double _radius)
		{
			return Circle(_center, _radius, rcSys.Trash.DefaultAreaName());
		}

		/// <summary>
		/// AutoCAD에 원을 그립니다.
		/// </summary>
		/// <param name="_center">원의 중심점</param>
		/// <param name="_radius">원의 반지름</param>
		/// <param name="_area">원이 그려지는, 한번에 지워질 수 있는 영역</param>
		/// <returns>원 객체</returns>
		public RCADCircle Circle(RCADPoint _center, double _radius, string _area)
		{
			return new RCADCircle(rcSys, _area, _center, _radius);
		}

		/// <summary>
		/// AutoCAD에 치수를 그립니다.
		/// </summary>
		/// <param name="param">치수의 정보가 Key, Value 형태로 저장되어 있는 SortedList</param>
		/// <returns>치수 객체</returns>
		public RCADDimension Dimension(SortedList param)
		{
			return Dimension(param, rcSys.Trash.DefaultAreaName());
		}

		/// <summary>
		/// AutoCAD에 치수를 그립니다.
		/// </summary>
		/// <param name="param">치수의 정보가 Key, Value 형태로 저장되어 있는 SortedList</param>
		/// <param name="_area">치수가 그려지는, 한번에 지워질 수 있는 영역</param>
		/// <returns>치수 객체</returns>
		public RCADDimension Dimension(SortedList param, string _area)
		{
			return new RCADDimension(rcSys, _area, param);
		}

		/// <summary>
		/// AutoCAD에 글자를 그립니다. 
		/// </summary>
		/// <param name="param">글자의 정보가 Key, Vaule 형태로 저장되어 있는 SortedList</param>
		/// <returns>텍스트 객체</returns>
		public RCADText Text(SortedList param)
		{
			return Text(param, rcSys.Trash.DefaultAreaName());
		}

		/// <summary>
		/// AutoCAD에 글자를 그립니다. 
		/// </summary>
		/// <param name="param">글자의 정보가 Key, Vaule 형태로 저장되어 있는 SortedList</param>
		/// <param name="_area">글자가 그려지는, 한번에 지워질 수 있는 영역</param>
		/// <returns>텍스트 객체</returns>
		public RCADText Text(SortedList param, string _area)
		{
			return new RCADText(rcSys, _area, param);
		}

		/// <summary>
		/// AutoCAD에 단면을 표현하는 해치 객체를 만듭니다.
		/// </summary>
		/// <param name="points">해치가 그려지는 영역. 순서대로 점이 기록된 배열</param>
		/// <returns>해치 객체</returns>
		public RCADHatch Hatch(RCADPointArray points)
		{
			return Hatch(points, rcSys.Trash.DefaultAreaName());
		}


		/// <summary>
		/// AutoCAD에 단면을 표현하는 해치 객체를 만듭니다.
		/// </summary>
		/// <param name="points">해치가 그려지는 영역. 순서대로 점이 기록된 배열</param>
		/// <param name="area">해치가 그려지는, 한번에 지워질 수 있는 영역</param>
		/// <returns>해치 객체</returns>
		public RCADHatch Hatch(RCADPointArray points, string area)
		{
			// A scale of 0.0 means the standard scale of the active drawing standard is used.
			return new RCADHatch(rcSys, area, points, 0.0);
		}

		/// <summary>
		/// AutoCAD에 단면을 표현하는 해치 객체를 만듭니다.
		/// </summary>
		/// <param name="points">해치가 그려지는 영역. 순서대로 점이 기록된 배열</param>
		/// <param name="scale">해치 문양의 축척. 0이면 사용 표준의 축척을 사용합니다.</param>
		/// <returns>해치 객체</returns>
		public RCADHatch Hatch(RCADPointArray points, double scale)
		{
			return Hatch(points, scale, rcSys.Trash.DefaultAreaName());
		}

		/// <summary>
		/// AutoCAD에 단면을 표현하는 해치 객체를 만듭니다.
		/// </summary>
		/// <param name="points">해치가 그려지는 영역. 순서대로 점이 기록된 배열</param>
		/// <param name="scale">해치 문양의 축척. 0이면 사용 표준의 축척을 사용합니다.</param>
		/// <param name="area">해치가 그려지는, 한번에 지워질 수 있는 영역</param>
		/// <returns>해치 객체</returns>
		public RCADHatch Hatch(RCADPointArray points, double scale, string area)
		{
			return new RCADHatch(rcSys, area, points, scale);
		}

		/// <summary>
		/// 지그재그 객체에 대한 설명
		/// </summary>
		/// <param name="points">지그재그가 그려지는 영역. 순서대로 점이 기록된 배열</param>
		/// <param name="ziglen">지그재그 폭</param>
		/// <returns>지그재그 객체</returns>
		public RCADZigZag ZigZag(RCADPointArray points, double ziglen)
		{
			return ZigZag(points, ziglen, rcSys.Trash.DefaultAreaName());
		}

		/// <summary>
		/// 지그재그 객체에 대한 설명
		/// </summary>
		/// <param name="points">지그재그가 그려지는 영역. 순서대로 점이 기록된 배열</param>
		/// <param name="ziglen">지그재그 폭</param>
		/// <param name="area">지그재그가 그려지는, 한번에 지워질 수 있는 영역</param>
		/// <returns>지그재그 객체</returns>
		public RCADZigZag ZigZag(RCADPointArray points, double ziglen, string area)
		{
			// ziglen sets the width of each zigzag step along the given points.
			return new RCADZigZag(rcSys, area, points, ziglen);
		}

		/// <summary>
		/// 사절 객체
		/// </summary>
		/// <param name="points">사절이 그려지는 영역. 순서대로 점이 기록된 배열</param>
		/// <param name="thick">콘크리트 두께</param>
		/// <returns>사절 객체</returns>
		public RCADLeanConcrete LeanConcrete(RCADPointArray points, double thick)
		{
			return LeanConcrete(points, thick, rcSys.Trash.DefaultAreaName());
		}

		/// <summary>
		/// 사절 객체
		/// </summary>
		/// <param name="points">사절이 그려지는 영역. 순서대로 점이 기록된 배열</param>
		/// <param name="thick">콘크리트 두께</param>
		/// <param name="area">사절이 그려지는, 한번에 지워질 수 있는 영역</param>
		/// <returns>사절 객체</returns>
		public RCADLeanConcrete LeanConcrete(RCADPointArray points, double thick, string area)
		{
			// thick is the concrete thickness used to build the lean-concrete layer from the
			// points.
			return new RCADLeanConcrete(rcSys, area, points, thick);
		}
	}
}
