/*
 * Builds a crossing-type object that spreads the bar BarID along a boundary in zones, then links
 * that bar back to the new object. DrawEntity writes the boundary points with the bar's first
 * segment cover, the direction of the first boundary edge, one point and step per zone, and the
 * shape data. It then releases the editor, opens the distributed bar by BarID and stores the new
 * object's id in the bar's soft pointer, so each refers to the other.
 */
using System;
using DrasaRex;

namespace Rcad.Common.Reinforcement
{
	public class RCADRnfSpringSide:RCADRnfDistrLinearZone
	{
		#region конструктор
		/// <summary>
		/// Конструктор
		/// </summary>
		internal RCADRnfSpringSide(RCADSystem _sys, string _sAreaName, System.Collections.SortedList listpar):base( _sys, _sAreaName, listpar)
		{
			try
			{
				// Only the object type is set here; the boundary, zones and BarID come from the
				// linear zone base.
				ObjType = ERbcrObjectType.RbcrCrossingType;
			}
			catch
			{
				throw new System.Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
			}
		}
		#endregion

        #region методы
        /// <summary>
		/// Создать конструктив
		/// </summary>
		internal override long DrawEntity()
		{
			try
			{
				irEd = this.rcSys.SELROZOService.CreateReinforcementEditor(this.ObjType, ERbcrEditorType.RbcrEditorCreateOnly);
				objID = irEd.Create();
				irEd.Open(1);
				pData = irEd.GetData();

				RebarEntities.RebarEntity par = new RebarEntities.RebarEntity(rcSys, BarID);

				// Формируем данные ////////////////////////////////////////////
				// Задаем размерность массива
				pData.SetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT", (short)this.ptaBoundary.Count);
				// Задаем точки
				double cover =rcSys.Pref.Convert( par.SegmentCovers[0] ) ;
				for(int i=0; i<this.ptaBoundary.Count; i++)
				{
					pAtt = pData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", (short)i);
					pAtt.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT", rcSys.Pref.Convert( this.ptaBoundary[i].ToArray() ) );
					pAtt.SetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_COVER", cover );
				}

				// The bar direction runs from the first to the second boundary point, so
				// ptaBoundary needs at least two points.
				RCADVector vec = new RCADVector(
										rcSys.Pref.Convert( ptaBoundary[0] ),
									 rcSys.Pref.Convert( ptaBoundary[1] ) );
				//определяем вектор стержня
				pAtt = pData.GetAttribute("RBCR_ATT_VECTOR", 0);
				pAtt.SetPoint3dValue("RBCR_PAR_POINT_POINT", vec.ToArray());


				// Задаем количество элементов последовательного расположения
				pData.SetAttributeNumber("RBCR_ATT_ZONE", (short)this.rdzZone.Length);
				this.NumBar= 0;
				RCADPoint pt = (rcSys.Pref.Convert( ptaBoundary[0] ));
				for(int i=0; i<this.rdzZone.Length; i++)
				{
					pAtt = pData.GetAttribute("RBCR_ATT_ZONE", (short)i);
					// Each zone point lies along that direction at the zone's end distance from
					// the first boundary point. For example, a start of (0,0), a second point of
					// (1000,0) and dEnd 300 give (300,0), all after unit conversion.
					RCADPoint pos = pt + (vec.Unitary.ToPoint()) * rcSys.Pref.Convert(rdzZone[i].dEnd);
					pAtt.SetPoint3dValue("RBCR_PAR_ZONEPOINT", pos.ToArray());
					pAtt.SetDoubleValue("RBCR_PAR_ROLLSTEP", rcSys.Pref.Convert(this.rdzZone[i].dSpace));
					// NumBar is reset above and ends as the sum of nBar over all zones.
					this.NumBar += this.rdzZone[i].nBar ;
				}

				// Задаются общие реквизиты
				pAtt = pData.GetAttribute("RBCR_ATT_BAR_GEN", -1);
				pAtt.SetLongValue("RBCR_PAR_BAR_TYPE", 3);
				pAtt.SetLongValue("RBCR_PAR_BAR_ETYP",4);
				pAtt.SetDoubleValue("RBCR_PAR_BAR_COV", this.rcSys.Pref.Convert(par.Cover ));

				double diam =  rcSys.Pref.Convert(par.ShapeDiameter);
				IRbcrBarNormDbCtrl diamctrl = rcSys.RBCRService.CreateBarNormDbCtrl();
				// The diameter is mapped to its normative name and then back to the real diameter;
				// both name and values are written to the shape attributes.
				string diamname = diamctrl.GetDiamNameFromDiam(diam);
				double diamReal = diamctrl.GetDiamRealFromDiamName(diamname);
				pAtt = pData.GetAttribute("RBCR_ATT_SHAPE_GEN", -1);
				pAtt.SetStringValue("RBCR_PAR_CLASS", par.ShapeClass);
				pAtt.SetStringValue("RBCR_PAR_DIAMETER", diamname);
				pAtt.SetDoubleValue("RBCR_PAR_DIAMETER", diam);
				pAtt.SetDoubleValue("RBCR_PAR_DIAMETER_REAL", diamReal);
				
				pAtt = pData.GetAttribute("RBCR_ATT_SOFTPOINTER", -1);
				pAtt.SetLongValue("RBCR_PAR_LONG", (int)this.BarID);

				irEd.RefreshObject();
 
				// Закрываем профайл
				KillEdAll();
				#region перестановка стержня
				// A second editor, on the distributed bar type, writes the back pointer on the bar
				// itself.
				this.irEd = this.rcSys.SELROZOService.CreateReinforcementEditor(ERbcrObjectType.RbcrBarDistributedType, ERbcrEditorType.RbcrEditorCreateOnly);
				irEd.SetId((int)this.BarID);
				irEd.Open(1);
				pData = irEd.GetData();
				pAtt = pData.GetAttribute("RBCR_ATT_SOFTPOINTER", -1);
				pAtt.SetLongValue("RBCR_PAR_LONG", (int)this.objID);

				irEd.RefreshObject();
 
				// Закрываем профайл
				KillEdAll();
				#endregion
        rcSys.Trash.AddReinforcementObject(this.sAreaName, this.objID, ERbcrObjectType.RbcrCrossingType);
        return objID;
      }
      catch 
      {
        // Callers get only the generic bad-data error.
        throw new System.Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
			}
		}
		#endregion
	}
}
