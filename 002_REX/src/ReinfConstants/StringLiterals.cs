/*
 * Shared text constants: a serializer name and lowercase boolean words.
 */
namespace ReinfConstants
{
    internal struct StringLiterals
    {
        public const string SerializerName = "ROXML";
        public const string TrueText = "true";
        public const string FalseText = "false";
    }
}
