using System;
using System.Collections;
using Rcad.Common;
using REX.Common;

namespace FootingReinforcement
{
    /// <summary>
    /// Hands one run's footing section and bars to the detailing program the framework holds:
    /// adds the model's drawing settings to the data under DRAWINGDATA and draws the section with
    /// RCADDrawFootCont.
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
                data.Add("DRAWINGDATA", drawingData);
                RCADSystem system = new RCADSystem("RBCR", rcad, autoCad);
                REX.DReinfFootingCont.RCADDrawFootCont drawing = new REX.DReinfFootingCont.RCADDrawFootCont(system, data, EUnit.M, EUnit.KG, this);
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
