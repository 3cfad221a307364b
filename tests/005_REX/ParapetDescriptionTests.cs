using System.Collections.Generic;
using System.IO;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Extension;
using REX.DReinfParapet;
using Xunit;

namespace Scientific.Tests.Parapet
{
    /// <summary>
    /// The automation's description of the precast parapet sample (10 m long, 1.1 m high on a slab 0.2 m thick).
    /// </summary>
    [Collection("Extension framework")]
    public class ParapetDescriptionTests
    {
        [Fact]
        public void Automation_DescribesTheParapetInItsRealDimensions()
        {
            string dir = Path.GetDirectoryName(new System.Uri(typeof(ParapetDescriptionTests).Assembly.CodeBase).LocalPath);
            while (!Directory.Exists(Path.Combine(dir, "stubs", "Host", "models")))
                dir = Path.GetDirectoryName(dir);
            Document document = Document.Open(Path.Combine(dir, "stubs", "Host", "models", "parapet_precast.xml"));
            ExternalCommandData data = new ExternalCommandData(new Autodesk.Revit.Application(document));
            ElementId id = new ElementId(702);
            Element parapet = document.get_Element(ref id);
            REXEnvironment.ExtensionName = "DReinfParapet";
            REXContext context = new REXContext();
            context.Control.Mode = REXMode.SERIAL;
            context.Control.ControlMode = REXControlMode.SERIAL;
            string message = "";
            ElementSet selection = new ElementSet();
            selection.Insert(parapet);
            new DirectRevitAccess().PresetContext(ref data, ref message, ref selection, ref context);
            context.Extension.References["REX_RunContext"] = context.Product.Type.ToString();
            REX.DReinfParapet.Application application = new REX.DReinfParapet.Application();
            ((ParapetExtension)application.GetExtension()).SetExtraObjects(new List<object> { parapet });
            Assert.True(new REXEnvironment("2010").LoadEngine(ref context) && application.Create(ref context));
            REX.API.IExtensionAPI api = (REX.API.IExtensionAPI)application.GetExtension().GetAPI();
            string description = api.Automation.GetElementData(parapet).GetShortDescription();
            Assert.StartsWith("l = " + 1000.0.ToString("F1") + " cm\nH = " + 130.0.ToString("F1") + " cm\n", description);
        }
    }
}
