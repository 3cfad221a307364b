/// <summary>Helper for arrays of coordinates; the joint's generation makes one and asks it nothing.</summary>
internal class ArrayHelper
{
}
