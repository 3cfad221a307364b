using Hooks;
using REX.Common;

namespace Vhfj1jMSFiPtqxohpWm
{
    /// <summary>
    /// Handler used outside the CAD host: there are no host elements, so nothing is collected,
    /// created or cleared, and data loaded from a file is accepted as it is.
    /// </summary>
    internal class ElementBinderBase : REXExtensionObject, ILifecycleHooks
    {
        public ElementBinderBase(REXExtension extension)
            : base(extension)
        {
        }

        public bool OnClear()
        {
            return false;
        }

        public void OnCreate()
        {
        }

        public bool OnDataLoaded(bool result)
        {
            return true;
        }

        public void OnRun()
        {
        }

        public void OnSetDialogs()
        {
        }

        public void Release()
        {
        }
    }
}
