/*
 * Factory for drawing wrappers bound to one RCADSystem: polylines, circles, dimensions, texts,
 * hatches, zigzags and lean-concrete shapes. Each overload without an area argument takes the area
 * name from rcSys.Trash.Vt4EfSPNS() and passes it to the full overload. These methods only
 * construct the wrapper objects. Drawing happens later in each wrapper's own draw method, as
 * RCADCircle.DrawEntity shows. The constructor takes model space from the active document and
 * makes sure two ISO line types are loaded from "acad.lin".
 */
using System.Windows.Forms;
using System.Collections;
using DrasaRex;
using Rcad.Common.Geometry;

namespace Rcad.Common.Acad
{
	public class RCADAcadDraw
	{
		private RCADSystem rcSys;
		private ISelrozoAcadModelSpace Model;

		//*********************************************
		#region CONSTRUCTORS
		public RCADAcadDraw(RCADSystem _sys)
		{
			this.rcSys = _sys;
			this.Model = ((ISelrozoAutoCAD)this.rcSys.ObjAcad).ActiveDocument.ModelSpace;

			// Any failure while checking or loading line types is swallowed, so construction
			// always completes. A missing line type is then only noticed when an entity uses it.
			try
			{
				if(!this.IsLineTypeLoaded(ELineType.ACAD_ISO10W100))
				{
					this.rcSys.ThisDrawing.LineTypes.Load(
						ELineType.ACAD_ISO10W100.ToString(), "acad.lin");
				}
				if(!this.IsLineTypeLoaded(ELineType.ACAD_ISO03W100))
				{
					this.rcSys.ThisDrawing.LineTypes.Load(
						ELineType.ACAD_ISO03W100.ToString(), "acad.lin");
				}
			}
			catch{}
		}

		private bool IsLineTypeLoaded(ELineType a)
		{
			// The line type collection is walked with a 1-based index up to and including Count.
			// Each entry's name is compared with the enum member's ToString() text.
			for(int i = 1; i <= this.rcSys.ThisDrawing.LineTypes.Count; i++)
			{
				if(this.rcSys.ThisDrawing.LineTypes[i].name == a.ToString())
					return true;
			}
			return false;
		}
		#endregion
		//*********************************************
		#region Polyline class
		public RCADPolyline Polyline(RCADPointArray _points)
		{
			return this.Polyline(_points, this.rcSys.Trash.Vt4EfSPNS());
		}
		public RCADPolyline Polyline(RCADPointArray _points, string _area)
		{
			return new RCADPolyline(this.rcSys, _area, _points);
		}

		public RCADPolyline Polyline(RCADPointArray _points, ELineType _line)
		{
			return this.Polyline(_points, _line, this.rcSys.Trash.Vt4EfSPNS());
		}
		public RCADPolyline Polyline(RCADPointArray _points, ELineType _line, string _area)
		{
			return new RCADPolyline(this.rcSys, _area, _points, _line);
		}
		#endregion
		//*********************************************
		#region Circle class
		public RCADCircle Circle(RCADPoint _center, double _radius)
		{
			return this.Circle(_center, _radius, this.rcSys.Trash.Vt4EfSPNS());
		}
		public RCADCircle Circle(RCADPoint _center, double _radius, string _area)
		{
			return new RCADCircle(this.rcSys, _area, _center, _radius);
		}
		#endregion
		//*********************************************
		#region Dimension class
		public RCADDimension Dimension(SortedList param)
		{
			return this.Dimension(param, this.rcSys.Trash.Vt4EfSPNS());
		}
		public RCADDimension Dimension(SortedList param, string _area)
		{
			return new RCADDimension(this.rcSys, _area, param);
		}
		#endregion
		//*********************************************
		#region Text class
		public RCADText Text(SortedList param)
		{
			return this.Text(param, this.rcSys.Trash.Vt4EfSPNS());
		}
		public RCADText Text(SortedList param, string _area)
		{
			return new RCADText(this.rcSys, _area, param);
		}
		#endregion
		//*********************************************
		#region Hatch class
		public RCADHatch Hatch(RCADPointArray points)
		{
			return this.Hatch(points, this.rcSys.Trash.Vt4EfSPNS());
		}

		public RCADHatch Hatch(RCADPointArray points, string area)
		{
			// The overloads without a scale pass 0 as the hatch scale.
			return new RCADHatch(this.rcSys, area, points, 0);
		}

		public RCADHatch Hatch(RCADPointArray points, double scale)
		{
			return this.Hatch(points, scale, this.rcSys.Trash.Vt4EfSPNS());
		}

		public RCADHatch Hatch(RCADPointArray points, double scale, string area)
		{
			return new RCADHatch(this.rcSys, area, points, scale);
		}
		#endregion
		//*********************************************
		#region ZigZag class
		public RCADZigZag ZigZag(RCADPointArray points, double ziglen)
		{
			return this.ZigZag(points, ziglen, this.rcSys.Trash.Vt4EfSPNS());
		}
		public RCADZigZag ZigZag(RCADPointArray points, double ziglen, string area)
		{
			return new RCADZigZag(this.rcSys, area, points, ziglen);
		}
		#endregion
		//*********************************************
		#region LeanConcrete class
		public RCADLeanConcrete LeanConcrete(RCADPointArray points, double thick)
		{
			return this.LeanConcrete(points, thick, this.rcSys.Trash.Vt4EfSPNS());
		}
		public RCADLeanConcrete LeanConcrete(RCADPointArray points, double thick, string area)
		{
			return new RCADLeanConcrete(this.rcSys, area, points, thick);
		}
		#endregion
	}
}
