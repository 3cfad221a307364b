namespace t6vNnQrnJPAF4J5ZYIM
{
    /// <summary>
    /// Licensed feature a check asks for.
    /// </summary>
    internal enum LicenseFeature
    {
        Parapet = 0
    }
}
