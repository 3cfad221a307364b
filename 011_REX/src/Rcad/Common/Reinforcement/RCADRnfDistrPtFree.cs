/*
 * Defines point distributions of reinforcement: an abstract base that holds the bar positions and
 * a bar id, and two concrete kinds built on it. RCADRnfDistrPtFree describes a single bar by
 * diameter, length, steel class and a principal flag. Its DrawEntity first creates that bar as a
 * shape object, then builds and draws an RCADRnfDistrPtFreeBar with the same points and the new
 * shape id, taking over its id. RCADRnfDistrPtFreeBar writes the points and the reference to an
 * existing bar shape into a free point distribution object. PAR holds the keys of the parameter
 * lists both constructors read.
 */
using System;
using System.Collections;
using System.Text;
using DrasaRex;


namespace Rcad.Common.Reinforcement
{
    /// <summary>
    /// 	Summary description of RCADRnfDistrPt.		
    /// </summary>
    public abstract class RCADRnfDistrPt : RCADRnfEntity
    {
        //<VARIABLES>
        #region VARIABLES
        #region FIELDS
        #region BASIC
        protected RCADPointArray objPoints;
        #endregion BASIC
        #region OBJECTS
        /// <summary>
        /// Id of the bar shape object that the distribution repeats at each point.
        /// </summary>
        protected long BarID;
        #endregion OBJECTS
        #endregion FIELDS
        #endregion VARIABLES
        //</VARIABLES>




        //<CONSTRUCTORS>
        #region CONSTRUCTORS

        public RCADRnfDistrPt(RCADSystem _sys, string _sAreaName)
            : base(_sys, _sAreaName)
        {

        }

        #endregion
        //</CONSTRUCTORS>




        //<PROPERTIES>
        #region PROPERTIES
        #region METHODS

        public RCADPointArray Points
        {
            // Returns the stored array itself, so changes made by the caller affect this object.
            get
            {
                return this.objPoints;
            }
        }

        #endregion METHODS
        #endregion PROPERTIES
        //</PROPERTIES>




        #region STRUCTURES

        ///<summary>
        ///		Summary description of PAR.		
        ///</summary>
        public struct PAR
        {
            //<FIELDS>

            public const string POINTS_PTA = "POINTS";
            /// <summary>
            /// Keys of the SortedList parameters. The suffix names the type each value must be
            /// boxed as, because the constructors unbox with direct casts.
            /// </summary>
            public const string BARID_LONG = "BARID";
            public const string DIAM_DBL = "DIAMETER";
            public const string LENGTH_DBL = "LENGTH";
            public const string STEEL_STR = "STEEL";
            public const string PRINCIPAL_BOOL = "PRINCIPAL";

            //</FIELDS>
        }
        #endregion STRUCTURES
    }


    /// <summary>
    /// 	Summary description of RCADRnfDistrPtFree.		
    /// </summary>
    public class RCADRnfDistrPtFree : RCADRnfDistrPt
    {
        //<VARIABLES>
        #region VARIABLES
        #region FIELDS

        private double dDiam;
        /// <summary>
        /// Stored in unconverted units and converted only when written.
        /// </summary>
        private double dLength;
        private string sSteel;
        private bool bIsPrincipal;

        #endregion FIELDS
        #endregion VARIABLES
        //</VARIABLES>




        //<CONSTRUCTORS>
        #region CONSTRUCTORS

        internal RCADRnfDistrPtFree(RCADSystem _sys, string _sAreaName, SortedList listpar)
            : base(_sys, _sAreaName)
        {
            try
            {
                // Each key is optional, and a missing one leaves its field at the default.
                // DIAMETER and LENGTH must be boxed doubles, because unboxing a boxed int throws
                // and the catch turns that into the generic error.
                if (listpar.ContainsKey(PAR.POINTS_PTA))
                    this.objPoints = new RCADPointArray((RCADPointArray)listpar[PAR.POINTS_PTA]);
                if (listpar.ContainsKey(PAR.DIAM_DBL))
                    this.dDiam = (double)listpar[PAR.DIAM_DBL];
                if (listpar.ContainsKey(PAR.LENGTH_DBL))
                    this.dLength = (double)listpar[PAR.LENGTH_DBL];
                if (listpar.ContainsKey(PAR.STEEL_STR))
                    this.sSteel = (string)listpar[PAR.STEEL_STR];
                // Without the key the bar is not principal.
                if (listpar.ContainsKey(PAR.PRINCIPAL_BOOL))
                    this.bIsPrincipal = (bool)listpar[PAR.PRINCIPAL_BOOL];
                else
                    this.bIsPrincipal = false;
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
            }

            // The stored type is the free point distribution, while DrawEntity creates the bar
            // shape with its own editor type.
            ObjType = ERbcrObjectType.SelrozoTypeFreePointDistr;
        }

        #endregion
        //</CONSTRUCTORS>




        //<METHODS>
        #region METHODS

        internal override long DrawEntity()
        {
            try
            {
                // First stage: the editor creates a bar shape object, whose id becomes the bar id
                // of the distribution built below.
                irEd = rcSys.SELROZOService.CreateReinforcementEditor(ERbcrObjectType.SelrozoTypeBar, ERbcrEditorType.RbcrInstanceSDbEditorType);
                Int64 nShape = irEd.Create();
                irEd.Open(1);

                pData = irEd.GetData();

                pAtt = pData.GetAttribute("RBCR_ATT_SHAPE_GEN", -1);
                pAtt.SetDoubleValue("RBCR_PAR_LENGTH", rcSys.Pref.Convert(this.dLength));
                pAtt.SetStringValue("RBCR_PAR_CLASS", this.sSteel);

                // The converted diameter is mapped to a named diameter from the bar norm database,
                // and that name back to a real diameter; the name and both values are written.
                double dlDiam = rcSys.Pref.Convert(this.dDiam);
                DrasaRex.IRbcrBarNormDbCtrl db = rcSys.RBCRService.CreateBarNormDbCtrl();
                string sDia = db.GetDiamNameFromDiam(dlDiam);
                double dbDiam = db.GetDiamRealFromDiamName(sDia);
                pAtt.SetStringValue("RBCR_PAR_DIAMETER", sDia);
                pAtt.SetDoubleValue("RBCR_PAR_DIAMETER_REAL", dbDiam);
                pAtt.SetDoubleValue("RBCR_PAR_DIAMETER", dlDiam);

                // The principal flag is stored as 1 or 0.
                if (this.bIsPrincipal) pAtt.SetLongValue("RBCR_PAR_ISPRINCIPAL", 1);
                else pAtt.SetLongValue("RBCR_PAR_ISPRINCIPAL", 0);



                irEd.RefreshObject();

                // The shape editor is released before the distribution object opens its own editor
                // in the second stage.
                this.KillEdAll();

                SortedList cols = new SortedList();
                // nShape is boxed as Int64, which matches the unboxing cast in the
                // RCADRnfDistrPtFreeBar constructor.
                cols.Add(PAR.POINTS_PTA, objPoints);
                cols.Add(PAR.BARID_LONG, nShape);
                RCADRnfDistrPtFreeBar obj = new RCADRnfDistrPtFreeBar(rcSys, this.sAreaName, cols);
                obj.DrawEntity();
                // This object takes the id of the distribution, not the id of the bar shape.
                this.objID = obj.ID;

                this.SetBoundary();
                this.bIsDrawn = true;

                return ID;
            }
            catch
            {
                // Any failure in either stage returns 0 instead of throwing.
                return 0;
            }
        }

        #endregion METHODS
    }


    /// <summary>
    /// 	Summary description of RCADRnfDistrPtFreeBar.		
    /// </summary>
    public class RCADRnfDistrPtFreeBar : RCADRnfDistrPt
    {
        //<VARIABLES>
        #region VARIABLES

        #endregion VARIABLES
        //</VARIABLES>




        //<CONSTRUCTORS>
        #region CONSTRUCTORS

        internal RCADRnfDistrPtFreeBar(RCADSystem _sys, string _sAreaName, SortedList listpar)
            : base(_sys, _sAreaName)
        {
            ///free bar constructor
            try
            {
                // Both keys are optional; BARID must be a boxed Int64 for the cast to succeed.
                if (listpar.ContainsKey(PAR.POINTS_PTA))
                    this.objPoints = new RCADPointArray((RCADPointArray)listpar[PAR.POINTS_PTA]);
                if (listpar.ContainsKey(PAR.BARID_LONG))
                    this.BarID = (Int64)listpar[PAR.BARID_LONG];
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
            }

            ObjType = ERbcrObjectType.SelrozoTypeFreePointDistr;
        }

        #endregion
        //</CONSTRUCTORS>




        //<METHODS>
        #region METHODS

        internal override long DrawEntity()
        {
            /// create free bar distribution entity
            try
            {
                // Uses ObjType, the free point distribution type set in the constructor.
                irEd = rcSys.SELROZOService.CreateReinforcementEditor(ObjType, ERbcrEditorType.RbcrInstanceSDbEditorType);
                this.objID = irEd.Create();
                irEd.Open(1);

                pData = irEd.GetData();

                // Each bar position is written as a boundary point after unit conversion.
                pData.SetAttributeNumber("RBCR_ATT_BOUNDARYPOINT", (short)objPoints.Count);
                for (int i = 0; i < objPoints.Count; i++)
                {
                    pAtt = pData.GetAttribute("RBCR_ATT_BOUNDARYPOINT", (short)i);
                    pAtt.SetPoint3dValue("RBCR_PAR_POINT_POINT", rcSys.Pref.Convert(objPoints[i].ToArray()));
                }

                // Links the distribution to the bar shape by its id, narrowed to int.
                pAtt = pData.GetAttribute("RBCR_ATT_RESHAPE", -1);
                pAtt.SetObjectIdValue("RBCR_PAR_HARDPOINTER_LONG", (int)this.BarID);

                pData = irEd.GetEntityData();
                // The show-line count equals the number of points, one per bar position.
                pData.SetAttributeNumber("RBCR_ATT_SHOWLINE", (short)objPoints.Count);

                //refresh
                irEd.RefreshObject();
                irEd.RefreshEntity();

                this.KillEdAll();

                // Records the distribution with its area name, id and type.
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

        #endregion METHODS
    }
}
