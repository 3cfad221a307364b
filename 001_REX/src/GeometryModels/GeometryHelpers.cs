namespace GeometryModels
{
    /// <summary>
    /// A geometry problem the log reports as a warning, with its message.
    /// </summary>
    internal static class GeometryHelpers
    {
        internal class GeometryItem
        {
            public string Message = "";
        }

        public static string GetMessage(GeometryItem item)
        {
            return item != null ? item.Message : "";
        }
    }
}
