using REX.Common;

namespace Extension
{
    /// <summary>
    /// Settings pages of the parapet extension: the framework's own.
    /// </summary>
    internal class ExtensionSettings : REXExtensionSettings
    {
        public ExtensionSettings(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
