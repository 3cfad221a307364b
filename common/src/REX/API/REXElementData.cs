namespace REX.API
{
    /// <summary>
    /// Base of the element data an extension reads from a host element and compares with a template.
    /// </summary>
    public class REXElementData
    {
        public virtual string GetShortDescription()
        {
            return "";
        }

        public virtual void Clear()
        {
        }
    }
}
