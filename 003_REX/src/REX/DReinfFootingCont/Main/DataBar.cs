/*
 * Adds no members of its own; the constructor only hands the extension to REXExtensionObject.
 */
using Autodesk.Revit;
using Autodesk.Revit.Parameters;
using RevitApplication = Autodesk.Revit.Application;

using REX.API;
using REX.API.Revit;
using REX.API.Revit.REXStructural;
using System.Windows.Forms;

namespace REX.DReinfFootingCont.Main
{
    public class DataBar : REX.Common.REXExtensionObject
    {
        public DataBar(REX.Common.REXExtension Ext) : base (Ext){}
    }
}
