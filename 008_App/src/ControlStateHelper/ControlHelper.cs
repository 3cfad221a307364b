/*
 * Rewrites WinForms control captions from unit names carried in their Tag values, and switches
 * control trees between enabled and disabled, or visible and hidden, looks. For each control whose
 * Tag starts with "UNIT_", the text methods set its Text to the extension's display name for that
 * unit. The form and user-control overloads recurse into nested children by default, while the
 * bare collection overload stays on one level. The enabled and visible helpers always descend into
 * child collections. They act only on a few control types and leave others, such as panels,
 * unchanged.
 */
namespace ControlStateHelper
{
	internal static class ControlHelper
	{
		static ControlHelper()
		{
		}
		/// <summary>
		/// This overload and the one-argument user-control overload pass true, so text updates
		/// reach controls nested in group boxes and panels.
		/// </summary>
		public static void UpdateFormTexts(REX.Common.REXExtension extension, System.Windows.Forms.Form form)
		{
			UpdateControlTexts(extension, form.Controls, true);
		}
		public static void UpdateFormTexts(REX.Common.REXExtension extension, System.Windows.Forms.Form form, bool recursive)
		{
			UpdateControlTexts(extension, form.Controls, recursive);
		}
		public static void UpdateUserControlTexts(REX.Common.REXExtension extension, System.Windows.Forms.UserControl userControl)
		{
			UpdateControlTexts(extension, userControl.Controls, true);
		}
		public static void UpdateUserControlTexts(REX.Common.REXExtension extension, System.Windows.Forms.UserControl userControl, bool recursive)
		{
			UpdateControlTexts(extension, userControl.Controls, recursive);
		}
		/// <summary>
		/// Unlike the form overloads, this one defaults to the top level only, so controls inside
		/// nested containers keep their text.
		/// </summary>
		public static void UpdateControlTexts(REX.Common.REXExtension extension, System.Windows.Forms.Control.ControlCollection controls)
		{
			UpdateControlTexts(extension, controls, false);
		}
		/// <summary>
		/// A control whose Tag yields no unit name keeps its text. Recursion into its children
		/// happens whether or not the parent itself had a unit tag.
		/// </summary>
		public static void UpdateControlTexts(REX.Common.REXExtension extension, System.Windows.Forms.Control.ControlCollection controls, bool recursive)
		{
			foreach (System.Windows.Forms.Control control in controls)
			{
				string text = GetUnitName(control.Tag);
				if ("" != text)
				{
					// Example: a Tag of "UNIT_Length" passes "Length" to the unit table, and
					// whatever DisplayName returns becomes the caption.
					control.Text = extension.Units.DisplayName(text);
				}
				if (recursive && control.Controls.Count > 0)
				{
					UpdateControlTexts(extension, control.Controls, recursive);
				}
			}
		}
		/// <summary>
		/// The prefix check is case-sensitive and needs at least one character after the prefix. So
		/// "UNIT_" alone (length 5), "unit_X" and a null Tag all give the empty string. A
		/// non-string Tag is read through ToString.
		/// </summary>
		public static string GetUnitName(object tag)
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
		public static void SetControlsEnabled(System.Windows.Forms.Control.ControlCollection controls, bool enabled)
		{
			foreach (System.Windows.Forms.Control control in controls)
			{
				System.Windows.Forms.NumericUpDown numericUpDown = control as System.Windows.Forms.NumericUpDown;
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
				Autodesk.REX.Controls.CREXEditbox.EditBox editBox = control as Autodesk.REX.Controls.CREXEditbox.EditBox;
				if (editBox != null)
				{
					// Grey is set first as the disable look for every edit box; only the branch
					// below switches it to white.
					editBox.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.SetGrey;
					// An edit box with no Tag, or with the "UC_SectionDiam" Tag, never has Enabled
					// changed here. Only its disable look is set, turning white when enabling.
					if (editBox.Tag != null && editBox.Tag.ToString() != "UC_SectionDiam")
					{
						editBox.Enabled = enabled;
					}
					else if (enabled)
					{
						editBox.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.SetWhite;
					}
				}
				// Labels keep their Enabled state; only their text colour reflects it.
				System.Windows.Forms.Label label = control as System.Windows.Forms.Label;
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
				Autodesk.REX.Controls.REXComboBox rEXComboBox = control as Autodesk.REX.Controls.REXComboBox;
				if (rEXComboBox != null)
				{
					if (enabled)
					{
						rEXComboBox.Enabled = enabled;
						rEXComboBox.BackColor = System.Drawing.SystemColors.Window;
						rEXComboBox.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.SetWhite;
					}
					else
					{
						rEXComboBox.BackColor = System.Drawing.SystemColors.Control;
						rEXComboBox.Enabled = enabled;
						rEXComboBox.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.SetGrey;
					}
				}
				else
				{
					// Reached only for controls that are not a REXComboBox.
					System.Windows.Forms.ComboBox comboBox = control as System.Windows.Forms.ComboBox;
					if (comboBox != null)
					{
						// A tagged plain combo box stays enabled and only changes its background.
						// An untagged one is actually enabled or disabled.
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
						else if (enabled)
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
				// Children are visited for every control, but the container control itself is
				// never disabled here.
				if (control.Controls.Count > 0)
				{
					SetControlsEnabled(control.Controls, enabled);
				}
			}
		}
		/// <summary>
		/// Only numeric up-down, REX edit box, label and combo box controls change visibility.
		/// Containers keep their own visibility while their contents are processed.
		/// </summary>
		public static void SetControlsVisible(System.Windows.Forms.Control.ControlCollection controls, bool visible)
		{
			foreach (System.Windows.Forms.Control control in controls)
			{
				System.Windows.Forms.NumericUpDown numericUpDown = control as System.Windows.Forms.NumericUpDown;
				if (numericUpDown != null)
				{
					numericUpDown.Visible = visible;
				}
				Autodesk.REX.Controls.CREXEditbox.EditBox editBox = control as Autodesk.REX.Controls.CREXEditbox.EditBox;
				if (editBox != null)
				{
					editBox.Visible = visible;
				}
				System.Windows.Forms.Label label = control as System.Windows.Forms.Label;
				if (label != null)
				{
					label.Visible = visible;
				}
				System.Windows.Forms.ComboBox comboBox = control as System.Windows.Forms.ComboBox;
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
