/*
 * Groups the string constants named as keys for product metadata: product and object, type,
 * assembly, COM, library and class, name, icon, about and information text, URL and data.
 */
using System;
using System.Windows.Forms;

namespace ProductMetadata
{
    internal struct ProductMetadataKeys
    {
        public const string
        ProductKey = "REXProduct",
        ObjectKey = "Object";

        public const string
        TypeKey = "Type",
        AssemblyKey = "Assembly",
        ComKey = "COM",
        LibraryKey = "Library",
        ClassKey = "Class";

        public const string
        NameKey = "Name";

        public const string
        IconKey = "Icon";

        public const string
        AboutKey = "About",
        InformationKey = "Information";

        public const string UrlKey = "URL";

        public const string DataKey = "Data";
    }
}
