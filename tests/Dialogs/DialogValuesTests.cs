using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Common;
using Autodesk.REX.Controls.CREXEditbox;
using Autodesk.Revit;
using REX.Common;
using Xunit;

namespace Scientific.Tests.Dialogs
{
    /// <summary>
    /// The main dialogs opened as the CAD host opens them through the part's command on the start's sample (no automatic run):
    /// the pages show the element's values in the display unit, and the user reaches every control of a page taller than the
    /// page area.
    /// </summary>
    public partial class DialogTests
    {
        [Fact]
        public void SpreadFootingGeometryPage_ShowsTheFootingsSizesInCentimetres()
        {
            // the sample's footing: 2.0 x 1.6 m, 0.6 m thick; the page's boxes are read-only
            WhileShown(new REX.DReinfFootingSpread.DirectRevitAccess(), "footing_spread_with_column.xml", null, page =>
            {
                Assert.Equal("200.00", Find<EditBox>(page, "editBox3").Text);
                Assert.Equal("160.00", Find<EditBox>(page, "editBox4").Text);
                Assert.Equal("60.00", Find<EditBox>(page, "editBox13").Text);
            });
        }

        [Fact]
        public void SpreadFootingStirrupPage_ShowsTheCoverInCentimetres()
        {
            WhileShown(new REX.DReinfFootingSpread.DirectRevitAccess(), "footing_spread_with_column.xml", "L5", page =>
            {
                EditBox cover = Find<EditBox>(page, "editBoxCover");
                Assert.Equal(2.0, cover.GetValue(), 3);
            });
        }

        [Fact]
        public void ContinuousFootingGeometryPage_LabelsAndGroupsHaveTheirText()
        {
            WhileShown(new REX.DReinfFootingCont.DirectRevitAccess(), "footing_cont_with_wall.xml", null, page =>
            {
                Control[] all = Descendants(page).ToArray();
                Assert.NotEmpty(all.OfType<Label>());
                foreach (Control c in all.Where(c => c is Label || c is GroupBox || c is CheckBox))
                    Assert.False(string.IsNullOrEmpty(c.Text), c.GetType().Name + " " + c.Name + " has no text");
            });
        }

        [Fact]
        public void ParapetGeometryPage_TallerThanThePageArea_ScrollsToItsDimensions()
        {
            WhileShown(new REX.DReinfParapet.DirectRevitAccess(), "parapet.xml", null, page =>
            {
                Panel area = (Panel)page.Parent;
                EditBox length = Find<EditBox>(page, "editBox01_L");
                area.AutoScrollPosition = new Point(0, area.VerticalScroll.Maximum); // the scroll bar dragged to its end
                Rectangle box = length.Parent.RectangleToScreen(length.Bounds);
                Assert.True(area.RectangleToScreen(area.ClientRectangle).Contains(box), "the length box " + box + " lies outside the page area");
                Assert.Equal("1000.0", length.Text);
            });
        }
    }
}
