using REX.Common;
using SlabCornerAddIn;

namespace S1MugnGYwdZ0P40tsef
{
    /// <summary>
    /// Settings of the slab corner extension: the framework's own.
    /// </summary>
    internal class SlabSettings : REXExtensionSettings
    {
        public SlabSettings(ReinfExtension Ext)
            : base(Ext)
        {
        }
    }
}
