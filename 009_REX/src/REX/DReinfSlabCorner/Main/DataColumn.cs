/*
 * Declares an extension object with no members of its own; the constructor hands the extension to
 * the REXCom.REXExtensionObject base and does nothing more.
 */
using System.Windows.Forms;

using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Measurement;
using Autodesk.Revit.Geometry;

using Autodesk.REX.Common;
using Autodesk.REX.Controls;

using REXCom = REX.Common;

namespace REX.DReinfSlabCorner.Main
{
    // Class DataColumn
    // ----------------

    public class DataColumn : REXCom.REXExtensionObject
    {
        public DataColumn(REXCom.REXExtension Ext)
            : base(Ext)
        {
           
        }

    }
}
