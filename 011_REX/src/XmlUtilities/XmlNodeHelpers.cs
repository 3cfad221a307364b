using System;
using System.Xml;
using System.Globalization;

namespace XmlUtilities
{
    /// <summary>
    /// Класс з методами для роботи з параметрами
    /// </summary>
    internal class XmlNodeHelpers
    {
        /// <summary>
        /// Перевіряє назву вузла для конфігурації на відповідність назві конфігурації
        /// </summary>
        /// <param name="aConfig">Вузол конфігурації</param>
        /// <param name="aConfigName">Назва конфігурації для порівняння</param>
        public static bool NameEquals(XmlNode aConfig, string aConfigName)
        {
            // Both names are lower-cased before comparing, so "Config" matches "CONFIG";
            // lower-casing uses the current culture.
            return (aConfig.Name.ToLower() == aConfigName.ToLower());
        }
        /// <summary>
        /// Повертає XmlAttribute, якщо він присутній у вузлі
        /// </summary>
        public static System.Xml.XmlAttribute FindAttribute(System.Xml.XmlNode aConfig, string ParamName)
        {
            System.Xml.XmlAttribute res = aConfig.Attributes[ParamName];
            // The attribute lookup is case-sensitive, so the exact name is tried first and then
            // its lower-case form; other casings such as upper case are not found.
            if (res == null)
            {
                res = aConfig.Attributes[ParamName.ToLower()];
            }
            return res;
        }
        /// <summary>
        /// Парсить значення та повертає значення параметра у вигляді строки
        /// </summary>
        /// <param name="aConfig">Вузол конфігурації</param>
        /// <param name="ParamName">Назва параметра</param>
        public static string GetAttributeString(System.Xml.XmlNode aConfig, string ParamName)
        {
            System.Xml.XmlAttribute res = aConfig.Attributes[ParamName];
            if (res == null)
            {
                res = aConfig.Attributes[ParamName.ToLower()];
            }
            if (res != null)
            {
                return res.Value;
            }
            // A missing attribute gives an empty string, never null.
            return "";
        }
        /// <summary>
        /// Парсить значення та повертає значення параметра у вигляді цілого числа
        /// </summary>
        /// <param name="aConfig">Вузол конфігурації</param>
        /// <param name="ParamName">Назва параметра</param>
        public static int GetAttributeInt(System.Xml.XmlNode aConfig, string ParamName)
        {
            System.Xml.XmlAttribute res = aConfig.Attributes[ParamName];
            if (res == null)
            {
                res = aConfig.Attributes[ParamName.ToLower()];
            }

            int result;

            if (res != null)
            {
                if (int.TryParse(res.Value, out result))
                {
                    return result;
                }
            }
            // Returns 0 both when the attribute is missing and when its text is not an integer.
            return 0;
        }
        /// <summary>
        /// Парсить значення та повертає значення параметра у вигляді дійсного числа
        /// </summary>
        /// <param name="aConfig">Вузол конфігурації</param>
        /// <param name="ParamName">Назва параметра</param>
        public static double GetAttributeDouble(System.Xml.XmlNode aConfig, string ParamName)
        {
            System.Xml.XmlAttribute res = aConfig.Attributes[ParamName];
            if (res == null)
            {
                res = aConfig.Attributes[ParamName.ToLower()];
            }

            double result;

            if (res != null)
            {
                // Parses with en-US number format whatever the machine culture, so "1.5" reads as
                // one and a half; NumberStyles.Any also accepts thousands separators and currency
                // signs.
                if (double.TryParse(res.Value, NumberStyles.Any, new System.Globalization.CultureInfo("en-US", false).NumberFormat, out result))
                {
                    return result;
                }
            }
            // A missing or unparsable attribute gives 0, which the caller cannot tell apart from a
            // real zero.
            return 0;            
        }
        /// <summary>
        /// Повертає true якщо атрибут має значення true, в інших випадках повертає false
        /// </summary>
        /// <param name="aConfig">Вузол конфігурації</param>
        /// <param name="ParamName">Назва параметра</param>
        public static bool GetAttributeBool(System.Xml.XmlNode aConfig, string ParamName)
        {
            System.Xml.XmlAttribute res = aConfig.Attributes[ParamName];
            if (res == null)
            {
                res = aConfig.Attributes[ParamName.ToLower()];
            }
            
            if (res != null)
            {
                string str = res.Value;
                // Only the exact lower-case text "true" counts; "True", "1" or "yes" give false.
                if (str == "true")
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Повертає значення параметра у вигляді числа або строки якщо воно є, в іншому випадку - null
        /// </summary>
        /// <param name="aConfig">Вузол конфігурації</param>
        /// <param name="ParamName">Назва параметра</param>
        public static object GetAttributeObject(System.Xml.XmlNode aConfig, string ParamName)
        {
            System.Xml.XmlAttribute res = aConfig.Attributes[ParamName];
            if (res == null)
            {
                res = aConfig.Attributes[ParamName.ToLower()];
            }
            if (res != null)
            {
                int result;
                if (int.TryParse(res.Value, out result))
                {
                    // A zero int is treated as no value and yields null, the same as a missing
                    // attribute, so "0" can never come back as a value.
                    if (result != 0)
                    {
                        return result;
                    }
                }
                else if (res.Value != "")
                {
                    return res.Value;
                }
            }
            return null;
        }
        /// <summary>
        /// Перевіряє значення параметрів a та b
        /// </summary>
        /// <param name="a">Параметр рівності</param>
        /// <param name="b">Параметр рівності</param>
        public static bool ValuesEqual(object a, object b)
        {
            // Compares by exact runtime type, so an int never equals a string even when they spell
            // the same number; a null argument throws here.
            Type TpA = a.GetType();
            Type TpB = b.GetType();
            if (TpA.Equals(TpB))
            {
                if (TpA.Equals(typeof(int)))
                {
                    // Cast to int so that values are compared, not the references of the boxed
                    // objects.
                    return ((int)a == (int)b);
                }
                else if (TpA.Equals(typeof(string)))
                {
                    return ((string)a == (string)b);
                }
            }
            return false;
        }
    }
}
