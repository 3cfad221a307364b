using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Common;
using Autodesk.REX.Controls;
using Autodesk.Revit;
using REX.Common;
using Scientific.Tests.FootingCont;
using Xunit;

namespace Scientific.Tests.Dialogs
{
    /// <summary>
    /// 003's bars page, from the part's command on the start's sample: a bar chosen under a group's title is the bar the
    /// run lays where the title says, and a count of bars is the count the run lays.
    /// </summary>
    public partial class DialogTests
    {
        [Fact]
        public void ContinuousFootingBarsPage_TheBarChosenForTheBarsAcrossTheWidthIsLaidAcrossTheWidth()
        {
            // the group so titled fed the side bars in the stirrups; the bars across the width took the third group's bar
            Document doc = FootingContRun.OpenModel();
            FootingReinforcement.ExtensionHost host = SetUp(doc);
            ChooseBar(host.GetBarsControl(), "Bars across the width", "20");
            host.OnSetData();
            host.OnRun();
            // nine bars along the footing, 10 cm apart across its 90 cm width
            Assert.Equal(9, BarsOfType(doc, "20"));
        }

        [Fact]
        public void ContinuousFootingBarsPage_TheTopBarsCountLaysThatManyBarsOnTheStirrupsTopAndBottomEdges()
        {
            // the count was put where nothing laid it: only the side bars came between the corners
            Document doc = FootingContRun.OpenModel();
            FootingReinforcement.ExtensionHost host = SetUp(doc);
            // main bars page: the layout with stirrups round the wall head and bars along the footing inside them
            ((ComboBox)host.Layout.GetItem("L2").Dialog.Controls.Find("comboBoxImage1", true).Single()).SelectedIndex = 1;
            Control page = host.GetBarsControl();
            page.Controls.Find("editBoxCountX", true).Single().Text = "5";
            ChooseBar(page, "Bars between the corners of the stirrups", "20");
            host.OnSetData();
            host.OnRun();
            // five on the top edge and five on the bottom edge, three on each side
            Assert.Equal(2 * 5 + 2 * 3, BarsOfType(doc, "20"));
        }

        [Fact]
        public void ContinuousFootingBarsPage_BarsThinnerThanTheCornerBarsTouchTheStirrup()
        {
            // 8 mm bars between 12 mm corner bars sat 11 mm inside the stirrup's centre line, not 1/2 (6 + 8)
            Document doc = FootingContRun.OpenModel();
            FootingReinforcement.ExtensionHost host = SetUp(doc);
            ((ComboBox)host.Layout.GetItem("L2").Dialog.Controls.Find("comboBoxImage1", true).Single()).SelectedIndex = 1;
            Control page = host.GetBarsControl();
            ChooseBar(page, "Bars between the corners of the stirrups", "8");
            ChooseBar(page, "Corner bars in the stirrups", "12");
            host.OnSetData();
            host.OnRun();
            // the stirrup's centre line is 53 mm inside the wall's sides and the footing's top and bottom; 8 mm bars 7 mm more
            int onEdges = 0, onSides = 0;
            foreach (Autodesk.Revit.Elements.Rebar r in Rebars(doc, "8"))
            {
                Autodesk.Revit.Geometry.XYZ p = r.DistributionPath.get_EndPoint(0);
                if (System.Math.Abs(System.Math.Abs(p.Z * 0.3048 + 0.2) - 0.14) < 1e-6) onEdges++;
                if (System.Math.Abs(System.Math.Abs(p.Y * 0.3048) - 0.09) < 1e-6) onSides++;
            }
            Assert.Equal(new[] { 6, 6 }, new[] { onEdges, onSides });
        }

        [Fact]
        public void ContinuousFootingDowelsPage_TwoSeparateDowelsThickerThanTheMainBarsReachTheSameHeight()
        {
            // the second dowel's top ignored the first's shift by the main bars' less the dowels' thickness (6 - 16 mm)
            Document doc = FootingContRun.OpenModel();
            FootingReinforcement.ExtensionHost host = SetUp(doc);
            Control page = host.Layout.GetItem("L4").Dialog;
            ((CheckBox)page.Controls.Find("checkBox1", true).Single()).Checked = true;
            ((ComboBox)page.Controls.Find("comboBoxImage1", true).Single()).SelectedIndex = 1; // two separate dowels
            ComboBox bar = (ComboBox)page.Controls.Find("comboBox1", true).Single();
            bar.SelectedIndex = bar.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("16");
            host.OnSetData();
            host.OnRun();
            double[] tops = Rebars(doc, "16").Select(r => r.DistributionPath.get_EndPoint(0).Z).ToArray();
            Assert.Equal(2, tops.Length);
            Assert.Equal(tops[0], tops[1], 6);
        }

        [Fact]
        public void ContinuousFootingDowelsPage_TurnedOffAndOnWithNoCountChosenShowsTheStoredCount()
        {
            // with no chosen count the fallback read the missing choice's value and stopped
            Document doc = FootingContRun.OpenModel();
            FootingReinforcement.ExtensionHost host = SetUp(doc);
            FootingReinforcement.FootingReinforcementData.LongitudinalRebar rebar = host.GetReinforcementData().LongitudinalRebarPart;
            rebar.SelectedLayoutSpacing = null;
            ReinforcedDowel.Controls.DowelSettingsControl page = (ReinforcedDowel.Controls.DowelSettingsControl)host.Layout.GetItem("L4").Dialog;
            page.LoadSettings();
            CheckBox dowels = (CheckBox)page.Controls.Find("checkBox1", true).Single();
            dowels.Checked = false;
            dowels.Checked = true;
            Assert.Equal(rebar.MinDimension, host.DFM.GetDataBase((REXComboBox)page.Controls.Find("editBox6", true).Single()), 6);
        }

        private static void ChooseBar(Control page, string groupTitle, string name)
        {
            ComboBox bar = page.Controls.OfType<GroupBox>().Single(g => g.Text == groupTitle).Controls.OfType<ComboBox>().First();
            bar.SelectedIndex = bar.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(name);
        }

        private static FootingReinforcement.ExtensionHost SetUp(Document doc)
        {
            REXContext context;
            FootingReinforcement.ExtensionHost host = FootingContRun.Host(FootingContRun.Create(doc, null, out context));
            host.Setup();
            return host;
        }

        private static int BarsOfType(Document doc, string name)
        {
            return Rebars(doc, name).Count();
        }

        private static System.Collections.Generic.IEnumerable<Autodesk.Revit.Elements.Rebar> Rebars(Document doc, string name)
        {
            for (ElementIterator all = doc.Elements; all.MoveNext(); )
                if (all.Current is Autodesk.Revit.Elements.Rebar && ((Autodesk.Revit.Elements.Rebar)all.Current).BarType.Name == name)
                    yield return (Autodesk.Revit.Elements.Rebar)all.Current;
        }
    }
}
