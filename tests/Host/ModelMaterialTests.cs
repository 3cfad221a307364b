using System.IO;
using Xunit;

namespace Scientific.Tests.Start
{
    /// <summary>The model file's material is read as named, so the parts' own material checks see it.</summary>
    [Collection("Extension framework")]
    public class ModelMaterialTests
    {
        [Fact]
        public void Generate_RefusesASteelPile()
        {
            string output = Start.Out();
            Start.Run("006", "--model", Start.Model("pile_steel.xml"), "--run", "--out", output);
            Assert.Contains("Select concrete piles", File.ReadAllText(Path.Combine(output, "messages.txt")));
            Assert.DoesNotContain("<rebar ", File.ReadAllText(Path.Combine(output, "pile_steel.xml")));
        }
    }
}
