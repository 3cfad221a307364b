using System.Linq;
using Autodesk.REX.Controls;
using Autodesk.REX.Controls.CREXEditbox;
using Xunit;

namespace Scientific.Tests.Dialogs
{
    /// <summary>
    /// From the part's command on the start's sample, the boxes show the values the part writes into them: covers listed
    /// by their distance, a stored cover the list lacks, the corner bars' diameter and spacing, the stirrup zones the part
    /// fills while their boxes are disabled.
    /// </summary>
    public partial class DialogTests
    {
        [Fact]
        public void ParapetReinforcementPage_ListsTheCoverByItsDistanceAndSelectsIt()
        {
            WhileShown(new REX.DReinfParapet.DirectRevitAccess(), "parapet.xml", "L2", page =>
            {
                REXComboBox cover = Find<REXComboBox>(page, "editBox1");
                Assert.Equal(new[] { "2.5" }, cover.Items.Cast<object>().Select(cover.GetItemText)); // 25 mm in cm
                Assert.Equal("2.5", cover.Text);
            });
        }

        [Fact]
        public void WallCornerHorizontalBarsPage_ShowsTheStoredCoverTheListLacks()
        {
            // the sample's walls have a 25 mm cover type, the data's cover is 20 mm
            WhileShown(new REX.DReinfWallCorner.DirectRevitAccess(), "walls_corner.xml", "L2", page =>
            {
                foreach (string name in new[] { "editBox1", "editBox2" })
                    Assert.Equal(2.0, Find<REXComboBox>(page, name).GetValue());
            });
        }

        [Fact]
        public void SlabOpeningCornerBarsPage_ShowsTheBarsDiameterAndSpacingInMillimetres()
        {
            WhileShown(new REX.DReinfSlabOpening.DirectRevitAccess(), "slab_with_opening.xml", "L4", page =>
            {
                Assert.Equal("6", Find<EditBox>(page, "editBox1").Text); // the sample's 6 mm bar
                Assert.Equal("200", Find<EditBox>(page, "editBox3").Text); // 0.2 m
            });
        }

        [Fact]
        public void PileStirrupPage_TwoZones_ShowsEachZonesSpacingAndLength()
        {
            // the sample's pile is 12 m long: zone 1 takes half of it, zone 2 (30 cm spacing) the rest
            WhileShown(new REX.DReinfPile.DirectRevitAccess(), "pile.xml", "L3", page =>
            {
                Find<System.Windows.Forms.ComboBox>(page, "comboBoxImage2").SelectedIndex = 1; // two zones
                Assert.Equal("600.0", Find<EditBox>(page, "editBox4").Text);
                Assert.Equal("30.0", Find<EditBox>(page, "editBox5").Text);
                Assert.Equal("600.0", Find<EditBox>(page, "editBox6").Text);
            });
        }
    }
}
