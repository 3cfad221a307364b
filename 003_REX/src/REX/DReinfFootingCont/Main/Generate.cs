/*
 * Only forwards the extension to its base class and has no members.
 */
using System.Windows.Forms;

namespace REX.DReinfFootingCont.Main
{
    public class Generate : REX.Common.REXExtensionObject
    {
        public Generate(REX.Common.REXExtension Ext) : base(Ext) { }
    }
}
