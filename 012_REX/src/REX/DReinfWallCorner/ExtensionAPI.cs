using REX.API;

namespace REX.DReinfWallCorner
{
    /// <summary>
    /// Entry object that exposes automation, reinforcement and object selection for the extension.
    /// </summary>
    public class ExtensionAPI : REX.Common.REXExtensionObject, REX.API.IExtensionAPI, REX.API.Interfaces.ISelection
    {
        ExtensionAPIAutomation _api_automation = null;
        ExtensionAPIReinforcement _api_reinforcement = null;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="Ext">Reference to the extension.</param>
        public ExtensionAPI(REX.Common.REXExtension Ext) : base(Ext) 
        {
            // Both helper objects are created once here and share this extension.
            _api_automation = new ExtensionAPIAutomation(ThisExtension);
            _api_reinforcement = new ExtensionAPIReinforcement(ThisExtension);
        }
        /// <summary>
        /// Gets the interface object for SAPI plug-in. This object provides simplified and generalized access to the many parameters within a Revit model. Such parameters may include (but not limited to): line styles, materials, annotation symbols, and structural framing.
        /// </summary>
        public REX.API.IAutomation Automation
        {
            get { return _api_automation; }
        }

        /// <summary>
        ///   Gets the interface object for RPAPI plug-in. This object provides simplified and generalized access to the many parameters of reinforcement wall corners.
        /// </summary>
        public REX.API.IReinforcement Reinforcement
        {
            get { return _api_reinforcement; }
        }

        /// <summary>
        /// Gets or sets the objects list.
        /// </summary>
        public System.Collections.Generic.List<object> Objects
        {
            get
            {
                // The cast throws if the extension is not a WallCornerExtension.
                return ((WallCornerReinforcement.WallCornerExtension)(ThisExtension)).GetObjectList();
            }            
            set
            {
                ((WallCornerReinforcement.WallCornerExtension)(ThisExtension)).SetObjectList(value);
            }
        }
    }
}
