/*
 * Shows the extension's arbitrary bars in a read-only grid with no user adding or deleting of
 * rows. SetDialog fetches the slab data from the extension and rebuilds the grid, one row per bar.
 * SetLayout and SetData are empty, so edits never flow back to the data.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using REX.Common.Engine.Controls;
using REX.Common;
using static REX.Common.REXUnits;
using REX.Common.Engine;
using REX.Common.Engine.Interfaces;
using SlabCornerAddIn;

namespace REX.DReinfSlabCorner.Resources.Dialogs
{
    public class UserControlArbitrary : REXExtensionControl
    {
        private IContainer components;
        private DataGridView dgvArbitrary;
        private DataGridViewTextBoxColumn colReinfType;
        private DataGridViewTextBoxColumn colMaterial;
        private DataGridViewTextBoxColumn colShape;
        private DataGridViewTextBoxColumn colDiameter;
        private DataGridViewTextBoxColumn colQuantity;
        private DataGridViewTextBoxColumn colSpacing;
        private Label lblLayoutRuleSingle;
        private Label lblLayoutRuleFixedNumber;
        private Label lblLayoutRuleMaximumSpacing;
        private Label lblLayoutRuleNumberWithSpacing;
        private Label lblLayoutRuleMinimumClearSpacing;
        /// <summary>
        /// Null until SetDialog runs; afterwards holds the data object from the last call.
        /// </summary>
        private Data cData;

        public UserControlArbitrary(REXExtension Ext)
            : base(Ext)
        {
            this.InitializeComponent();
            this.dgvArbitrary.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (UserControlArbitrary));
            this.dgvArbitrary = new DataGridView();
            this.colReinfType = new DataGridViewTextBoxColumn();
            this.colMaterial = new DataGridViewTextBoxColumn();
            this.colShape = new DataGridViewTextBoxColumn();
            this.colDiameter = new DataGridViewTextBoxColumn();
            this.colQuantity = new DataGridViewTextBoxColumn();
            this.colSpacing = new DataGridViewTextBoxColumn();
            this.lblLayoutRuleSingle = new Label();
            this.lblLayoutRuleFixedNumber = new Label();
            this.lblLayoutRuleMaximumSpacing = new Label();
            this.lblLayoutRuleNumberWithSpacing = new Label();
            this.lblLayoutRuleMinimumClearSpacing = new Label();
            ((ISupportInitialize) this.dgvArbitrary).BeginInit();
            this.SuspendLayout();
            this.dgvArbitrary.AllowUserToAddRows = false;
            this.dgvArbitrary.AllowUserToDeleteRows = false;
            this.dgvArbitrary.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvArbitrary.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvArbitrary.Columns.AddRange((DataGridViewColumn) this.colReinfType, (DataGridViewColumn) this.colMaterial, (DataGridViewColumn) this.colShape, (DataGridViewColumn) this.colDiameter, (DataGridViewColumn) this.colQuantity, (DataGridViewColumn) this.colSpacing);
            resources.ApplyResources(this.dgvArbitrary, "dgvArbitrary");
            this.dgvArbitrary.Name = "dgvArbitrary";
            this.dgvArbitrary.ReadOnly = true;
            resources.ApplyResources(this.colReinfType, "colReinfType");
            this.colReinfType.Name = "colReinfType";
            this.colReinfType.ReadOnly = true;
            resources.ApplyResources(this.colMaterial, "colMaterial");
            this.colMaterial.Name = "colMaterial";
            this.colMaterial.ReadOnly = true;
            resources.ApplyResources(this.colShape, "colShape");
            this.colShape.Name = "colShape";
            this.colShape.ReadOnly = true;
            resources.ApplyResources(this.colDiameter, "colDiameter");
            this.colDiameter.Name = "colDiameter";
            this.colDiameter.ReadOnly = true;
            resources.ApplyResources(this.colQuantity, "colQuantity");
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.ReadOnly = true;
            resources.ApplyResources(this.colSpacing, "colSpacing");
            this.colSpacing.Name = "colSpacing";
            this.colSpacing.ReadOnly = true;
            resources.ApplyResources(this.lblLayoutRuleSingle, "lblLayoutRuleSingle");
            this.lblLayoutRuleSingle.Name = "lblLayoutRuleSingle";
            resources.ApplyResources(this.lblLayoutRuleFixedNumber, "lblLayoutRuleFixedNumber");
            this.lblLayoutRuleFixedNumber.Name = "lblLayoutRuleFixedNumber";
            resources.ApplyResources(this.lblLayoutRuleMaximumSpacing, "lblLayoutRuleMaximumSpacing");
            this.lblLayoutRuleMaximumSpacing.Name = "lblLayoutRuleMaximumSpacing";
            resources.ApplyResources(this.lblLayoutRuleNumberWithSpacing, "lblLayoutRuleNumberWithSpacing");
            this.lblLayoutRuleNumberWithSpacing.Name = "lblLayoutRuleNumberWithSpacing";
            resources.ApplyResources(this.lblLayoutRuleMinimumClearSpacing, "lblLayoutRuleMinimumClearSpacing");
            this.lblLayoutRuleMinimumClearSpacing.Name = "lblLayoutRuleMinimumClearSpacing";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add((Control) this.dgvArbitrary);
            this.Controls.Add((Control) this.lblLayoutRuleMinimumClearSpacing);
            this.Controls.Add((Control) this.lblLayoutRuleNumberWithSpacing);
            this.Controls.Add((Control) this.lblLayoutRuleMaximumSpacing);
            this.Controls.Add((Control) this.lblLayoutRuleFixedNumber);
            this.Controls.Add((Control) this.lblLayoutRuleSingle);
            this.Name = nameof (UserControlArbitrary);
            ((ISupportInitialize) this.dgvArbitrary).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void SetLayout()
        {
        }

        /// <summary>
        /// The cast throws if the extension is not a ReinfExtension. Clearing first keeps repeated
        /// calls from duplicating rows and makes each new row's index equal the loop index; an
        /// empty bar list leaves the grid empty.
        /// </summary>
        public void SetDialog()
        {
            ReinfExtension extension = (ReinfExtension) this.ThisExtension;
            this.cData = extension.GetSlabData();
            this.dgvArbitrary.Rows.Clear();
            for (int index = 0; index < this.cData.Arbitrary.ArbitraryBars.Count; ++index)
            {
                this.dgvArbitrary.Rows.Add();
                // Cells follow column order: Style goes under colReinfType, BarType under
                // colDiameter.
                this.dgvArbitrary.Rows[index].Cells[0].Value = (object) this.cData.Arbitrary.ArbitraryBars[index].Style;
                this.dgvArbitrary.Rows[index].Cells[1].Value = (object) this.cData.Arbitrary.ArbitraryBars[index].Material;
                this.dgvArbitrary.Rows[index].Cells[2].Value = (object) this.cData.Arbitrary.ArbitraryBars[index].BarShape;
                this.dgvArbitrary.Rows[index].Cells[3].Value = (object) this.cData.Arbitrary.ArbitraryBars[index].BarType;
                this.dgvArbitrary.Rows[index].Cells[4].Value = (object) this.cData.Arbitrary.ArbitraryBars[index].Count.ToString();
                // Spacing is stored in base units and converted to display text for the
                // section-dimension unit, e.g. a base value shown in the user's chosen length
                // unit.
                this.dgvArbitrary.Rows[index].Cells[5].Value = (object) extension.Units.DisplayTextFromBase(this.cData.Arbitrary.ArbitraryBars[index].Spacing, EnumUnits.Dimensions_SectionDim, true);
            }
        }

        public void SetData()
        {
        }
    }
}
