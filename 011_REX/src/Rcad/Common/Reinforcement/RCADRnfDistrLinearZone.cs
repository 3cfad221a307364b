/*
 * Describes a reinforcement distribution along a straight line split into consecutive zones, each
 * with its own bar count, spacing and offsets. The constructor reads optional settings from a
 * keyed parameter list. DrawEntity then opens a reinforcement editor, writes the boundary, covers,
 * zones, bar shape and display attributes, releases the editor and registers the object. NumBar is
 * computed only during DrawEntity, so Count reports it only after a draw, while Points recomputes
 * bar positions from the zones without using the editor.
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
    /// 	Summary description of RCADRnfDistrLinearZone.		
    /// </summary>
    public class RCADRnfDistrLinearZone : RCADRnfDistr
    {
        //<VARIABLES>
        #region VARIABLES
        protected RCADDistrZone[] rdzZone;
        /// <summary>
        /// Total bar count summed over the zones in DrawEntity; it stays zero until then.
        /// </summary>
        protected int NumBar;
        #endregion
        //</VARIABLES>

        //<CONSTRUCTORS>
        #region CONSTRUCTORS

        internal RCADRnfDistrLinearZone(RCADSystem _sys, string _sAreaName, SortedList listpar) :
            base(_sys, _sAreaName)
        {
            try
            {
                // Every key is optional, and a missing key leaves its field unchanged. The casts
                // unbox, so BARID must be stored as a boxed long, or the cast fails and the catch
                // below replaces the error.
                if (listpar.ContainsKey("BARID"))
                    this.BarID = (long)listpar["BARID"];

                if (listpar.ContainsKey("BOUNDARY"))
                    this.ptaBoundary = new RCADPointArray((RCADPointArray)listpar["BOUNDARY"]);

                // A view vector on its own means a free view; a VIEWTYPE entry is read afterwards
                // and overrides this type.
                if (listpar.ContainsKey("VIEWVECTOR"))
                {
                    this.vecView = (RCADVector)listpar["VIEWVECTOR"];
                    this.ViewType = EViewType.I_VIEW_FREE;
                }

                if (listpar.ContainsKey("VIEWTYPE"))
                {
                    // Enum.Parse accepts either the member name or its numeric value as text. For
                    // X and Y views the vector is fixed; for other types any vector from
                    // VIEWVECTOR is kept.
                    this.ViewType = (EViewType)Enum.Parse(typeof(EViewType), listpar["VIEWTYPE"].ToString());
                    if (this.ViewType == EViewType.I_VIEW_X)
                        this.vecView = new RCADVector(1, 0, 0);
                    else
                        if (this.ViewType == EViewType.I_VIEW_Y)
                        this.vecView = new RCADVector(0, -1, 0);
                }

                if (listpar.ContainsKey("ZONE"))
                    this.rdzZone = (RCADDistrZone[])listpar["ZONE"];

            }
            catch
            {
                // Any failure while reading the parameters, such as a wrongly boxed type, surfaces
                // as this one generic exception, and the original exception is not passed on.
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
            }

            // Set after the parsing so that DrawEntity creates its editor for the linear zone
            // type.
            ObjType = ERbcrObjectType.SelrozoTypeLinearZoneDistr;
        }

        #endregion
        //</CONSTRUCTORS>



        //<METHODS>
        #region METHODS

        public RCADVector Vector()
        {
            // Direction from the first to the second boundary point, in unconverted coordinates;
            // any failure, such as a boundary with fewer than two points, gives null.
            try
            {
                return new RCADVector(this.ptaBoundary[0], this.ptaBoundary[1]);
            }
            catch
            {
                return null;
            }
        }

        internal override long DrawEntity()
        {
            try
            {
                // Create allocates the new object and returns its id; Open and GetData must follow
                // before any attribute can be written.
                irEd = rcSys.SELROZOService.CreateReinforcementEditor(ObjType, ERbcrEditorType.RbcrInstanceSDbEditorType);
                objID = irEd.Create();
                irEd.Open(1);

                pData = irEd.GetData();

                RebarEntity br = new RebarEntity(rcSys, this.BarID);

                // The local axis runs from the first to the second converted boundary point, and
                // the zone points below are laid along its unit vector.
                RCADVector vecLocalZ = new RCADVector(rcSys.Pref.Convert(this.ptaBoundary[0]),
                                                      rcSys.Pref.Convert(this.ptaBoundary[1]));
                pAtt = pData.GetAttribute("RBCR_ATT_VECTOR", 0);
                pAtt.SetPoint3dValue("RBCR_PAR_POINT_POINT", vecLocalZ.Normal.ToArray());

                // bar properties
                for (int i = 0; i < 3; i++)
                {
                    // All three cover slots take the first segment cover of the referenced bar.
                    pAtt = pData.GetAttribute("RBCR_ATT_COVER", (short)i);
                    pAtt.SetDoubleValue("RBCR_PAR_DOUBLE_DOUBLE", rcSys.Pref.Convert(br.SegmentCovers[0]));
                }
                //distribution boundary
                pData.SetAttributeNumber("RBCR_ATT_BOUNDARYPOINT", (short)this.ptaBoundary.Count);
                // Every boundary point is written, not just the two that define the axis.
                for (int i = 0; i < this.ptaBoundary.Count; i++)
                {
                    pAtt = pData.GetAttribute("RBCR_ATT_BOUNDARYPOINT", (short)i);
                    pAtt.SetPoint3dValue("RBCR_PAR_POINT_POINT", rcSys.Pref.Convert(this.ptaBoundary[i].ToArray()));
                }

                RCADPoint ptBegin = rcSys.Pref.Convert(this.ptaBoundary[0]);
                pAtt = pData.GetAttribute("RBCR_ATT_POINT", 0);
                pAtt.SetPoint3dValue("RBCR_PAR_POINT_POINT", ptBegin.ToArray());

                //distribution segments
                pData.SetAttributeNumber("RBCR_ATT_DISTR_ZONE", (short)this.rdzZone.Length);
                this.NumBar = 0;
                // Example: with the start at (0,0,0), an axis along x and a converted dEnd of 2.5,
                // the zone point is (2.5,0,0).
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
                    pAtt.SetDoubleValue("RBCR_PAR_DISTR_OFF1", rcSys.Pref.Convert(this.rdzZone[i].dOffsetBeg));
                    pAtt.SetDoubleValue("RBCR_PAR_DISTR_OFF2", rcSys.Pref.Convert(this.rdzZone[i].dOffsetEnd));
                }

                //bar shape in distribution
                pAtt = pData.GetAttribute("RBCR_ATT_RESHAPE", -1);
                // The bar id is narrowed to int for the object id value.
                pAtt.SetObjectIdValue("RBCR_PAR_HARDPOINTER_LONG", (int)this.BarID);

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
                // One show-line entry per bar, each set to 1, so the count follows the zone bar
                // totals summed above.
                pData.SetAttributeNumber("RBCR_ATT_SHOWLINE", (short)this.NumBar);
                for (int i = 0; i < this.NumBar; i++)
                {
                    pAtt = pData.GetAttribute("RBCR_ATT_SHOWLINE", (short)i);
                    pAtt.SetLongValue("RBCR_PAR_LONG_LONG", 1);
                }

                //refresh
                irEd.RefreshObject();
                irEd.RefreshEntity();

                this.KillEdAll();

                // Records the drawn object with its area name, id and type.
                rcSys.Trash.AddReinforcementObject(this.sAreaName, this.ID, this.ObjType);

                this.SetBoundary();
                this.bIsDrawn = true;

                return ID;
            }
            catch
            {
                // Any failure is reported as an id of 0 instead of as an exception.
                return 0;
            }
        }

        public override int Count()
        {
            // An id of 0 means there is no drawn object, so the bar total is reported as 0.
            if (0 == ID) return 0;
            return NumBar;
        }


        /// <summary>
        /// Bar positions are in the same units as the boundary and are built zone by zone. Each
        /// zone starts at the previous zone's dEnd, adds its begin offset and steps by its spacing;
        /// dOffsetEnd is not used. Example: zones {3 bars, offset 0.05, space 0.2, end 0.6} and {2
        /// bars, offset 0.1, space 0.3} give distances 0.05, 0.25, 0.45, 0.7 and 1.0 from the first
        /// boundary point.
        /// </summary>
        public override RCADPointArray Points()
        {//add to zone points offsets and boundary beginning            

            RCADPointArray ptaPoints = new RCADPointArray();
            RCADVector vecSegment = new RCADVector(ptaBoundary[0], ptaBoundary[1]).Unitary;
            double dZoneBeg = 0;

            for (int i = 0; i < this.rdzZone.Length; i++)
            {
                for (int j = 0; j < this.rdzZone[i].nBar; j++)
                {
                    RCADPoint ptBar = ptaBoundary[0] +
                                      (dZoneBeg + rdzZone[i].dOffsetBeg + ((double)j * (double)this.rdzZone[i].dSpace)) * vecSegment;
                    ptaPoints.Add(ptBar);
                }
                // The next zone begins where this one ends; the first zone begins at distance 0.
                dZoneBeg = (double)this.rdzZone[i].dEnd;
            }

            return ptaPoints;
        }

        #endregion
        //</METHODS>


        #region PARAMETERS

        #endregion PARAMETERS
    }
}
