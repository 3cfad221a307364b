using REX.Common;
using REX.DReinfFootingCont.Resources.Images;
using REX.DReinfFootingCont.Resources.Strings;

namespace FootingReinforcement
{
    /// <summary>
    /// Places the pages of the extension in its dialog, one layout item each, in the order of
    /// the list: geometry, main bars, bars along the footing, dowels.
    /// </summary>
    internal static class DialogService
    {
        public static void ShowPanel(ExtensionHost host, SectionGeometry.Ui.GeometryPanel page)
        {
            AddPage(host, "L1", Texts.ListType1Text(), page, Images.ListGeomBitmap());
        }

        public static void Open(ExtensionHost host, ReinforcementFooting.Ui.ReinfFootingControl page)
        {
            AddPage(host, "L2", Texts.ListType2Text(), page, Images.ListMainBitmap());
        }

        public static void Register(ExtensionHost host, ReinforcementBars.ReinforcementBarsControl page)
        {
            AddPage(host, "L3", Texts.ListType3Text(), page, Images.ListBarsBitmap());
        }

        public static void Register(ExtensionHost host, ReinforcedDowel.Controls.DowelSettingsControl page)
        {
            AddPage(host, "L4", Texts.ListType4Text(), page, Images.ListDowelBitmap());
        }

        private static void AddPage(ExtensionHost host, string name, string text, REXExtensionControl page, System.Drawing.Image image)
        {
            if (host == null || page == null || host.Layout.GetItem(name) != null)
                return;
            host.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Layout, name, "", text, 2L, page, null, image));
        }
    }
}
