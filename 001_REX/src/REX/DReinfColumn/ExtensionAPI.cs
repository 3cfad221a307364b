using System.Collections.Generic;
using REX.API;
using REX.API.Interfaces;
using REX.API.Localization;
using REX.API.Reinforcement;
using REX.Common;
using REX.Common.Services;

namespace REX.DReinfColumn
{
    /// <summary>
    /// ExtensionAPI type
    /// </summary>
    public class ExtensionAPI : REXExtensionObject, IExtensionAPI, ISelection
    {
        private ExtensionAPIAutomation m_Automation;

        private ExtensionAPIReinforcement m_Reinforcement;

        /// <summary>
        /// Creates a new extension API type
        /// </summary>
        public ExtensionAPI(REXExtension Ext)
            : base(Ext)
        {
            // Both sub-objects are built once, here, on the same extension, so the properties
            // always return the same instances.
            m_Automation = new ExtensionAPIAutomation(this.ThisExtension);
            m_Reinforcement = new ExtensionAPIReinforcement(this.ThisExtension);
        }

        /// <summary>
        /// Returns the reference to the <see cref="IAutomation"/> interface.
        /// </summary>
        public IAutomation Automation
        {
            get { return m_Automation; }
        }

        /// <summary>
        /// Returns the reference to the <see cref="IReinforcement"/> interface.
        /// </summary>
        public IReinforcement Reinforcement
        {
            get { return m_Reinforcement; }
        }

        public List<object> Objects
        {
            // Object get and set are forwarded to the ColumnExtension; the cast assumes this API
            // is only attached to that extension type.
            get { return (ThisExtension as ColumnCore.ColumnExtension).SelectedElements; }
            set { (ThisExtension as ColumnCore.ColumnExtension).SelectedElements = value; }
        }
    }
}
