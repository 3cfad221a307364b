using System.Collections.Generic;
using Autodesk.Revit;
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
            Document document = Document.Open(ParapetJobsTests.Model("parapet_precast.xml"));
            ElementId id = new ElementId(702);
            Element parapet = document.get_Element(ref id);
            REX.DReinfParapet.Application application = ParapetJobsTests.Create(new ExternalCommandData(new Autodesk.Revit.Application(document)), document, "API", new List<object> { parapet });
            REX.API.IExtensionAPI api = (REX.API.IExtensionAPI)application.GetExtension().GetAPI();
            string description = api.Automation.GetElementData(parapet).GetShortDescription();
            Assert.StartsWith("l = " + 1000.0.ToString("F1") + " cm\nH = " + 130.0.ToString("F1") + " cm\n", description);
        }
    }
}
