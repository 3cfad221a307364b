/*
 * Plain data holder for a locale: language and country ids, name, code and weight.
 */
namespace Models
{
    internal class Locale
    {
        public Locale()
            : base()
        {
        }

        /* Public fields */
        public int LanguageId;
        public int CountryId;
        public string Name;
        public string Code;
        public double Weight;
    }
}
