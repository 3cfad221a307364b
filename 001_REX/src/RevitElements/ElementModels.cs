namespace RevitElements
{
    /// <summary>
    /// An element the log reports on: its message and the category it is logged under.
    /// </summary>
    internal static class ElementModels
    {
        internal class Element2
        {
            public string Message = "";
            public RexLogging.RexLogger.LogDestination Destination;
        }

        public static string GetMessage(Element2 element)
        {
            return element != null ? element.Message : "";
        }

        public static RexLogging.RexLogger.LogDestination GetDestination(Element2 element)
        {
            return element != null ? element.Destination : RexLogging.RexLogger.LogDestination.None;
        }
    }
}
