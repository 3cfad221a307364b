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
    [Collection("Extension framework")]
    public class DialogValuesTests
    {
        private static string Model(string name)
        {
            string dir = Path.GetDirectoryName(typeof(DialogValuesTests).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "stubs", "Host", "models")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "stubs", "Host", "models", name);
        }

        /// <summary>Runs the part's command on the model's selection, hands the page in the page area to look once the
        /// dialog is shown (after picking the given page, if any), then cancels it.</summary>
        private static void WhileShown(IExternalCommand command, string model, string layout, Action<Control> look)
        {
            Document document = Document.Open(Model(model));
            ElementSet selection = new ElementSet();
            foreach (Element e in document.Selection.Elements)
                selection.Insert(e);
            Exception failure = null;
            bool shown = false;
            bool autoRun = REXEnvironment.AutoRun;
            REXEnvironment.AutoRun = false;
            using (Timer timer = new Timer { Interval = 300 })
            {
                timer.Tick += delegate
                {
                    Form dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    shown = true;
                    try
                    {
                        if (layout != null)
                            ((REXExtensionForm)dialog).ThisExtension.Layout.SelectLayout(layout);
                        look(Find<Panel>(dialog, REXUI.NameDialog).Controls[0]);
                    }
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
            return (T)parent.Controls.Find(name, true).First();
        }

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

        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control c in Descendants(child))
                    yield return c;
            }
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
