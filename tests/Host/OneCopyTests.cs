using System.Reflection;
using Xunit;

namespace Scientific.Tests.Start
{
    /// <summary>A first-commit file that the shared base (common/) builds is built there only; the part uses that copy.</summary>
    public class OneCopyTests
    {
        [Theory]
        [InlineData("REX.DReinfParapet", "VectorGeometry.VectorMath")]
        [InlineData("REX.DReinfWall", "ImageComboBoxes.ImageComboBox")]
        public void ThePartBuildsNoSecondCopyOfASharedClass(string part, string type)
        {
            Assert.Null(Assembly.Load(part).GetType(type));
            Assert.NotNull(typeof(REX.Common.REXApplication).Assembly.GetType(type));
        }
    }
}
