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
            IExternalCommand command = (IExternalCommand)Activator.CreateInstance(Type.GetType(part + ".DirectRevitAccess, " + part, true));
            List<string> faults = new List<string>();
            WhileShown(command, model, select, dialog =>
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
    }
}
