/*
 * Shows a list of items from the extension's data store in a read-only grid. SetDialog clears the
 * grid, then adds one row per item: five values go in as they are, and the last is turned into
 * display text in the current units. InitializeComponent builds the grid, its six columns and five
 * labels from localized resources.
 */
namespace REX.DReinfParapet.Resources.Dialogs
{
    using Extension;
    using HV2hrt0VktkJWhTnqrr;
    using REX.Common;
    using REX.DReinfParapet.Resources.Dialogs;
    using REX.DReinfParapet.Resources.Other;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class UserControlArbitrary : REXExtensionControl
    {
        /// <summary>
        /// Filled again by each SetDialog call from the extension's data store.
        /// </summary>
        private ExtensionData extensionData;
        private IContainer components;
        private DataGridView dgvArbitrary;
        private Label lblLayoutRuleSingle;
        private Label lblLayoutRuleFixedNumber;
        private Label lblLayoutRuleMaximumSpacing;
        private Label lblLayoutRuleNumberWithSpacing;
        private Label lblLayoutRuleMinimumClearSpacing;
        private DataGridViewTextBoxColumn colReinfType;
        private DataGridViewTextBoxColumn colMaterial;
        private DataGridViewTextBoxColumn colShape;
        private DataGridViewTextBoxColumn colDiameter;
        private DataGridViewTextBoxColumn colQuantity;
        private DataGridViewTextBoxColumn colSpacing;

        public UserControlArbitrary(REXExtension Ext) : base(Ext)
        {
            this.InitializeComponent();
            this.dgvArbitrary.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        public void SetLayout()
        { 
        }

        public void SetDialog()
        {
            // Throws InvalidCastException if the extension passed to the constructor is not a
            // ParapetExtension.
            ParapetExtension ext = (ParapetExtension) base.ThisExtension;
            this.extensionData = ext.GetDataStore();
            // Clearing first stops repeated calls from piling up rows. Since users cannot add
            // rows, there is no placeholder row, so row i always matches list item i.
            this.dgvArbitrary.Rows.Clear();
            for (int i = 0; i < this.extensionData.w65YLZdaM.GnfqHt452.Count; i++)
            {
                this.dgvArbitrary.Rows.Add();
                this.dgvArbitrary.Rows[i].Cells[0].Value = this.extensionData.w65YLZdaM.GnfqHt452[i].GnfqHt452;
                this.dgvArbitrary.Rows[i].Cells[1].Value = this.extensionData.w65YLZdaM.GnfqHt452[i].s5SNkgusT;
                this.dgvArbitrary.Rows[i].Cells[2].Value = this.extensionData.w65YLZdaM.GnfqHt452[i].f8xpRba30;
                this.dgvArbitrary.Rows[i].Cells[3].Value = this.extensionData.w65YLZdaM.GnfqHt452[i].FtfelBwOD;
                this.dgvArbitrary.Rows[i].Cells[4].Value = this.extensionData.w65YLZdaM.GnfqHt452[i].LIAUkmJUR.ToString();
                // The stored value is in base units. Converted for the section-dimension unit, it
                // might show, for example, 0.2 as "200" in millimetre display.
                this.dgvArbitrary.Rows[i].Cells[5].Value = ext.Units.DisplayTextFromBase(this.extensionData.w65YLZdaM.GnfqHt452[i].a39SwJJap, REXUnits.EnumUnits.Dimensions_SectionDim, true);
            }
        }

        public void SetData()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout wrap the setup, so the grid and the
        /// layout apply all settings once, at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(UserControlArbitrary));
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
            base.SuspendLayout();
            this.dgvArbitrary.AllowUserToAddRows = false;
            this.dgvArbitrary.AllowUserToDeleteRows = false;
            this.dgvArbitrary.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvArbitrary.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvArbitrary.Columns.AddRange(new DataGridViewColumn[] { this.colReinfType, this.colMaterial, this.colShape, this.colDiameter, this.colQuantity, this.colSpacing });
            manager.ApplyResources(this.dgvArbitrary, "dgvArbitrary");
            this.dgvArbitrary.Name = "dgvArbitrary";
            this.dgvArbitrary.ReadOnly = true;
            manager.ApplyResources(this.colReinfType, "colReinfType");
            this.colReinfType.Name = "colReinfType";
            this.colReinfType.ReadOnly = true;
            manager.ApplyResources(this.colMaterial, "colMaterial");
            this.colMaterial.Name = "colMaterial";
            this.colMaterial.ReadOnly = true;
            manager.ApplyResources(this.colShape, "coShape");
            this.colShape.Name = "coShape";
            this.colShape.ReadOnly = true;
            manager.ApplyResources(this.colDiameter, "colDiameter");
            this.colDiameter.Name = "colDiameter";
            this.colDiameter.ReadOnly = true;
            manager.ApplyResources(this.colQuantity, "colQuantity");
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.ReadOnly = true;
            manager.ApplyResources(this.colSpacing, "colSpacing");
            this.colSpacing.Name = "colSpacing";
            this.colSpacing.ReadOnly = true;
            manager.ApplyResources(this.lblLayoutRuleSingle, "lblLayoutRuleSingle");
            this.lblLayoutRuleSingle.Name = "lblLayoutRuleSingle";
            manager.ApplyResources(this.lblLayoutRuleFixedNumber, "lblLayoutRuleFixedNumber");
            this.lblLayoutRuleFixedNumber.Name = "lblLayoutRuleFixedNumber";
            manager.ApplyResources(this.lblLayoutRuleMaximumSpacing, "lblLayoutRuleMaximumSpacing");
            this.lblLayoutRuleMaximumSpacing.Name = "lblLayoutRuleMaximumSpacing";
            manager.ApplyResources(this.lblLayoutRuleNumberWithSpacing, "lblLayoutRuleNumberWithSpacing");
            this.lblLayoutRuleNumberWithSpacing.Name = "lblLayoutRuleNumberWithSpacing";
            manager.ApplyResources(this.lblLayoutRuleMinimumClearSpacing, "lblLayoutRuleMinimumClearSpacing");
            this.lblLayoutRuleMinimumClearSpacing.Name = "lblLayoutRuleMinimumClearSpacing";
            manager.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.dgvArbitrary);
            base.Controls.Add(this.lblLayoutRuleMinimumClearSpacing);
            base.Controls.Add(this.lblLayoutRuleNumberWithSpacing);
            base.Controls.Add(this.lblLayoutRuleMaximumSpacing);
            base.Controls.Add(this.lblLayoutRuleFixedNumber);
            base.Controls.Add(this.lblLayoutRuleSingle);
            this.Name = "UserControlArbitrary";
            ((ISupportInitialize) this.dgvArbitrary).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
