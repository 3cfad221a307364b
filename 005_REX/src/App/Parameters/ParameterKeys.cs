/*
 * Defines string constants used as parameter key names; because they are const fields, their
 * values are copied into calling code at compile time, so changing one requires rebuilding every
 * caller.
 */
using System;

namespace App.Parameters
{
    internal static class ParameterKeys
    {
        /// <summary>
        /// Each key is internal, so it is visible only inside this assembly and its friend
        /// assemblies.
        /// </summary>
        internal const String ObjectData = "SELROZO_PAR_OBJECTDATA";
        internal const String NumberKind = "SELROZO_PAR_NUMBER_KIND";
        internal const String PointToPoint = "SELROZO_PAR_POINT_POINT";
        internal const String Number = "SELROZO_PAR_NUMBER";
        internal const String DescPosition = "SELROZO_PAR_DESCPOSITION";
        internal const String CoteLevel = "SELROZO_PAR_COTE_LEVEL";
        internal const String CoteIsMain = "SELROZO_PAR_COTE_ISMAIN";
        /// <summary>
        /// Every key shares the SELROZO_PAR_ prefix, and each value must stay distinct.
        /// </summary>
        internal const String LongLong = "SELROZO_PAR_LONG_LONG";
        internal const String PointerLong = "SELROZO_PAR_POINTER_LONG";
    }
}
