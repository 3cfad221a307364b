/*
 * Declares an extension object bound to the REX extension; its constructor only passes the
 * extension to the REXExtensionObject base and adds no state.
 */
using System.Windows.Forms;

using Autodesk.Revit;
using Autodesk.Revit.Collections;

using Autodesk.Revit.Geometry;

using Autodesk.REX.Common;
using Autodesk.REX.Controls;

using REX.Common;
using REX.Common.Elements;
using REX.Common.Messages;


namespace REX.DReinfSlabCorner.Main
{
    // Class DataBar
    // -------------

    public class DataBar : REXExtensionObject
    {
        public DataBar(REXExtension Ext)
            : base(Ext)
        {
           

        }

    }
}
