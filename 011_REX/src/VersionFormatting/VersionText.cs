using System;
using System.Globalization;
using System.Reflection;

namespace VersionFormatting
{
    /// <summary>
    /// Вспомогательные функции для работы с версиями
    /// </summary>
    internal static class VersionText
    {
        /// <summary>
        /// Получение версии текущей сборки с номером версии
        /// </summary>
        /// <returns>Номер версии</returns>
        public static string GetAssemblyVersionText()
        {
            return VersionText.GetAssemblyVersionText(false);
        }
    
        /// <summary>
        /// Получение версии текущей сборки
        /// </summary>
        /// <param name="includeRevision">Указывает. нужно ли добавлять в формат еще и четвертую цифру версии</param>
        /// <returns>Номер версии</returns>
        public static string GetAssemblyVersionText(bool includeRevision)
        {
            return VersionText.FormatVersionParts(Assembly.GetExecutingAssembly().GetName().Version, includeRevision);
        }

        /// <summary>
        /// Форматирование номера версии
        /// </summary>
        /// <returns>Номер версии</returns>
        public static string FormatVersion(Version version)
        {
            return VersionText.FormatVersionParts(version, false);
        }

        /// <summary>
        /// Форматирование номера версии с заданной разрядностью
        /// </summary>
        /// <param name="version">Класс версии</param>
        /// <param name="includeRevision">Указывает. нужно ли добавлять в формат еще и четвертую цифру версии</param>
        /// <returns>Номер версии</returns>
        public static string FormatVersionParts(Version version, bool includeRevision)
        {
            string s = version.Major.ToString() + "." + version.Minor.ToString();

            if (version.Build > 0 || (includeRevision && version.Revision > 0))
                s += "." + version.Build;

            if (includeRevision)
            {
                if (version.Revision > 0)
                    s += "." + version.Revision;
            }

            return s;
        }

        /// <summary>
        /// Получение двухразрядного номера версии
        /// </summary>
        public static double GetMajorMinorAsDouble(Version version)
        {
            // The result is joined text parsed as a number, so minor 10 gives 1.1 for version
            // 1.10, the same as for 1.1; the value does not order minor numbers above 9.
            return VersionText.ParseInvariantDouble(version.Major.ToString() + "." + version.Minor.ToString());
        }

        /// <summary>
        /// Преобразование строки с двухразрядной версией в число double
        /// </summary>
        public static double ParseInvariantDouble(string text)
        {
            // en-US without user overrides fixes the decimal point as ".", so parsing does not
            // depend on the machine's regional settings.
            return Convert.ToDouble(text, new CultureInfo("en-US", false).NumberFormat);
        }
    }
}
