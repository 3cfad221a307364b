/// <summary>
/// Kind of a module error: what the checks of the selected elements found. Hook and shape errors
/// stop the design; geometry and span errors are warnings.
/// </summary>
internal enum ErrorKind
{
    ObjectMissing,
    CheckGeometry,
    ElementSpan,
    ReinfHook,
    ReinfHookAlternate,
    ReinfShape
}
