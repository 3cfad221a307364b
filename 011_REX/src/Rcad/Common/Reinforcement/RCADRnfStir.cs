/*
 * Draws a free-shape stirrup from a point list. The constructor copies optional settings from a
 * SortedList, leaving any missing key at its prior value, then calls SetHooks. DrawEntity creates
 * the object and, when ONAXIS is set, moves the contour by half a diameter to the bar axis. It
 * writes one cover per point equal to Cover, plus node covers and hooks, then registers the object
 * and returns its ID, or 0 on any failure.
 */
using System;
using DrasaRex;

namespace Rcad.Common.Reinforcement
{
	/// <summary>
	/// Стержни-хомуты, произвольной формы
	/// </summary>
	public class RCADRnfStir:RCADRnfBarEntity
	{
		#region конструкторы
		/// <summary>
		/// Конструктор
		/// </summary>
		internal RCADRnfStir(RCADSystem _sys, string _sAreaName,System.Collections.SortedList listpar):base( _sys, _sAreaName, EBarType.Stirrup)
		{
			try
			{
				if(listpar.ContainsKey("POINTS"))
				{
					ptaPoints = new RCADPointArray((RCADPointArray)listpar["POINTS"]);
				}
				if(listpar.ContainsKey("DIAMETER"))
				{
					objDiameter = (double)listpar["DIAMETER"];
				}
				if(listpar.ContainsKey("COVER"))
				{
					objCover = (double)listpar["COVER"];
				}
				if(listpar.ContainsKey("STEEL"))
				{
					objSteel = (string)listpar["STEEL"];
				}
				if(listpar.ContainsKey("ISCLOSED"))
				{
					isClosed = (bool)listpar["ISCLOSED"];
				}
        if (listpar.ContainsKey("HOOKANGLES"))
				{
          intHookAngles = (int[])listpar["HOOKANGLES"];
				}
        if(listpar.ContainsKey("ONAXIS"))
        {
          bOnAxis = (bool)listpar["ONAXIS"];
        }
		    SetHooks();
				StirrupType = EStirrupType.FreeShape;
			}
			catch
			{
				throw new System.Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
			}
		}
		#endregion

		#region поля
		/// <summary>
		/// Тип хомута
		/// </summary>
		public EStirrupType StirrupType;
		/// <summary>
		/// Замкнут ли контур
		/// </summary>
		protected bool isClosed;
    /// <summary>
    /// вырезать хомут по оси
    /// </summary>
    protected bool bOnAxis;
		#endregion

		#region методы
		/// <summary>
		/// Создать конструктив.
		/// </summary>
		/// <returns>
		/// Идентификатор соответствующего арматурного объекта или 0 если создание не удалось.
		/// </returns>
		internal override long DrawEntity()
		{
			try
			{
				irEd = rcSys.SELROZOService.CreateReinforcementEditor(this.ObjType, ERbcrEditorType.RbcrEditorCreateOnly);
				objID=irEd.Create();
				irEd.Open(1);
				pData = irEd.GetData();


				SET_MAIN_ATTRIBUTES(this.Steel, this.Diameter, this.Cover);
				SET_POSITION_MULTIPLIER(this.rcSys.Rcad.PositionMultiplier);

        // Each segment is shifted by half the diameter opposite its Normal. At inner corners the
        // new point is where the two shifted adjacent lines meet; open ends are shifted along
        // their single segment. The field is then replaced by these axis points.
        if (this.bOnAxis)
        {
          RCADPointArray ptaAxis = new RCADPointArray();
          RCADPoint pt = null;
          for (int i = 0; i < this.ptaPoints.Count; i++)
          {
            // For a closed contour the first and last points coincide, so the neighbours wrap past
            // the duplicate. With five points p0..p3 and p4 = p0, i = 0 uses iOld 3 and iNew 1,
            // and i = 4 gives the same corner.
            int iOld = i == 0 ? this.ptaPoints.Count - 2 : i - 1;
            int iNew = i == this.ptaPoints.Count - 1 ? 1 : i + 1;
            if (i == 0 && !isClosed)
            {
              RCADVector vecAut = new RCADVector(this.ptaPoints[i], this.ptaPoints[i + 1]);
              vecAut = vecAut.Normal * (-this.Diameter / 2.0);
              pt = this.ptaPoints[i] + vecAut.ToPoint();
            }
            else if (i == this.ptaPoints.Count - 1 && !isClosed)
            {
              RCADVector vecAdd = new RCADVector(this.ptaPoints[i - 1], this.ptaPoints[i]);
              vecAdd = vecAdd.Normal * (-this.Diameter / 2.0);
              pt = this.ptaPoints[i] + vecAdd.ToPoint();
            }
            else
            {
              RCADVector vecAut = new RCADVector(this.ptaPoints[iOld], this.ptaPoints[i]);
              RCADVector vecAutOffset = vecAut.Normal * (-this.Diameter / 2.0);
              vecAut = new RCADVector(this.ptaPoints[iOld] + vecAutOffset.ToPoint(),
                this.ptaPoints[i] + vecAutOffset.ToPoint());
              RCADVector vecAdd = new RCADVector(this.ptaPoints[i], this.ptaPoints[iNew]);
              RCADVector vecAddOffset = vecAdd.Normal * (-this.Diameter / 2.0);
              vecAdd = new RCADVector(this.ptaPoints[i] + vecAddOffset.ToPoint(), 
                this.ptaPoints[iNew] + vecAddOffset.ToPoint());
              pt = RCADGeom.Intersection(vecAut.ToLine(), vecAdd.ToLine());
            }
            ptaAxis.Add(pt);
          }
          this.ptaPoints = new RCADPointArray(ptaAxis);
        }
        // One cover per point, all equal to Cover, matching the point count after any axis shift.
        double[] dblCovers = new double[this.ptaPoints.Count];
        for (int i = 0; i < dblCovers.Length; i++)
        {
          dblCovers[i] = this.Cover;
        }
		    SET_SEGMENTS_POINTS_AND_COVERS(this.ptaPoints, dblCovers);
        SET_NODE_COVER(0, this.Cover);
        SET_NODE_COVER(this.ptaPoints.Count - 1, this.Cover);
        SET_HOOKS( this.dblHookAngles, this.HookLength);

        irEd.RefreshObject();
        irEd.RefreshEntity();

        KillEdAll();
        this.rcSys.Trash.AddReinforcementObject( this.sAreaName, this.ID, this.ObjType);

        SetBoundary();
				
        bIsDrawn = true;

        return ID;
      }
			catch
			{
        // Any failure returns 0 rather than throwing, as the summary above states.
        return 0;
			}
		}
		#endregion
	}
}
