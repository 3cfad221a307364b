using Autodesk.REX.Common;
using Rcad.Common;
using REX.DReinfRetainingWall;
using REX.Drawing;
using DrasaRex;
using System;
using System.Collections;

namespace RetainingWall.Drawing
{
    /// <summary>
    /// Builds the RCAD drawing session for one retaining wall and runs the draw pass inside the
    /// host CAD application.
    /// </summary>
    internal class RetainingWallDrawer : REX.Common.REXExtensionObject
    {
        private SelrozoRcad rcad;
        private SelrozoAutoCAD autoCad;
        private RCADSystem system;
        private RCADDrawRetainingWall drawRetainingWall;

        public RetainingWallDrawer(REX.Common.REXExtension Ext)
            : base(Ext)
        {
        }

        /// <summary>
        /// The caller's list is modified: a "DRAWINGDATA" entry is added. Calling this twice with
        /// the same list makes SortedList.Add throw on the duplicate key, and the catch below logs
        /// that.
        /// </summary>
        public void DrawRetainingWall(SortedList a)
        {
            try
            {
                if (QBamLFQtIFfmenXNBg.vMC3McvkLB8kgM8lZb.up(ThisExtension))
                {
                    rcad = (SelrozoRcad)ThisExtension.RCAD.RCad;
                    autoCad = (SelrozoAutoCAD)ThisExtension.RCAD.AutoCAD;
                    RCADDrawingData b = new RCADDrawingData();
                    REXContext c = ThisExtension.ThisApplication.Context2;
                    b.Read(ref c);
                    // The drawing data must be in the list before RCADDrawRetainingWall is
                    // constructed, because it receives the list.
                    a.Add("DRAWINGDATA", b);
                    system = new RCADSystem("RBCR", rcad, autoCad);
                    drawRetainingWall = new RCADDrawRetainingWall(system, a, EUnit.M, EUnit.KG, this);
                    // The tool is activated before Draw and zoomed after it, so the zoom covers
                    // every drawn object.
                    system.Tool.Activate();
                    drawRetainingWall.Draw();
                    system.Tool.ZoomAll();
                    // Moving all objects happens only after the zoom, so the user sees the whole
                    // drawing while placing it.
                    if (b.UserPositioning)
                    {
                        system.Tool.MoveAllObj();
                    }
                }
            }
            catch (Exception d)
            {
                // Failures are logged and swallowed, so the caller never sees an exception from
                // this method.
                S1iX3LChVfcKalospjC.ErrorLogger.x8057ad4T("");
                S1iX3LChVfcKalospjC.ErrorLogger.Log(S1iX3LChVfcKalospjC.ErrorLogger.ErrorLevel.Error, Rcad.Common.RCADTXT.ERRExport, d);
            }
        }
    }
}
