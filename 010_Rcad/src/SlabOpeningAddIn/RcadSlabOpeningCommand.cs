/*
 * Checks the extension's license, then draws a slab opening with RCAD tools from the caller's
 * parameters. DrawSlabOpening casts the extension's RCAD and AutoCAD handles and reads drawing
 * data from the application context into the parameter list. It then builds an RCADSystem and an
 * RCADDrawSlabOpening that share it. Exceptions are logged rather than rethrown.
 */
namespace SlabOpeningAddIn {
    using System;
    using REX.Common;


    internal class RcadSlabOpeningCommand : REXExtensionObject {
        
        private DrasaRex.SelrozoRcad rcad;
        
        private DrasaRex.SelrozoAutoCAD autoCad;
        
        private Rcad.Common.RCADSystem rcadSystem;

        private REX.DReinfSlabOpening.RCADDrawSlabOpening slabOpeningDrawing;
        
        public RcadSlabOpeningCommand(REXExtension Ext) : 
                base(Ext) {
        }
        
        static RcadSlabOpeningCommand() {
        }


        public void DrawSlabOpening(System.Collections.SortedList parameters) {
            try {
                if (LicenseChecker.CheckLicense(ThisExtension)) {
                    this.rcad = ((DrasaRex.SelrozoRcad)(this.ThisExtension.RCAD.RCad));
                    this.autoCad = ((DrasaRex.SelrozoAutoCAD)(this.ThisExtension.RCAD.AutoCAD));

                    REX.Drawing.RCADDrawingData drawingData = new REX.Drawing.RCADDrawingData();
                    Autodesk.REX.Common.REXContext contextData = this.ThisExtension.ThisApplication.Context2;
                    // SortedList.Add throws if "DRAWINGDATA" is already a key, so reusing one
                    // parameter list for a second call ends in the catch block.
                    drawingData.Read( ref contextData ); parameters.Add("DRAWINGDATA", drawingData );

                    this.rcadSystem = new Rcad.Common.RCADSystem("RBCR", this.rcad, this.autoCad);
                    // Created after the drawing data is added, so the drawing object receives it
                    // inside parameters.
                    this.slabOpeningDrawing = new REX.DReinfSlabOpening.RCADDrawSlabOpening(this.rcadSystem, parameters, Rcad.Common.EUnit.M, Rcad.Common.EUnit.KG, this);
                    this.rcadSystem.Tool.Activate();
                    this.slabOpeningDrawing.Draw();
                    this.rcadSystem.Tool.ZoomAll();

                    // Objects are moved only when the drawing data asks for user positioning.
                    if (drawingData.UserPositioning) {
                        rcadSystem.Tool.MoveAllObj();
                    }
                }
            } catch (System.Exception exc) {
                ErrorLogger.SetMessage("");
                ErrorLogger.Report(ErrorLogger.ErrorKind.Exception, Rcad.Common.RCADTXT.ERR, exc);
            }
        }
    }
}
