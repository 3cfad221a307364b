using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Common;
using Autodesk.REX.Controls;
using Autodesk.REX.Controls.CREXEditbox;
using Autodesk.Revit;
using REX.Common;
using Xunit;

namespace Scientific.Tests.Dialogs
{
    /// <summary>
    /// The main dialogs of the parts, opened by the part's command on the start's sample (no automatic run), show the
    /// element's values where the user reads them, and their menu.
    /// </summary>
    public partial class DialogTests
    {
        [Fact]
        public void WallGeometryPage_ShowsTheWallsThicknessBesideTheThicknessTheUserReads()
        {
            WhileShown(new REX.DReinfWall.DirectRevitAccess(), "wall.xml", new int[0], dialog =>
            {
                Control page = Find<Panel>(dialog, REXUI.NameDialog).Controls[0];
                Label[] seen = Descendants(page).OfType<Label>().Where(l => l.Text == "Thickness" && At(dialog, Centre(l)) == l).ToArray();
                Assert.NotEmpty(seen);
                foreach (Label label in seen)
                {
                    EditBox box = label.Parent.Controls.OfType<EditBox>().First(b => Math.Abs(b.Top - label.Top) < 8);
                    Assert.Equal(25.0, double.Parse(box.Text, CultureInfo.InvariantCulture)); // 250 mm in the section unit, cm
                }
            });
        }

        [Fact]
        public void RetainingWallGeometryPage_ShowsTheLevelTheWallStandsOn()
        {
            WhileShown(new REX.DReinfRetainingWall.DirectRevitAccess(), "retaining_wall.xml", new[] { 800, 801 }, dialog =>
                Assert.Equal("Foundation", Find<EditBox>(dialog, "editLevel").Text));
        }

        [Fact]
        public void ColumnStirrupPage_ListsTheCoversWithTheColumnsOneSelected()
        {
            WhileShown(new REX.DReinfColumn.DirectRevitAccess(), "column_rect.xml", new int[0], dialog =>
            {
                ((REXExtensionForm)dialog).ThisExtension.Layout.SelectLayout("L2");
                REXComboBox cover = Find<REXComboBox>(Find<Panel>(dialog, REXUI.NameDialog), "editBox2");
                Assert.Equal(2, cover.Items.Count);
                Assert.StartsWith("Column cover 30 mm", cover.Text);
            });
        }

        [Fact]
        public void PileDialog_ShowsItsMenu()
        {
            WhileShown(new REX.DReinfPile.DirectRevitAccess(), "pile.xml", new int[0], dialog =>
            {
                MenuStrip menu = Find<MenuStrip>(dialog, REXUI.NameMenu);
                ToolStripItem file = menu.Items["MenuItemFile"];
                Rectangle bounds = menu.RectangleToScreen(file.Bounds);
                Assert.Same(menu, At(dialog, new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2)));
            });
        }

        [Fact]
        public void ColumnStirrupPage_PaintsTheSelectedCoverInItsOwnerDrawnList()
        {
            WhileShown(new REX.DReinfColumn.DirectRevitAccess(), "column_rect.xml", new int[0], dialog =>
            {
                ((REXExtensionForm)dialog).ThisExtension.Layout.SelectLayout("L2");
                REXComboBox cover = Find<REXComboBox>(Find<Panel>(dialog, REXUI.NameDialog), "editBox2");
                cover.Refresh();
                Rectangle text = cover.RectangleToScreen(new Rectangle(2, 2, cover.Width - 24, cover.Height - 4));
                using (Bitmap shot = new Bitmap(text.Width, text.Height))
                {
                    using (Graphics g = Graphics.FromImage(shot))
                        g.CopyFromScreen(text.Location, Point.Empty, text.Size);
                    int dark = 0;
                    for (int x = 0; x < shot.Width; x++)
                        for (int y = 0; y < shot.Height; y++)
                            if (shot.GetPixel(x, y).GetBrightness() < 0.3f)
                                dark++;
                    Assert.True(dark > 20, "the cover's text is not painted");
                }
            });
        }

        [Fact]
        public void PileGeometryPage_ShowsThePilesDiameterAndLength()
        {
            WhileShown(new REX.DReinfPile.DirectRevitAccess(), "pile.xml", new int[0], dialog =>
            {
                Control page = Find<Panel>(dialog, REXUI.NameDialog).Controls[0];
                Assert.Equal(60.0, double.Parse(Find<EditBox>(page, "editBox6").Text, CultureInfo.InvariantCulture)); // 0.6 m in cm
                Assert.Equal(12.0, double.Parse(Find<EditBox>(page, "editBox5").Text, CultureInfo.InvariantCulture)); // in m
            });
        }
    }
}
