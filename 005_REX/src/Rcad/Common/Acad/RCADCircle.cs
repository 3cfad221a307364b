/*
 * Circle wrapper that adds a circle to model space with the basic RCAD layer and ByLayer colour
 * and line type. It then records the ID and boundary and registers the object with Trash under its
 * area. DrawEntity returns the ID, or 0 on any failure.
 */
using System;
using DrasaRex;

using Rcad.Common.Geometry;

namespace Rcad.Common.Acad
{
	public class RCADCircle : RCADAcadEntity
	{
		private RCADPoint center;
		private double radius;

		internal RCADCircle(RCADSystem _sys, string _sAreaName, RCADPoint _point, double _radius) : base(_sys, _sAreaName)
		{
			// A new RCADPoint is built from _point, so this wrapper does not hold the caller's
			// point object.
			this.center = new RCADPoint(_point);
			this.radius = _radius;
		}

		internal override long DrawEntity()
		{
			try
			{
				ISelrozoAcadCircle circle = this.Model.AddCircle(
					this.rcSys.Pref.Convert(this.center).ToArray(), 
					this.rcSys.Pref.Convert(this.radius));
				if(circle == null) return 0;

				circle.Layer = this.rcSys.SELROZOService.GetLayerName(ESelrozoRCADLayerType.RCAD_LAYER_BASIC);
				circle.Color = ESelrozoAcadColor.SELROZO_ACAD_COLOR_BYLAYER;
				circle.Linetype = "ByLayer";
				circle.LinetypeScale = this.rcSys.Pref.RBCR.LineScale;
				circle.Update();

				this.objID = circle.ObjectID;
				this.bIsDrawn = true;

				// This must come after objID is set, because SetBoundary throws on ID 0. That
				// exception is caught below and turns into a return value of 0.
				this.SetBoundary();
				this.rcSys.Trash.vmAq7Ek5b(this.sAreaName, this.ID, EAcadObjectType.CIRCLE);

				return this.ID;
			}
			catch
			{
				return 0;
			}
		}

		public RCADPoint Center
		{
			get{return this.center;}
		}

		public double Radius
		{
			get{return this.radius;}
		}
	}
}
