/*
 * Updates an existing reinforcement object with description settings. It opens the object by its
 * id and writes forced bar numbering, bar length and active points through base helpers. It then
 * refreshes and releases the editor and hands over to the base DrawEntity.
 */
using System;
using System.Collections;
using DrasaRex;
#region USINGS

using Rcad.Common.Reinforcement;

#endregion USINGS


namespace Rcad.Common.Reinforcement
{
    /// <summary>
    ///  	Summary description of RCADRnfPointDistr.		
    /// </summary>
    public class RCADRnfPointDistrDescription : RCADRnfDistrDescription
    {

        //<CONSTRUCTORS>
        #region CONSTRUCTORS

        public RCADRnfPointDistrDescription(RCADSystem _sys, string _sAreaName, SortedList param)
            : base(_sys, _sAreaName, param)
        {

        }

        #endregion
        //</CONSTRUCTORS>

        internal override long DrawEntity()
        {
            try
            {
                // The object type is taken from the existing entity, so the editor matches
                // whatever kind of object the id names.
                ISelrozoRbcrRcadEntity rcBar = rcSys.Tool.IdToRcadEnt(DescParams.ID);
                irEd = rcSys.SELROZOService.CreateReinforcementEditor(rcBar.ObjectType(), ERbcrEditorType.RbcrInstanceSDbEditorType);
                // SetId targets the existing object instead of creating a new one.
                irEd.SetId((int)DescParams.ID);
                irEd.Open(1);

                pData = irEd.GetData();

                base.SET_FORCENUM(this.DescParams.bForceBarNum, DescParams.ID, DescParams.iBarNum, DescParams.iLapBarSegment);
                base.SET_BARLENGTH(this.DescParams.dBarLength);
                base.SET_ACTIVE_POINTS();

                irEd.RefreshObject();
                irEd.RefreshEntity();

                this.KillEdAll();
            }
            catch
            {
                // Unlike the draw methods that return 0 on failure, this one throws.
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
            }

            return base.DrawEntity();
        }
    }
}
