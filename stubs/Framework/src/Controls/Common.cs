// Stand-in for the extension framework (not the real product): the enumerations and contracts of the controls.
// The parts spell the same member in several ways; every spelling is carried, synonyms share one value.
using System;
using System.Collections.Generic;

namespace Autodesk.REX.Controls.Common
{
    /// <summary>Kind of value an edit control takes (numbers, lengths, integers, text, ...).</summary>
    public enum EControlType
    {
        Number = 0, Double = Number, REAL = Number, emCTNumber = Number, DT_DOUBLE = Number, ControlDouble = Number, Auto = Number, ecDouble = Number, RealNumber = Number, EControlTypeDouble = Number, Numeric = Number, N = Number, D = Number, DOUBLE = Number, Simple = Number, RType = Number, None = Number,
        Text = 1, ECString = Text, STRING = Text, emCTText = Text, ControlString = Text, String = Text,
        INTEGER = 2, IntegerType = INTEGER,
        POSITIVE_INT = 3,
        PositiveNumber = 4, NumericNoSurveyNegative = PositiveNumber, LENGTH_UNSIGNED = PositiveNumber,
        ctLength = 5, LENGTH = ctLength, UC_StructureDim = ctLength, Coord = ctLength,
        DT_ANGLE = 6,
        Percent = 7,
        Fractional = 8, FRACTION = Fractional,
        GivenValues = 9,
        NoList = 10,
    }

    /// <summary>How an edit control rounds the value it shows.</summary>
    public enum EFractialRound
    {
        emRFNone = 0, Off = emRFNone, DISABLED = emRFNone, N = emRFNone, Standard = emRFNone, Normal = emRFNone, Automatic = emRFNone, Full = emRFNone, Classic = emRFNone, Digits = emRFNone,
        Nearest = 1, RoundToIncrement = Nearest, EFR_INCREMENT = Nearest, Increment = Nearest, Round05 = Nearest, RND_0_TO_0 = Nearest, eFixPoint = Nearest, MM_D3 = Nearest, FR_HUNDREDTHS = Nearest, RoundHundredth = Nearest, DEC_0 = Nearest, WholeNumber = Nearest,
        Inferior = 2, ToZero = Inferior, Downwards = Inferior,
        Up = 3,
        At16ths = 4, _16_0_01 = At16ths, Fraction4 = At16ths, FR_8 = At16ths, to32 = At16ths,
    }

    /// <summary>What an edit control does with its value when it is disabled.</summary>
    public enum EOnDisable
    {
        KeepValue = 0, NoAction = KeepValue, ODA_NONE = KeepValue, EOD_NONE = KeepValue, DoNothing = KeepValue, Nothing = KeepValue, NoChange = KeepValue, eOnDisableKeepValue = KeepValue, IgnoreChanges = KeepValue, RetainColor = KeepValue, eodNone = KeepValue, Normal = KeepValue, EODStandard = KeepValue, StandardText = KeepValue, DisableButSave = KeepValue, Original = KeepValue, Total = KeepValue, DisableWithColorChange = KeepValue, DisableWithoutColorChange = KeepValue, ChangeColorAndDisabled = KeepValue, ChangeColor = KeepValue, eodGray = KeepValue, SetGrey = KeepValue, SetWhite = KeepValue, Disable = KeepValue, eShowValue = KeepValue, TAG_IN_TOOLTIP = KeepValue, CrossOut = KeepValue, InvalidEntry = KeepValue, CORRECTVALUE = KeepValue, CorrectValue = KeepValue, ResetToLastCorrect = KeepValue, ResetValuePreviousErrors = KeepValue, emODSetVisible = KeepValue, OED_Empty = KeepValue,
        Clear = 1, ClearText = Clear, Empty = Clear, SETEMPTY = Clear, Blank = Clear, eClearValue = Clear, ClearData = Clear, OED_LeaveEmpty = Clear,
        Hide = 2,
        Zero = 3, SetZero = Zero,
        Default = 4, ShowDefault = Default, DisplayDefault = Default, ResetToDefaut = Default, DefaultValueNotChange = Default, ResetValue = Default, SetToSelectedFieldValue = Default,
    }

    /// <summary>State of the value in an edit control.</summary>
    public enum EControlState
    {
        Empty = 0, Valid = 1, VALID = Valid, NotValid = 2, INVALID = NotValid
    }

    /// <summary>Validation of one value of a unit control.</summary>
    public delegate bool UserValidation(double Value, IUnitObject UnitObject);

    /// <summary>Validation of the values of a complex (several-value) unit control.</summary>
    public delegate bool UserValidationComplex(List<double> Values, IUnitObject UnitObject);

    /// <summary>A control holding a value in a unit (implemented by the edit box and the combo box).</summary>
    public interface IUnitObject
    {
        EControlType DataType { get; set; }
        bool EngineeringFormat { get; set; }
        double RoundingIncrement { get; set; }
        string Separator { get; set; }
        string UnitSymbol { get; set; }
        object Tag { get; set; }
        string Text { get; set; }
        bool Complex { get; set; }
        double RangeMin { get; set; }
        double RangeMax { get; set; }
        bool RangeMinCheck { get; set; }
        bool RangeMaxCheck { get; set; }
        string GetUniqueName();
        EControlState GetState();
        double GetValue();
        void SetValue(double Value);
        void SetValue(string Value);
        List<double> GetComplexDoubleValue();
        void SetComplexValue(List<double> Values);
        void Reset();
        void SetUserValidation(UserValidation Validation);
        void SetUserValidationComplex(UserValidationComplex Validation);
        void AddTextChangedHandler(EventHandler Handler);
        void AddLostFocusHandler(EventHandler Handler);
        void AddEnabledChangedHandler(EventHandler Handler);
    }
}
