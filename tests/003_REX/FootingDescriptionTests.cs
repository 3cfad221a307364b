using Autodesk.REX.Common;
using Autodesk.Revit;
using REX.API;
using Xunit;

namespace Scientific.Tests.FootingCont
{
    /// <summary>
    /// The automation's description of the sample footing (0.9 m wide, 0.4 m thick, under an 8 m wall).
    /// </summary>
    [Collection("WinForms")]
    public class FootingDescriptionTests
    {
        [Fact]
        public void Automation_DescribesTheFootingInItsRealDimensions()
        {
            Document doc = FootingContRun.OpenModel();
            REXContext context;
            REX.DReinfFootingCont.Application app = FootingContRun.Create(doc, REXInterfaceType.Revit.ToString(), out context);
            IExtensionAPI api = (IExtensionAPI)FootingContRun.Host(app).GetAPI();
            string description = api.Automation.GetElementData(FootingContRun.Footing(doc)).GetShortDescription();
            Assert.Equal("h = " + 40.0.ToString("F1") + " cm\nb = " + 90.0.ToString("F1") + " cm\nl = " + 800.0.ToString("F1") + " cm", description);
        }
    }
}
