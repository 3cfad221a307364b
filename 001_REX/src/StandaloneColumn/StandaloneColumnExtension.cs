using System;
using Autodesk.REX.Common;
using BarCountItems;
using BarLayers;
using BarPlacements;
using REX.Common;
using RebarColumn2;

namespace StandaloneColumn
{
    /// <summary>
    /// Handling of the extension events when no CAD host or detailing program runs it: the data
    /// starts from the defaults and a plain metric catalog of bar, hook and cover types; a run
    /// keeps the data (saved through the framework) and makes nothing else.
    /// </summary>
    internal class StandaloneColumnExtension : REXExtensionObject, ExtensionHost.IExtensionCallbacks
    {
        private static readonly double[] Diameters = { 8, 10, 12, 14, 16, 20, 25, 28, 32 };
        private static readonly double[] Covers = { 20, 25, 30, 40, 50 };
        private readonly ColumnCore.ColumnExtension extension;

        public StandaloneColumnExtension(ColumnCore.ColumnExtension Extension)
            : base(Extension)
        {
            extension = Extension;
        }

        public void OnCreate()
        {
            RebarColumnData data = extension.ColumnData;
            REXUnitsSystemType units = ThisApplication.Context2.Engine.Units.UnitsSystem;
            data.Section.SetDefault(REXInterfaceType.Revit, units);
            data.Identity.SetDefault(REXInterfaceType.Revit, units);
            FillCatalog(data.Items);
        }

        public bool OnDataLoaded(bool result)
        {
            Refresh();
            return result;
        }

        public void OnSetDialogs()
        {
            Refresh();
        }

        public void OnRun()
        {
        }

        public bool OnClear()
        {
            return true;
        }

        public void OnDataBack()
        {
        }

        private void Refresh()
        {
            RebarColumnData data = extension.ColumnData;
            data.Geometry.Refresh();
            data.Parameters.Refresh();
            data.Layout.Refresh();
        }

        /// <summary>
        /// Bar types of 8 to 32 mm in one steel, the usual hooks (the first is no hook) and
        /// covers of 20 to 50 mm; lengths in metres, angles in radians.
        /// </summary>
        private static void FillCatalog(RebarColumnData.ItemCollection items)
        {
            if (items.SectionCount() > 0)
                return;
            ReinforcementBars.BarItem steel = new ReinforcementBars.BarItem();
            steel.SetName("Steel");
            foreach (double d in Diameters)
            {
                double m = d / 1000.0;
                items.AddSection(new LayerGroup(d + " mm", m, new BarPlacement(4 * m, 4 * m, 4 * m, steel)));
            }
            items.AddAngle(new BarItem("None", 0.0, 0.0));
            items.AddAngle(new BarItem("Standard - 90 deg.", Math.PI / 2, 12.0));
            items.AddAngle(new BarItem("Stirrup - 135 deg.", 3 * Math.PI / 4, 6.0));
            items.AddAngle(new BarItem("Standard - 180 deg.", Math.PI, 4.0));
            foreach (double c in Covers)
                items.AddElement(new CoverData(c + " mm", c / 1000.0));
        }
    }
}
