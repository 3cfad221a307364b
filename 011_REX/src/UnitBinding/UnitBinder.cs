/*
 * Binds unit-aware edit boxes on a WinForms control tree to named entries and converts their
 * numbers between the box and the caller through the extension's Units service. BindEditBoxes
 * walks the controls recursively. For each box, BindEditBoxNamed reads the Tag for a unit name and
 * decimal count, configures the box from the units base, wires its events and stores a
 * BoundEditBox under a key. The ByName, ByIndex and ByEditBox methods each look up a binding and
 * hand it to one private worker. The shared updating flag is raised around programmatic writes so
 * that OnTextChanged stays silent for them. User edits raise ValueChanged or ValueEdited, and
 * pressing Enter or losing focus raises CommitRequested with the binding's index.
 */
namespace UnitBinding
{
    using Autodesk.REX.Common;
    using Autodesk.REX.Controls.CREXEditbox;
    using REX.Common;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal class UnitBinder
    {
        private ValueChangedHandler valueChanged;
        private ValueChangedHandler valueEdited;
        private CommitHandler commitRequested;
        /// <summary>
        /// This flag is true while this class writes to a box; OnTextChanged ignores text changes
        /// while it is set and clears it afterwards.
        /// </summary>
        private bool updating = false;
        private REXExtension extension;
        /// <summary>
        /// CONTEXTWORK selects the conversion overloads that take contextWorkName; any other value
        /// is passed itself to the matching overloads.
        /// </summary>
        private REXInterfaceType interfaceType;
        private string contextWorkName;
        /// <summary>
        /// Keys are the name given to BindEditBoxNamed or else the box's Name, and every positional
        /// index follows this dictionary's enumeration order.
        /// </summary>
        private Dictionary<string, BoundEditBox> bindings;

        public event ValueChangedHandler ValueChanged
        {
            // Synchronized makes add and remove lock on the instance, so concurrent subscriptions
            // cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.valueChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.valueChanged -= value;
            }
        }

        public event ValueChangedHandler ValueEdited
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.valueEdited += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.valueEdited -= value;
            }
        }

        public event CommitHandler CommitRequested
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.commitRequested += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.commitRequested -= value;
            }
        }

        /// <summary>
        /// Conversions go through contextWork; if it is CONTEXTWORK itself, they use the context
        /// name "Common".
        /// </summary>
        public UnitBinder(REXExtension extension, REXInterfaceType contextWork)
        {
            this.extension = extension;
            this.interfaceType = contextWork;
            this.contextWorkName = "Common";
            this.bindings = new Dictionary<string, BoundEditBox>();
        }

        /// <summary>
        /// Always takes the CONTEXTWORK path with the given context name.
        /// </summary>
        public UnitBinder(REXExtension extension, string contextWorkName)
        {
            this.extension = extension;
            this.interfaceType = REXInterfaceType.CONTEXTWORK;
            this.contextWorkName = contextWorkName;
            this.bindings = new Dictionary<string, BoundEditBox>();
        }

        public UnitBinder(REXExtension extension, int CountTexBox, REXInterfaceType contextWork)
        {
            this.extension = extension;
            this.interfaceType = contextWork;
            this.contextWorkName = "Common";
            this.bindings = new Dictionary<string, BoundEditBox>();
        }

        public UnitBinder(REXExtension extension, int CountTexBox, string contextWorkName)
        {
            this.extension = extension;
            this.interfaceType = REXInterfaceType.CONTEXTWORK;
            this.contextWorkName = contextWorkName;
            this.bindings = new Dictionary<string, BoundEditBox>();
        }

        /// <summary>
        /// Clears the flag and the map, but boxes bound earlier keep their event handlers; their
        /// later events find no index and raise nothing.
        /// </summary>
        public void Reset()
        {
            this.updating = false;
            this.bindings.Clear();
        }

        public void BindEditBoxes(UserControl control)
        {
            this.BindControlCollection(control.Controls);
        }

        /// <summary>
        /// The walk is depth-first: a box that also has children is bound, and then its children
        /// are searched too.
        /// </summary>
        public void BindControlCollection(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                EditBox box = control as EditBox;
                if (box != null)
                {
                    this.BindEditBox(box);
                }
                if (control.Controls.Count > 0)
                {
                    this.BindControlCollection(control.Controls);
                }
            }
        }

        /// <summary>
        /// The box is stored under its own Name, exactly as BindEditBox does.
        /// </summary>
        public bool BindEditBoxAtIndex(int index, EditBox editBox)
        {
            return this.BindEditBox(editBox);
        }

        public bool BindEditBox(EditBox editBox)
        {
            return this.BindEditBoxNamed(editBox, "");
        }

        /// <summary>
        /// Splits a Tag such as "UC_Length 3" into the unit name "UC_Length" and the decimal count
        /// 3; a null tag gives an empty name and 1.
        /// </summary>
        private void ParseTag(object tag, out string unitName, out int decimals)
        {
            int index = 0;
            unitName = "";
            decimals = 1;
            if (tag != null)
            {
                string str = tag.ToString();
                unitName = str;
                // Finds the first space, comma or period, and the text before it becomes the unit
                // name; a separator at position 0 leaves the name empty. With no separator, the
                // whole tag is the name and index ends at the length.
                for (index = 0; index < str.ToString().Length; index++)
                {
                    string str2 = str.Substring(index, 1);
                    if (((str2 == " ") || (str2 == ",")) || (str2 == "."))
                    {
                        if (index >= 1)
                        {
                            unitName = str.Substring(0, index);
                        }
                        else
                        {
                            unitName = "";
                        }
                        break;
                    }
                }
                // Takes the first single character after the separator that parses as an integer,
                // so "UC_Length 25" gives 2. Each failed TryParse sets decimals to 0, so text
                // after the separator with no digit yields 0, while nothing after it keeps 1.
                for (int i = index + 1; i < str.Length; i++)
                {
                    string str3 = str.Substring(i, 1);
                    if (int.TryParse(str3, out decimals))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false for a null box or for a key already in the map; in the second case the box
        /// has still been wired and formatted, but it is not stored.
        /// </summary>
        public bool BindEditBoxNamed(EditBox editBox, string name)
        {
            if (editBox != null)
            {
                BoundEditBox item = new BoundEditBox();
                int decimals = 1;
                string unitName = "";
                // Handlers are attached on every call, so binding the same box twice subscribes it
                // twice.
                editBox.TextChanged += new EventHandler(this.OnTextChanged);
                editBox.LostFocus += new EventHandler(this.OnCommit);
                editBox.PreviewKeyDown += new PreviewKeyDownEventHandler(this.OnPreviewKeyDown);
                editBox.EnabledChanged += new EventHandler(this.OnEnabledChanged);
                this.ParseTag(editBox.Tag, out unitName, out decimals);
                item.Editor = editBox;
                item.Decimals = decimals;
                item.UnitName = unitName;
                // The format, data type, separator, rounding and unit symbol all come from the
                // units base, using the parsed unit and decimals.
                editBox.EngineeringFormat = this.extension.Units.UnitsBase.Exponential(unitName);
                REXUnitsDisplayTypes types = this.extension.Units.UnitsBase.DisplayType(unitName);
                // The unit's display type picks the box's data type, and any display type not
                // listed falls back to STRING.
                if (types == REXUnitsDisplayTypes.INTEGER)
                {
                    editBox.DataType = EditBox.EControlType.INTEGER;
                }
                else if (types == REXUnitsDisplayTypes.FRACTION)
                {
                    editBox.DataType = EditBox.EControlType.FRACTION;
                }
                else if (types == REXUnitsDisplayTypes.REAL)
                {
                    editBox.DataType = EditBox.EControlType.DOUBLE;
                }
                else
                {
                    editBox.DataType = EditBox.EControlType.STRING;
                }
                // An empty unit name or UC_Text forces STRING whatever the units base reported.
                // The value getters then return 0.0 for this box and the value setters return
                // false.
                if ((unitName == "") || (unitName == "UC_Text"))
                {
                    editBox.DataType = EditBox.EControlType.STRING;
                }
                editBox.Separator = this.extension.Units.UnitsBase.DecimalSeparatorDisplay;
                string str2 = this.extension.Units.DisplayName(unitName, (double) decimals);
                editBox.RoundingIncrement = this.extension.Units.UnitsBase.Precision(unitName, (double) decimals);
                editBox.UnitSymbol = str2;
                editBox.RememberCorrect = true;
                // An empty name means the key is the box's own Name.
                if (name == "")
                {
                    name = editBox.Name;
                }
                if (!this.bindings.ContainsKey(name))
                {
                    this.bindings.Add(name, item);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Each By method looks up a binding and returns false when none is found.
        /// </summary>
        public bool SetMaxRangeByName(string name, bool check, double value)
        {
            BoundEditBox binding = this.FindByName(name);
            return this.SetMaxRange(binding, check, value);
        }

        /// <summary>
        /// The index counts bindings in enumeration order; an index out of range gives false.
        /// </summary>
        public bool SetMaxRangeByIndex(int index, bool check, double value)
        {
            BoundEditBox binding = this.FindByIndex(index);
            return this.SetMaxRange(binding, check, value);
        }

        public bool SetMaxRangeByEditBox(EditBox editBox, bool check, double value)
        {
            BoundEditBox binding = this.FindByEditBox(editBox);
            return this.SetMaxRange(binding, check, value);
        }

        /// <summary>
        /// The value is converted through Units.I2D with the binding's unit, decimals and context
        /// before it becomes the box's upper limit, and check turns that limit test on or off. The
        /// updating flag hides any text change the new limit causes.
        /// </summary>
        private bool SetMaxRange(BoundEditBox binding, bool check, double value)
        {
            if (binding != null)
            {
                this.updating = true;
                binding.Editor.RangeMaxCheck = check;
                if (this.interfaceType == REXInterfaceType.CONTEXTWORK)
                {
                    binding.Editor.RangeMax = this.extension.Units.I2D(value, binding.UnitName, (double) binding.Decimals, this.contextWorkName);
                }
                else
                {
                    binding.Editor.RangeMax = this.extension.Units.I2D(value, binding.UnitName, (double) binding.Decimals, this.interfaceType);
                }
                this.updating = false;
                return true;
            }
            return false;
        }

        public bool SetMaxDisplayRangeByName(string name, bool check, double value)
        {
            BoundEditBox binding = this.FindByName(name);
            return this.SetMaxDisplayRange(binding, check, value);
        }

        public bool SetMaxDisplayRangeByIndex(int index, bool check, double value)
        {
            BoundEditBox binding = this.FindByIndex(index);
            return this.SetMaxDisplayRange(binding, check, value);
        }

        public bool SetMaxDisplayRangeByEditBox(EditBox editBox, bool check, double value)
        {
            BoundEditBox binding = this.FindByEditBox(editBox);
            return this.SetMaxDisplayRange(binding, check, value);
        }

        /// <summary>
        /// Works like SetMaxRange, but converts with Units.Display, which takes neither the
        /// interface type nor the context name.
        /// </summary>
        private bool SetMaxDisplayRange(BoundEditBox binding, bool check, double value)
        {
            if (binding != null)
            {
                this.updating = true;
                binding.Editor.RangeMaxCheck = check;
                binding.Editor.RangeMax = this.extension.Units.Display(value, binding.UnitName, (double) binding.Decimals);
                this.updating = false;
                return true;
            }
            return false;
        }

        public bool SetMinRangeByName(string name, bool check, double value)
        {
            BoundEditBox binding = this.FindByName(name);
            return this.SetMinRange(binding, check, value);
        }

        public bool SetMinRangeByIndex(int index, bool check, double value)
        {
            BoundEditBox binding = this.FindByIndex(index);
            return this.SetMinRange(binding, check, value);
        }

        public bool SetMinRangeByEditBox(EditBox editBox, bool check, double value)
        {
            BoundEditBox binding = this.FindByEditBox(editBox);
            return this.SetMinRange(binding, check, value);
        }

        /// <summary>
        /// Lower-bound counterpart of SetMaxRange, with the same choice of conversion overload.
        /// </summary>
        private bool SetMinRange(BoundEditBox binding, bool check, double value)
        {
            if (binding != null)
            {
                this.updating = true;
                binding.Editor.RangeMinCheck = check;
                if (this.interfaceType == REXInterfaceType.CONTEXTWORK)
                {
                    binding.Editor.RangeMin = this.extension.Units.I2D(value, binding.UnitName, (double) binding.Decimals, this.contextWorkName);
                }
                else
                {
                    binding.Editor.RangeMin = this.extension.Units.I2D(value, binding.UnitName, (double) binding.Decimals, this.interfaceType);
                }
                this.updating = false;
                return true;
            }
            return false;
        }

        public bool SetMinDisplayRangeByName(string name, bool check, double value)
        {
            BoundEditBox binding = this.FindByName(name);
            return this.SetMinDisplayRange(binding, check, value);
        }

        public bool SetMinDisplayRangeByIndex(int index, bool check, double value)
        {
            BoundEditBox binding = this.FindByIndex(index);
            return this.SetMinDisplayRange(binding, check, value);
        }

        public bool SetMinDisplayRangeByEditBox(EditBox editBox, bool check, double value)
        {
            BoundEditBox binding = this.FindByEditBox(editBox);
            return this.SetMinDisplayRange(binding, check, value);
        }

        /// <summary>
        /// Lower-bound counterpart of SetMaxDisplayRange, converting through Units.Display.
        /// </summary>
        private bool SetMinDisplayRange(BoundEditBox binding, bool check, double value)
        {
            if (binding != null)
            {
                this.updating = true;
                binding.Editor.RangeMinCheck = check;
                binding.Editor.RangeMin = this.extension.Units.Display(value, binding.UnitName, (double) binding.Decimals);
                this.updating = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts stored bindings only, not boxes that failed because of a duplicate key.
        /// </summary>
        public int BindingCount()
        {
            return this.bindings.Count;
        }

        public double GetConvertedValueByName(string name)
        {
            BoundEditBox binding = this.FindByName(name);
            return this.GetConvertedValue(binding);
        }

        public double GetConvertedValueByIndex(int index)
        {
            BoundEditBox binding = this.FindByIndex(index);
            return this.GetConvertedValue(binding);
        }

        public double GetConvertedValueByEditBox(EditBox editBox)
        {
            BoundEditBox binding = this.FindByEditBox(editBox);
            return this.GetConvertedValue(binding);
        }

        /// <summary>
        /// Reads the box only when its state is VALID or INVALID and it is not STRING. A missing
        /// binding, a STRING box or any other state returns 0.0, which callers cannot tell apart
        /// from an entered zero. The value goes through Units.D2I with the same unit, decimals and
        /// context choice that the setters use.
        /// </summary>
        private double GetConvertedValue(BoundEditBox binding)
        {
            if (binding != null)
            {
                EditBox editor = binding.Editor;
                if (((editor.GetState() == EControlState.VALID) || (editor.GetState() == EControlState.INVALID)) && (editor.DataType != EditBox.EControlType.STRING))
                {
                    if (this.interfaceType == REXInterfaceType.CONTEXTWORK)
                    {
                        return this.extension.Units.D2I(editor.GetValue(), binding.UnitName, (double) binding.Decimals, this.contextWorkName);
                    }
                    return this.extension.Units.D2I(editor.GetValue(), binding.UnitName, (double) binding.Decimals, this.interfaceType);
                }
            }
            return 0.0;
        }

        public double GetBaseValueByName(string name)
        {
            BoundEditBox binding = this.FindByName(name);
            return this.GetBaseValue(binding);
        }

        public double GetBaseValueByIndex(int index)
        {
            BoundEditBox binding = this.FindByIndex(index);
            return this.GetBaseValue(binding);
        }

        public double GetBaseValueByEditBox(EditBox editBox)
        {
            BoundEditBox binding = this.FindByEditBox(editBox);
            return this.GetBaseValue(binding);
        }

        /// <summary>
        /// Uses the same gate as GetConvertedValue, but converts with Units.Base, which takes no
        /// context argument.
        /// </summary>
        private double GetBaseValue(BoundEditBox binding)
        {
            if (binding != null)
            {
                EditBox editor = binding.Editor;
                if (((editor.GetState() == EControlState.VALID) || (editor.GetState() == EControlState.INVALID)) && (editor.DataType != EditBox.EControlType.STRING))
                {
                    return this.extension.Units.Base(editor.GetValue(), binding.UnitName, (double) binding.Decimals);
                }
            }
            return 0.0;
        }

        public bool SetConvertedValueByName(string name, double value)
        {
            BoundEditBox binding = this.FindByName(name);
            return this.SetConvertedValue(binding, value);
        }

        public bool SetConvertedValueByIndex(int index, double value)
        {
            BoundEditBox binding = this.FindByIndex(index);
            return this.SetConvertedValue(binding, value);
        }

        public bool SetConvertedValueByEditBox(EditBox editBox, double value)
        {
            BoundEditBox binding = this.FindByEditBox(editBox);
            return this.SetConvertedValue(binding, value);
        }

        /// <summary>
        /// Refuses STRING boxes with false. The value goes through Units.I2D before SetValue, and
        /// updating is held so that the resulting TextChanged raises neither ValueChanged nor
        /// ValueEdited.
        /// </summary>
        private bool SetConvertedValue(BoundEditBox binding, double value)
        {
            if (binding != null)
            {
                EditBox editor = binding.Editor;
                if (editor.DataType != EditBox.EControlType.STRING)
                {
                    this.updating = true;
                    if (this.interfaceType == REXInterfaceType.CONTEXTWORK)
                    {
                        editor.SetValue(this.extension.Units.I2D(value, binding.UnitName, (double) binding.Decimals, this.contextWorkName));
                    }
                    else
                    {
                        editor.SetValue(this.extension.Units.I2D(value, binding.UnitName, (double) binding.Decimals, this.interfaceType));
                    }
                    this.updating = false;
                    return true;
                }
            }
            return false;
        }

        public bool SetDisplayValueByName(string name, double value)
        {
            BoundEditBox binding = this.FindByName(name);
            return this.SetDisplayValue(binding, value);
        }

        public bool SetDisplayValueByIndex(int index, double value)
        {
            BoundEditBox binding = this.FindByIndex(index);
            return this.SetDisplayValue(binding, value);
        }

        public bool SetDisplayValueByEditBox(EditBox editBox, double value)
        {
            BoundEditBox binding = this.FindByEditBox(editBox);
            return this.SetDisplayValue(binding, value);
        }

        /// <summary>
        /// Same as SetConvertedValue, but converts with Units.Display instead of I2D.
        /// </summary>
        private bool SetDisplayValue(BoundEditBox binding, double value)
        {
            if (binding != null)
            {
                EditBox editor = binding.Editor;
                if (editor.DataType != EditBox.EControlType.STRING)
                {
                    this.updating = true;
                    editor.SetValue(this.extension.Units.Display(value, binding.UnitName, (double) binding.Decimals));
                    this.updating = false;
                    return true;
                }
            }
            return false;
        }

        public double GetRawValueByName(string name)
        {
            BoundEditBox binding = this.FindByName(name);
            return this.GetRawValue(binding);
        }

        public double GetRawValueByIndex(int index)
        {
            BoundEditBox binding = this.FindByIndex(index);
            return this.GetRawValue(binding);
        }

        public double GetRawValueByEditBox(EditBox editBox)
        {
            BoundEditBox binding = this.FindByEditBox(editBox);
            return this.GetRawValue(binding);
        }

        /// <summary>
        /// Returns the box value unconverted, behind the same state and type gate as the other
        /// getters.
        /// </summary>
        private double GetRawValue(BoundEditBox binding)
        {
            if (binding != null)
            {
                EditBox editor = binding.Editor;
                if (((editor.GetState() == EControlState.VALID) || (editor.GetState() == EControlState.INVALID)) && (editor.DataType != EditBox.EControlType.STRING))
                {
                    return editor.GetValue();
                }
            }
            return 0.0;
        }

        public bool SetRawValueByName(string name, double value)
        {
            BoundEditBox binding = this.FindByName(name);
            return this.SetRawValue(binding, value);
        }

        public bool SetRawValueByIndex(int index, double value)
        {
            BoundEditBox binding = this.FindByIndex(index);
            return this.SetRawValue(binding, value);
        }

        public bool SetRawValueByEditBox(EditBox editBox, double value)
        {
            BoundEditBox binding = this.FindByEditBox(editBox);
            return this.SetRawValue(binding, value);
        }

        /// <summary>
        /// Writes value to the box as it is, with no unit conversion, still under the updating
        /// guard.
        /// </summary>
        private bool SetRawValue(BoundEditBox binding, double value)
        {
            if (binding != null)
            {
                EditBox editor = binding.Editor;
                if (editor.DataType != EditBox.EControlType.STRING)
                {
                    this.updating = true;
                    editor.SetValue(value);
                    this.updating = false;
                    return true;
                }
            }
            return false;
        }

        public string GetTextByName(string name)
        {
            BoundEditBox binding = this.FindByName(name);
            return this.GetText(binding);
        }

        public string GetTextByIndex(int index)
        {
            BoundEditBox binding = this.FindByIndex(index);
            return this.GetText(binding);
        }

        public string GetTextByEditBox(EditBox editBox)
        {
            BoundEditBox binding = this.FindByEditBox(editBox);
            return this.GetText(binding);
        }

        /// <summary>
        /// Returns Text for any data type or state, and "" when no binding is found.
        /// </summary>
        private string GetText(BoundEditBox binding)
        {
            if (binding != null)
            {
                EditBox editor = binding.Editor;
                return editor.Text;
            }
            return "";
        }

        public string SetTextByName(string name, string text)
        {
            BoundEditBox binding = this.FindByName(name);
            return this.SetText(binding, text);
        }

        public string SetTextByIndex(int index, string text)
        {
            BoundEditBox binding = this.FindByIndex(index);
            return this.SetText(binding, text);
        }

        public string SetTextByEditBox(EditBox editBox, string text)
        {
            BoundEditBox binding = this.FindByEditBox(editBox);
            return this.SetText(binding, text);
        }

        /// <summary>
        /// Unlike the value setters, this does not raise updating, so if SetValue raises
        /// TextChanged, OnTextChanged reports it to subscribers. The result is always "", whether
        /// or not a binding was found.
        /// </summary>
        private string SetText(BoundEditBox binding, string text)
        {
            if (binding != null)
            {
                EditBox editor = binding.Editor;
                editor.SetValue(text);
            }
            return "";
        }

        /// <summary>
        /// Matches by Name rather than by reference, so the first binding whose box has the same
        /// Name wins. A null editBox throws when its Name is read.
        /// </summary>
        private BoundEditBox FindByEditBox(EditBox editBox)
        {
            foreach (KeyValuePair<string, BoundEditBox> pair in this.bindings)
            {
                BoundEditBox binding = pair.Value;
                if (binding.Editor.Name.CompareTo(editBox.Name) == 0)
                {
                    return binding;
                }
            }
            return null;
        }

        /// <summary>
        /// A null name makes TryGetValue throw, while an unknown name gives null.
        /// </summary>
        private BoundEditBox FindByName(string name)
        {
            BoundEditBox binding;
            if (this.bindings.TryGetValue(name, out binding))
            {
                return binding;
            }
            return null;
        }

        /// <summary>
        /// Walks the enumerator to the index-th entry, so positions agree with FindIndexOfName and
        /// FindIndexOfEditBox. With three bindings, index 3 or -1 returns null without enumerating.
        /// </summary>
        private BoundEditBox FindByIndex(int index)
        {
            if ((index >= 0) && (index < this.bindings.Count))
            {
                Dictionary<string, BoundEditBox>.Enumerator enumerator = this.bindings.GetEnumerator();
                for (int i = 0; enumerator.MoveNext(); i++)
                {
                    if (i == index)
                    {
                        return enumerator.Current.Value;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Counts the entries before the match, giving the position that FindByIndex uses, or -1
        /// when no bound box has that Name.
        /// </summary>
        private int FindIndexOfEditBox(EditBox editBox)
        {
            int num = -1;
            foreach (KeyValuePair<string, BoundEditBox> pair in this.bindings)
            {
                num++;
                BoundEditBox binding = pair.Value;
                if (binding.Editor.Name.CompareTo(editBox.Name) == 0)
                {
                    return num;
                }
            }
            return -1;
        }

        /// <summary>
        /// Compares keys, not box names, so a box bound under a custom name is found here only by
        /// that name.
        /// </summary>
        private int FindIndexOfName(string name)
        {
            Dictionary<string, BoundEditBox>.Enumerator enumerator = this.bindings.GetEnumerator();
            for (int i = 0; enumerator.MoveNext(); i++)
            {
                if (enumerator.Current.Key == name)
                {
                    return i;
                }
            }
            return -1;
        }

        public int IndexOfName(string name)
        {
            return this.FindIndexOfName(name);
        }

        public int IndexOfEditBox(EditBox editBox)
        {
            return this.FindIndexOfEditBox(editBox);
        }

        /// <summary>
        /// The index passed to subscribers comes from IndexOfEditBox, and boxes not bound here
        /// raise nothing. The updating flag is set while the handlers run so that text changes they
        /// make are not reported again. It is cleared at the end in every case, including when the
        /// call was skipped.
        /// </summary>
        private void OnTextChanged(object sender, EventArgs e)
        {
            if (!this.updating)
            {
                this.updating = true;
                EditBox box = (EditBox) sender;
                int num = this.IndexOfEditBox(box);
                if (0 <= num)
                {
                    // Fires valueChanged when the box is VALID or INVALID, and valueEdited for any
                    // other state.
                    if ((box.GetState() == EControlState.VALID) || (box.GetState() == EControlState.INVALID))
                    {
                        if (this.valueChanged != null)
                        {
                            this.valueChanged(sender, num, box.Text);
                        }
                    }
                    else if (this.valueEdited != null)
                    {
                        this.valueEdited(sender, num, box.Text);
                    }
                }
            }
            this.updating = false;
        }

        /// <summary>
        /// Sets updating without clearing it, so the next TextChanged on any bound box is skipped
        /// and then clears the flag through the reset at the end of OnTextChanged.
        /// </summary>
        private void OnEnabledChanged(object sender, EventArgs e)
        {
            this.updating = true;
        }

        /// <summary>
        /// Runs on focus loss and on Return, and does not consult updating; unbound boxes and a
        /// missing subscriber raise nothing.
        /// </summary>
        private void OnCommit(object sender, EventArgs e)
        {
            EditBox box = (EditBox) sender;
            int num = this.IndexOfEditBox(box);
            if ((0 <= num) && (this.commitRequested != null))
            {
                this.commitRequested(sender, num);
            }
        }

        /// <summary>
        /// Only Return commits; other keys pass through untouched.
        /// </summary>
        private void OnPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.OnCommit(sender, e);
            }
        }

        /// <summary>
        /// The index is the binding's position from IndexOfEditBox, and text is the box's Text at
        /// the moment of the change.
        /// </summary>
        public delegate void ValueChangedHandler(object sender, int index, string text);

        public delegate void CommitHandler(object sender, int index);

        /// <summary>
        /// Holds the data for each box from ParseTag, the unit name and decimal count used by every
        /// conversion, together with the box itself.
        /// </summary>
        private class BoundEditBox
        {
            public int Decimals;
            public string UnitName;
            public EditBox Editor;
        }
    }
}
