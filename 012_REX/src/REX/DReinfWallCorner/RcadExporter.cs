using System;
using System.Collections;
using Rcad.Common;
using REX.Common;

namespace REX.DReinfWallCorner
{
    /// <summary>
    /// Hands one run's joint geometry and bars to the detailing program the framework holds: adds
    /// the model's drawing settings to the data under DRAWINGDATA and draws the joint's plan with
    /// RCADDrawWallCorner.
    /// </summary>
    internal class RcadExporter : REXExtensionObject
    {
        public RcadExporter(REXExtension Ext)
            : base(Ext)
        {
        }

        /// <summary>
        /// Draws when the framework holds the detailing program; any failure is logged and the
        /// drawing is left as far as it got.
        /// </summary>
        public void Export(SortedList data)
        {
            try
            {
                REX.Drawing.RCADDrawingData drawingData = new REX.Drawing.RCADDrawingData();
                Autodesk.REX.Common.REXContext context = ThisExtension.ThisApplication.Context2;
                drawingData.Read(ref context);
                DrasaRex.SelrozoRcad rcad = (DrasaRex.SelrozoRcad)ThisExtension.RCAD.RCad;
                DrasaRex.SelrozoAutoCAD autoCad = (DrasaRex.SelrozoAutoCAD)ThisExtension.RCAD.AutoCAD;
                if (rcad == null || autoCad == null)
                    return;
                data.Add(RCADDrawWallCorner.PAR.RCAD_DRAWING_DATA, drawingData);
                RCADSystem system = new RCADSystem("RBCR", rcad, autoCad);
                RCADDrawWallCorner drawing = new RCADDrawWallCorner(system, data, EUnit.M, EUnit.KG, this);
                system.Tool.Activate();
                drawing.Draw();
                system.Tool.ZoomAll();
                if (drawingData.UserPositioning)
                    system.Tool.MoveAllObj();
            }
            catch (Exception ex)
            {
                Logging.Logger.ConfigureSource("");
                Logging.Logger.LogAtException(Logging.Logger.LogLevel.Fatal, RCADTXT.ERRExport, ex);
            }
        }
    }
}
