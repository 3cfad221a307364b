/*
 * Sets up the wall-corner plugin: the constructor builds an RCADSystem from the host's RCAD and
 * AutoCAD objects, and OnSetDialogs fills the shared data store's geometry with two walls meeting
 * at a corner, then validates the general, corner-bar and offset data. The other lifecycle hooks
 * do nothing, and OnDataLoaded and OnClear always return true.
 */
using Rcad;
using Rcad.Common;

using REX.Common;
using System.Windows.Forms;
using REX.DReinfWallCorner;
using WallCornerReinforcement4;

namespace WallCornerPlugin
{
    internal class WallCornerExtension : REXExtensionObject, IExtensionLifecycle
    {
        #region Fields
        /// <summary>
        /// Primary Rcad reference
        /// </summary>
        RCADSystem m_Rcad;

        #endregion


        #region Constructor
        public WallCornerExtension(REXExtension Extension)
           : base(Extension)
        {
            // Both host objects are cast to the DrasaRex types, so the constructor throws
            // InvalidCastException if the host supplies anything else.
            m_Rcad = new RCADSystem
                ("RBCR", (DrasaRex.SelrozoRcad)ThisExtension.RCAD.RCad, (DrasaRex.SelrozoAutoCAD)ThisExtension.RCAD.AutoCAD);

        }
        #endregion

        #region Interface implementation

        /// <summary>
        /// Calls when extension has been successfully loaded
        /// </summary>
        void IExtensionLifecycle.OnCreate()
        {
        }

        bool IExtensionLifecycle.OnDataLoaded(bool quiet)
        {
            return true;
        }

        /// <summary>
        /// Calls when assigning forms
        /// </summary>
        void IExtensionLifecycle.OnSetDialogs()
        {
            // The cast throws if ThisExtension is not a
            // WallCornerReinforcement.WallCornerExtension.
            WallCornerReinforcement.WallCornerExtension rext = (WallCornerReinforcement.WallCornerExtension)ThisExtension;

            DataGeometry dl = rext.GetDataStore().Geometry;

            double tl = dl.Thickness1;
            double tr = dl.Thickness2;

            double h = dl.Height1;

            // A zero thickness falls back to the default cover. A zero height falls back to ten
            // times the cover, so a cover of 0.03 gives a height of 0.3.
            if (tl == 0.0)
                tl = rext.GetDataStore().DefaultCover;
            if (tr == 0.0)
                tr = rext.GetDataStore().DefaultCover;
            if (h == 0.0)
                h = rext.GetDataStore().DefaultCover*10;

            DataWall wL = new DataWall(), wR = new DataWall();
            dl.typeJoint = TypeShape.CORNER;


            wL.IsLong=false;
            wR.IsLong=false;


            // The unit vectors are perpendicular, with the left wall along -Y and the right wall
            // along +X, which forms the corner.
            wL.wallOrient = new double[] { 0.0, -1.0, 0.0 };
            wR.wallOrient = new double[] { 1.0, 0.0, 0.0 };



            wL.height = h;
            wL.thickness = tl;

            wR.height = h;
            wR.thickness = tr;


            // The left wall is added first, then the right one.
            dl.Add(wL);
            dl.Add(wR);

            openDLSide();
        }

        /// <summary>
        /// Calls when running a generator
        /// </summary>
        void IExtensionLifecycle.OnRun()
        {
        }



        /// <summary>
        /// Calls before extension unloading
        /// </summary>
        bool IExtensionLifecycle.OnClear()
        {
            return true;
        }

        void IExtensionLifecycle.OnDataBack()
        {
        }

        #endregion
        private void openDLSide()
        {
            WallCornerReinforcement.WallCornerExtension rext = (WallCornerReinforcement.WallCornerExtension)ThisExtension;

            WallCornerData f = rext.GetDataStore();
            // Runs after the walls are added, so validation sees the finished geometry.
            f.General.Validate();
            f.CornerBars.Validate();
            
            f.Offset.Validate();
        }
    }
}
