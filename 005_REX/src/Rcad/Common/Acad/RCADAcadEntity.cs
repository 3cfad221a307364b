/*
 * Abstract base for a wrapper around one drawn model-space object. It keeps the system, model
 * space and area name. A subclass's DrawEntity fills objID and sets bIsDrawn. The bounding box is
 * fetched from rcSys.Tool.Boundary on demand, and the Len properties read from it.
 */
using System;
using DrasaRex;

using Rcad.Common.Geometry;

namespace Rcad.Common.Acad
{
	public abstract class RCADAcadEntity
	{
		protected RCADSystem rcSys;
		protected ISelrozoAcadModelSpace Model;
		protected string sAreaName;

		protected long objID;
		protected RCADBoundary objBound;
		protected bool bIsDrawn;

		abstract internal long DrawEntity();

		protected RCADAcadEntity(RCADSystem _sys, string _sAreaName)
		{
			this.rcSys = _sys;
			this.Model = ((ISelrozoAutoCAD)this.rcSys.ObjAcad).ActiveDocument.ModelSpace;
			this.sAreaName = _sAreaName;
			this.bIsDrawn = false;
		}

		//*********************************************
		#region PROPERTIES
		public long ID
		{
			get{return this.objID;}
		}

		public bool IsDrawn
		{
			get{return this.bIsDrawn;}
		}
		#endregion
		//*********************************************
		protected internal void SetBoundary()
		{
			// An ID of 0 means nothing has been drawn, so asking for a boundary before drawing
			// throws.
			if(this.ID == 0)
				throw new Exception(RCADTXT.Hf2MafemC() + RCADTXT.pl());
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
			// This checks objBound directly rather than calling GetBoundary, so it returns 0 until
			// some earlier call has set the boundary. It never triggers the fetch itself.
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
