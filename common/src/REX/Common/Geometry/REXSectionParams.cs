using System.Collections.Generic;

namespace REX.Common.Geometry
{
    /// <summary>
    /// A section contour with its recognised shape, dimensions and the angle of its own x axis.
    /// </summary>
    public class REXSectionParams
    {
        public REXSectionType type;
        public REXSectionDimens Dimens;
        public List<REXxyz> Contour;
        /// <summary>Angle (radians, about z) of the section's x axis.</summary>
        public double angle;
        /// <summary>True when the x axis was taken from an edge turned by 90 degrees.</summary>
        public bool turned;

        public REXSectionParams()
        {
            Clear();
        }

        public void Clear()
        {
            type = REXSectionType.IS_NULL;
            Dimens = new REXSectionDimens();
            Contour = new List<REXxyz>();
            angle = 0;
            turned = false;
        }
    }
}
