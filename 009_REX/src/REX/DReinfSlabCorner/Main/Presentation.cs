/*
 * Declares an extension object whose constructor only forwards to the base, plus two intersection
 * records in the REX.DReinfSlabCorner namespace. InterSectXYZ holds one crossing point with the
 * points pt1 and pt2, while InterSectListXYZ keeps a list of crossing points with the same pair,
 * so further crossings can be appended to that list after construction.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Autodesk.Revit;
using Autodesk.Revit.Geometry;

using Autodesk.REX.Common;
using Autodesk.REX.Controls;

using REXCom = REX.Common;
using REX.Common.Engine.Controls;

namespace REX.DReinfSlabCorner.Main
{
    public class Presentation : REXCom.REXExtensionObject
    {
        public Presentation(REXCom.REXExtension Ext)
            : base(Ext)
        {
           
        }
    }
}

namespace REX.DReinfSlabCorner
{
    public class InterSectXYZ
    {
        public XYdbl ptCross;
        public XYdbl pt1;
        public XYdbl pt2;

        public InterSectXYZ(XYdbl argPtCross, XYdbl argPt1, XYdbl argPt2)
        {
            this.ptCross = argPtCross;
            this.pt1 = argPt1;
            this.pt2 = argPt2;
        }
    }

    public class InterSectListXYZ
    {
        public List<XYdbl> ptCrossList;
        public XYdbl pt1;
        public XYdbl pt2;

        public InterSectListXYZ(XYdbl argPtCross, XYdbl argPt1, XYdbl argPt2)
        {
            // The list starts with the argPtCross argument.
            ptCrossList = new List<XYdbl> { argPtCross };
            this.pt1 = argPt1;
            this.pt2 = argPt2;
        }
    }
}
