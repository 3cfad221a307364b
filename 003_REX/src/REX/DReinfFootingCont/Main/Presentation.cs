/*
 * Only forwards the extension to its base class and has no members.
 */
using System.Windows.Forms;

namespace REX.DReinfFootingCont.Main
{
    public class Presentation : REX.Common.REXExtensionObject
    {
        public Presentation(REX.Common.REXExtension Ext) : base(Ext) { }
    }
}
