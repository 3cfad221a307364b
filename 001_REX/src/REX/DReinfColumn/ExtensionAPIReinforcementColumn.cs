/*
 * Exposes the column geometry, bars and stirrup through IReinforcementColumn. Each read casts the
 * owning extension to ColumnCore.ColumnExtension and returns its matching property.
 */
using REX.API.Interfaces;
using REX.API.Reinforcement.Column;
using REX.Common;

namespace REX.DReinfColumn
{
    /// <summary>
    /// Extension definitions for reinforcement
    /// </summary>
    public class ExtensionAPIReinforcementColumn : REXExtensionObject, IReinforcementColumn
    {
        public ExtensionAPIReinforcementColumn(REXExtension Ext)
            : base(Ext) { }

        Geometry IReinforcementColumn.Geometry
        {
            // If the extension is not a ColumnExtension, the as-cast yields null and the member
            // access throws.
            get { return (this.ThisExtension as ColumnCore.ColumnExtension).ColumnGeometry; }
        }
        Bars IReinforcementColumn.Bars
        {
            get { return (this.ThisExtension as ColumnCore.ColumnExtension).ColumnBars; }
        }
        Stirrup IReinforcementColumn.Stirrup
        {
            get { return (this.ThisExtension as ColumnCore.ColumnExtension).ColumnStirrup; }
        }
    }
}
