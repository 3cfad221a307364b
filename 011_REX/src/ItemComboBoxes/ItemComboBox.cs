using System.Windows.Forms;

namespace ItemComboBoxes
{
    internal class ItemComboBox : ComboBox
    {
    }
}
