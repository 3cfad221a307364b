/*
 * Two field indices for attribute rows: Key is 0 and Value is 1.
 */
using System.Windows.Forms;

namespace AttributeFields
{
    internal enum AttributeField: int
    {
        Key = 0,
        Value = 1,
    }
}
