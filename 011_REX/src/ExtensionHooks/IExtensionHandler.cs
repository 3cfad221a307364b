/*
 * Extension callbacks for creation, a loaded-data result, dialog setup, run, clear and state
 * reset, plus a read-only integer NumberWindow.
 */
using System.Windows.Forms;
using Autodesk.REX.Common;
using Rcad.Common;

namespace ExtensionHooks
{
    internal interface IExtensionHandler
    {
        void OnCreate();
        bool OnDataLoaded(bool p0);
        void OnSetDialogs();
        void OnRun();
        bool OnClear();
        void ResetState();
        int NumberWindow { get; }
    }
}
