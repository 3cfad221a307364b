namespace ColumnModels
{
    /// <summary>
    /// A column standing on a footing: its outline and the bars it carries.
    /// </summary>
    internal class Column
    {
        public double[] Points;
        public bool IsOriented;
    }
}
