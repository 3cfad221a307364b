/*
 * Implements the extension access interface for ESOP as a no-op. It keeps the application it was
 * built with; Create, Destroy and Event always report success, and Initialize and Update do
 * nothing.
 */
namespace REX.Common
{
    using Autodesk.REX.Common;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class REXESOPAccess : IREXExtensionAccess
    {
        private REXApplication application;

        public REXESOPAccess(REXApplication App)
        {
            this.application = App;
        }

        public bool Create()
        {
            return true;
        }

        public bool Destroy()
        {
            return true;
        }

        public bool Event(REXAccess.REXAccessEvent Ev)
        {
            return true;
        }

        public void Initialize()
        {
        }

        public void Update()
        {
        }
    }
}
