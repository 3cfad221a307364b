using System.Drawing;
using System.Windows.Forms;
using HostExtensions;
using PileModel;
using REX.Common;

namespace REX.DReinfPile.Resources.Dialogs
{
    /// <summary>
    /// Advanced page: the rebars already in the selected pile that this extension did not make,
    /// one row each (style, shape, bar type, diameter, grade, quantity, spacing). Read only.
    /// </summary>
    public class UserControlArbitrary : REXExtensionControl
    {
        private readonly DataGridView grid = new DataGridView();

        public UserControlArbitrary(REXExtension extension)
            : base(extension)
        {
            grid.Name = "dgvArbitrary";
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string header in new string[] { "Style", "Shape", "Bar type", "Diameter", "Grade", "Quantity", "Spacing" })
            {
                grid.Columns.Add(header, header);
            }
            Controls.Add(grid);
            Name = "UserControlArbitrary";
            Size = new Size(750, 365);
        }

        public void SetDialog()
        {
            MainExtension extension = (MainExtension)ThisExtension;
            PileData2 data = extension.GetDataStore();
            grid.Rows.Clear();
            foreach (PileData2.TemplateRecord record in data.Templates.Templates)
            {
                grid.Rows.Add(record.Name, record.Category, record.Pattern,
                    extension.Units.DisplayTextFromBase(record.MaxValue, REXUnits.EnumUnits.Dimensions_SectionDiam, true),
                    record.Description, record.Priority.ToString(),
                    extension.Units.DisplayTextFromBase(record.MinValue, REXUnits.EnumUnits.Dimensions_SectionDim, true));
            }
        }

        public void SetData()
        {
        }
    }
}
