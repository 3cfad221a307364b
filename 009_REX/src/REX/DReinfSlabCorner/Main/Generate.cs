/*
 * Pairs an extension object that only forwards its extension to the base constructor with
 * RebarElem, a plain segment from Start to End held as XYdbl points. RebarElem can be built from
 * two points or from four coordinates, which it packs into two new points.
 */
using System.Windows.Forms;

using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;

using Autodesk.REX.Common;
using Autodesk.REX.Controls;

using REXCom = REX.Common;
using REX.Common.Messages;
using REX.Common.Geometry.Revit;
using REX.Common.Elements;
using REX.Common.Reinforcement;
using REX.Common.Engine.Controls;


namespace REX.DReinfSlabCorner.Main
{
	// Class Generate
	// --------------
	
	public class Generate : REXCom.REXExtensionObject
	{
        public Generate(REXCom.REXExtension Ext)
			: base(Ext)
		{
			
		}
		
	}

    public class RebarElem
    {
        public XYdbl Start;
        public XYdbl End;

        public RebarElem(XYdbl start, XYdbl end)
        {
            Start = start;
            End = end;
        }

        public RebarElem(double xst, double yst, double xend, double yend)
        {
            Start = new XYdbl(xst, yst);
            End = new XYdbl(xend, yend);
        }
    };
}
