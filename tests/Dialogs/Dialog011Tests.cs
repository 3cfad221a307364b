using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Scientific.Tests.Dialogs
{
    public partial class DialogTests
    {
        /// <summary>On the wall's bar pages the label on the row of each box or list names what it holds (the bar type
        /// list, the bar type's diameter, its bar and the hook).</summary>
        [Theory]
        [InlineData("wall.xml", "L2", "comboBox1=Bar type;editBox11=Diameter;comboBox2=Bar;comboBox3=Hook;comboBox4=Bar type;editBox12=Diameter;comboBox5=Bar;comboBox6=Hook")]
        [InlineData("wall.xml", "L4", "comboBox1=Bar type;editBox1=Diameter;comboBox2=Bar;editBox8=Length;editBox9=Hook length")]
        [InlineData("wall_with_opening.xml", "L5", "comboBoxImage1=Arrangement;comboBox1=Bar type;editBox1=Diameter;comboBox2=Bar;comboBox3=Hook;comboBox5=Bar type;editBox4=Diameter;comboBox6=Bar;comboBox7=Hook")]
        public void WallBarPages_EachBoxStandsBesideTheLabelNamingIt(string model, string layout, string rows)
        {
            WhileShown(new REX.DReinfWall.DirectRevitAccess(), model, layout, page =>
            {
                foreach (string[] row in rows.Split(';').Select(r => r.Split('=')))
                {
                    Control box = Find<Control>(page, row[0]);
                    Label label = box.Parent.Controls.OfType<Label>().Single(l => l.Visible && Math.Abs(l.Top - box.Top) < 8 && l.Right <= box.Left);
                    Assert.Equal(row[1], label.Text);
                }
            });
        }
    }
}
