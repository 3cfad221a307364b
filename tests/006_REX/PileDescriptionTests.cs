using Autodesk.REX.Common;
using Autodesk.Revit;
using REX.API;
using Xunit;

namespace Scientific.Tests.Pile
{
    /// <summary>
    /// The automation's description of the round pile sample (diameter 600, 12 m long).
    /// </summary>
    [Collection("Extension framework")]
    public class PileDescriptionTests
    {
        [Fact]
        public void Automation_DescribesThePileInItsRealDimensions()
        {
            string dir = System.IO.Path.GetDirectoryName(typeof(PileDescriptionTests).Assembly.Location);
            while (!System.IO.Directory.Exists(System.IO.Path.Combine(dir, "stubs", "Host", "models")))
                dir = System.IO.Path.GetDirectoryName(dir);
            Document document = Document.Open(System.IO.Path.Combine(dir, "stubs", "Host", "models", "pile.xml"));
            ExternalCommandData data = new ExternalCommandData(new Autodesk.Revit.Application(document));
            REXEnvironment.ExtensionName = "DReinfPile";
            REXContext context = new REXContext();
            context.Control.Mode = REXMode.SERIAL;
            context.Control.ControlMode = REXControlMode.SERIAL;
            string message = "";
            ElementSet selection = new ElementSet();
            ElementId id = new ElementId(500);
            selection.Insert(document.get_Element(ref id));
            new REX.DReinfPile.DirectRevitAccess().PresetContext(ref data, ref message, ref selection, ref context);
            context.Extension.References["REX_RunContext"] = "Revit";
            REX.DReinfPile.Application application = new REX.DReinfPile.Application();
            Assert.True(new REXEnvironment("2010").LoadEngine(ref context) && application.Create(ref context));
            IAutomation automation = ((IExtensionAPI)application.GetExtension().GetAPI()).Automation;
            Assert.EndsWith("d = " + 60.0.ToString("F1") + " cm\nl = " + 1200.0.ToString("F1") + " cm", automation.GetElementData(document.get_Element(ref id)).GetShortDescription());
        }
    }
}
