using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using REX.Common;
using Xunit;

namespace Scientific.Tests.Dialogs
{
    public partial class DialogTests
    {
        /// <summary>On every page of the retaining wall's dialog each label stands on the row of the box it names (the
        /// box of its name's stem, e.g. lblRnfVerBar3Spacing and its Sub/Eq labels beside editRnfVerBar3Spacing), left of it.</summary>
        [Fact]
        public void RetainingWallPages_EachLabelStandsBesideItsBox()
        {
            var named = new Dictionary<string, string> { { "label11", "cboRnfVerBar3" }, { "label24", "cboRnfDistDistanceBar" },
                { "lblShelves", "updnShelfCount" }, { "lblShapeA", "editShapeAlpha" }, { "lblRnfVerCoverDesc", "editRnfVerCover" },
                { "lblElementOffsetSymbol", "editElementOffset" } };
            List<string> faults = new List<string>();
            int pairs = 0;
            WhileShown(new REX.DReinfRetainingWall.DirectRevitAccess(), "retaining_wall.xml", new[] { 800, 801 }, dialog =>
            {
                REXLayout layout = ((REXExtensionForm)dialog).ThisExtension.Layout;
                var items = (List<REXLayoutItem>)typeof(REXLayout).GetField("Items", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(layout);
                foreach (REXLayoutItem item in items.Where(i => i.Dialog != null))
                {
                    layout.SelectLayout(item.Name);
                    foreach (Label label in Descendants(item.Dialog).OfType<Label>())
                    {
                        string stem = Regex.Replace(label.Name, "^lbl|(Sub|Eq)$", "");
                        Control box = label.Parent.Controls.Cast<Control>().FirstOrDefault(c => named.ContainsKey(label.Name) ? c.Name == named[label.Name]
                            : !(c is Label) && Regex.Replace(c.Name, "^(edit|cboimg|cbo|updn)", "") == stem);
                        if (box == null)
                            continue;
                        pairs++;
                        int middle = label.Top + label.Height / 2;
                        if (middle < box.Top || middle > box.Bottom || label.Right > box.Left)
                            faults.Add(item.Name + " " + label.Name + " \"" + label.Text + "\" " + label.Bounds + " not beside " + box.Name + " " + box.Bounds);
                    }
                }
            });
            Assert.True(pairs > 100, pairs + " labels paired");
            Assert.True(faults.Count == 0, string.Join("\n", faults));
        }
    }
}
