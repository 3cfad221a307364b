/*
 * Adds no members; the constructor only passes the extension to its base.
 */
using Autodesk.Revit;
using Autodesk.Revit.Parameters;
using REX.Common;

namespace REX.DReinfFootingCont.Main
{
    public class Structure : REX.Common.REXExtensionObject
    {
        public Structure(REX.Common.REXExtension Ext) : base(Ext) { }
    }
}
