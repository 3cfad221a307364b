using System;
using System.Drawing;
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
    /// The main dialogs of the parts, opened as the CAD host opens them through the part's command on the start's sample (no automatic run): the
    /// framework lays the selected page over the page area, where the user sees it, and OK/Cancel sit inside the form.
    /// </summary>
    [Collection("Extension framework")]
    public partial class DialogTests
    {
        /// <summary>The part's command, as the CAD host creates it from the part's assembly.</summary>
        private static IExternalCommand Command(string part)
        {
            return (IExternalCommand)Activator.CreateInstance(Type.GetType(part + ".DirectRevitAccess, " + part, true));
        }

        /// <summary>Runs the part's command on the model's selection (or the given ids), hands its dialog to look once it
        /// is shown, then cancels it.</summary>
        private static void WhileShown(IExternalCommand command, string model, int[] select, Action<Form> look)
        {
            Document document = Document.Open(Scientific.Tests.Start.Start.Model(model));
            ElementSet selection = new ElementSet();
            foreach (int id in select)
            {
                ElementId elementId = new ElementId(id);
                selection.Insert(document.get_Element(ref elementId));
            }
            if (select.Length == 0)
                foreach (Element e in document.Selection.Elements)
                    selection.Insert(e);
            Exception failure = null;
            bool shown = false;
            bool autoRun = REXEnvironment.AutoRun;
            REXEnvironment.AutoRun = false;
            REXEnvironment.ExtensionName = command.GetType().Assembly.GetName().Name.Substring(4); // the name the start registers the part under
            using (Timer timer = new Timer { Interval = 300 })
            {
                timer.Tick += delegate
                {
                    Form dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    shown = true;
                    try { look(dialog); }
                    catch (Exception e) { failure = e; }
                    dialog.DialogResult = DialogResult.Cancel;
                };
                timer.Start();
                string message = "";
                try { command.Execute(new ExternalCommandData(new Autodesk.Revit.Application(document)), ref message, selection); }
                finally { REXEnvironment.AutoRun = autoRun; }
            }
            Assert.True(shown);
            if (failure != null)
                throw new Exception("dialog: " + failure.Message, failure);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().First();
        }

        /// <summary>Runs the command on the model's selection, hands the page in the page area to look once the dialog is
        /// shown (after picking the given page, if any), then cancels it.</summary>
        private static void WhileShown(IExternalCommand command, string model, string layout, Action<Control> look)
        {
            WhileShown(command, model, new int[0], dialog =>
            {
                if (layout != null)
                    ((REXExtensionForm)dialog).ThisExtension.Layout.SelectLayout(layout);
                look(Find<Panel>(dialog, REXUI.NameDialog).Controls[0]);
            });
        }

        private static Point Centre(Control c)
        {
            Rectangle r = c.Parent.RectangleToScreen(c.Bounds);
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control c in Descendants(child))
                    yield return c;
            }
        }

        /// <summary>The visible control the user meets at a point of the screen (the topmost child, down the tree).</summary>
        private static Control At(Control parent, Point screen)
        {
            foreach (Control child in parent.Controls)
                if (child.Visible && parent.RectangleToScreen(child.Bounds).Contains(screen))
                    return At(child, screen);
            return parent;
        }

        /// <summary>The page in the dialog pane covers the page area (the right pane beside the page list): its middle
        /// and its foot are the page's.</summary>
        private static Control AssertPageInPageArea(Form dialog)
        {
            Control page = Find<Panel>(dialog, REXUI.NameDialog).Controls[0];
            Rectangle area = Find<SplitContainer>(dialog, REXUI.NameVSplit).Panel2.RectangleToScreen(
                Find<SplitContainer>(dialog, REXUI.NameVSplit).Panel2.ClientRectangle);
            foreach (Point point in new[] { new Point(area.X + area.Width / 2, area.Y + area.Height / 2), new Point(area.X + 20, area.Bottom - 15) })
            {
                Control hit = At(dialog, point);
                Assert.True(hit == page || page.Contains(hit), "at " + point + " the user meets " + hit.GetType().Name + " " + hit.Name + ", not the page " + page.Name);
            }
            return page;
        }

        [Theory]
        [InlineData("REX.DReinfColumn", "column_rect.xml", new int[0])]
        [InlineData("REX.DReinfFootingCont", "footing_cont_with_wall.xml", new int[0])]
        [InlineData("REX.DReinfFootingSpread", "footing_spread_with_column.xml", new int[0])]
        [InlineData("REX.DReinfParapet", "parapet.xml", new int[0])]
        [InlineData("REX.DReinfPile", "pile.xml", new int[0])]
        [InlineData("REX.DReinfPileCap", "pilecap_with_piles.xml", new int[0])]
        [InlineData("REX.DReinfRetainingWall", "retaining_wall.xml", new[] { 800, 801 })]
        [InlineData("REX.DReinfSlabOpening", "slab_with_opening.xml", new int[0])]
        [InlineData("REX.DReinfWall", "wall.xml", new int[0])]
        [InlineData("REX.DReinfWallCorner", "walls_corner.xml", new int[0])]
        public void Dialog_ShowsTheSelectedPageInThePageArea_AndItsButtonsInTheForm(string part, string model, int[] select)
        {
            WhileShown(Command(part), model, select, dialog =>
            {
                Control first = AssertPageInPageArea(dialog);
                Rectangle form = dialog.RectangleToScreen(dialog.ClientRectangle);
                foreach (string name in new[] { "ButtonApply", "ButtonCancel" })
                {
                    Button button = Find<Button>(dialog, name);
                    Rectangle bounds = button.Parent.RectangleToScreen(button.Bounds);
                    Assert.True(form.Contains(bounds), name + " " + bounds + " lies outside the form " + form);
                    Assert.Same(button, At(dialog, new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2)));
                }
                // another page picked in the list takes the page area
                REXLayout layout = ((REXExtensionForm)dialog).ThisExtension.Layout;
                if (layout.GetItem("L2") != null)
                {
                    layout.SelectLayout("L2");
                    Assert.NotSame(first, AssertPageInPageArea(dialog));
                }
            });
        }

        [Fact]
        public void RetainingWallGeometryPage_ShowsItsReadOnlyBoxes()
        {
            WhileShown(new REX.DReinfRetainingWall.DirectRevitAccess(), "retaining_wall.xml", new[] { 800, 801 }, dialog =>
            {
                Control page = Find<Panel>(dialog, REXUI.NameDialog).Controls[0];
                EditBox type = Find<EditBox>(page, "editFamilyType");
                Assert.False(type.Enabled);
                Assert.True(type.Visible);
                Assert.True(Find<EditBox>(page, "editShapeBw").Visible);
            });
        }
    }
}
