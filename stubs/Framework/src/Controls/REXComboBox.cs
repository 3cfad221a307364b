// Stand-in for the extension framework (not the real product): the combo box and the edit box of the controls
// namespace. The combo box keeps a list of given values and takes a typed value the way the edit box does; its
// EditBox holds the value settings (kind, range, rounding, separators) and checks the text; a value its list lacks
// stays in the EditBox and shows in an owner-drawn list.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Controls.Common;
using Autodesk.REX.Controls.CREXEditbox;

namespace Autodesk.REX.Controls
{
    public class REXComboBox : ComboBox, IUnitObject
    {
        private readonly EditBox editBox = new EditBox();
        private string textBeforeDisable;

        /// <summary>A value written into the edit box shows in the combo box (a list takes only its items); a text typed
        /// or an item chosen in the combo box goes into the edit box.</summary>
        public REXComboBox()
        {
            editBox.TextChanged += delegate { if (Text != editBox.Text) Text = editBox.Text; };
        }

        /// <summary>The value settings of the combo box (and the checker of its text).</summary>
        public EditBox EditBox
        {
            get { return editBox; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            editBox.Text = Text;
            base.OnTextChanged(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            editBox.Text = Text;
            base.OnSelectedIndexChanged(e);
        }

        /// <summary>When true, the box takes typed text; when false only the listed values can be chosen.</summary>
        public bool TextBoxMode
        {
            get { return DropDownStyle != ComboBoxStyle.DropDownList; }
            set { DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
        }

        /// <summary>Largest width of the drop-down list (0: no limit).</summary>
        public int DropDownWidthLimit { get; set; }

        public Common.EControlType DataType { get { return editBox.DataType; } set { editBox.DataType = value; } }
        public Common.EOnDisable OnDisableAction { get { return editBox.OnDisableAction; } set { editBox.OnDisableAction = value; } }
        public Common.EFractialRound RoundingFractional { get { return editBox.RoundingFractional; } set { editBox.RoundingFractional = value; } }
        public double RoundingIncrement { get { return editBox.RoundingIncrement; } set { editBox.RoundingIncrement = value; } }
        public string Separator { get { return editBox.Separator; } set { editBox.Separator = value; } }
        public double Epsilon { get { return editBox.Epsilon; } set { editBox.Epsilon = value; } }
        public double RangeMin { get { return editBox.RangeMin; } set { editBox.RangeMin = value; } }
        public double RangeMax { get { return editBox.RangeMax; } set { editBox.RangeMax = value; } }
        public bool RangeMinCheck { get { return editBox.RangeMinCheck; } set { editBox.RangeMinCheck = value; } }
        public bool RangeMaxCheck { get { return editBox.RangeMaxCheck; } set { editBox.RangeMaxCheck = value; } }
        public bool RememberCorrect { get { return editBox.RememberCorrect; } set { editBox.RememberCorrect = value; } }
        public string CorrectValue { get { return editBox.CorrectValue; } set { editBox.CorrectValue = value; } }
        public string InvalidCharacters { get { return editBox.InvalidCharacters; } set { editBox.InvalidCharacters = value; } }
        public bool Complex { get { return editBox.Complex; } set { editBox.Complex = value; } }
        public string ComplexSeparator { get { return editBox.ComplexSeparator; } set { editBox.ComplexSeparator = value; } }
        public bool ComplexSpaceSeparator { get { return editBox.ComplexSpaceSeparator; } set { editBox.ComplexSpaceSeparator = value; } }
        public bool ComplexUnitOnEnd { get { return editBox.ComplexUnitOnEnd; } set { editBox.ComplexUnitOnEnd = value; } }
        public int MinTokens { get { return editBox.MinTokens; } set { editBox.MinTokens = value; } }
        public int MaxTokens { get { return editBox.MaxTokens; } set { editBox.MaxTokens = value; } }
        public bool OriginalTextOnEnter { get { return editBox.OriginalTextOnEnter; } set { editBox.OriginalTextOnEnter = value; } }
        public bool EngineeringFormat { get { return editBox.EngineeringFormat; } set { editBox.EngineeringFormat = value; } }
        public string UnitSymbol { get { return editBox.UnitSymbol; } set { editBox.UnitSymbol = value; } }
        public Color ColorBackgroundStandard { get { return editBox.ColorBackgroundStandard; } set { editBox.ColorBackgroundStandard = value; if (Enabled) BackColor = value; } }
        public Color ColorBackgroundDisabled { get { return editBox.ColorBackgroundDisabled; } set { editBox.ColorBackgroundDisabled = value; } }

        public Common.EControlState GetState() { return EditBox.GetState(); }
        public double GetValue() { return EditBox.GetValue(); }
        public List<double> GetComplexDoubleValue() { return EditBox.GetComplexDoubleValue(); }

        /// <summary>Shows a number formatted as the edit box does.</summary>
        public void SetValue(double Value)
        {
            editBox.SetValue(Value);
            Text = editBox.Text;
        }

        public void SetValue(string Value)
        {
            Text = Value ?? "";
        }

        public void SetComplexValue(List<double> Values)
        {
            editBox.SetComplexValue(Values);
            Text = editBox.Text;
        }

        public void Reset()
        {
            EditBox.Reset();
            Text = editBox.Text;
        }

        public string GetUniqueName() { return editBox.GetUniqueName(); }
        public void SetUserValidation(UserValidation Validation) { editBox.SetUserValidation(Validation); }
        public void SetUserValidationComplex(UserValidationComplex Validation) { editBox.SetUserValidationComplex(Validation); }
        public void AddTextChangedHandler(EventHandler Handler) { TextChanged += Handler; }
        public void AddLostFocusHandler(EventHandler Handler) { LostFocus += Handler; }
        public void AddEnabledChangedHandler(EventHandler Handler) { EnabledChanged += Handler; }

        protected override void OnDropDown(EventArgs e)
        {
            if (DropDownWidthLimit > 0 && DropDownWidth > DropDownWidthLimit)
                DropDownWidth = DropDownWidthLimit;
            base.OnDropDown(e);
        }

        /// <summary>Owner drawn, the box draws its item's text itself; DrawItem handlers draw over it.</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            string text = e.Index >= 0 ? GetItemText(Items[e.Index]) : (e.State & DrawItemState.ComboBoxEdit) != 0 ? editBox.Text : "";
            TextRenderer.DrawText(e.Graphics, text, e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        /// <summary>Applies OnDisableAction as the edit box does.</summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            if (!Enabled)
            {
                BackColor = editBox.ColorBackgroundDisabled;
                if (OnDisableAction == Common.EOnDisable.Clear && DropDownStyle != ComboBoxStyle.DropDownList)
                {
                    textBeforeDisable = Text;
                    Text = "";
                }
            }
            else
            {
                BackColor = editBox.ColorBackgroundStandard;
                if (textBeforeDisable != null)
                    Text = textBeforeDisable;
                textBeforeDisable = null;
            }
            base.OnEnabledChanged(e);
        }
    }

    /// <summary>The edit box under its controls-namespace name.</summary>
    public class REXEditBox : EditBox
    {
    }
}
