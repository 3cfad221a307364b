using REX.API;
using REX.API.Interfaces;
using rpAPI = REX.API.Reinforcement.WallCorner;

namespace REX.DReinfWallCorner
{
    /// <summary>
    /// Exposes geometry and bar data of the extension through the wall corner interface.
    /// </summary>
    public class ExtensionAPIReinforcementWallCorner : REX.Common.REXExtensionObject, REX.API.Interfaces.IReinforcementWallCorner
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="Ext">Reference to the extension.</param>
        public ExtensionAPIReinforcementWallCorner(REX.Common.REXExtension Ext) : base(Ext) 
        {
        }

        /// <summary>
        ///   Gets a reference to the Geometry object for wall corner reinforcement.
        ///   <para> _Api_Get_ </para>
        /// </summary>
        rpAPI.Geometry IReinforcementWallCorner.Geometry
        {
            // Each getter casts the extension and asks it again; nothing is cached here.
            get { return ((WallCornerReinforcement.WallCornerExtension)(ThisExtension)).GetGeometry(); }
        }

        /// <summary>
        /// Gets a reference to the HorizontalBars object for wall corner reinforcement.
        ///   <para> _Api_Get_ </para>
        /// </summary>
        rpAPI.HorizontalBars IReinforcementWallCorner.HorizontalBars
        {
            get { return ((WallCornerReinforcement.WallCornerExtension)(ThisExtension)).GetHorizontalBars(); }
        }

        /// <summary>
        /// Gets a reference to the LongitudinalBars object for wall corner reinforcement.
        ///   <para> _Api_Get_ </para>
        /// </summary>
        rpAPI.LongitudinalBars IReinforcementWallCorner.LongitudinalBars
        {
            get { return ((WallCornerReinforcement.WallCornerExtension)(ThisExtension)).GetLongitudinalBars(); }
        }
    }
}
