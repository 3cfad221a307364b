/*
 * Supplies an extension object whose bridge callbacks do nothing: each lifecycle handler is empty,
 * and the two that report a result, data loading and clearing, always return true.
 */
using System.Windows.Forms;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Creation;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using REX.Common;

namespace Extensions
{
    class MainExtension : REXExtensionObject, Bridges.IExtensionBridge
    {
        /// <summary>
        /// Hands the owning extension straight to the base class; this class keeps no state of its
        /// own.
        /// </summary>
        public MainExtension(REX.Common.REXExtension Extension) : base(Extension)
        {

        }

        #region  ... REX wrapper event handlers
        void Bridges.IExtensionBridge.OnCreate(Triggers.Trigger trigger)
        {
        }
        bool Bridges.IExtensionBridge.OnDataLoaded(bool loaded) { return true; }
        void Bridges.IExtensionBridge.OnSetDialogs() { }
        void Bridges.IExtensionBridge.OnRun() { }
        bool Bridges.IExtensionBridge.OnClear() { return true; }
        void Bridges.IExtensionBridge.ApplyChanges() { }
        void Bridges.IExtensionBridge.Refresh() { }
        void Bridges.IExtensionBridge.SaveCurrentEntry() { }
        void Bridges.IExtensionBridge.Shutdown() { }
        #endregion
    }
}
