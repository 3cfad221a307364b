/*
 * Base for plugin parts: stores the parent extension object for subclasses and offers an
 * overridable, empty Initialize.
 */
using System.Windows.Forms;

using REX.Common;

namespace App.Plugins
{
    internal class ExtensionBase
    {
        // родительский объект
        protected REXExtensionObject extension;

        internal ExtensionBase(REXExtensionObject ext)
        {
            extension = ext;
        }

        public virtual void Initialize()
        {
        }
    }
}
