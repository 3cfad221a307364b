using REX.Common;

namespace RebarDrawing
{
    /// <summary>
    /// A job run for the extension in the detailing program; it keeps the extension object that
    /// started it.
    /// </summary>
    internal abstract class ExtensionObjectBase
    {
        protected REXExtensionObject extension;

        protected ExtensionObjectBase(REXExtensionObject ext)
        {
            extension = ext;
        }

        public abstract void Execute();
    }
}
