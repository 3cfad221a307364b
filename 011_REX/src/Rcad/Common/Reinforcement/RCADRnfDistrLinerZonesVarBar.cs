/*
 * Extends the linear zone distribution with an outline of boundary segments and a list of variable
 * shape segments, drawn as a zone distribution whose bar shape varies. The base constructor reads
 * the shared keys first; this one then adds OUTLINE and VARSEG and replaces the object type.
 * DrawEntity repeats the base drawing sequence but writes only two boundary points, plus the
 * outline with covers, a steel area per zone and the shape segment list. It does not call the base
 * DrawEntity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using DrasaRex;
using RebarEntities;


namespace Rcad.Common.Reinforcement
{
    /// <summary>
    /// 	Summary description of RCADRnfDistrLinerZonesVarBar.		
    /// </summary>
    public class RCADRnfDistrLinerZonesVarBar : RCADRnfDistrLinearZone
    {
        //<VARIABLES>
        #region VARIABLES
        protected new RCADPointArray PtaOutline;    // outline (perimeter within the distribution)
        /// <summary>
        /// Shape segment numbers, each written as one long value in DrawEntity.
        /// </summary>
        protected int[] VarSeg;
        #endregion
        //</VARIABLES>

        //<CONSTRUCTORS>
        #region CONSTRUCTORS

        internal RCADRnfDistrLinerZonesVarBar(RCADSystem _sys, string _sAreaName, SortedList listpar) :
            base(_sys, _sAreaName, listpar)
        {
            try
            {
                if (listpar.ContainsKey("OUTLINE"))
                    this.PtaOutline = new RCADPointArray((RCADPointArray)listpar["OUTLINE"]);
                // VARSEG is copied into an array owned by this object, so later changes to the
                // caller's array do not reach it.
                if (listpar.ContainsKey("VARSEG"))
                {
                    this.VarSeg = new int[((int[])listpar["VARSEG"]).Length];
                    ((int[])listpar["VARSEG"]).CopyTo(this.VarSeg, 0);
                }
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
            }

            // Overrides the type set by the base constructor, which ran first.
            this.ObjType = ERbcrObjectType.SelrozoTypeLinerZonesVarBarDistr;
        }

        #endregion
        //</CONSTRUCTORS>


        internal override long DrawEntity()
        {
            try
            {
                // The editor type is given directly rather than through ObjType, though both hold
                // the same value after construction.
                irEd = rcSys.SELROZOService.CreateReinforcementEditor(ERbcrObjectType.SelrozoTypeLinerZonesVarBarDistr, ERbcrEditorType.RbcrInstanceSDbEditorType);
                objID = irEd.Create();
                irEd.Open(1);

                pData = irEd.GetData();

                RebarEntity br = new RebarEntity(rcSys, this.BarID);

                ///boundaries
                //distribution boundary
                pData.SetAttributeNumber("RBCR_ATT_BOUNDARYPOINT", (short)2);
                for (int i = 0; i < 2; i++)
                {
                    pAtt = pData.GetAttribute("RBCR_ATT_BOUNDARYPOINT", (short)i);
                    pAtt.SetPoint3dValue("RBCR_PAR_POINT_POINT", rcSys.Pref.Convert(this.ptaBoundary[i].ToArray()));
                }

                //outline
                pData.SetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT", (short)this.PtaOutline.Count);
                // Each outline point opens a boundary segment, and each segment gets the bar's
                // first segment cover.
                for (int i = 0; i < this.PtaOutline.Count; i++)
                {
                    pAtt = pData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", (short)i);
                    pAtt.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT", rcSys.Pref.Convert(this.PtaOutline[i].ToArray()));
                    pAtt.SetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_COVER", rcSys.Pref.Convert(br.SegmentCovers[0]));
                }

                // Built from the unconverted boundary points; only its normal and its unit vector
                // are used below.
                RCADVector vecLocalZ = new RCADVector(this.ptaBoundary[0], this.ptaBoundary[1]);

                pAtt = pData.GetAttribute("RBCR_ATT_VECTOR", 0);
                pAtt.SetPoint3dValue("RBCR_PAR_POINT_POINT", vecLocalZ.Normal.ToArray());

                RCADPoint ptBegin = rcSys.Pref.Convert(this.ptaBoundary[0]);
                pAtt = pData.GetAttribute("RBCR_ATT_POINT", 0);
                pAtt.SetPoint3dValue("RBCR_PAR_POINT_POINT", ptBegin.ToArray());

                //distribution segments
                pData.SetAttributeNumber("RBCR_ATT_DISTR_ZONE", (short)this.rdzZone.Length);
                this.NumBar = 0;
                for (int i = 0; i < this.rdzZone.Length; i++)
                {
                    pAtt = pData.GetAttribute("RBCR_ATT_DISTR_ZONE", (short)i);

                    RCADPoint ptSegPoint = ptBegin +
                                           vecLocalZ.Unitary.ToPoint() * rcSys.Pref.Convert(this.rdzZone[i].dEnd);
                    pAtt.SetPoint3dValue("RBCR_PAR_DISTR_POINT", ptSegPoint.ToArray());
                    pAtt.SetLongValue("RBCR_PAR_DISTR_BARNUM", this.rdzZone[i].nBar);
                    this.NumBar += this.rdzZone[i].nBar;
                    double dSpace = rcSys.Pref.Convert(this.rdzZone[i].dSpace);
                    pAtt.SetDoubleValue("RBCR_PAR_DISTR_SPACE", dSpace);
                    // Steel area is written only for a positive converted spacing, which avoids
                    // dividing by zero. Example: a shape diameter of 10 gives 0.05 × 10 = 0.5 and
                    // π × 0.25 ≈ 0.785; with a spacing of 0.2 m the value is about 3.93.
                    if (dSpace > 0)
                        pAtt.SetDoubleValue("RBCR_PAR_DISTR_AS", Math.PI * Math.Pow(0.05 * br.ShapeDiameter, 2) / rcSys.Pref.Convert(this.rdzZone[i].dSpace, rcSys.Pref.Unit.User, EUnit.M));
                    pAtt.SetDoubleValue("RBCR_PAR_DISTR_OFF1", rcSys.Pref.Convert(this.rdzZone[i].dOffsetBeg));
                    pAtt.SetDoubleValue("RBCR_PAR_DISTR_OFF2", rcSys.Pref.Convert(this.rdzZone[i].dOffsetEnd));
                }


                //bar shape in distribution
                pAtt = pData.GetAttribute("RBCR_ATT_RESHAPE", -1);
                pAtt.SetObjectIdValue("RBCR_PAR_HARDPOINTER_LONG", (int)this.BarID);

                // A missing VARSEG key leaves this array null, so this line fails and the draw
                // returns 0.
                pData.SetAttributeNumber("RBCR_ATT_SHAPE_SEGMENT", (short)this.VarSeg.Length);
                for (int i = 0; i < this.VarSeg.Length; i++)
                {
                    pAtt = pData.GetAttribute("RBCR_ATT_SHAPE_SEGMENT", (short)i);
                    pAtt.SetLongValue("RBCR_PAR_LONG", this.VarSeg[i]);
                }

                pAtt = pData.GetAttribute("RBCR_ATT_SHAPE_VIEWVECTOR", -1);
                pAtt.SetPoint3dValue("RBCR_PAR_POINT_POINT", this.vecView.ToArray());


                //bar display in external graphic manager
                pData = irEd.GetEntityData();
                pAtt = pData.GetAttribute("RBCR_ATT_ENTITY_REPREZENTATION", -1);
                pAtt.SetStringValue(
                    "RBCR_PAR_ENTITY_REPREZENTATION_NAME",
                    "RBCR_DEFAULT"
                    );

                pData = irEd.GetEntityData();
                // One show-line entry per bar across all zones, each set to 1.
                pData.SetAttributeNumber("RBCR_ATT_SHOWLINE", (short)this.NumBar);
                for (int i = 0; i < this.NumBar; i++)
                {
                    pAtt = pData.GetAttribute("RBCR_ATT_SHOWLINE", (short)i);
                    pAtt.SetLongValue("RBCR_PAR_LONG_LONG", 1);
                }

                //refresh
                irEd.RefreshObject();
                irEd.RefreshEntity();

                // Closes and releases the editor once both refreshes have written the attributes.
                this.KillEdAll();

                rcSys.Trash.AddReinforcementObject(this.sAreaName, this.ID, this.ObjType);

                this.SetBoundary();
                this.bIsDrawn = true;

                return ID;
            }
            catch
            {
                return 0;
            }
        }



        //<METHODS>
        #region METHODS

        #endregion
        //</METHODS>


        #region PARAMETERS

        #endregion PARAMETERS
    }
}
