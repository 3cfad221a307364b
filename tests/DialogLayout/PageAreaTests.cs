using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Common;
using Autodesk.Revit;
using REX.Common;
using Xunit;

namespace Scientific.Tests.Dialogs
{
    /// <summary>
    /// The dialogs as the CAD host's command shows them to a person (no automatic run): the page list, the selected
    /// page in the page area and the OK/Cancel buttons are on top and inside the form, before and after another page
    /// is picked in the list.
    /// </summary>
    [Collection("Extension framework")]
    public class PageAreaTests
    {
        [Theory]
        [InlineData("REX.DReinfColumn", "column_rect.xml")]
        [InlineData("REX.DReinfFootingCont", "footing_cont_with_wall.xml")]
        [InlineData("REX.DReinfFootingSpread", "footing_spread_with_column.xml")]
        [InlineData("REX.DReinfParapet", "parapet.xml")]
        [InlineData("REX.DReinfPile", "pile.xml")]
        public void Dialog_ShowsTheSelectedPageAndItsButtons(string part, string model)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "Host", "models")))
                dir = Path.GetDirectoryName(dir);
            Document document = Document.Open(Path.Combine(dir, "stubs", "Host", "models", model));
            ElementSet selection = new ElementSet();
            foreach (Element e in document.Selection.Elements)
                selection.Insert(e);
            List<string> seen = new List<string>();
            bool autoRun = REXEnvironment.AutoRun;
            REXEnvironment.AutoRun = false;
            Timer timer = new Timer { Interval = 500 };
            timer.Tick += delegate
            {
                REXExtensionForm form = System.Windows.Forms.Application.OpenForms.OfType<REXExtensionForm>().LastOrDefault(f => f.Visible && f.Modal);
                if (form == null)
                    return;
                timer.Stop();
                seen.Add(Shown(form, form.ThisExtension.Layout.Current.Dialog, REXUI.NameToolbox, "ButtonApply", "ButtonCancel"));
                ListView list = (ListView)form.Controls.Find(REXUI.NameToolbox, true)[0].Controls[0];
                list.Items[1].Selected = true;
                seen.Add(Shown(form, form.ThisExtension.Layout.Current.Dialog, REXUI.NameToolbox, "ButtonApply", "ButtonCancel"));
                form.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            string message = "";
            try
            {
                Type command = Type.GetType(part + ".DirectRevitAccess, " + part, true);
                ((IExternalCommand)Activator.CreateInstance(command)).Execute(new ExternalCommandData(new Autodesk.Revit.Application(document)), ref message, selection);
            }
            finally
            {
                timer.Dispose();
                REXEnvironment.AutoRun = autoRun;
            }
            Assert.Equal(new[] { "", "" }, seen);
        }

        /// <summary>The names of the controls (the page first) that are not wholly inside the form or not on top at their middle.</summary>
        private static string Shown(Form form, Control page, params string[] names)
        {
            string hidden = "";
            foreach (Control c in new[] { page }.Concat(names.Select(n => form.Controls.Find(n, true)[0])))
            {
                Point middle = c.PointToScreen(new Point(c.Width / 2, c.Height / 2));
                bool onTop = form.ClientRectangle.Contains(form.RectangleToClient(c.RectangleToScreen(c.ClientRectangle)));
                for (Control x = c; onTop && x != form; x = x.Parent)
                    onTop = x.Parent.Controls.Cast<Control>().FirstOrDefault(k => k.Visible && k.Bounds.Contains(x.Parent.PointToClient(middle))) == x;
                if (!onTop)
                    hidden += c.Name + " ";
            }
            return hidden;
        }
    }
}
