/*
 * Layer kinds run from 0 to 2, with RLT_MAX at 3. RLT_FORMWORK, at zero, is the default and has
 * three aliases, while values 1 and 2 have two each.
 */
namespace DrasaRex
{
    public enum ESelrozoRCADLayerType
    {
        RLT_FORMWORK = 0,
        RLT_DIMENSIONS = 1,
        RLT_SYMBOLS = 2,
        RLT_MAX = 3,
        // Names the parts use for the values above.
        RCAD_LAYER_BASIC = RLT_FORMWORK,
        OTHER_LAYER = RLT_FORMWORK,
        eSelrozoRCADLayerType_3DSolid = RLT_FORMWORK,
        RCAD_LAYER_DIMENSION = RLT_DIMENSIONS,
        RBCTRCADLayerInit = RLT_DIMENSIONS,
        ESelrozoRCADLayer = RLT_SYMBOLS,
        SELROZO_LAYER_ANNOTATION = RLT_SYMBOLS,
    }
}
