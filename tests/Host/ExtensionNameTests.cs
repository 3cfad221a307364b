using System.IO;
using Xunit;

namespace Scientific.Tests.Start
{
    /// <summary>The parts started under the names the framework registers them under, so each knows the others' data.</summary>
    [Collection("Extension framework")]
    public class ExtensionNameTests
    {
        [Fact]
        public void TheDesignLinkDesignsTheColumnPartsColumnAndTheColumnPartClearsTheLinksBars()
        {
            string column = Start.Out(), design = Start.Out(), clear = Start.Out();
            Assert.Equal(0, Start.Run("001", "--model", Start.Model("column_rect.xml"), "--run", "--out", column));
            Assert.Equal(0, Start.Run("002", "--model", Path.Combine(column, "column_rect.xml"), "--run", "--out", design));
            Start.Run("001", "--model", Path.Combine(design, "column_rect.xml"), "--context", "Clear", "--out", clear);
            Assert.Contains("<rebar ", File.ReadAllText(Path.Combine(design, "column_rect.xml")));
            Assert.DoesNotContain("<rebar ", File.ReadAllText(Path.Combine(clear, "column_rect.xml")));
        }
    }
}
