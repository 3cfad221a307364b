using System;
using System.Collections;
using Autodesk.REX.Common;
using Rcad.Common;
using REX.Common;
using REX.Drawing;

namespace REX.DReinfPileCap
{
    /// <summary>
    /// Draws the pile cap in the detailing program: takes the one the run context hands in, or
    /// else connects to one with the model's drawing settings, adds those settings to the run's data under "DRAWINGDATA" and lets
    /// RCADDrawPileCap draw the plan, the sections, the bar descriptions and the bar table.
    /// </summary>
    internal class ExternalCalculationStarter : REXExtensionObject
    {
        public ExternalCalculationStarter(REXExtension extension)
            : base(extension)
        {
        }

        public void Start(SortedList data)
        {
            try
            {
                RCADDrawingData drawingData = new RCADDrawingData();
                REXContext context = ThisExtension.ThisApplication.Context2;
                drawingData.Read(ref context);
                if (ThisExtension.RCAD.RCad != null || ThisExtension.RCAD.Connect(drawingData.ASDType, drawingData.ASDTemplate, drawingData.ASDVersion))
                {
                    DrasaRex.SelrozoRcad rcad = (DrasaRex.SelrozoRcad)ThisExtension.RCAD.RCad;
                    DrasaRex.SelrozoAutoCAD autoCad = (DrasaRex.SelrozoAutoCAD)ThisExtension.RCAD.AutoCAD;
                    data.Add("DRAWINGDATA", drawingData);
                    RCADSystem system = new RCADSystem("RBCR", rcad, autoCad);
                    RCADDrawPileCap drawing = new RCADDrawPileCap(system, data, EUnit.M, EUnit.KG, this);
                    system.Tool.Activate();
                    drawing.Draw();
                    system.Tool.ZoomAll();
                    if (drawingData.UserPositioning)
                    {
                        system.Tool.MoveAllObj();
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.Logger.ConfigureSource("");
                Logging.Logger.LogAtException(Logging.Logger.LogLevel.Fatal, RCADTXT.ERRExport, ex);
            }
        }
    }
}
