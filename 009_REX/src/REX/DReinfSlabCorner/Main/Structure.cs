using System.Windows.Forms;
using REX.Common;

namespace REX.DReinfSlabCorner.Main
{
    public class Structure : REXExtensionObject
    {
        public Structure(REX.Common.REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
