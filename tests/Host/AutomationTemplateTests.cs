using System.IO;
using Xunit;

namespace Scientific.Tests.Start
{
    /// <summary>The automation context asks the part, before applying the template, whether it fits each element and how each compares with the first.</summary>
    [Collection("Extension framework")]
    public class AutomationTemplateTests
    {
        [Fact]
        public void Automation_WritesWhetherTheTemplateFitsEachElement_AndHowEachComparesWithTheFirst()
        {
            string output = Start.Out(), model = Path.Combine(output, "piles.xml"), template = Path.Combine(output, "pile.tpl");
            File.WriteAllText(model, "<model><level id=\"1\" name=\"Foundation\" elevation=\"-1\"/>"
                + "<pile id=\"500\" family=\"Pile-Round\" type=\"D 600\" material=\"Concrete\" level=\"1\" top=\"0 0 -1\" length=\"12\" d=\"0.6\"/>"
                + "<pile id=\"510\" family=\"Pile-Round\" type=\"D 600\" material=\"Concrete\" level=\"1\" top=\"5 0 -1\" length=\"12\" d=\"0.6\"/>"
                + "<pile id=\"520\" family=\"Pile-Round\" type=\"D 800\" material=\"Concrete\" level=\"1\" top=\"10 0 -1\" length=\"9\" d=\"0.8\"/></model>");
            Assert.Equal(0, Start.Run("006", "--model", model, "--select", "500", "--script", template, "--run", "--out", output));
            Start.Run("006", "--model", model, "--select", "500,510,520", "--context", "Automation", "--script", template, "--run", "--out", output);
            string messages = File.ReadAllText(Path.Combine(output, "messages.txt"));
            Assert.Contains("Automation: element 500: the template fits", messages);
            Assert.Contains("Automation: element 510: the template fits; compared with element 500: alike", messages);
            Assert.Contains("Automation: element 520: the template does not fit; compared with element 500: different", messages);
        }
    }
}
