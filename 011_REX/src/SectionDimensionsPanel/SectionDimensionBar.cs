/*
 * Builds the designer controls for the extension and right-aligns the text typed into the edit
 * boxes of the three cover combos.
 */
using System.Windows.Forms;

namespace SectionDimensionsPanel
{
    internal partial class SectionDimensionBar : REX.Common.REXExtensionControl
    {
        public SectionDimensionBar(REX.Common.REXExtension Ext) : base(Ext)
        {
            InitializeComponent();

            ((TextBox)sideCoverCombo.EditBox).TextAlign = HorizontalAlignment.Right;
            ((TextBox)bottomCoverCombo.EditBox).TextAlign = HorizontalAlignment.Right;
            ((TextBox)topCoverCombo.EditBox).TextAlign = HorizontalAlignment.Right;
        }
    }
}
