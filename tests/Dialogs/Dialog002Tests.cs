using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Xunit;

namespace Scientific.Tests.Dialogs
{
    public partial class DialogTests
    {
        /// <summary>The design link's dialog, opened as the start opens it (the analysis program at hand; through the CAD
        /// host's command alone the link stops at its own message that the connection failed, so the layout test can't
        /// reach it): in its panel no shown control lies on another or outside the panel.</summary>
        [Fact]
        public void Dialog002_NoShownControlLiesOnAnotherInThePanel()
        {
            Document document = Document.Open(Model("column_rect.xml"));
            ExternalCommandData data = new ExternalCommandData(new Autodesk.Revit.Application(document));
            REXEnvironment.ExtensionName = "DReinfDesign";
            REXContext context = new REXContext();
            context.Control.Mode = REXMode.Dialog;
            context.Control.ControlMode = REXControlMode.Form;
            string message = "";
            ElementSet selection = new ElementSet();
            foreach (Element e in document.Selection.Elements)
                selection.Insert(e);
            new REX.Common.REXDirectRevitAccess().PresetContext(ref data, ref message, ref selection, ref context);
            context.Product.Objects["RobotApplication"] = new AnalysisStub.AnalysisApplication();
            REX.DReinfDesign.Application application = new REX.DReinfDesign.Application();
            Assert.True(new REXEnvironment("2010").LoadEngine(ref context) && application.Create(ref context));
            REXEnvironment.AutoRun = false; // shown for the user, not pressed by the framework
            List<string> faults = null;
            using (Timer timer = new Timer { Interval = 300 })
            {
                timer.Tick += delegate
                {
                    Form form = System.Windows.Forms.Application.OpenForms.OfType<REX.DReinfDesign.Resources.Dialogs.MainForm2>().FirstOrDefault(f => f.Visible);
                    if (form == null)
                        return;
                    timer.Stop();
                    Panel panel = Find<Panel>(form, "MainPanel");
                    List<Control> shown = panel.Controls.Cast<Control>().Where(c => c.Visible).ToList();
                    faults = shown.Where(c => !panel.ClientRectangle.Contains(c.Bounds)).Select(c => c.Name + " outside")
                        .Concat(shown.SelectMany((c, i) => shown.Skip(i + 1).Where(x => x.Bounds.IntersectsWith(c.Bounds)).Select(x => c.Name + " on " + x.Name))).ToList();
                    ((Button)form.Controls.Find("ButtonCancel", true)[0]).PerformClick();
                };
                timer.Start();
                application.Show();
            }
            Assert.NotNull(faults);
            Assert.True(faults.Count == 0, string.Join("\n", faults));
        }
    }
}
