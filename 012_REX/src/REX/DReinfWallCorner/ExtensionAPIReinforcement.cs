/*
 * Exposes the reinforcement API by building one wall-corner reinforcement object for the same
 * extension at construction and returning that same instance, typed as object, from Definition.
 */
using REX.API;

namespace REX.DReinfWallCorner
{
    public class ExtensionAPIReinforcement : REX.Common.REXExtensionObject, REX.API.IReinforcement
    {
        ExtensionAPIReinforcementWallCorner _ReinforcementWallCorner;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="Ext">Reference to the extension.</param>
        public ExtensionAPIReinforcement(REX.Common.REXExtension Ext) : base(Ext) 
        {
            _ReinforcementWallCorner = new ExtensionAPIReinforcementWallCorner(ThisExtension);
        }
        /// <summary>
        /// Explicit interface implementation, so Definition can only be read through an
        /// IReinforcement reference.
        /// </summary>
        object REX.API.IReinforcement.Definition
        {
            get { return _ReinforcementWallCorner; }
        }
    }
}
