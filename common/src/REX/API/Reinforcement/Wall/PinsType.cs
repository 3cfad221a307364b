namespace REX.API.Reinforcement.Wall
{
    /// <summary>
    /// Shape of a pin.
    /// </summary>
    public enum PinsType
    {
        Circle
    }
}
