namespace vDb1hhUqvQilk9nQsA7
{
    /// <summary>
    /// How a value is rounded to a step; lgfNam6T3: to the nearest multiple.
    /// </summary>
    internal enum JENkTYUGdlScZmIyVx7
    {
        lgfNam6T3 = 0
    }
}
