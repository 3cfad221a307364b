using System;
using System.Collections;
using Autodesk.REX.Common;

namespace NNsZ8ZUPRdbsxtYqB5n
{
    /// <summary>
    /// Drawing command of the parapet in the detailing program: adds the drawing properties of the
    /// run to the data, connects to the detailing program and draws the parapet with its bars
    /// (lengths in metres, masses in kilograms). Draws only when the framework's licence level
    /// allows it; a failure is recorded as an error of the run.
    /// </summary>
    internal class NPImr2U3j4AZlYV6j92 : REX.Common.REXExtensionObject
    {
        public NPImr2U3j4AZlYV6j92(REX.Common.REXExtension Ext)
            : base(Ext)
        {
        }

        public void eWtqxZGld(SortedList data)
        {
            try
            {
                if (ThisExtension.System.Level == REXLevel.Cood)
                    return;
                DrasaRex.SelrozoRcad rcad = (DrasaRex.SelrozoRcad)ThisExtension.RCAD.RCad;
                DrasaRex.SelrozoAutoCAD autocad = (DrasaRex.SelrozoAutoCAD)ThisExtension.RCAD.AutoCAD;

                REX.Drawing.RCADDrawingData drawingData = new REX.Drawing.RCADDrawingData();
                REXContext context = ThisExtension.ThisApplication.Context2;
                drawingData.Read(ref context);
                data.Add(REX.DReinfParapet.RCADDrawParapet.PAR.RCAD_DRAWING_DATA, drawingData);

                Rcad.Common.RCADSystem system = new Rcad.Common.RCADSystem(GeneralConstants.RbcrConstants.GeneralAreaName, rcad, autocad);
                REX.DReinfParapet.RCADDrawParapet drawing = new REX.DReinfParapet.RCADDrawParapet(system, data, Rcad.Common.EUnit.M, Rcad.Common.EUnit.KG, this);

                system.Tool.Activate();
                ThisExtension.System.SystemBase.Tools.Prograss.Show(0);
                drawing.Draw();
                system.Tool.ZoomAll();
                if (drawingData.UserPositioning)
                    system.Tool.MoveAllObj();
                ThisExtension.System.SystemBase.Tools.Prograss.Hide();
            }
            catch (Exception e)
            {
                ThisExtension.System.SystemBase.Errors.AddError("MyError", Rcad.Common.RCADTXT.ERR + e.Message, null, REXErrorLevel.Error);
            }
        }
    }
}
