/*
 * Base for single reinforcement entities drawn through the SELROZO editor API. During a draw,
 * subclasses keep the editor, its data and the current attribute in the shared fields. ObjType
 * must be set before GetNewRbcrObjectData will create an object, and KillEdAll closes and releases
 * the COM editors afterwards.
 */
using System;
using System.Runtime.InteropServices;
using DrasaRex;
#region USINGS

using Rcad.Common.Acad;

#endregion USINGS


namespace Rcad.Common.Reinforcement
{
    /// <summary>
    /// Summary description of RCADRnfEntity.		
    /// </summary>
    public abstract class RCADRnfEntity : RCADAcadEntity
    {
        //<VARIABLES>
        #region VARIABLES

        // SELROZO API objects
        protected IRbcrDbEditor irEd;
        protected ISelrozoDbEditor itEd;
        protected ISelrozoData pData;
        /// <summary>
        /// The current attribute; each GetAttribute call replaces it, so it is valid only until the
        /// next call.
        /// </summary>
        protected ISelrozoAttribute pAtt;

        protected ERbcrObjectType ObjType;

        #endregion
        //</VARIABLES>


        //<CONSTRUCTORS>
        #region CONSTRUCTORS
        public RCADRnfEntity(RCADSystem _sys, string _sAreaName) :
            base(_sys, _sAreaName)
        {
            // Invalid until a subclass sets its type; GetNewRbcrObjectData refuses to create an
            // object before then.
            ObjType = ERbcrObjectType.RbcrObjectInvalid;
        }
        #endregion
        //</CONSTRUCTORS>




        //<METHODS>
        #region METHODS
        #region NON-ABSTRACT

        protected void SET_POSITION_MULTIPLIER(int n)
        {
            try
            {
                // Needs pData from an open editor; if pData is null or the call fails, the generic
                // bad-data error is thrown.
                this.pAtt = this.pData.GetAttribute("RBCR_ATT_POSITIONMULTIPLIER", -1);
                this.pAtt.SetLongValue("RBCR_PAR_LONG_LONG", n);
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
            }
        }

        #endregion NON-ABSTRACT
        #region PRIVATE

        ///<summary>
        ///		Summary description of KillEdAll.		
        ///</summary>
        protected void KillEdAll()
        {
            // The data and attribute handles are dropped first. Then each editor that is set is
            // closed and, if it is a COM object, its runtime callable wrapper is released instead
            // of waiting for garbage collection.
            this.pAtt = null;
            this.pData = null;
            if (this.irEd != null)
            {
                this.irEd.Close();
                if (Marshal.IsComObject(this.irEd)) Marshal.ReleaseComObject(this.irEd);
            }
            this.irEd = null;
            if (this.itEd != null)
            {
                this.itEd.Close();
                if (Marshal.IsComObject(this.itEd)) Marshal.ReleaseComObject(this.itEd);
            }
            this.itEd = null;
        }

        protected ISelrozoData GetNewRbcrObjectData()
        {
            if (this.ObjType != ERbcrObjectType.RbcrObjectInvalid)
            {
                irEd = rcSys.SELROZOService.CreateReinforcementEditor(ObjType, ERbcrEditorType.RbcrInstanceSDbEditorType);
                // Stores the new object id, then opens the editor so its data can be read.
                objID = irEd.Create();
                irEd.Open(1);
                return irEd.GetData();
            }
            else
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
            }
            
        }

        #endregion PRIVATE
        #endregion METHODS
        //</METHODS>
    }
}
