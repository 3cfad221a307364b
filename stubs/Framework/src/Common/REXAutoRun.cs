// Stand-in for the extension framework (not the real product): the automatic run. When REXEnvironment.AutoRun is
// set, the engine presses the Run/OK button of the extension's dialog once it is shown, then closes the dialog if
// the run left it open, and answers any message or question box shown meanwhile with its OK (or first) button.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Autodesk.REX.Common
{
    internal static class REXAutoRun
    {
        /// <summary>Names (in order of preference) of the buttons that run an extension: run/apply/calculate first, OK last.</summary>
        private static readonly string[] runNames = { "calc", "run", "apply", "generate", "create", "ok" };
        private static readonly string[] closeNames = { "ok", "close", "exit", "cancel" };

        private static Timer timer;
        private static readonly Dictionary<Form, int> pressed = new Dictionary<Form, int>();
        /// <summary>The dialog whose pressed button is still running (ticks during its run do not count).</summary>
        private static Form running;

        /// <summary>Starts watching the program's forms (once; on the thread that will show the dialogs).</summary>
        internal static void Start()
        {
            if (timer != null)
                return;
            timer = new Timer { Interval = 400 };
            timer.Tick += Tick;
            timer.Start();
        }

        private static void Tick(object sender, EventArgs e)
        {
            if (!REXEnvironment.AutoRun)
                return;
            Form top = null;
            foreach (Form f in Application.OpenForms)
                if (f.Visible && f.Modal)
                    top = f;
            if (top == null || top == running)
                return;
            int count;
            pressed.TryGetValue(top, out count);
            pressed[top] = count + 1;
            // The buttons are pressed after this tick returns, so that a dialog the press opens gets ticks too.
            Form form = top;
            if (IsMessageBox(form))
            {
                if (count == 0)
                {
                    // The toolkit leaves a message box undisposed, and its finalizer fails at exit: dispose it once closed.
                    Form owner = form.Owner;
                    form.FormClosed += delegate
                    {
                        pressed.Remove(form);
                        if (owner != null && !owner.IsDisposed)
                            owner.BeginInvoke((MethodInvoker)delegate { form.Dispose(); });
                    };
                    form.BeginInvoke((MethodInvoker)delegate { AnswerMessageBox(form); });
                }
                return;
            }
            if (count == 0)
            {
                REXEnvironment.Messages.Add("Automatic run: " + form.Text);
                form.BeginInvoke((MethodInvoker)delegate
                {
                    running = form;
                    try
                    {
                        if (!Press(form, runNames))
                            form.DialogResult = DialogResult.OK;
                    }
                    finally
                    {
                        running = null;
                    }
                });
            }
            else if (count == 3)
            {
                // The run left the dialog open: close it as its OK/Close button does.
                form.BeginInvoke((MethodInvoker)delegate
                {
                    if (!Press(form, closeNames))
                        form.Close();
                });
            }
            else if (count == 8)
                form.BeginInvoke((MethodInvoker)delegate { form.Close(); });
        }

        private static bool IsMessageBox(Form f)
        {
            return f.GetType().FullName.Contains("MessageBox") || f.GetType().Assembly == typeof(REXAutoRun).Assembly;
        }

        /// <summary>The text of a message box: its labels, else the longest text field of the box (the toolkit draws it itself).</summary>
        private static string MessageText(Form f, List<string> texts)
        {
            if (texts.Count > 0)
                return string.Join(" ", texts.ToArray());
            string best = "";
            foreach (System.Reflection.FieldInfo fi in f.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
            {
                string v = fi.FieldType == typeof(string) ? fi.GetValue(f) as string : null;
                if (v != null && v != f.Text && v.Length > best.Length)
                    best = v;
            }
            return best;
        }

        /// <summary>Presses the box's OK/Yes button, else its first button, and logs its text.</summary>
        private static void AnswerMessageBox(Form f)
        {
            List<Button> buttons = new List<Button>();
            List<string> texts = new List<string>();
            Collect(f, buttons, texts);
            REXEnvironment.Messages.Add("Message: " + f.Text + ": " + MessageText(f, texts));
            foreach (Button b in buttons)
                if (b.DialogResult == DialogResult.OK || b.DialogResult == DialogResult.Yes)
                {
                    b.PerformClick();
                    return;
                }
            if (buttons.Count > 0)
                buttons[0].PerformClick();
            else
                f.Close();
        }

        private static void Collect(Control c, List<Button> buttons, List<string> texts)
        {
            foreach (Control child in c.Controls)
            {
                Button b = child as Button;
                if (b != null)
                    buttons.Add(b);
                else if (!string.IsNullOrEmpty(child.Text))
                    texts.Add(child.Text);
                Collect(child, buttons, texts);
            }
        }

        /// <summary>Clicks the first visible, enabled button or tool item whose name or text holds one of the names.</summary>
        private static bool Press(Form f, string[] names)
        {
            List<object> candidates = new List<object>();
            Gather(f, candidates);
            foreach (string n in names)
                foreach (object o in candidates)
                {
                    Button b = o as Button;
                    ToolStripItem t = o as ToolStripItem;
                    string name = b != null ? b.Name + " " + b.Text : t.Name + " " + t.Text;
                    if (name.ToLowerInvariant().Replace("&", "").Contains(n))
                    {
                        REXEnvironment.Messages.Add("Automatic run: pressed " + name.Trim());
                        if (b != null)
                            b.PerformClick();
                        else
                            t.PerformClick();
                        return true;
                    }
                }
            if (f.AcceptButton != null)
            {
                f.AcceptButton.PerformClick();
                return true;
            }
            return false;
        }

        private static void Gather(Control c, List<object> found)
        {
            foreach (Control child in c.Controls)
            {
                Button b = child as Button;
                if (b != null && b.Visible && b.Enabled)
                    found.Add(b);
                ToolStrip strip = child as ToolStrip;
                if (strip != null && strip.Visible)
                    foreach (ToolStripItem i in strip.Items)
                        if (i.Available && i.Enabled && !(i is ToolStripSeparator) && !(i is ToolStripMenuItem))
                            found.Add(i);
                Gather(child, found);
            }
        }
    }
}
