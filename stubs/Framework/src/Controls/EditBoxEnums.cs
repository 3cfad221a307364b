// Stand-in for the extension framework (not the real product): the edit box's own spellings of the control enumerations.
// They name the same values as Autodesk.REX.Controls.Common (the parts use both), so each is a holder of those
// constants that converts to the common enumeration.
namespace Autodesk.REX.Controls.CREXEditbox
{
    using Common = Autodesk.REX.Controls.Common;

    /// <summary>The edit box's spelling of Common.EFractialRound.</summary>
    public struct EFractialRound
    {
        private Common.EFractialRound value;

        public const Common.EFractialRound emRFNone = Common.EFractialRound.emRFNone;
        public const Common.EFractialRound Off = Common.EFractialRound.Off;
        public const Common.EFractialRound DISABLED = Common.EFractialRound.DISABLED;
        public const Common.EFractialRound N = Common.EFractialRound.N;
        public const Common.EFractialRound Standard = Common.EFractialRound.Standard;
        public const Common.EFractialRound Normal = Common.EFractialRound.Normal;
        public const Common.EFractialRound Automatic = Common.EFractialRound.Automatic;
        public const Common.EFractialRound Full = Common.EFractialRound.Full;
        public const Common.EFractialRound Classic = Common.EFractialRound.Classic;
        public const Common.EFractialRound Digits = Common.EFractialRound.Digits;
        public const Common.EFractialRound Nearest = Common.EFractialRound.Nearest;
        public const Common.EFractialRound RoundToIncrement = Common.EFractialRound.RoundToIncrement;
        public const Common.EFractialRound EFR_INCREMENT = Common.EFractialRound.EFR_INCREMENT;
        public const Common.EFractialRound Increment = Common.EFractialRound.Increment;
        public const Common.EFractialRound Round05 = Common.EFractialRound.Round05;
        public const Common.EFractialRound RND_0_TO_0 = Common.EFractialRound.RND_0_TO_0;
        public const Common.EFractialRound eFixPoint = Common.EFractialRound.eFixPoint;
        public const Common.EFractialRound MM_D3 = Common.EFractialRound.MM_D3;
        public const Common.EFractialRound FR_HUNDREDTHS = Common.EFractialRound.FR_HUNDREDTHS;
        public const Common.EFractialRound RoundHundredth = Common.EFractialRound.RoundHundredth;
        public const Common.EFractialRound DEC_0 = Common.EFractialRound.DEC_0;
        public const Common.EFractialRound WholeNumber = Common.EFractialRound.WholeNumber;
        public const Common.EFractialRound Inferior = Common.EFractialRound.Inferior;
        public const Common.EFractialRound ToZero = Common.EFractialRound.ToZero;
        public const Common.EFractialRound Downwards = Common.EFractialRound.Downwards;
        public const Common.EFractialRound Up = Common.EFractialRound.Up;
        public const Common.EFractialRound _16_0_01 = Common.EFractialRound._16_0_01;
        public const Common.EFractialRound Fraction4 = Common.EFractialRound.Fraction4;
        public const Common.EFractialRound At16ths = Common.EFractialRound.At16ths;
        public const Common.EFractialRound FR_8 = Common.EFractialRound.FR_8;
        public const Common.EFractialRound to32 = Common.EFractialRound.to32;

        public static implicit operator Common.EFractialRound(EFractialRound v) { return v.value; }
        public static implicit operator EFractialRound(Common.EFractialRound v) { return new EFractialRound { value = v }; }
        public static explicit operator EFractialRound(int v) { return new EFractialRound { value = (Common.EFractialRound)v }; }
    }

    /// <summary>The edit box's spelling of Common.EControlState.</summary>
    public static class EControlState
    {
        public const Common.EControlState Empty = Common.EControlState.Empty;
        public const Common.EControlState Valid = Common.EControlState.Valid;
        public const Common.EControlState VALID = Common.EControlState.VALID;
        public const Common.EControlState NotValid = Common.EControlState.NotValid;
        public const Common.EControlState INVALID = Common.EControlState.INVALID;
    }

    public partial class EditBox
    {
        /// <summary>The edit box's spelling of Common.EControlType.</summary>
        public struct EControlType
        {
            private Common.EControlType value;

            public const Common.EControlType Number = Common.EControlType.Number;
            public const Common.EControlType Double = Common.EControlType.Double;
            public const Common.EControlType REAL = Common.EControlType.REAL;
            public const Common.EControlType emCTNumber = Common.EControlType.emCTNumber;
            public const Common.EControlType DT_DOUBLE = Common.EControlType.DT_DOUBLE;
            public const Common.EControlType ControlDouble = Common.EControlType.ControlDouble;
            public const Common.EControlType Auto = Common.EControlType.Auto;
            public const Common.EControlType ecDouble = Common.EControlType.ecDouble;
            public const Common.EControlType RealNumber = Common.EControlType.RealNumber;
            public const Common.EControlType EControlTypeDouble = Common.EControlType.EControlTypeDouble;
            public const Common.EControlType Numeric = Common.EControlType.Numeric;
            public const Common.EControlType N = Common.EControlType.N;
            public const Common.EControlType D = Common.EControlType.D;
            public const Common.EControlType DOUBLE = Common.EControlType.DOUBLE;
            public const Common.EControlType Simple = Common.EControlType.Simple;
            public const Common.EControlType RType = Common.EControlType.RType;
            public const Common.EControlType None = Common.EControlType.None;
            public const Common.EControlType Text = Common.EControlType.Text;
            public const Common.EControlType ECString = Common.EControlType.ECString;
            public const Common.EControlType STRING = Common.EControlType.STRING;
            public const Common.EControlType emCTText = Common.EControlType.emCTText;
            public const Common.EControlType ControlString = Common.EControlType.ControlString;
            public const Common.EControlType String = Common.EControlType.String;
            public const Common.EControlType INTEGER = Common.EControlType.INTEGER;
            public const Common.EControlType IntegerType = Common.EControlType.IntegerType;
            public const Common.EControlType POSITIVE_INT = Common.EControlType.POSITIVE_INT;
            public const Common.EControlType PositiveNumber = Common.EControlType.PositiveNumber;
            public const Common.EControlType NumericNoSurveyNegative = Common.EControlType.NumericNoSurveyNegative;
            public const Common.EControlType LENGTH_UNSIGNED = Common.EControlType.LENGTH_UNSIGNED;
            public const Common.EControlType ctLength = Common.EControlType.ctLength;
            public const Common.EControlType LENGTH = Common.EControlType.LENGTH;
            public const Common.EControlType UC_StructureDim = Common.EControlType.UC_StructureDim;
            public const Common.EControlType Coord = Common.EControlType.Coord;
            public const Common.EControlType DT_ANGLE = Common.EControlType.DT_ANGLE;
            public const Common.EControlType Percent = Common.EControlType.Percent;
            public const Common.EControlType Fractional = Common.EControlType.Fractional;
            public const Common.EControlType FRACTION = Common.EControlType.FRACTION;
            public const Common.EControlType GivenValues = Common.EControlType.GivenValues;
            public const Common.EControlType NoList = Common.EControlType.NoList;

            public static implicit operator Common.EControlType(EControlType v) { return v.value; }
            public static implicit operator EControlType(Common.EControlType v) { return new EControlType { value = v }; }
            public static explicit operator EControlType(int v) { return new EControlType { value = (Common.EControlType)v }; }
        }

        /// <summary>The edit box's spelling of Common.EOnDisable.</summary>
        public struct EOnDisable
        {
            private Common.EOnDisable value;

            public const Common.EOnDisable KeepValue = Common.EOnDisable.KeepValue;
            public const Common.EOnDisable NoAction = Common.EOnDisable.NoAction;
            public const Common.EOnDisable ODA_NONE = Common.EOnDisable.ODA_NONE;
            public const Common.EOnDisable EOD_NONE = Common.EOnDisable.EOD_NONE;
            public const Common.EOnDisable DoNothing = Common.EOnDisable.DoNothing;
            public const Common.EOnDisable Nothing = Common.EOnDisable.Nothing;
            public const Common.EOnDisable NoChange = Common.EOnDisable.NoChange;
            public const Common.EOnDisable eOnDisableKeepValue = Common.EOnDisable.eOnDisableKeepValue;
            public const Common.EOnDisable IgnoreChanges = Common.EOnDisable.IgnoreChanges;
            public const Common.EOnDisable RetainColor = Common.EOnDisable.RetainColor;
            public const Common.EOnDisable eodNone = Common.EOnDisable.eodNone;
            public const Common.EOnDisable Normal = Common.EOnDisable.Normal;
            public const Common.EOnDisable EODStandard = Common.EOnDisable.EODStandard;
            public const Common.EOnDisable StandardText = Common.EOnDisable.StandardText;
            public const Common.EOnDisable DisableButSave = Common.EOnDisable.DisableButSave;
            public const Common.EOnDisable Original = Common.EOnDisable.Original;
            public const Common.EOnDisable Total = Common.EOnDisable.Total;
            public const Common.EOnDisable DisableWithColorChange = Common.EOnDisable.DisableWithColorChange;
            public const Common.EOnDisable DisableWithoutColorChange = Common.EOnDisable.DisableWithoutColorChange;
            public const Common.EOnDisable ChangeColorAndDisabled = Common.EOnDisable.ChangeColorAndDisabled;
            public const Common.EOnDisable ChangeColor = Common.EOnDisable.ChangeColor;
            public const Common.EOnDisable eodGray = Common.EOnDisable.eodGray;
            public const Common.EOnDisable SetGrey = Common.EOnDisable.SetGrey;
            public const Common.EOnDisable SetWhite = Common.EOnDisable.SetWhite;
            public const Common.EOnDisable Disable = Common.EOnDisable.Disable;
            public const Common.EOnDisable eShowValue = Common.EOnDisable.eShowValue;
            public const Common.EOnDisable TAG_IN_TOOLTIP = Common.EOnDisable.TAG_IN_TOOLTIP;
            public const Common.EOnDisable CrossOut = Common.EOnDisable.CrossOut;
            public const Common.EOnDisable InvalidEntry = Common.EOnDisable.InvalidEntry;
            public const Common.EOnDisable CORRECTVALUE = Common.EOnDisable.CORRECTVALUE;
            public const Common.EOnDisable CorrectValue = Common.EOnDisable.CorrectValue;
            public const Common.EOnDisable ResetToLastCorrect = Common.EOnDisable.ResetToLastCorrect;
            public const Common.EOnDisable ResetValuePreviousErrors = Common.EOnDisable.ResetValuePreviousErrors;
            public const Common.EOnDisable Clear = Common.EOnDisable.Clear;
            public const Common.EOnDisable ClearText = Common.EOnDisable.ClearText;
            public const Common.EOnDisable Empty = Common.EOnDisable.Empty;
            public const Common.EOnDisable OED_Empty = Common.EOnDisable.OED_Empty;
            public const Common.EOnDisable SETEMPTY = Common.EOnDisable.SETEMPTY;
            public const Common.EOnDisable Blank = Common.EOnDisable.Blank;
            public const Common.EOnDisable eClearValue = Common.EOnDisable.eClearValue;
            public const Common.EOnDisable ClearData = Common.EOnDisable.ClearData;
            public const Common.EOnDisable OED_LeaveEmpty = Common.EOnDisable.OED_LeaveEmpty;
            public const Common.EOnDisable Hide = Common.EOnDisable.Hide;
            public const Common.EOnDisable emODSetVisible = Common.EOnDisable.emODSetVisible;
            public const Common.EOnDisable Zero = Common.EOnDisable.Zero;
            public const Common.EOnDisable SetZero = Common.EOnDisable.SetZero;
            public const Common.EOnDisable Default = Common.EOnDisable.Default;
            public const Common.EOnDisable ShowDefault = Common.EOnDisable.ShowDefault;
            public const Common.EOnDisable DisplayDefault = Common.EOnDisable.DisplayDefault;
            public const Common.EOnDisable ResetToDefaut = Common.EOnDisable.ResetToDefaut;
            public const Common.EOnDisable DefaultValueNotChange = Common.EOnDisable.DefaultValueNotChange;
            public const Common.EOnDisable ResetValue = Common.EOnDisable.ResetValue;
            public const Common.EOnDisable SetToSelectedFieldValue = Common.EOnDisable.SetToSelectedFieldValue;

            public static implicit operator Common.EOnDisable(EOnDisable v) { return v.value; }
            public static implicit operator EOnDisable(Common.EOnDisable v) { return new EOnDisable { value = v }; }
            public static explicit operator EOnDisable(int v) { return new EOnDisable { value = (Common.EOnDisable)v }; }
        }
    }
}
