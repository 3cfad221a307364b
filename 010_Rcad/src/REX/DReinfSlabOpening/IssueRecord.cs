using Priorities;

namespace REX.DReinfSlabOpening
{
    /// <summary>
    /// A problem found while checking the elements to reinforce: the element's name and how serious
    /// it is.
    /// </summary>
    internal class IssueRecord
    {
        public string ElementName;

        public Priority rdiType;

        public IssueRecord(string elementName, Priority type)
        {
            ElementName = elementName;
            rdiType = type;
        }
    }
}
