/*
 * Runs one drawing session into RCAD when the license check passes. It takes the RCAD and AutoCAD
 * objects from the extension and reads drawing defaults from the application context. It adds
 * those defaults to the caller's data under "DRAWINGDATA", builds an RCADSystem and a pile drawing
 * controller over that data, then activates the tool, shows progress, draws, zooms to everything
 * and hides progress. Any exception is logged and none leave Draw.
 */
namespace RcadDrawing
{
    internal class RcadDrawCommand : REX.Common.REXExtensionObject
    {
        private DrasaRex.SelrozoRcad m_RCAD;
        private DrasaRex.SelrozoAutoCAD m_AUTOCAD;

        private Rcad.Common.RCADSystem m_RCAD_SYSTEM;

        private REX.DReinfPile.RCADDrawPile RCADControll;

        public RcadDrawCommand(REX.Common.REXExtension Ext)
            :base(Ext)
        {
            
        }
        public void Draw(System.Collections.SortedList data)
        {
            try
            {
                // When the license check fails, Draw does nothing and data is left unchanged.
                if (Licensing.LicenseHelper.LicenseIsEnabled(ThisExtension))
                {
                    // Connect RCAD
                    m_RCAD = (DrasaRex.SelrozoRcad)ThisExtension.RCAD.RCad;
                    m_AUTOCAD = (DrasaRex.SelrozoAutoCAD)ThisExtension.RCAD.AutoCAD;

                    REX.Drawing.RCADDrawingData defaultRCAD = new REX.Drawing.RCADDrawingData();
                    Autodesk.REX.Common.REXContext context = ThisExtension.ThisApplication.Context2;
                    defaultRCAD.Read(ref context);
                    // SortedList.Add throws ArgumentException when "DRAWINGDATA" is already a key,
                    // so passing the same list to a second Draw call ends in the catch block.
                    data.Add("DRAWINGDATA", defaultRCAD);
                    // Conect SELROZO
                    m_RCAD_SYSTEM = new Rcad.Common.RCADSystem("RBCR", m_RCAD, m_AUTOCAD);

                    // The controller gets EUnit.M and EUnit.KG as its units and this command as
                    // its owner.
                    RCADControll = new REX.DReinfPile.RCADDrawPile(m_RCAD_SYSTEM, data, Rcad.Common.EUnit.M, Rcad.Common.EUnit.KG, this);

                    m_RCAD_SYSTEM.Tool.Activate();
                    ThisExtension.System.SystemBase.Tools.Prograss.Show(0);
                    RCADControll.Draw();
                    m_RCAD_SYSTEM.Tool.ZoomAll();

                    // All objects are moved only when the user-positioning flag read from the
                    // context is set.
                    if (defaultRCAD.UserPositioning)
                        m_RCAD_SYSTEM.Tool.MoveAllObj();
                    ThisExtension.System.SystemBase.Tools.Prograss.Hide();
                }
            }
            catch (System.Exception e)
            {
                // An empty message is written first, then the exception at Debug level.
                Logging.ErrorReporter.WriteMessage("");
                Logging.ErrorReporter.WriteMessage(Logging.ErrorReporter.eTypes.Debug, Rcad.Common.RCADTXT.ERRExport, e);
            }
        }
    }
}
