/*
 * Supplies the REX reinforcement definition for a parapet. ExtensionAPIReinforcement builds one
 * ExtensionAPIReinforcementParapet over the same extension and returns that instance as its
 * Definition. The parapet object keeps no state of its own; its Geometry and Reinforcement
 * properties ask the extension for fresh values on each read. All three properties are explicit
 * interface implementations, so callers reach them only through the REX interfaces.
 */
using System;
using Extension;

namespace REX.DReinfParapet
{
    /// <summary>
    /// Class of access the definition of reinforcement
    /// </summary>
    public class ExtensionAPIReinforcement : REX.Common.REXExtensionObject, REX.API.IReinforcement
    {
        #region PRIVATE DATA

        // EXTERNAL API «Reinforcement»
        private ExtensionAPIReinforcementParapet parapet;

        #endregion

        #region CONSTRUCTORS

        public ExtensionAPIReinforcement(REX.Common.REXExtension Ext) : base (Ext)
        {
            // Created once, so every read of Definition returns this same instance.
            this.parapet = new ExtensionAPIReinforcementParapet(base.ThisExtension);
        }

        #endregion

        #region INTERFACE API

        /// <summary>
        /// Typed as Object, so callers must cast it to IReinforcementParapet to use it.
        /// </summary>
        Object REX.API.IReinforcement.Definition
        {
            get
            {
                return (this.parapet);
            }
        }
        #endregion
    }

    /// <summary>
    /// Definition of reinforcement
    /// </summary>
    public class ExtensionAPIReinforcementParapet : REX.Common.REXExtensionObject, REX.API.Interfaces.IReinforcementParapet
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Holds nothing beyond the base extension reference; both properties read through it.
        /// </summary>
        public ExtensionAPIReinforcementParapet(REX.Common.REXExtension Ext)
            : base(Ext)
        {
        }

        #endregion

        #region INTERFACE API

        /// <summary>
        /// Interface geometry
        /// </summary>
        REX.API.Reinforcement.Parapet.Geometry REX.API.Interfaces.IReinforcementParapet.Geometry
        {
            get
            {
                // Each read calls GetGeometry again rather than returning a cached value. The cast
                // requires a ParapetExtension.
                return (((ParapetExtension)base.ThisExtension).GetGeometry());
            }
        }

        /// <summary>
        /// Интерфейс Reinforcement
        /// </summary>
        REX.API.Reinforcement.Parapet.Reinforcement REX.API.Interfaces.IReinforcementParapet.Reinforcement
        {
            get
            {
                // Fetched from the extension on every read, in the same way as Geometry.
                return (((ParapetExtension)base.ThisExtension).GetReinforcement());
            }
        }

        #endregion
    }
}
