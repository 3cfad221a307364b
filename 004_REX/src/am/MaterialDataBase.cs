namespace am
{
    /// <summary>
    /// A reinforcement material as the bar catalogue lists it: only its name (the steel grade or
    /// type) is known.
    /// </summary>
    internal class MaterialDataBase : Common2.NamedBase
    {
        public MaterialDataBase()
        {
        }

        public MaterialDataBase(string name)
        {
            SetName(name);
        }
    }
}
