using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit;
using REX.Common;
using Xunit;

namespace Scientific.Tests.Dialogs
{
    public partial class DialogTests
    {
        /// <summary>On every page of the dialog each shown label has a text, and no shown control lies on another or
        /// outside its group or page.</summary>
        [Theory]
        [InlineData("REX.DReinfColumn", "column_rect.xml", new int[0])]
        [InlineData("REX.DReinfFootingCont", "footing_cont_with_wall.xml", new int[0])]
        [InlineData("REX.DReinfFootingSpread", "footing_spread_with_column.xml", new int[0])]
        [InlineData("REX.DReinfParapet", "parapet.xml", new int[0])]
        [InlineData("REX.DReinfPile", "pile.xml", new int[0])]
        [InlineData("REX.DReinfPile", "pile_square.xml", new int[0])]
        [InlineData("REX.DReinfPileCap", "pilecap_with_piles.xml", new int[0])]
        [InlineData("REX.DReinfRetainingWall", "retaining_wall.xml", new[] { 800, 801 })]
        [InlineData("REX.DReinfSlabCorner", "slab_with_corners.xml", new int[0])]
        [InlineData("REX.DReinfSlabOpening", "slab_with_opening.xml", new int[0])]
        [InlineData("REX.DReinfWall", "wall_with_opening.xml", new int[0])]
        [InlineData("REX.DReinfWallCorner", "walls_corner.xml", new int[0])]
        public void DialogPages_LabelsHaveTextAndNoControlIsStackedOrOutside(string part, string model, int[] select)
        {
            List<string> faults = new List<string>();
            WhileShown(Command(part), model, select, dialog =>
            {
                REXLayout layout = ((REXExtensionForm)dialog).ThisExtension.Layout;
                var items = (List<REXLayoutItem>)typeof(REXLayout).GetField("Items", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(layout);
                foreach (REXLayoutItem item in items.Where(i => i.Dialog != null))
                {
                    layout.SelectLayout(item.Name);
                    System.Windows.Forms.Application.DoEvents();
                    if (!item.Dialog.Visible)
                        continue;
                    foreach (Control c in Descendants(item.Dialog).Where(c => c.Visible).Prepend(item.Dialog))
                    {
                        string where = item.Name + " " + c.Name;
                        List<Control> shown = c.Controls.Cast<Control>().Where(x => x.Visible).ToList();
                        if (c is Label && !(c is LinkLabel) && ((Label)c).Image == null && c.Text.Trim() == "")
                            faults.Add(where + ": label with no text");
                        if (c is UserControl || c is GroupBox || c is Panel || c is TabPage)
                            foreach (Control x in shown)
                                if (!new Rectangle(Point.Empty, c.ClientSize).Contains(x.Bounds) && !(c is ScrollableControl && ((ScrollableControl)c).AutoScroll))
                                    faults.Add(where + ": " + x.Name + " " + x.Bounds + " outside " + c.ClientSize);
                        if (c is UserControl || c is GroupBox || c is Panel || c is TabPage)
                            for (int i = 0; i < shown.Count; i++)
                                for (int j = i + 1; j < shown.Count; j++)
                                    if (shown[i].Bounds.IntersectsWith(shown[j].Bounds))
                                        faults.Add(where + ": " + shown[i].Name + " " + shown[i].Bounds + " on " + shown[j].Name + " " + shown[j].Bounds);
                    }
                }
            });
            Assert.True(faults.Count == 0, string.Join("\n", faults));
        }

        /// <summary>On a page the first label on the row of each box or list, left of it, names what the page's code reads
        /// from it ("box=text;...", a box given as "parent/box" where its name stands in several places).</summary>
        [Theory]
        [InlineData("REX.DReinfFootingCont", "footing_cont_with_wall.xml", "L2", "groupBox1/editBox1=Cover")]
        [InlineData("REX.DReinfFootingCont", "footing_cont_with_wall.xml", "L4", "groupBox3/editBox6=Cover")]
        [InlineData("REX.DReinfFootingSpread", "footing_spread_with_column.xml", "L2", "groupBox3/comboBox1=Bar;groupBox3/editBox6=Diameter;"
            + "groupBox3/comboBox3=Material;groupBox3/comboBox4=Hook;groupBox3/editBox4=Cover;groupBox3/editBox1=Spacing")]
        [InlineData("REX.DReinfFootingSpread", "footing_spread_with_column.xml", "L4", "groupBox1/editBox3=Footing × diam.;groupBox1/editBox4=Footing length;"
            + "groupBox1/editBox5=Column × diam.;groupBox1/editBox6=Column length;groupBox2/comboBoxImage1=Layout;groupBox2/editBox1=Diameter")]
        [InlineData("REX.DReinfPile", "pile.xml", "L1", "editBox6=Diameter D;editBox5=Pile length;editBox8=Level;editBox9=Pile top offset;editBox7=Number of piles")]
        [InlineData("REX.DReinfPile", "pile.xml", "L2", "numericUpDown1=Number of bars;comboBox1=Main bar type;comboBox2=Main bar grade;"
            + "comboBoxImage1=Additional bars;editBox6=Inward offset of the taper;editBox8=Offset from the pile foot")]
        [InlineData("REX.DReinfPile", "pile.xml", "L3", "comboBox1=Bar type;comboBox2=Grade;comboBox3=Hook;editBox1=Cover;editBox3=Zone 1: spacing;"
            + "editBox4=Zone 1: length;editBox5=Zone 2: spacing;editBox6=Zone 2: length;editBox7=Zone 3: spacing;editBox8=Zone 3: length")]
        [InlineData("REX.DReinfRetainingWall", "retaining_wall.xml", "L3", "editRnfVerCover=Cover;cboRnfVerBar3=Bar;cboRnfVerBar3Mat=Steel;"
            + "editRnfVerBar3Spacing=Spacing;editRnfVerBar3Anchorage=Length in footing;editRnfVerBar3Dim=Anchorage in wall")]
        [InlineData("REX.DReinfSlabOpening", "slab_with_opening.xml", "L1", "EB_b=Width b;EB_r=Radius r")]
        [InlineData("REX.DReinfWall", "wall.xml", "L2", "comboBox1=Bar type;editBox11=Diameter;comboBox2=Bar;comboBox3=Hook;comboBox4=Bar type;editBox12=Diameter;comboBox5=Bar;comboBox6=Hook")]
        [InlineData("REX.DReinfWall", "wall.xml", "L4", "comboBox1=Bar type;editBox1=Diameter;comboBox2=Bar;editBox8=Length;editBox9=Hook length")]
        public void DialogPage_EachBoxStandsBesideTheLabelNamingIt(string part, string model, string layout, string rows)
        {
            WhileShown(Command(part), model, layout, page =>
            {
                foreach (string[] row in rows.Split(';').Select(r => r.Split('=')))
                {
                    string[] path = row[0].Split('/');
                    Control box = Descendants(page).First(c => c.Name == path.Last() && (path.Length == 1 || c.Parent.Name == path[0]));
                    Label label = box.Parent.Controls.OfType<Label>().Where(l => (l.Visible || !box.Visible) && l.Right <= box.Left
                        && Math.Abs(l.Top + l.Height / 2 - box.Top - box.Height / 2) <= 6).OrderBy(l => l.Left).FirstOrDefault();
                    Assert.True(label != null && label.Text == row[1], layout + " " + row[0] + " " + box.Bounds + ": beside it " + (label == null ? "no label" : label.Text));
                }
            });
        }
    }
}
