/*
 * Binds a fixed number of WinForms text boxes, one per index, to cells that hold limits, a unit
 * name, a precision and the last accepted value or text. Bind hooks the text, focus and key events
 * of each box. On every edit, OnTextChanged finds the cell by box name, and Validate parses the
 * text, converts it with D2I and checks the limits. Validate then colours the box green or red,
 * and the handler raises ValueChanged or InvalidValue. Losing focus or pressing Enter resets the
 * colours, rewrites numeric text from the stored value through I2D and raises EnterPressed. The
 * updating flag stops text that the binder writes itself from being validated again.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Autodesk.REX.Common;
using REX.Common;
namespace UnitTextBoxes
{
	internal partial class UnitTextBinder
	{
		/// <summary>
		/// The Synchronized accessors lock the instance while a handler is added or removed. This
		/// event fires after an edited box passes Validate.
		/// </summary>
		public event UnitTextBinder.ValueEventHandler ValueChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.valueChangedHandler = (UnitTextBinder.ValueEventHandler)Delegate.Combine(this.valueChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.valueChangedHandler = (UnitTextBinder.ValueEventHandler)Delegate.Remove(this.valueChangedHandler, value);
			}
		}

		/// <summary>
		/// Fires when the text fails to parse or breaks an enabled limit. The stored value keeps
		/// its last accepted number.
		/// </summary>
		public event UnitTextBinder.ValueEventHandler InvalidValue
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.invalidValueHandler = (UnitTextBinder.ValueEventHandler)Delegate.Combine(this.invalidValueHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.invalidValueHandler = (UnitTextBinder.ValueEventHandler)Delegate.Remove(this.invalidValueHandler, value);
			}
		}

		/// <summary>
		/// Fires on focus loss and on the Return key, carrying only the cell index.
		/// </summary>
		public event UnitTextBinder.IndexEventHandler EnterPressed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.enterPressedHandler = (UnitTextBinder.IndexEventHandler)Delegate.Combine(this.enterPressedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.enterPressedHandler = (UnitTextBinder.IndexEventHandler)Delegate.Remove(this.enterPressedHandler, value);
			}
		}

		/// <summary>
		/// A non-positive count leaves cellCount at 0, dataType at its default and cells at two
		/// empty slots. Every cell shares the one numeric or text mode chosen here. The culture's
		/// number format is captured once and used for all parsing.
		/// </summary>
		public UnitTextBinder(REXExtension extension, int CountTexBox, InputTypes.InputDataType TypeDataBox)
		{
			this.extension = extension;
			this.cells = new UnitTextBinder.CellSettings[2];
			this.cellCount = ((CountTexBox > 0) ? CountTexBox : 0);
			if (this.cellCount > 0)
			{
				this.dataType = TypeDataBox;
				this.cells = new UnitTextBinder.CellSettings[this.cellCount];
			}
			this.numberFormat = CultureHelpers.CultureSource.GetCulture().NumberFormat;
		}

		/// <summary>
		/// Returns false, touching nothing, for an index outside cells. The handlers are added on
		/// every call, so binding one box twice subscribes it twice. Each call also replaces the
		/// cell, so the stored value restarts at 0.0 and the text at null.
		/// </summary>
		public bool Bind(int index, TextBox textBox, bool hasMin, double min, bool hasMax, double max, string unitName, int precision)
		{
			if (this.IsValidIndex(index))
			{
				textBox.TextChanged += this.OnTextChanged;
				textBox.LostFocus += this.OnLostFocus;
				textBox.GotFocus += this.OnGotFocus;
				textBox.PreviewKeyDown += this.OnPreviewKeyDown;
				this.cells[index] = new UnitTextBinder.CellSettings();
				this.cells[index].min = min;
				this.cells[index].max = max;
				this.cells[index].hasMin = hasMin;
				this.cells[index].hasMax = hasMax;
				this.cells[index].textBox = textBox;
				this.cells[index].Precision = precision;
				this.cells[index].unitName = unitName;
				return true;
			}
			return false;
		}

		public bool BindNumber(int index, TextBox textBox, bool hasMin, double min, bool hasMax, double max)
		{
			return this.Bind(index, textBox, hasMin, min, hasMax, max, "", 0);
		}

		public bool BindText(int index, TextBox textBox, string unitName, int precision)
		{
			return this.Bind(index, textBox, false, 0.0, false, 0.0, unitName, precision);
		}

		public bool BindEmpty(int index, TextBox textBox)
		{
			return this.Bind(index, textBox, false, 0.0, false, 0.0, "", 0);
		}

		/// <summary>
		/// isMin picks which bound changes. The current text is not validated again, so the box
		/// colour reflects the old limits until the next edit.
		/// </summary>
		public bool SetLimit(int index, bool enabled, double limit, bool isMin)
		{
			if (this.IsValidIndex(index))
			{
				if (isMin)
				{
					this.cells[index].min = limit;
					this.cells[index].hasMin = enabled;
				}
				else
				{
					this.cells[index].max = limit;
					this.cells[index].hasMax = enabled;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// The limits are in internal units, because Validate compares them after converting with
		/// D2I.
		/// </summary>
		public bool SetBounds(int index, bool hasMin, double min, bool hasMax, double max)
		{
			if (this.IsValidIndex(index))
			{
				this.cells[index].min = min;
				this.cells[index].max = max;
				this.cells[index].hasMin = hasMin;
				this.cells[index].hasMax = hasMax;
				return true;
			}
			return false;
		}

		public int GetCellCount()
		{
			return this.cellCount;
		}

		/// <summary>
		/// Returns the last accepted value in internal units. It returns 0.0 for a bad index or a
		/// text binder.
		/// </summary>
		public double GetValue(int index)
		{
			if (this.IsValidIndex(index) && this.dataType == InputTypes.InputDataType.Numeric)
			{
				return this.cells[index].value;
			}
			return 0.0;
		}

		public string GetText(int index)
		{
			if (this.IsValidIndex(index) && this.dataType == InputTypes.InputDataType.Text)
			{
				return this.cells[index].text;
			}
			return "";
		}

		/// <summary>
		/// Converts the stored internal value into display units with I2D, using the cell's unit
		/// and precision.
		/// </summary>
		public double GetDisplayValue(int index)
		{
			if (this.IsValidIndex(index) && this.dataType == InputTypes.InputDataType.Numeric)
			{
				UnitTextBinder.CellSettings cell = this.cells[index];
				return this.extension.Units.I2D(cell.value, cell.unitName, (double)cell.Precision, REXInterfaceType.REX_INTERFACE_DISPLAY);
			}
			return 0.0;
		}

		public string GetTextValue(int index)
		{
			if (this.IsValidIndex(index) && this.dataType == InputTypes.InputDataType.Text)
			{
				return this.cells[index].text;
			}
			return "";
		}

		/// <summary>
		/// Matches boxes by Name, not by reference, so the first cell whose box has an equal name
		/// wins. Every slot below cellCount must already be bound, because the loop reads each
		/// cell's box. Returns -1 when no box matches.
		/// </summary>
		public int IndexOf(TextBox textBox)
		{
			for (int i = 0; i < this.cellCount; i++)
			{
				TextBox box = this.cells[i].textBox;
				if (textBox.Name.CompareTo(box.Name) == 0)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Takes the value in internal units, stores it, then writes its display form to the box.
		/// The updating flag makes OnTextChanged skip this write, so no event fires and the colour
		/// stays as it was.
		/// </summary>
		public bool SetNumber(int index, double value)
		{
			if (this.IsValidIndex(index) && this.dataType == InputTypes.InputDataType.Numeric)
			{
				this.updating = true;
				UnitTextBinder.CellSettings cell = this.cells[index];
				cell.value = value;
				value = this.extension.Units.I2D(value, cell.unitName, (double)cell.Precision, REXInterfaceType.REX_INTERFACE_DISPLAY);
				cell.textBox.Text = this.extension.Units.FormatDisplayValue(cell.unitName, value);
				this.updating = false;
				return true;
			}
			return false;
		}

		public bool SetText(int index, string text)
		{
			if (this.IsValidIndex(index) && this.dataType == InputTypes.InputDataType.Text)
			{
				this.updating = true;
				UnitTextBinder.CellSettings cell = this.cells[index];
				cell.text = text;
				cell.textBox.Text = text;
				this.updating = false;
				return true;
			}
			return false;
		}

		/// <summary>
		/// The reverse of SetNumber: the value arrives in display units, is shown as given and is
		/// stored after conversion with D2I.
		/// </summary>
		public bool SetDisplayNumber(int index, double value)
		{
			if (this.IsValidIndex(index) && this.dataType == InputTypes.InputDataType.Numeric)
			{
				this.updating = true;
				UnitTextBinder.CellSettings cell = this.cells[index];
				cell.value = this.extension.Units.D2I(value, cell.unitName, (double)cell.Precision, REXInterfaceType.REX_INTERFACE_DISPLAY);
				cell.textBox.Text = this.extension.Units.FormatDisplayValue(cell.unitName, value);
				this.updating = false;
				return true;
			}
			return false;
		}

		public bool SetTextContent(int index, string text)
		{
			if (this.IsValidIndex(index) && this.dataType == InputTypes.InputDataType.Text)
			{
				this.updating = true;
				UnitTextBinder.CellSettings cell = this.cells[index];
				cell.text = text;
				cell.textBox.Text = text;
				this.updating = false;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only the box is emptied, and the stored value or text remains. A numeric box is refilled
		/// from that value when it next loses focus.
		/// </summary>
		public void Clear(int index)
		{
			if (this.IsValidIndex(index))
			{
				this.updating = true;
				UnitTextBinder.CellSettings cell = this.cells[index];
				cell.textBox.Text = "";
				this.updating = false;
			}
		}

		/// <summary>
		/// The flag is held for the whole handler, so text that a subscriber writes into a box is
		/// not validated or reported again.
		/// </summary>
		private void OnTextChanged(object sender, EventArgs e)
		{
			if (this.updating)
			{
				return;
			}
			this.updating = true;
			TextBox textBox = (TextBox)sender;
			int num = this.IndexOf(textBox);
			if (0 <= num)
			{
				if (this.Validate(num))
				{
					if (this.valueChangedHandler != null)
					{
						this.valueChangedHandler(sender, num, textBox.Text);
					}
				}
				else if (this.invalidValueHandler != null)
				{
					this.invalidValueHandler(sender, num, textBox.Text);
				}
			}
			this.updating = false;
		}

		/// <summary>
		/// Returns early for a box with no matching cell.
		/// </summary>
		private void OnLostFocus(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			int index = this.IndexOf(textBox);
			if (0 > index)
			{
				return;
			}
			this.ResetColors(index);
			if (this.enterPressedHandler != null)
			{
				this.enterPressedHandler(sender, index);
			}
		}

		/// <summary>
		/// Paints the box green on entry, whatever its content.
		/// </summary>
		private void OnGotFocus(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			int index = this.IndexOf(textBox);
			if (0 > index)
			{
				return;
			}
			this.MarkValid(index);
		}

		/// <summary>
		/// Return takes the same path as losing focus, although the focus stays in the box.
		/// </summary>
		private void OnPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.OnLostFocus(sender, e);
			}
		}

		/// <summary>
		/// array[0] records that the minimum holds and array[1] that the maximum holds, and a parse
		/// failure leaves both false. For example, with min 0 and max 10 enabled, the text "12,5"
		/// becomes 12.5 after D2I, which fails the maximum. The box turns red and the stored value
		/// is left unchanged. Text binders accept any text and store it as it is.
		/// </summary>
		private bool Validate(int index)
		{
			UnitTextBinder.CellSettings cell = this.cells[index];
			TextBox box = cell.textBox;
			string text = box.Text;
			bool[] array = new bool[2];
			if (this.dataType == InputTypes.InputDataType.Numeric)
			{
				double num;
				if (double.TryParse(this.NormalizeDecimalSeparator(text), NumberStyles.Number, this.numberFormat, out num))
				{
					num = this.extension.Units.D2I(num, cell.unitName, (double)cell.Precision, REXInterfaceType.REX_INTERFACE_DISPLAY);
					if (cell.hasMin)
					{
						if (num >= cell.min)
						{
							array[0] = true;
						}
					}
					else
					{
						array[0] = true;
					}
					if (cell.hasMax)
					{
						if (num <= cell.max)
						{
							array[1] = true;
						}
					}
					else
					{
						array[1] = true;
					}
					if (array[0] && array[1])
					{
						cell.value = num;
					}
				}
			}
			else
			{
				array[0] = true;
				array[1] = true;
				cell.text = text;
			}
			// Colour changes only apply to enabled boxes, but the result is returned either way.
			if (array[0] && array[1])
			{
				if (box.Enabled)
				{
					box.BackColor = Color.FromArgb(0, 255, 0);
				}
				return true;
			}
			if (box.Enabled)
			{
				box.BackColor = Color.FromArgb(255, 0, 0);
			}
			return false;
		}

		private void MarkValid(int index)
		{
			TextBox box = this.cells[index].textBox;
			if (box.Enabled)
			{
				box.BackColor = Color.FromArgb(0, 255, 0);
			}
		}

		/// <summary>
		/// Every cell's box is reset, not only the one at index, and then just this cell's text is
		/// refreshed.
		/// </summary>
		private void ResetColors(int index)
		{
			for (int i = this.cells.GetLowerBound(0); i <= this.cells.GetUpperBound(0); i++)
			{
				TextBox box = this.cells[i].textBox;
				if (box.Enabled)
				{
					box.BackColor = SystemColors.Window;
				}
			}
			this.RefreshDisplay(index);
		}

		/// <summary>
		/// Replaces whatever was typed with the formatted last accepted value, so a rejected entry
		/// reverts on focus loss.
		/// </summary>
		private void RefreshDisplay(int index)
		{
			if (this.dataType != InputTypes.InputDataType.Numeric)
			{
				return;
			}
			this.updating = true;
			UnitTextBinder.CellSettings cell = this.cells[index];
			double num = this.extension.Units.I2D(cell.value, cell.unitName, (double)cell.Precision, REXInterfaceType.REX_INTERFACE_DISPLAY);
			cell.textBox.Text = this.extension.Units.FormatDisplayValue(cell.unitName, num);
			this.updating = false;
		}

		/// <summary>
		/// Checks only the array bounds. A slot inside them stays null until Bind fills it, so any
		/// method that reads the cell needs a prior Bind.
		/// </summary>
		private bool IsValidIndex(int index)
		{
			return index >= this.cells.GetLowerBound(0) && index <= this.cells.GetUpperBound(0);
		}

		/// <summary>
		/// Maps both ',' and '.' to the culture's decimal separator, so "2,5" and "2.5" both parse
		/// as two and a half. Text such as "1,234.5" ends up with two separators and fails to
		/// parse.
		/// </summary>
		private string NormalizeDecimalSeparator(string input)
		{
			string text = "";
			for (int i = 0; i < input.Length; i++)
			{
				string text2 = input.Substring(i, 1);
				if ("," == text2 || "." == text2)
				{
					text2 = this.numberFormat.NumberDecimalSeparator;
				}
				text = text.Insert(text.Length, text2);
			}
			return text;
		}

		private UnitTextBinder.ValueEventHandler valueChangedHandler;

		private UnitTextBinder.ValueEventHandler invalidValueHandler;

		private UnitTextBinder.IndexEventHandler enterPressedHandler;

		private int cellCount;

		/// <summary>
		/// True while the binder writes a box's text or runs its change handlers. OnTextChanged
		/// returns at once while it is set.
		/// </summary>
		private bool updating;

		private REXExtension extension;

		private InputTypes.InputDataType dataType;

		private UnitTextBinder.CellSettings[] cells;

		private NumberFormatInfo numberFormat;

		/// <summary>
		/// Holds one box's settings. min, max and value are in internal units, and text is used
		/// only by text binders.
		/// </summary>
		private class CellSettings
		{
			public CellSettings()
			{
			}

			public int Precision;

			public bool hasMin;

			public bool hasMax;

			public double min;

			public double max;

			public double value;

			public string text;

			public string unitName;

			public TextBox textBox;
		}
	}
}
