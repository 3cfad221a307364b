/*
 * Implements the pile cap reinforcement handler interface explicitly, so its members are reachable
 * only through that interface. The only outputs are a fixed geometry type and true from the
 * data-loaded and clear callbacks; the other callbacks take no action.
 */
using System;
using REX.Common;
using REX.ApplicationServices;
using REX.STypes;
using REX.GTypes;
using REX.AComponents;
using REX.EStructures;
using REX.ETypes;
using REX.DReinfPileCap;
namespace PileCapReinforcement
{
    internal class PileCapReinforcementExtension : REXExtensionObject, OuYdF6RpIxqxZRPthDH.IReinforcementHandler
    {
        /// <summary>
        /// Passes the host extension to the base class; the handler keeps no state of its own.
        /// </summary>
        public PileCapReinforcementExtension(REXExtension Extension) : base(Extension) { }
        //! <summary>
        //! Type of geometry of the pile cap
        //! </summary>
        TypePileCap OuYdF6RpIxqxZRPthDH.IReinforcementHandler.GeomReinfType
        {
            get
            {
                // Returns the same geometry type on every call, whatever data has been loaded.
                return TypePileCap.RectangleCrossAut;
            }
        }
        void OuYdF6RpIxqxZRPthDH.IReinforcementHandler.OnCreate()
        {
        }
        bool OuYdF6RpIxqxZRPthDH.IReinforcementHandler.OnDataLoaded(bool isLoaded)
        {
            // Returns true whatever isLoaded is, so the argument never changes the result.
            return true;
        }
        /// <summary>
        /// Onsets all dialogs
        /// </summary>
        void OuYdF6RpIxqxZRPthDH.IReinforcementHandler.OnSetDialogs()
        {
        }
        void OuYdF6RpIxqxZRPthDH.IReinforcementHandler.OnRun()
        {
        }
        bool OuYdF6RpIxqxZRPthDH.IReinforcementHandler.OnClear()
        {
            return true;
        }
        void OuYdF6RpIxqxZRPthDH.IReinforcementHandler.ResetGeometry()
        {
        }
    }
}
