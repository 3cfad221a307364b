/*
 * Draws a spring as a round stirrup. It reuses the centre, radius, hooks and lap read by
 * RCADRnfStirRound, but writes them as a distributed bar with stirrup type 4, registers the object
 * and returns its ID. Any failure returns 0 instead of throwing.
 */
using System;
using DrasaRex;

namespace Rcad.Common.Reinforcement
{
	/// <summary>
	/// Строится эта шняга персонально
	/// </summary>
	public class RCADRnfSpringTop:RCADRnfStirRound
	{
        #region конструкторы
        /// <summary>
		/// Конструктор
		/// </summary>
		internal RCADRnfSpringTop(RCADSystem _sys, string _sAreaName, System.Collections.SortedList listpar):base( _sys, _sAreaName, listpar)
		{
			try
			{
				// These replace the values set by the base constructors, so the object is created
				// and registered as a distributed bar.
				ObjType = ERbcrObjectType.RbcrBarDistributedType;
				BType = EBarType.Special;
				StirrupType = EStirrupType.Spring;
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
				irEd = rcSys.SELROZOService.CreateReinforcementEditor(this.ObjType, ERbcrEditorType.RbcrEditorCreateOnly);
				objID = irEd.Create();
				irEd.Open(1);

				pData = irEd.GetData();
				
				//Формируем данные //////////////////////////////////////////////
				SET_MAIN_ATTRIBUTES(Steel, Diameter, Cover);
				SET_STIRRUP_TYPE(4);
				SET_POSITION_MULTIPLIER(rcSys.Rcad.PositionMultiplier);
				SET_ROUND_STIRRUP_POINTS(Center, Radius, Cover);
				SET_HOOKS( dblHookAngles, HookLength);
				SET_LAP(LapSplice);
				
				irEd.RefreshObject();
				irEd.RefreshEntity();
				
				// Закрываем профайл
				KillEdAll();
				rcSys.Trash.AddReinforcementObject( sAreaName, ID, ObjType);
				
				// The boundary is taken after the editor is released and the object registered.
				SetBoundary();
				
        bIsDrawn = true;

				return ID;
			}
			catch 
			{
				return 0;
			}
		}
		#endregion
	}
}
