using System.Collections.Generic;
using Autodesk.Revit.Geometry;

namespace Ipp7CJ09R6Ya325gt2G
{
    /// <summary>
    /// Section outlines of elements, in their own frames.
    /// </summary>
    internal class TtpGGU0MPdhogNQoJcl : List<XYZArray>
    {
    }
}
