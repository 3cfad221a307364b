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
    /// run lays where the title says.
    /// </summary>
    public partial class DialogTests
    {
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
