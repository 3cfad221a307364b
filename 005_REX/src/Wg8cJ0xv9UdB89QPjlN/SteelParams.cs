namespace Wg8cJ0xv9UdB89QPjlN
{
    /// <summary>
    /// The bar kinds of a drawing; the bar database handed with it holds the same kinds in the same
    /// order.
    /// </summary>
    internal class SteelParams
    {
        public af.SJNKxkr5DcVobsGukem[] xg;
    }
}
