using System.IO;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Xunit;

namespace Scientific.Tests.FootingCont
{
    /// <summary>
    /// Two footings of one section but of different lengths, selected together.
    /// </summary>
    [Collection("WinForms")]
    public class FootingPairTests
    {
        [Fact]
        public void Generate_OnFootingsOfDifferentLengths_RefusesThePairWithTheGeometryMessage()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<model title=\"two footings\"><level id=\"1\" name=\"Foundation\" elevation=\"0\"/>"
                + "<wall id=\"300\" family=\"Basic Wall\" type=\"Concrete 300\" level=\"1\" start=\"0 0 0\" end=\"5 0 0\" height=\"2.5\" width=\"0.3\"/>"
                + "<wall id=\"302\" family=\"Basic Wall\" type=\"Concrete 300\" level=\"1\" start=\"0 4 0\" end=\"7 4 0\" height=\"2.5\" width=\"0.3\"/>"
                + "<contFooting id=\"301\" family=\"Wall Foundation\" type=\"Footing 900 x 400\" wall=\"300\" width=\"0.9\" thickness=\"0.4\"/>"
                + "<contFooting id=\"303\" family=\"Wall Foundation\" type=\"Footing 900 x 400\" wall=\"302\" width=\"0.9\" thickness=\"0.4\"/>"
                + "<selection ids=\"301 303\"/></model>");
            Document doc = Document.Open(path);
            REXEnvironment.Messages.Clear();
            FootingContRun.RunCommand(doc);
            ElementId id = new ElementId(303);
            Assert.Equal(0, FootingContRun.RebarsOn(doc, doc.get_Element(ref id)));
            Assert.Contains(REXEnvironment.Messages, m => m.Contains("The geometry of the element cannot be used"));
        }
    }
}
