/*
 * Declares thirteen fixed string keys as constants. The struct has no instance state, so the keys
 * are read through the type name.
 */
namespace ProductMetadata
{
	internal struct MetadataKeys
	{
		public const string ProductKey = "REXProduct";
		public const string ObjectKey = "Object";
		public const string TypeKey = "Type";
		public const string AssemblyKey = "Assembly";
		public const string ComKey = "COM";
		public const string LibraryKey = "Library";
		public const string ClassKey = "Class";
		public const string NameKey = "Name";
		public const string IconKey = "Icon";
		public const string AboutKey = "About";
		public const string InformationKey = "Information";
		public const string UrlKey = "URL";
		public const string DataKey = "Data";
	}
}
