// Stand-in for the extension framework (not the real product): the edit box, a text box that takes a number, a
// length, an integer or a text, checks it against its range and the user's validation, rounds what it shows and
// reacts to being disabled as its OnDisableAction says.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Autodesk.REX.Controls.Common;

namespace Autodesk.REX.Controls.CREXEditbox
{
    public partial class EditBox : TextBox, IUnitObject
    {
        private static int uniqueCounter;
        private readonly string uniqueName;
        private UserValidation userValidation;
        private UserValidationComplex userValidationComplex;
        private string lastCorrectText = "";
        private string textBeforeDisable;
        private bool hiddenByDisable;
        private Color colorStandard = SystemColors.Window;
        private Color colorDisabled = SystemColors.Control;
        private Common.EControlType dataType;

        public EditBox()
        {
            uniqueName = "EditBox" + (++uniqueCounter).ToString(CultureInfo.InvariantCulture);
            Separator = ".";
            ComplexSeparator = ",";
            CorrectValue = "";
            InvalidCharacters = "";
            UnitSymbol = "";
            RangeMin = double.MinValue;
            RangeMax = double.MaxValue;
        }

        #region Settings set by the designers
        public Common.EControlType DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }
        public Common.EOnDisable OnDisableAction { get; set; }
        public Common.EFractialRound RoundingFractional { get; set; }
        /// <summary>Increment the shown value is rounded to (0: no rounding).</summary>
        public double RoundingIncrement { get; set; }
        /// <summary>Decimal separator shown and accepted.</summary>
        public string Separator { get; set; }
        /// <summary>Tolerance of the range check.</summary>
        public double Epsilon { get; set; }
        public double RangeMin { get; set; }
        public double RangeMax { get; set; }
        public bool RangeMinCheck { get; set; }
        public bool RangeMaxCheck { get; set; }
        /// <summary>When true, an invalid entry is replaced by the last correct one when the box is left.</summary>
        public bool RememberCorrect { get; set; }
        /// <summary>Text shown when the value is reset to its default (OnDisableAction Default).</summary>
        public string CorrectValue { get; set; }
        /// <summary>Characters refused when typed.</summary>
        public string InvalidCharacters { get; set; }
        /// <summary>True when the box holds several values separated by ComplexSeparator.</summary>
        public bool Complex { get; set; }
        public string ComplexSeparator { get; set; }
        public bool ComplexSpaceSeparator { get; set; }
        public bool ComplexUnitOnEnd { get; set; }
        public int MinTokens { get; set; }
        public int MaxTokens { get; set; }
        public bool OriginalTextOnEnter { get; set; }
        /// <summary>Show numbers in exponential form.</summary>
        public bool EngineeringFormat { get; set; }
        /// <summary>Symbol of the unit of the value (shown in the tooltip).</summary>
        public string UnitSymbol { get; set; }

        public Color ColorBackgroundStandard
        {
            get { return colorStandard; }
            set { colorStandard = value; if (Enabled) BackColor = value; }
        }

        public Color ColorBackgroundDisabled
        {
            get { return colorDisabled; }
            set { colorDisabled = value; if (!Enabled) BackColor = value; }
        }
        #endregion

        private bool IsText
        {
            get { return dataType == Common.EControlType.Text; }
        }

        private bool IsInteger
        {
            get { return dataType == Common.EControlType.INTEGER || dataType == Common.EControlType.POSITIVE_INT; }
        }

        private bool IsPositive
        {
            get { return dataType == Common.EControlType.PositiveNumber || dataType == Common.EControlType.POSITIVE_INT; }
        }

        #region Values
        /// <summary>Parses one number written with the box's separator (or a point); false when it is not a number.</summary>
        private bool TryParse(string text, out double value)
        {
            value = 0;
            if (text == null)
                return false;
            string t = text.Trim();
            if (!string.IsNullOrEmpty(UnitSymbol) && t.EndsWith(UnitSymbol))
                t = t.Substring(0, t.Length - UnitSymbol.Length).Trim();
            if (dataType == Common.EControlType.Percent && t.EndsWith("%"))
                t = t.Substring(0, t.Length - 1).Trim();
            if (!string.IsNullOrEmpty(Separator) && Separator != ".")
                t = t.Replace(Separator, ".");
            if (!double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return false;
            if (IsInteger && value != Math.Floor(value))
                return false;
            return true;
        }

        private bool InRange(double value)
        {
            if (IsPositive && value < 0)
                return false;
            if (RangeMinCheck && value < RangeMin - Epsilon)
                return false;
            if (RangeMaxCheck && value > RangeMax + Epsilon)
                return false;
            return true;
        }

        private string[] Tokens()
        {
            string sep = string.IsNullOrEmpty(ComplexSeparator) ? "," : ComplexSeparator;
            return Text.Split(new[] { sep }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>Empty, valid (a value of the right kind, in range, accepted by the user's validation) or not valid.</summary>
        public Common.EControlState GetState()
        {
            if (string.IsNullOrEmpty(Text) || Text.Trim().Length == 0)
                return Common.EControlState.Empty;
            if (IsText)
                return Common.EControlState.Valid;
            if (Complex)
            {
                List<double> values = new List<double>();
                foreach (string token in Tokens())
                {
                    double v;
                    if (!TryParse(token, out v) || !InRange(v))
                        return Common.EControlState.NotValid;
                    values.Add(v);
                }
                if ((MinTokens > 0 && values.Count < MinTokens) || (MaxTokens > 0 && values.Count > MaxTokens))
                    return Common.EControlState.NotValid;
                if (userValidationComplex != null && !userValidationComplex(values, this))
                    return Common.EControlState.NotValid;
                return Common.EControlState.Valid;
            }
            double value;
            if (!TryParse(Text, out value) || !InRange(value))
                return Common.EControlState.NotValid;
            if (userValidation != null && !userValidation(value, this))
                return Common.EControlState.NotValid;
            return Common.EControlState.Valid;
        }

        /// <summary>The number in the box (the first one of a complex box); 0 when there is none.</summary>
        public double GetValue()
        {
            double value;
            if (Complex)
            {
                string[] tokens = Tokens();
                return tokens.Length > 0 && TryParse(tokens[0], out value) ? value : 0;
            }
            return TryParse(Text, out value) ? value : 0;
        }

        /// <summary>Shows a number, rounded to RoundingIncrement as RoundingFractional says.</summary>
        public void SetValue(double Value)
        {
            Text = Format(Value);
            lastCorrectText = Text;
        }

        /// <summary>Shows a text as it is.</summary>
        public void SetValue(string Value)
        {
            Text = Value ?? "";
            if (GetState() == Common.EControlState.Valid)
                lastCorrectText = Text;
        }

        public List<double> GetComplexDoubleValue()
        {
            List<double> values = new List<double>();
            foreach (string token in Tokens())
            {
                double v;
                if (TryParse(token, out v))
                    values.Add(v);
            }
            return values;
        }

        public void SetComplexValue(List<double> Values)
        {
            List<string> parts = new List<string>();
            if (Values != null)
                foreach (double v in Values)
                    parts.Add(Format(v));
            string sep = string.IsNullOrEmpty(ComplexSeparator) ? "," : ComplexSeparator;
            Text = string.Join(ComplexSpaceSeparator ? sep + " " : sep, parts.ToArray());
            lastCorrectText = Text;
        }

        private string Format(double value)
        {
            if (IsText)
                return value.ToString(CultureInfo.InvariantCulture);
            if (EngineeringFormat)
                return value.ToString("E3", CultureInfo.InvariantCulture).Replace(".", Separator ?? ".");
            double inc = RoundingIncrement;
            string text;
            if (IsInteger)
                text = Math.Round(value).ToString("F0", CultureInfo.InvariantCulture);
            else if (inc > 0)
            {
                double q = value / inc;
                switch (RoundingFractional)
                {
                    case Common.EFractialRound.Inferior: q = Math.Floor(q + 1e-9); break;
                    case Common.EFractialRound.Up: q = Math.Ceiling(q - 1e-9); break;
                    default: q = Math.Round(q, MidpointRounding.AwayFromZero); break;
                }
                int decimals = inc < 1 ? Math.Min(15, (int)Math.Ceiling(-Math.Log10(inc) - 1e-9)) : 0;
                text = (q * inc).ToString("F" + decimals, CultureInfo.InvariantCulture);
            }
            else
                text = value.ToString("0.############", CultureInfo.InvariantCulture);
            return string.IsNullOrEmpty(Separator) || Separator == "." ? text : text.Replace(".", Separator);
        }

        /// <summary>Forgets the last correct entry and shows the value again in the current format.</summary>
        public void Reset()
        {
            if (!IsText && GetState() == Common.EControlState.Valid && !Complex)
                SetValue(GetValue());
            lastCorrectText = Text;
        }
        #endregion

        #region Unit object
        /// <summary>A name of this box alone (boxes of one name on several pages are different fields).</summary>
        public string GetUniqueName()
        {
            return uniqueName;
        }

        public void SetUserValidation(UserValidation Validation)
        {
            userValidation = Validation;
        }

        public void SetUserValidationComplex(UserValidationComplex Validation)
        {
            userValidationComplex = Validation;
        }

        public void AddTextChangedHandler(EventHandler Handler)
        {
            TextChanged += Handler;
        }

        public void AddLostFocusHandler(EventHandler Handler)
        {
            LostFocus += Handler;
        }

        public void AddEnabledChangedHandler(EventHandler Handler)
        {
            EnabledChanged += Handler;
        }
        #endregion

        #region Behaviour
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar))
            {
                if (!string.IsNullOrEmpty(InvalidCharacters) && InvalidCharacters.IndexOf(e.KeyChar) >= 0)
                    e.Handled = true;
                else if (!IsText && !char.IsDigit(e.KeyChar) && "+-eE.,% ".IndexOf(e.KeyChar) < 0
                         && (string.IsNullOrEmpty(UnitSymbol) || UnitSymbol.IndexOf(e.KeyChar) < 0))
                    e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (Enabled)
                BackColor = GetState() == Common.EControlState.NotValid ? Color.MistyRose : colorStandard;
            else
                textBeforeDisable = null; // a text written while disabled stays when the box is enabled
            base.OnTextChanged(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            if (GetState() == Common.EControlState.Valid)
                lastCorrectText = Text;
            base.OnEnter(e);
        }

        /// <summary>Leaving the box with an invalid entry brings back the last correct one when RememberCorrect is set.</summary>
        protected override void OnLeave(EventArgs e)
        {
            Common.EControlState state = GetState();
            if (state == Common.EControlState.Valid)
            {
                if (!IsText && !Complex)
                {
                    double v = GetValue();
                    string shown = Format(v);
                    if (shown != Text)
                        Text = shown;
                }
                lastCorrectText = Text;
            }
            else if (state == Common.EControlState.NotValid && RememberCorrect)
                Text = lastCorrectText;
            base.OnLeave(e);
        }

        /// <summary>Applies OnDisableAction when the box is disabled and restores the entry when it is enabled again, unless a
        /// text was written into the box meanwhile.</summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            if (!Enabled)
            {
                BackColor = colorDisabled;
                string text = Text;
                switch (OnDisableAction)
                {
                    case Common.EOnDisable.Clear: Text = ""; break;
                    case Common.EOnDisable.Zero: Text = IsText ? "" : Format(0); break;
                    case Common.EOnDisable.Default: Text = CorrectValue ?? ""; break;
                    case Common.EOnDisable.Hide: hiddenByDisable = true; Visible = false; break;
                    default: text = null; break;
                }
                textBeforeDisable = text;
            }
            else
            {
                BackColor = colorStandard;
                if (textBeforeDisable != null)
                    Text = textBeforeDisable;
                textBeforeDisable = null;
                if (hiddenByDisable)
                    Visible = true;
                hiddenByDisable = false;
            }
            base.OnEnabledChanged(e);
        }
        #endregion
    }
}
