/*
 * Keeps a circle's center and radius and, when DrawEntity runs, adds the circle to the AutoCAD
 * model space and gives it the "other" layer with by-layer color and linetype. It then records the
 * new object ID and boundary and registers the ID under its area name with rcSys.Trash.
 */
using DrasaRex;

namespace Rcad.Common.Acad
{
    /// <summary>
    /// AutoCAD 원을 그리는 객체
    /// </summary>
    public class RCADCircle : RCADAcadEntity
    {
        RCADPoint mpoint;
        double mradius;

        internal RCADCircle(RCADSystem _sys, string _sAreaName, RCADPoint _point, double _radius)
            : base(_sys, _sAreaName)
        {
            // A new RCADPoint is built from the argument instead of keeping the caller's
            // reference.
            mpoint = new RCADPoint(_point);
            mradius = _radius;
        }

        internal override long DrawEntity()
        {
            try
            {
                // Both the center and the radius go through rcSys.Pref.Convert before they reach
                // AutoCAD.
                ISelrozoAcadCircle acadCircle = Model.AddCircle(rcSys.Pref.Convert(mpoint).ToArray(), rcSys.Pref.Convert(mradius));
                if (acadCircle == null)
                    return 0;

                acadCircle.Layer = rcSys.SELROZOService.GetLayerName(ESelrozoRCADLayerType.OTHER_LAYER);
                acadCircle.Color = ESelrozoAcadColor.SELROZO_ACAD_COLOR_BYLAYER;
                acadCircle.Linetype = "ByLayer";
                acadCircle.LinetypeScale = rcSys.Pref.RBCR.LineScale;

                acadCircle.Update();

                // objID must be set before SetBoundary, because SetBoundary throws when ID is 0.
                objID = acadCircle.ObjectID;
                bIsDrawn = true;

                SetBoundary();

                rcSys.Trash.AddAcadObject(sAreaName, ID, EAcadObjectType.CIRCLE);
                return ID;
            }
            catch
            {
                // Any exception returns 0, the same value as a null circle. If the failure happens
                // after bIsDrawn is set, IsDrawn stays true.
                return 0;
            }
        }

        /// <summary>
        /// 원의 중심 점
        /// </summary>
        public RCADPoint Center
        {
            get { return mpoint; }
        }

        /// <summary>
        /// 원의 반지름
        /// </summary>
        public double Radius
        {
            get { return mradius; }
        }
    }
}
