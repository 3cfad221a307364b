/*
 * Exposes the column reinforcement definition through IReinforcement, with the definition bound to
 * the same extension.
 */
using Autodesk.REX.Framework.Revit;
using Autodesk.Revit.Elements;

using REX.API;
using REX.API.Reinforcement;
using REX.API.Reinforcement.Column;
using REX.API.Localization;
using REX.Common;

namespace REX.DReinfColumn
{
    /// <summary>
    /// Extension API reinforcement
    /// </summary>
    public class ExtensionAPIReinforcement : REXExtensionObject, IReinforcement
    {
        private ExtensionAPIReinforcementColumn m_Def;

        public ExtensionAPIReinforcement(REXExtension Ext)
            : base(Ext)
        {
            // It is created once here, so every read of Definition returns this same object.
            this.m_Def = new ExtensionAPIReinforcementColumn(this.ThisExtension);
        }
        object IReinforcement.Definition
        {
            get { return this.m_Def; }
        }
    }
}
