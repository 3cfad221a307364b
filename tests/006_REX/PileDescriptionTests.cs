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
            Document document;
            REX.DReinfPile.Application application = PileJobsTests.Create(PileJobsTests.Open("pile.xml", out document), document, "Revit", REXMode.SERIAL);
            ElementId id = new ElementId(500);
            IAutomation automation = ((IExtensionAPI)application.GetExtension().GetAPI()).Automation;
            Assert.EndsWith("d = " + 60.0.ToString("F1") + " cm\nl = " + 1200.0.ToString("F1") + " cm", automation.GetElementData(document.get_Element(ref id)).GetShortDescription());
        }
    }
}
