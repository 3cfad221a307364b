using System;
using DrasaRex;

namespace Rcad.Common.Reinforcement
{
	/// <summary>
	/// Прямоугольный контур
	/// </summary>
	public class RCADRnfStirRect:RCADRnfStir
	{
        #region конструкторы
        /// <summary>
		/// Конструктор
		/// </summary>
		internal RCADRnfStirRect(RCADSystem _sys, string _sAreaName,System.Collections.SortedList param):base( _sys, _sAreaName, param)
		{
			// An open rectangle is closed by repeating its first point; a closed one is expected
			// to contain it already.
			try
			{
				//дополняем точки
				 //если не замкнут то третья точка 2й составляющей это первая точка 1й составляющей
				  if(!isClosed)
					  this.ptaPoints.Add(this.ptaPoints[0]);
			
				StirrupType = EStirrupType.Rectangular;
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
			return base.DrawEntity();
		}
		#endregion
	}
}
