using REX.Common;

namespace REX.DReinfPileCap
{
    /// <summary>
    /// Base of the rebar library: Prepare readies it for a run and tells whether bars can be
    /// made at all.
    /// </summary>
    internal abstract class RebarModelBase : REXExtensionObject
    {
        protected RebarModelBase(REXExtension extension)
            : base(extension)
        {
        }

        public abstract bool Prepare();
    }
}
