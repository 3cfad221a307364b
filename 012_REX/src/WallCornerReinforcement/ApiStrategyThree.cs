using REX.Common;

namespace WallCornerReinforcement
{
    /// <summary>
    /// The extension driven through its automation interface in the analysis program: like the
    /// default automation strategy it places nothing and validates no template there.
    /// </summary>
    class ApiStrategyThree : ElementTemplates.ApiStrategyDefault
    {
        public ApiStrategyThree(REXExtension Extension) : base(Extension) { }
    }
}
