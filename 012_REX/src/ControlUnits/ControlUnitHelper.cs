/*
 * Fills in unit names and switches the enabled or visible state of Windows Forms controls. Each
 * ApplyUnits wrapper hands off to ApplyUnitsToControlCollection. That method reads a unit key from
 * each control's Tag through GetUnitKeyFromTag and replaces the control's Text with the
 * extension's display name for that unit, going into child collections when asked.
 * SetControlsEnabled and SetControlsVisible always walk the whole control tree. They act by type
 * on numeric boxes, REX edit boxes, labels and combo boxes, and only recurse through other
 * controls.
 */
using System.Windows.Forms;
using System.Drawing;
using REX.Common;

namespace ControlUnits
{
    using Autodesk.REX.Controls;
    using Autodesk.REX.Controls.CREXEditbox;

    //! Ustawianie jednostek oraz stanu kontrolek.
    internal static class ControlUnitHelper
    {
        //! Ustawia nazwy jednostek w kontrolkach formy (rekurencyjnie).
        public static void ApplyUnitsToForm(REXExtension extension, Form form)
        {
            // The Form entry point always recurses, so unit labels placed inside panels or group
            // boxes are reached too.
            ApplyUnitsToControlCollection(extension, form.Controls, true);
        }

        //! Ustawia nazwy jednostek w kontrolkach formy.
        public static void ApplyUnitsToFormWithRecursion(REXExtension extension, Form form, bool recursive)
        {
            ApplyUnitsToControlCollection(extension, form.Controls, recursive);
        }

        //! Ustawia nazwy jednostek w kontrolkach uzytkownika (rekurencyjnie).
        public static void ApplyUnitsToUserControl(REXExtension extension, UserControl control)
        {
            ApplyUnitsToControlCollection(extension, control.Controls, true);
        }

        //! Ustawia nazwy jednostek w kontrolkach uzytkownika.
        public static void ApplyUnitsToUserControlWithRecursion(REXExtension extension, UserControl control, bool recursive)
        {
            ApplyUnitsToControlCollection(extension, control.Controls, recursive);
        }

        //! Ustawia nazwy jednostek tylko w podanej kolekcji kontrolek.
        public static void ApplyUnitsToControls(REXExtension extension, Control.ControlCollection controls)
        {
            // Passes false, so only the top level of the given collection is touched and children
            // of containers keep their designed text.
            ApplyUnitsToControlCollection(extension, controls, false);
        }

        //! Ustawia nazwy jednostek w kolekcji kontrolek.
        public static void ApplyUnitsToControlCollection(REXExtension extension, Control.ControlCollection controls, bool recursive)
        {
            string unitKey;
            // The key is re-read for every control; controls whose tag yields an empty key are
            // skipped and keep their Text.
            foreach (Control control in controls)
            {
                unitKey = GetUnitKeyFromTag(control.Tag);
                if ("" != unitKey)
                {
                    // The whole Text is replaced by the display name from extension.Units, so any
                    // designer text on a tagged control is lost.
                    control.Text = extension.Units.DisplayName(unitKey);
                }
                // The same flag is passed down, so a recursive call handles the whole subtree;
                // leaf controls with no children cause no call.
                if (recursive && control.Controls.Count > 0)
                {
                    ApplyUnitsToControlCollection(extension, control.Controls, recursive);
                }
            }
        }

        //! Odczytuje klucz jednostki z tagu w postaci "UNIT_<klucz>".
        public static string GetUnitKeyFromTag(object tag)
        {
            if (tag != null)
            {
                string text = tag.ToString();
                // Length must exceed 5, so a bare prefix gives no key. For example "UNIT_Length"
                // gives "Length", while "UNIT_" and "UNIT" give "". The prefix test is
                // case-sensitive.
                if (text.Length > 5)
                {
                    string prefix = text.Substring(0, 5);
                    if ("UNIT_" == prefix)
                    {
                        return text.Substring(5);
                    }
                }
            }
            // An empty string, not null, means no unit; ApplyUnitsToControlCollection tests for
            // it.
            return "";
        }

        //! Wlacza lub wylacza kontrolki (rekurencyjnie).
        public static void SetControlsEnabled(Control.ControlCollection controls, bool enabled)
        {
            NumericUpDown numeric;
            EditBox editBox;
            Label label;
            REXComboBox rexComboBox;
            ComboBox comboBox;
            foreach (Control control in controls)
            {
                // The type checks are separate ifs, so a control matching several types gets each
                // treatment. Only the REX combo box and plain combo box branches exclude each
                // other.
                numeric = control as NumericUpDown;
                if (numeric != null)
                {
                    numeric.Enabled = enabled;
                    if (enabled)
                    {
                        // The fore colour follows Enabled so the text looks dimmed when disabled
                        // and normal when enabled.
                        numeric.ForeColor = SystemColors.ControlText;
                    }
                    else
                    {
                        numeric.ForeColor = SystemColors.ControlDark;
                    }
                }
                editBox = control as EditBox;
                if (editBox != null)
                {
                    // Every edit box first gets OnDisableAction 1. Only an edit box left untouched
                    // by the Enabled branch below gets 0 back, and only when enabling.
                    editBox.OnDisableAction = (EditBox.EOnDisable)1;
                    // Edit boxes with no tag, or tagged "UC_SectionDiam", keep their Enabled
                    // state; only their OnDisableAction changes.
                    if (((Control)editBox).Tag != null && ((Control)editBox).Tag.ToString() != "UC_SectionDiam")
                    {
                        editBox.Enabled = enabled;
                    }
                    else if (enabled)
                    {
                        editBox.OnDisableAction = (EditBox.EOnDisable)0;
                    }
                }
                label = control as Label;
                if (label != null)
                {
                    if (enabled)
                    {
                        label.ForeColor = SystemColors.ControlText;
                    }
                    else
                    {
                        label.ForeColor = SystemColors.ControlDark;
                    }
                }
                rexComboBox = control as REXComboBox;
                if (rexComboBox != null)
                {
                    if (enabled)
                    {
                        rexComboBox.Enabled = enabled;
                        ((Control)rexComboBox).BackColor = SystemColors.Window;
                        rexComboBox.OnDisableAction = (Autodesk.REX.Controls.Common.EOnDisable)0;
                    }
                    else
                    {
                        ((Control)rexComboBox).BackColor = SystemColors.Control;
                        rexComboBox.Enabled = enabled;
                        rexComboBox.OnDisableAction = (Autodesk.REX.Controls.Common.EOnDisable)1;
                    }
                }
                else
                {
                    comboBox = control as ComboBox;
                    if (comboBox != null)
                    {
                        // A tagged plain combo box only has its background recoloured and keeps
                        // its Enabled state; untagged ones are also enabled or disabled.
                        if (comboBox.Tag != null)
                        {
                            if (enabled)
                            {
                                comboBox.BackColor = SystemColors.Window;
                            }
                            else
                            {
                                comboBox.BackColor = SystemColors.Control;
                            }
                        }
                        else if (enabled)
                        {
                            comboBox.Enabled = enabled;
                            comboBox.BackColor = SystemColors.Window;
                        }
                        else
                        {
                            comboBox.Enabled = enabled;
                            comboBox.BackColor = SystemColors.Control;
                        }
                    }
                }
                // Recursion runs for every control, including those of no handled type, so
                // containers pass the state on to their children.
                if (control.Controls.Count > 0)
                {
                    SetControlsEnabled(control.Controls, enabled);
                }
            }
        }

        //! Pokazuje lub ukrywa kontrolki (rekurencyjnie).
        public static void SetControlsVisible(Control.ControlCollection controls, bool visible)
        {
            NumericUpDown numeric;
            EditBox editBox;
            Label label;
            ComboBox comboBox;
            foreach (Control control in controls)
            {
                // Only the four handled types change visibility; a container itself stays visible
                // while its children are hidden.
                numeric = control as NumericUpDown;
                if (numeric != null)
                {
                    numeric.Visible = visible;
                }
                editBox = control as EditBox;
                if (editBox != null)
                {
                    ((Control)editBox).Visible = visible;
                }
                label = control as Label;
                if (label != null)
                {
                    label.Visible = visible;
                }
                comboBox = control as ComboBox;
                if (comboBox != null)
                {
                    comboBox.Visible = visible;
                }
                if (control.Controls.Count > 0)
                {
                    SetControlsVisible(control.Controls, visible);
                }
            }
        }
    }
}
