/// <summary>
/// Which end of a bar a hook is at and to which side it turns; Standard and Fixed250mm mark the
/// two ends of a bar laid round an arc.
/// </summary>
internal enum HookEnd
{
	Left,
	Right,
	LeftStart,
	LeftEnd,
	Standard,
	Fixed250mm,
	onlySPECIAL_toOutside
}
