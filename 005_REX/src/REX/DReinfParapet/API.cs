/*
 * Exposes one parapet extension to the REX API through two facades and a shared object list. The
 * constructor builds the automation and reinforcement facades once, both over the same extension,
 * and the properties return those instances. Objects reads and writes the extension's extra
 * objects directly, so it requires the extension to be a ParapetExtension.
 */
using System;
using System.Collections.Generic;

using Autodesk.REX.Storage;
using REX.Common;
using Extension;

namespace REX.DReinfParapet
{
    public class ExtensionAPI : REX.Common.REXExtensionObject, REX.API.IExtensionAPI, REX.API.Interfaces.ISelection
    {
        #region PRIVATE DATA

        private ExtensionAPIAutomation automation;

        private ExtensionAPIReinforcement reinforcement;

        #endregion

        #region CONSTRUCTORS

        public ExtensionAPI(REX.Common.REXExtension Ext)
            : base(Ext)
        {
            // Both facades wrap the same base.ThisExtension, so they see the same extension state.
            this.automation = new ExtensionAPIAutomation(base.ThisExtension);
            this.reinforcement = new ExtensionAPIReinforcement(base.ThisExtension);
        }

        #endregion

        #region INTERFACE API

        /// <summary>
        /// Interface Automation
        /// </summary>
        public REX.API.IAutomation Automation
        {
            get
            {
                return (this.automation);
            }
        }

        /// <summary>
        /// Интерфейс Reinforcement
        /// </summary>
        public REX.API.IReinforcement Reinforcement
        {
            get
            {
                return (this.reinforcement);
            }
        }

        public List<Object> Objects
        {
            get
            {
                // The cast throws InvalidCastException if the extension is not a ParapetExtension.
                return (((ParapetExtension)base.ThisExtension).GetExtraObjects());
            }

            // The assigned list is handed straight to SetExtraObjects.
            set
            {
                ((ParapetExtension)base.ThisExtension).SetExtraObjects(value);
            }
        }
        #endregion
    }
}
