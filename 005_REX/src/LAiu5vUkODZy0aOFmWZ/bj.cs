namespace LAiu5vUkODZy0aOFmWZ
{
    /// <summary>
    /// Axis a vector is turned about; eWtqxZGld: the Z axis (turning in the section plane).
    /// </summary>
    internal enum bj
    {
        eWtqxZGld = 0
    }
}
