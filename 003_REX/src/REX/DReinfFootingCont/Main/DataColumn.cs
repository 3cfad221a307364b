/*
 * Adds no members; the constructor just hands the extension to its base class.
 */
using System.Windows.Forms;

using REX.API;
using REX.Common;

namespace REX.DReinfFootingCont.Main
{
        public class DataColumn : REX.Common.REXExtensionObject
        {
            public DataColumn(REX.Common.REXExtension Ext) : base(Ext) { }
        }
}
