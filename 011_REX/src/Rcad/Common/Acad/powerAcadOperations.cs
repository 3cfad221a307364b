using System.Windows.Forms;
using Rcad.Common;
using DrasaRex;

namespace Rcad.Common.Acad
{
    /// <summary>
    /// перечисление определяющее тип создаваемой на Acad линии для отрисовки таблиц
    /// </summary>
    public enum ELineType
    {
        /// <summary>
        /// непрерывный
        /// </summary>
        CONTINUOUS = 0,
        /// <summary>
        /// These members have no documentation comments; their values follow CONTINUOUS in
        /// sequence.
        /// </summary>
        ACAD_ISO10W100 = 1,
        ACAD_ISO03W100 = 2,
        /// <summary>
        /// по текущему слою
        /// </summary>
        ByLayer = 3,
    }

    /// <summary>
    /// перечисление типов создаваемых на Acad объектов для отрисовки таблиц
    /// </summary>
    public enum EDimCtrl
    {
        /// <summary>
        /// для .Add(...) - начать новую линию
        /// </summary>
        NEWLINE = 1,
        /// <summary>
        /// для .Add(...) - продолжить текущую начатую линию с пробелом
        /// </summary>
        SPACE = 2
    }
    
    /// <summary>
    /// типы объекта для создания на Acad
    /// </summary>
    public enum EDescObj
    {
        /// <summary>
        /// Implicit values 0 to 5.
        /// </summary>
        BAR,
        ROUNDBAR,
        POINTDISTRIBUTION,
        VIEWDISTRIBUTION,
        VERTICALDISTRIBUTION,
        STEELSECTION
    }
    
    /// <summary>
    /// перечисление для определения типа объекта на Acad
    /// </summary>
    public enum EAcadObjectType
    {
        /// <summary>
        /// Values are explicit from 0 to 13; keep them stable.
        /// </summary>
        POLYLINE = 0,
        CIRCLE = 1,
        HATCH = 2,
        TEXT = 3,
        DIMALIGNED = 4,
        SYMMETRICALAXIS = 5,
        LEVEL = 6,
        SECTIONMARK = 7,
        SECTIONDESCRIPTION = 8,
        STEELPROFILESECTION = 9,
        STEELPROFILESECTIONMARK = 10,
        STEELPROFILESECTIONDESCRIPTION = 11,
        STEELPROFILEVIEW = 12,
        STEELPROFILEDESCRIPTION = 13
}
}
