/*
 * Fills a REXContext for a run started from a Revit external command. It applies the base control
 * presets, marks the product as Revit, and stores the command data, element set and message under
 * fixed keys. It then picks the units system from the active document's display units.
 */
namespace REX.Common
{
    using Autodesk.REX.Common;
    using Autodesk.Revit;
    using Autodesk.Revit.Enums;
    using System;
    using System.Runtime.CompilerServices;

    public class REXDirectRevitAccess : REXDirectAccess
    {
        public REXDirectRevitAccess()
        {
        }

        public void PresetContext(ref ExternalCommandData commandData, ref string message, ref ElementSet elements, ref REXContext Context)
        {
            // The base presets run first, so the Revit fields below are set on top of them.
            this.PresetContext(ref Context);
            Context.Product.Type = REXInterfaceType.Revit;
            Context.Product.Objects.Add("ExternalCommandData", commandData);
            Context.Product.Objects.Add("Elements", elements);
            Context.Product.Data.Add("Message", message);
            Context.Product.VersionName = "2010";
            if (commandData.Application.ActiveDocument.DisplayUnitSystem == DisplayUnit.METRIC)
            {
                Context.Control.UnitsSystem = REXUnitsSystemType.U_cgs;
            }
            else
            {
                Context.Control.UnitsSystem = REXUnitsSystemType.U_mm_g;
            }
        }
    }
}
