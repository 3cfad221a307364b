using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Scientific.Tests.Dialogs
{
    public partial class DialogTests
    {
        /// <summary>On 006's geometry, bars and stirrup pages each label stands on the row of the box or list it names,
        /// left of it (label, box, label, box, ...).</summary>
        [Theory]
        [InlineData("L1", "label6 editBox6 label5 editBox5 label7 editBox8 label8 editBox9 label9 editBox7")]
        [InlineData("L2", "label1 numericUpDown1 label13 comboBox1 label15 comboBox2 label5 comboBoxImage1 label18 editBox6 label28 editBox8")]
        [InlineData("L3", "label1 comboBox1 label5 comboBox2 label9 comboBox3 label13 editBox1 label15 editBox11 label3 comboBox4 "
            + "label11 editBox3 label23 editBox4 label17 editBox5 label25 editBox6 label2 editBox7 label27 editBox8")]
        public void PilePages_EachLabelStandsBesideTheBoxItNames(string layout, string pairs)
        {
            WhileShown(new REX.DReinfPile.DirectRevitAccess(), "pile.xml", layout, page =>
            {
                string[] names = pairs.Split(' ');
                for (int i = 0; i < names.Length; i += 2)
                {
                    Control label = Find<Label>(page, names[i]), box = Find<Control>(page, names[i + 1]);
                    Rectangle l = label.Parent.RectangleToScreen(label.Bounds), b = box.Parent.RectangleToScreen(box.Bounds);
                    Assert.True(l.Right <= b.Left && Math.Abs(l.Top + l.Height / 2 - b.Top - b.Height / 2) <= 6, names[i] + " " + l + " is not beside " + names[i + 1] + " " + b);
                }
            });
        }
    }
}
