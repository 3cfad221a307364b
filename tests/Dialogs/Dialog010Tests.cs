using System;
using System.Linq;
using System.Windows.Forms;
using REX.Common;
using Xunit;

namespace Scientific.Tests.Dialogs
{
    public partial class DialogTests
    {
        /// <summary>From the part's command on the start's sample, on every page of the slab opening's dialog each shown label
        /// of a group has a shown box on its row and each shown box a label; the opening's width box has its label.</summary>
        [Fact]
        public void SlabOpeningPages_EachLabelStandsBesideItsBox()
        {
            WhileShown(new REX.DReinfSlabOpening.DirectRevitAccess(), "slab_with_opening.xml", new int[0], dialog =>
            {
                foreach (string layout in new[] { "L1", "L2", "L3", "L4" })
                {
                    ((REXExtensionForm)dialog).ThisExtension.Layout.SelectLayout(layout);
                    System.Windows.Forms.Application.DoEvents();
                    foreach (GroupBox group in Descendants(Find<Panel>(dialog, REXUI.NameDialog).Controls[0]).OfType<GroupBox>())
                    {
                        Control[] shown = group.Controls.Cast<Control>().Where(c => c.Visible && !(c is CheckBox)).ToArray();
                        foreach (Control c in shown)
                            Assert.True(shown.Any(o => (o is Label) != (c is Label) && Math.Abs(o.Top - c.Top) < 8), layout + " " + c.Name + " " + c.Text + ": nothing beside it");
                    }
                    if (layout == "L1")
                    {
                        Control width = Find<Control>(dialog, "EB_b");
                        Assert.Equal("Width b", width.Parent.Controls.OfType<Label>().Single(l => l.Visible && Math.Abs(l.Top - width.Top) < 8).Text);
                    }
                }
            });
        }
    }
}
