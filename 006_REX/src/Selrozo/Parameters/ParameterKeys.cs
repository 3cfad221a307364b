/*
 * Holds string key constants that all share one prefix, so code in the assembly refers to each key
 * by name instead of repeating its literal text.
 */
namespace Selrozo.Parameters {
  // Contient les proprits accessibles
  static class ParameterKeys {
    /// <summary>
    /// Every value must stay distinct, because two constants with equal text could not be told
    /// apart as keys.
    /// </summary>
    internal const string ObjectData = "SELROZO_PAR_OBJECTDATA";
    internal const string NumberKind = "SELROZO_PAR_NUMBER_KIND";
    internal const string PointPoint = "SELROZO_PAR_POINT_POINT";
    internal const string Number = "SELROZO_PAR_NUMBER";
    internal const string DescPosition = "SELROZO_PAR_DESCPOSITION";
    internal const string CoteLevel = "SELROZO_PAR_COTE_LEVEL";
    internal const string CoteIsMain = "SELROZO_PAR_COTE_ISMAIN";
    internal const string LongLong = "SELROZO_PAR_LONG_LONG";
    internal const string PointerLong = "SELROZO_PAR_POINTER_LONG";
  }
}
