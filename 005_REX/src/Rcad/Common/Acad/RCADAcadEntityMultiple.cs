/*
 * Abstract base for a wrapper that draws several model-space objects. It collects their IDs in an
 * ArrayList and computes one shared boundary from all of them through rcSys.Tool.Boundary.
 */
using DrasaRex;
using System.Collections;

using Rcad.Common.Geometry;

namespace Rcad.Common.Acad
{
	public abstract class RCADAcadEntityMultiple
	{
		protected RCADSystem rcSys;
		protected ISelrozoAcadModelSpace Model;
		protected string sAreaName;

		protected ArrayList objID;
		protected RCADBoundary objBound;
		protected bool bIsDrawn;

		abstract internal long[] DrawEntities();

		protected RCADAcadEntityMultiple(RCADSystem _sys, string _sAreaName)
		{
			this.rcSys = _sys;
			this.Model = ((ISelrozoAutoCAD)this.rcSys.ObjAcad).ActiveDocument.ModelSpace;
			this.sAreaName = _sAreaName;
			this.objID = new ArrayList();
			this.bIsDrawn = false;
		}

		//*********************************************
		#region PROPERTIES
		public long[] ID
		{
			// Builds a new long[] on every access. ToArray throws InvalidCastException if the list
			// holds anything other than boxed longs.
			get{return (long[]) this.objID.ToArray(typeof(long));}
		}

		public bool IsDrawn
		{
			get{return this.bIsDrawn;}
		}
		#endregion
		//*********************************************
		protected internal void SetBoundary()
		{
			// With no IDs this returns without a boundary, so objBound stays null and every Len
			// getter returns 0.
			if(this.objID.Count == 0)
				return;
			this.objBound = this.rcSys.Tool.Boundary(this.ID);
		}

		#region GEOMETRY
	
		[System.Runtime.CompilerServices.SpecialName]
		internal RCADBoundary GetBoundary()
		{
			if(this.objBound == null)
				this.SetBoundary();
			return this.objBound;
		}
	
		[System.Runtime.CompilerServices.SpecialName]
		internal double GetLenX()
		{
			if(this.objBound != null)
				return this.GetBoundary().LenX;
			else
				return 0;
		}
	
		[System.Runtime.CompilerServices.SpecialName]
		internal double GetLenY()
		{
			if(this.objBound != null)
				return this.GetBoundary().LenY;
			else
				return 0;
		}
	
		[System.Runtime.CompilerServices.SpecialName]
		internal double GetLenZ()
		{
			if(this.objBound != null)
				return this.GetBoundary().LenZ;
			else
				return 0;
		}
		#endregion
	}
}
