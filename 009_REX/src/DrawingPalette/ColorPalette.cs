/*
 * Keeps the drawing settings shared across the program: layer-name constants, a font name, three
 * colors and several integer sizes, all static. The static constructor assigns the colors and
 * sizes once, before any of those static fields is first read. The fields are not readonly, so a
 * change made anywhere is seen by every caller afterwards.
 */
namespace DrawingPalette
{
    internal class ColorPalette
    {                 
        public const string ContoursLayer = "Contours";

        public const string EdgesLayer = "Edges";

        public const string HolesLayer = "Holes";

        public const string NodesLayer = "Nodes";

        /// <summary>
        /// Two separate scratch layer names, so two sets of drawn items can be kept apart.
        /// </summary>
        public const string ScratchLayerOne = "tmp1";
        public const string ScratchLayerTwo = "tmp2";
        
        public const string InterContourLayer = "InterContour";

        public const string FontName = "Arial";
        public static System.Drawing.Color LightGrayColor;
        public static System.Drawing.Color BlueColor;
        public static System.Drawing.Color NavyColor;
        public static int TextSize;
        public static int LineWidth;
        public static int RotationAngle;
        public static int GridSpacing;
        public static int NodeRadius;
        public static int MarkerSize;
        public static int EdgeWidth;

        /// <summary>
        /// Reading one of the const fields does not run this constructor, because constants are
        /// copied into the calling code at compile time. Only the static fields depend on it.
        /// </summary>
        static ColorPalette()
        {
            // FromArgb with three arguments gives fully opaque colors (alpha 255).
            ColorPalette.LightGrayColor = System.Drawing.Color.FromArgb(214, 214, 214);
            ColorPalette.BlueColor = System.Drawing.Color.FromArgb(55, 152, 221);
            ColorPalette.NavyColor = System.Drawing.Color.FromArgb(7, 11, 94);
            ColorPalette.TextSize = 10;
            ColorPalette.LineWidth = 5;
            ColorPalette.RotationAngle = 45;
            ColorPalette.GridSpacing = 30;
            ColorPalette.NodeRadius = 30;
            ColorPalette.MarkerSize = 8;
            ColorPalette.EdgeWidth = 4;
        }
    }
}
