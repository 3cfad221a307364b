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
    /// 003's pages, opened from the part's command on the start's sample: each label names the box on its row, and a bar
    /// chosen under a group's title is the bar the run lays where the title says.
    /// </summary>
    public partial class DialogTests
    {
        [Fact]
        public void ContinuousFootingMainBarsAndDowelPages_TheCoverListsRowIsLabelledCover()
        {
            // the row read "Spacing" beside the list of the model's cover types
            WhileShown(new REX.DReinfFootingCont.DirectRevitAccess(), "footing_cont_with_wall.xml", new int[0], dialog =>
            {
                foreach (string page in new[] { "L2", "L4" })
                {
                    ((REXExtensionForm)dialog).ThisExtension.Layout.SelectLayout(page);
                    REXComboBox covers = Descendants(Find<Panel>(dialog, REXUI.NameDialog).Controls[0]).OfType<REXComboBox>().Single();
                    Assert.StartsWith("Footing cover 50 mm", covers.Text);
                    Label row = covers.Parent.Controls.OfType<Label>().Single(l => l.Top < covers.Bottom && covers.Top < l.Bottom);
                    Assert.Equal("Cover", row.Text);
                }
            });
        }

        [Fact]
        public void ContinuousFootingBarsPage_TheBarChosenForTheBarsAcrossTheWidthIsLaidAcrossTheWidth()
        {
            // the group so titled fed the side bars in the stirrups; the bars across the width took the third group's bar
            Document doc = FootingContRun.OpenModel();
            REXContext context;
            FootingReinforcement.ExtensionHost host = FootingContRun.Host(FootingContRun.Create(doc, null, out context));
            host.Setup();
            GroupBox across = host.GetBarsControl().Controls.OfType<GroupBox>().Single(g => g.Text == "Bars across the width");
            ComboBox bar = across.Controls.OfType<ComboBox>().First();
            bar.SelectedIndex = bar.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("20");
            host.OnSetData();
            host.OnRun();
            int bars = 0;
            for (ElementIterator all = doc.Elements; all.MoveNext(); )
                if (all.Current is Autodesk.Revit.Elements.Rebar && ((Autodesk.Revit.Elements.Rebar)all.Current).BarType.Name == "20")
                    bars++;
            // nine bars along the footing, 10 cm apart across its 90 cm width
            Assert.Equal(9, bars);
        }
    }
}
