using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Scientific.Tests.Dialogs
{
    public partial class DialogTests
    {
        /// <summary>On 004's bar and dowel pages each label stands on the row of the box that holds what it names
        /// (the box the page's code reads that value from), left of it.</summary>
        [Theory]
        [InlineData("L2", "groupBox3", "Bar:comboBox1|Diameter:editBox6|Material:comboBox3|Hook:comboBox4|Cover:editBox4|Spacing:editBox1")]
        [InlineData("L3", "groupBox2", "Bar:comboBox5|Diameter:editBox7|Material:comboBox8|Hook:comboBox6|Cover:editBox5|Spacing:editBox2")]
        [InlineData("L4", "groupBox1", "Footing × diam.:editBox3|Footing length:editBox4|Column × diam.:editBox5|Column length:editBox6")]
        [InlineData("L4", "groupBox2", "Layout:comboBoxImage1|Diameter:editBox1|Material:comboBox3|Bottom hook:comboBox4")]
        public void SpreadFootingPages_EachLabelStandsBesideItsBox(string layout, string group, string pairs)
        {
            WhileShown(new REX.DReinfFootingSpread.DirectRevitAccess(), "footing_spread_with_column.xml", layout, page =>
            {
                Control g = Find<GroupBox>(page, group);
                foreach (string[] pair in pairs.Split('|').Select(p => p.Split(':')))
                {
                    Label label = g.Controls.OfType<Label>().Single(l => l.Text == pair[0]);
                    Control box = g.Controls[pair[1]];
                    Assert.True(System.Math.Abs(box.Top - label.Top) < 8 && label.Right <= box.Left, pair[0] + " is not beside " + pair[1]);
                }
            });
        }
    }
}
