namespace FootingReinforcement
{
    /// <summary>
    /// Outcome of checking a footing or a bar; anything but Ok is reported to the user.
    /// </summary>
    internal enum ValidationCode
    {
        Ok,
        InvalidHookType,
        UnsupportedHookType,
        GeometryCheckFailed,
        InvalidShapeType,
        InvalidElementSpan
    }
}
