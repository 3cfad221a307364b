/*
 * Supplies a fixed name string and the lowercase text for true and false.
 */
namespace XmlSerialization {
  internal struct XmlConstants {
    public const string LibraryName="ROXML";
    public const string TrueText="true";
    public const string FalseText="false";
  }
}
