using System;
using System.Collections;
using DrasaRex;

namespace Rcad.Common.Acad
{
	/// <summary>
	/// AutoCAD에 그린 객체와 연관된 모든 객체들의 공통 상위 객체입니다.
	/// </summary>
	public abstract class RCADAcadEntity
	{
		protected RCADSystem rcSys;
		protected ISelrozoAcadModelSpace Model;
		protected string sAreaName;
		protected long objID;
		protected RCADBoundary objBound;
		protected bool bIsDrawn;

		/// <summary>
		/// Base for a wrapper that draws exactly one AutoCAD object. The ID stays 0 until
		/// DrawEntity succeeds.
		/// </summary>
		protected RCADAcadEntity(RCADSystem _sys, string _sAreaName)
		{
			rcSys = _sys;
			Model = ((DrasaRex.ISelrozoAutoCAD)(rcSys.ObjAcad)).ActiveDocument.ModelSpace;
			sAreaName = _sAreaName;

			bIsDrawn = false;
		}

		/// <summary>
		/// Draws the object and returns its AutoCAD ID, or 0 on failure.
		/// </summary>
		internal abstract long DrawEntity();

		/// <summary>
		/// 그린 객체의 AutoCAD ID
		/// </summary>
		public long ID
		{
			get { return objID; }
		}

		/// <summary>
		/// 그려진 상태이면 true입니다.
		/// </summary>
		public bool IsDrawn
		{
			get { return bIsDrawn; }
		}

		#region 보조 속성

		/// <summary>
		/// 그려진 객체의 경계면 정보가 저장된 객체입니다.
		/// </summary>
		protected internal void SetBoundary()
		{
			// An ID of 0 means nothing has been drawn, so there is no extent to measure.
			if (ID == 0)
			{
				throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantGetBound);
			}
			objBound = rcSys.Tool.Boundary(ID);
		}

		/// <summary>
		/// AutoCAD에 그린 객체의 경계면 정보가 담긴 객체입니다.
		/// </summary>
		internal RCADBoundary GetBoundary()
		{
			// The bounds are computed lazily on first request and then cached.
			if (objBound == null)
				SetBoundary();
			return objBound;
		}

		/// <summary>
		/// AutoCAD에 그린 객체의 X축 길이입니다. Bound가 만들어지지 않은 상황에서 호출하면 0이 호출됩니다.
		/// </summary>
		internal double GetWidth()
		{
			// Width, height and depth return 0 until the bounds exist. They never compute the
			// bounds themselves.
			if (objBound == null)
				return 0;
			return GetBoundary().LenX;
		}

		/// <summary>
		/// AutoCAD에 그린 객체의 Y축 길이입니다. Bound가 만들어지지 않은 상황에서 호출하면 0이 호출됩니다.
		/// </summary>
		internal double GetHeight()
		{
			if (objBound == null)
				return 0;
			return GetBoundary().LenY;
		}

		/// <summary>
		/// AutoCAD에 그린 객체의 Z축 길이입니다. Bound가 만들어지지 않은 상황에서 호출하면 0이 호출됩니다.
		/// </summary>
		internal double GetDepth()
		{
			if (objBound == null)
				return 0;
			return GetBoundary().LenZ;
		}

		#endregion
	}

	/// <summary>
	/// AutoCAD에 복수의 객체들을 그린 객체들의 상위 클래스입니다.
	/// </summary>
	public abstract class RCADAcadEntityMultiple
	{
		protected RCADSystem rcSys;
		protected ISelrozoAcadModelSpace Model;
		protected string sAreaName;
		protected ArrayList objID;
		protected RCADBoundary objBound;
		protected bool bIsDrawn;

		/// <summary>
		/// Base for a wrapper that draws several AutoCAD objects and keeps every ID for combined
		/// bounds and erasing.
		/// </summary>
		protected RCADAcadEntityMultiple(RCADSystem _sys, string _sAreaName)
		{
			rcSys = _sys;
			Model = ((DrasaRex.ISelrozoAutoCAD)(rcSys.ObjAcad)).ActiveDocument.ModelSpace;
			sAreaName = _sAreaName;

			objID = new ArrayList();

			bIsDrawn = false;
		}

		internal abstract long[] DrawEntities();

		#region 정보 보조 객체

		/// <summary>
		/// 그려진 객체의 AutoCAD ID입니다.
		/// </summary>
		public long[] ID
		{
			get 
			{
				// Builds a new array on each call, so changes to it do not affect the stored IDs.
				return (long[])objID.ToArray(typeof(long));
			}
		}

		/// <summary>
		/// 그리기가 완료되면 true가 됩니다.
		/// </summary>
		public bool IsDrawn
		{
			get { return bIsDrawn; }
		}

		/// <summary>
		/// 그려진 객체의 경계면 정보가 저장된 객체입니다.
		/// </summary>
		protected internal void SetBoundary()
		{
			// With no IDs, this returns quietly and leaves the bounds null, so GetBoundary can
			// return null here.
			if (objID.Count == 0) return;
			objBound = rcSys.Tool.Boundary(this.ID);
		}

		/// <summary>
		/// AutoCAD에 그린 객체의 경계면 정보가 담긴 객체입니다.
		/// </summary>
		internal RCADBoundary GetBoundary()
		{
			if (objBound == null)
				SetBoundary();
			return objBound;
		}

		/// <summary>
		/// AutoCAD에 그린 객체의 X축 길이입니다. Bound가 만들어지지 않은 상황에서 호출하면 0이 호출됩니다.
		/// </summary>
		internal double GetWidth()
		{
			if (objBound == null)
				return 0;
			return GetBoundary().LenX;
		}

		/// <summary>
		/// AutoCAD에 그린 객체의 Y축 길이입니다. Bound가 만들어지지 않은 상황에서 호출하면 0이 호출됩니다.
		/// </summary>
		internal double GetHeight()
		{
			if (objBound == null)
				return 0;
			return GetBoundary().LenY;
		}

		/// <summary>
		/// AutoCAD에 그린 객체의 Z축 길이입니다. Bound가 만들어지지 않은 상황에서 호출하면 0이 호출됩니다.
		/// </summary>
		internal double GetDepth()
		{
			if (objBound == null)
				return 0;
			return GetBoundary().LenZ;
		}

		#endregion
	}
}
