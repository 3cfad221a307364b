/*
 * Holds resource key strings and turns a key into display text through the host system's
 * resources, so callers pass one of these constants, or any key, to Localize to get the text.
 */
using Autodesk.REX.Common;

namespace Localization
{
    internal static class MessageCatalog
    {
        #region Константы
        public const string RsaProtectionFail = "REXRSAProtectionFail";
        public const string MainContextBadVersion = "REXMainContextBadVersion";
        public const string MainContextNotSupported = "REXMainContextNotSupported";
        public const string ProgressLoad = "REXProgressLoad";
        public const string ParametersBinding = "REXParametersBinding";
        public const string NewerExtensionData = "REXMessageNewerExtensionData";

        public const string LevelLow = "REXLevelLow";
        public const string LevelHigh = "REXLevelHi";
        public const string LevelFree = "REXLevelFree";

        public const string Initialization = "REXInitialization";
        public const string FileFilter = "REXFileFilter";
        public const string ErrorFileFilter = "REXErrorFileFilter";
        #endregion
        #region Методы
        /// <summary>
        /// Функция выполняет матчинг (имя ресурса) => (значение)
        /// </summary>
        public static string Localize(IREXSystem system, string val)
        {
            // The lookup is left entirely to system.Resources.Text, so the returned text depends
            // on that resource set, and a null system throws NullReferenceException here.
            return system.Resources.Text(val);
        }
        #endregion
    }
}
