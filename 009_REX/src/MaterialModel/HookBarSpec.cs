namespace MaterialModel
{
    /// <summary>
    /// The material of a bar with hooks: a straight bar's data (a bending spec copies it as this kind).
    /// </summary>
    internal class HookBarSpec : StraightBarSpec
    {
        public HookBarSpec()
        {
        }

        public HookBarSpec(HookBarSpec material)
            : base(material)
        {
        }
    }
}
