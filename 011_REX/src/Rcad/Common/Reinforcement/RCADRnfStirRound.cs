/*
 * Draws a circular stirrup from a centre and radius, optionally opened by a lap splice. The
 * constructor reads CENTER, RADIUS and LAPSPLICE on top of the free-shape settings. DrawEntity
 * always creates a stirrup-type object with stirrup type 1, whatever ObjType holds, and registers
 * it under that type. It returns the ID, or 0 on failure.
 */
using System;
using DrasaRex;

namespace Rcad.Common.Reinforcement
{
	/// <summary>
	/// Построение круглого контура
	/// </summary>
	public class RCADRnfStirRound:RCADRnfStir
	{
		#region поля
		public  double Radius;
		public  RCADPoint Center;
		/// <summary>
		/// Длина перепуска (если задана - то колцо раскрывается) 
		/// </summary>
		protected double LapSplice;
		#endregion

		#region конструкторы
		/// <summary>
		/// Конструктор
		/// </summary>
		internal RCADRnfStirRound(RCADSystem _sys, string _sAreaName, System.Collections.SortedList listpar):base( _sys, _sAreaName, listpar)
		{
			try
			{
				if(listpar.ContainsKey("CENTER"))
				{
					// The centre is stored as a new RCADPoint built from the passed one.
					Center= new RCADPoint((RCADPoint)listpar["CENTER"]);
				}
				if(listpar.ContainsKey("RADIUS"))
				{
					Radius = (double)listpar["RADIUS"];
				}
				if(listpar.ContainsKey("LAPSPLICE"))
				{
					LapSplice = (double)listpar["LAPSPLICE"];
				}
        

				StirrupType = EStirrupType.Round;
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
				irEd = rcSys.SELROZOService.CreateReinforcementEditor(ERbcrObjectType.RbcrBarStirrupType, ERbcrEditorType.RbcrEditorCreateOnly);
				objID = irEd.Create();
				irEd.Open(1);

				pData = irEd.GetData();

				SET_MAIN_ATTRIBUTES(Steel, Diameter, Cover);
				SET_STIRRUP_TYPE(1);
				SET_POSITION_MULTIPLIER(rcSys.Rcad.PositionMultiplier);
				SET_ROUND_STIRRUP_POINTS(Center, Radius, Cover);
				SET_HOOKS( dblHookAngles, HookLength);
				SET_LAP(LapSplice);

				irEd.RefreshObject();
				irEd.RefreshEntity();
        
				KillEdAll();
        // Registered explicitly under the stirrup type, matching the editor created above rather
        // than ObjType.
        rcSys.Trash.AddReinforcementObject( sAreaName, ID, ERbcrObjectType.RbcrBarStirrupType);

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
