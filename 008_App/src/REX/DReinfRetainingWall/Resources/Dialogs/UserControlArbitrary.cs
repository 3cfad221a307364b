using System.Drawing;
using System.Windows.Forms;
using Drawing.Styles;
using REX.Common;

namespace REX.DReinfRetainingWall.Resources.Dialogs
{
    /// <summary>
    /// Advanced page: the rebars already in the selected footing that this extension did not
    /// make, one row each (style, shape, bar type, diameter, area, quantity, spacing). Read only.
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
            foreach (string header in new string[] { "Style", "Shape", "Bar type", "Diameter", "Area", "Quantity", "Spacing" })
            {
                grid.Columns.Add(header, header);
            }
            Controls.Add(grid);
            Name = "UserControlArbitrary";
            Size = new Size(750, 365);
        }

        /// <summary>
        /// Fills the rows from the bars found on the hosts.
        /// </summary>
        public void SetDialog()
        {
            RetainingWallExtension extension = (RetainingWallExtension)ThisExtension;
            grid.Rows.Clear();
            foreach (WallData.ExistingRebarInfo info in extension.Data().Existing.Items)
            {
                grid.Rows.Add(info.Style, info.ShapeName, info.BarTypeName,
                    extension.Units.DisplayTextFromBase(info.Diameter, REXUnits.EnumUnits.Dimensions_SectionDiam, true),
                    extension.Units.DisplayTextFromBase(info.Area, REXUnits.EnumUnits.Dimensions_SectionDim, true),
                    info.Quantity.ToString(),
                    extension.Units.DisplayTextFromBase(info.Spacing, REXUnits.EnumUnits.Dimensions_Length, true));
            }
        }

        /// <summary>
        /// The page edits nothing, so nothing goes back to the data.
        /// </summary>
        public void SetData()
        {
        }

        /// <summary>
        /// Shown again: the rows follow the data.
        /// </summary>
        public void SetLayout()
        {
            SetDialog();
        }
    }
}
