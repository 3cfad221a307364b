namespace Extensions
{
    /// <summary>
    /// Base for commands bound to one extension object. The default Execute does nothing.
    /// </summary>
    internal class ExtensionCommandBase
    {
        protected REX.Common.REXExtensionObject extension;

        internal ExtensionCommandBase(REX.Common.REXExtensionObject ext)
        {
            extension = ext;
        }

        public virtual void Execute()
        {
        }
    }
}
