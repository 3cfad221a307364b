/*
 * Static helpers that walk WinForms control trees. The localization methods read each control's
 * Tag, and where GetUnitKey finds a "UNIT_" prefix, they replace the control's Text with that
 * unit's display name from the extension's Units. The Form and UserControl overloads differ only
 * in the collection they start from and whether they recurse. SetControlsEnabled and
 * SetControlsVisible always descend into child collections, but change state only on numeric
 * up-downs, edit boxes, labels and combo boxes, restyling colors so that disabled fields look
 * gray.
 */
using System.Windows.Forms;

using REX.Common;

using Autodesk.REX.Controls.REXEditbox.Enums;
using Autodesk.REX.Controls.VirtualComboBoxControl.Interface;
using Autodesk.REX.Controls.CREXEditbox;
using Autodesk.REX.Controls;
using Autodesk.REX.Controls.Common;


namespace App.FormControls
{
    internal static class FormControls2
    {
        /// <summary>
        /// Recurses into nested containers by default, so controls inside panels or group boxes are
        /// localized too.
        /// </summary>
        public static void LocalizeForm(REXExtension extension, Form form)
        {
            LocalizeControlsRecursive(extension, form.Controls, true);
        }
        public static void LocalizeForm(REXExtension extension, Form form, bool recursive)
        {
            LocalizeControlsRecursive(extension, form.Controls, recursive);
        }

        public static void LocalizeUserControl(REXExtension extension, UserControl userControl)
        {
            LocalizeControlsRecursive(extension, userControl.Controls, true);
        }
        public static void LocalizeUserControl(REXExtension extension, UserControl userControl, bool recursive)
        {
            LocalizeControlsRecursive(extension, userControl.Controls, recursive);
        }

        /// <summary>
        /// Touches only the given collection and not the children of its controls.
        /// </summary>
        public static void LocalizeControls(REXExtension extension, Control.ControlCollection controls)
        {
            LocalizeControlsRecursive(extension, controls, false);
        }
        /// <summary>
        /// Controls without a unit tag keep their Text, but their children are still visited when
        /// recursive is true.
        /// </summary>
        public static void LocalizeControlsRecursive(REXExtension extension, Control.ControlCollection controls, bool recursive)
        {
            foreach (Control control in controls)
            {
                string unitKey = GetUnitKey(control.Tag);

                // An empty key means the tag was null, too short or lacked the prefix, so the
                // control is left untouched.
                if ("" != unitKey)
                {
                    control.Text = extension.Units.DisplayName(unitKey);
                }

                if (recursive && control.Controls.Count > 0)
                {
                    LocalizeControlsRecursive(extension, control.Controls, recursive);
                }
            }
        }

        /// <summary>
        /// Example: a Tag of "UNIT_Length" yields "Length". A Tag of exactly "UNIT_" yields "",
        /// because the length check requires at least one character after the prefix. The prefix
        /// comparison is case-sensitive.
        /// </summary>
        public static string GetUnitKey(object tag)
        {
            if (tag != null)
            {
                string text = tag.ToString();
 
                if (text.Length > 5)
                {
                    string prefix = text.Substring(0, 5);
                    if ("UNIT_" == prefix)
                    {
                        return text.Substring(5);
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Each control is tested against every type in turn instead of stopping at the first
        /// match, and containers of any type are always descended into, so nested fields follow the
        /// parent's state.
        /// </summary>
        public static void SetControlsEnabled(Control.ControlCollection controls, bool enabled)
        {
            foreach (Control control in controls)
            {
                NumericUpDown numericUpDown = control as NumericUpDown;
                if (numericUpDown != null)
                {
                    numericUpDown.Enabled = enabled;

                    if (enabled)
                    {
                        numericUpDown.ForeColor = System.Drawing.SystemColors.ControlText;
                    }
                    else
                    {
                        numericUpDown.ForeColor = System.Drawing.SystemColors.ControlDark;
                    }
                }

                // The gray disable style is set on every edit box before its Enabled state is
                // decided.
                EditBox editBox = control as EditBox;
                if (editBox != null)
                {
                    editBox.OnDisableAction = EditBox.EOnDisable.eodGray;

                    // An edit box whose Tag is null or equals "UC_SectionDiam" keeps its current
                    // Enabled value. On enable it only switches to eodNone, and on disable it
                    // keeps the gray style set above.
                    if (editBox.Tag != null && editBox.Tag.ToString() != "UC_SectionDiam")
                        editBox.Enabled = enabled;
                    else
                        if (enabled)
                            editBox.OnDisableAction = EditBox.EOnDisable.eodNone;
                }

                Label label = control as Label;
                if (label != null)
                {
                    if (enabled)
                    {
                        label.ForeColor = System.Drawing.SystemColors.ControlText;
                    }
                    else
                    {
                        label.ForeColor = System.Drawing.SystemColors.ControlDark;
                    }
                }

                // The ComboBox branch below runs only for controls that are not REXComboBox. On
                // enable the color is set before Enabled is changed, and on disable it is set
                // after.
                REXComboBox rexComboBox = control as REXComboBox;
                if (rexComboBox != null)
                {
                    if (enabled)
                    {
                        rexComboBox.Enabled = enabled;
                        rexComboBox.BackColor = System.Drawing.SystemColors.Window;
                        rexComboBox.OnDisableAction = EOnDisable.eodNone;
                    }
                    else
                    {
                        rexComboBox.BackColor = System.Drawing.SystemColors.Control;
                        rexComboBox.Enabled = enabled;
                        rexComboBox.OnDisableAction = EOnDisable.eodGray;
                    }
                }
                else
                {
                    ComboBox comboBox = control as ComboBox;
                    if (comboBox != null)
                    {
                        // A plain combo box with any Tag only changes its background color, and
                        // its Enabled state stays as it was.
                        if (comboBox.Tag != null)
                        {
                            if (enabled)
                            {
                                comboBox.BackColor = System.Drawing.SystemColors.Window;
                            }
                            else
                            {
                                comboBox.BackColor = System.Drawing.SystemColors.Control;
                            }
                        }
                        else
                        {
                            if (enabled)
                            {
                                comboBox.Enabled = enabled;
                                comboBox.BackColor = System.Drawing.SystemColors.Window;
                            }
                            else
                            {
                                comboBox.Enabled = enabled;
                                comboBox.BackColor = System.Drawing.SystemColors.Control;
                            }
                        }
                    }
                }

                // Recursion happens for every control with children, including the edit box and
                // combo box types handled above.
                if (control.Controls.Count > 0)
                {
                    SetControlsEnabled(control.Controls, enabled);
                }
            }
        }

        /// <summary>
        /// Only the four listed control types are shown or hidden, and containers keep their own
        /// visibility while their children change.
        /// </summary>
        public static void SetControlsVisible(Control.ControlCollection controls, bool visible)
        {
            foreach (Control control in controls)
            {
                NumericUpDown numericUpDown = control as NumericUpDown;
                if (numericUpDown != null)
                {
                    numericUpDown.Visible = visible;
                }

                EditBox editBox = control as EditBox;
                if (editBox != null)
                {
                    editBox.Visible = visible;
                }

                Label label = control as Label;
                if (label != null)
                {
                    label.Visible = visible;
                }

                ComboBox comboBox = control as ComboBox;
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
