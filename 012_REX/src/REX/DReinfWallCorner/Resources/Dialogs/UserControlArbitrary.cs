using Autodesk.REX.Common;
using ControlUnits;
using REX.Common;
using REX.DReinfWallCorner.Resources.Other;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using WallCornerReinforcement;
using WallCornerReinforcement4;

namespace REX.DReinfWallCorner.Resources.Dialogs
{
    /// <summary>
    /// Class of UI Control
    /// </summary>
    public class UserControlArbitrary : REXExtensionControl
    {
        private WallCornerData m_Data;
        private IContainer components;
        private DataGridView dgvArbitrary;
        private Label lblLayoutRuleSingle;
        private Label lblLayoutRuleFixedNumber;
        private Label lblLayoutRuleMaximumSpacing;
        private Label lblLayoutRuleNumberWithSpacing;
        private Label lblLayoutRuleMinimumClearSpacing;
        private DataGridViewTextBoxColumn colReinfType;
        private DataGridViewTextBoxColumn colMaterial;
        private DataGridViewTextBoxColumn colRebarShape;
        private DataGridViewTextBoxColumn colDiameter;
        private DataGridViewTextBoxColumn colQuantity;
        private DataGridViewTextBoxColumn colSpacing;

        static UserControlArbitrary()
        {
        }

        /// <summary>
        /// class constructor
        /// </summary>
        /// <param name="Ext">reference to extension</param>
        public UserControlArbitrary(REXExtension Ext)
                : base(Ext)
        {
            this.InitializeComponent();
            dgvArbitrary.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>
        /// Set layout and position for controls for current settings
        /// </summary>
        public void SetLayout()
        {
            ControlUnitHelper.ApplyUnitsToUserControl((WallCornerExtension)this.ThisExtension, this);
        }

        /// <summary>
        /// Set values for controls for current settings
        /// </summary>
        public void SetDialog()
        {
            WallCornerExtension extension = (WallCornerExtension)this.ThisExtension;
            this.m_Data = extension.GetDataStore();
            dgvArbitrary.Rows.Clear();
            for (int i = 0; i < this.m_Data.History.Entries.Count; i++)
            {
                dgvArbitrary.Rows.Add();
                this.dgvArbitrary.Rows[i].Cells[0].Value = this.m_Data.History.Entries[i].Title;
                this.dgvArbitrary.Rows[i].Cells[1].Value = this.m_Data.History.Entries[i].Description;
                this.dgvArbitrary.Rows[i].Cells[2].Value = this.m_Data.History.Entries[i].Name;
                this.dgvArbitrary.Rows[i].Cells[3].Value = this.m_Data.History.Entries[i].Height;
                this.dgvArbitrary.Rows[i].Cells[4].Value = this.m_Data.History.Entries[i].Precision.ToString();
                this.dgvArbitrary.Rows[i].Cells[5].Value = extension.Units.DisplayTextFromBase(this.m_Data.History.Entries[i].Width, REXUnits.EnumUnits.Dimensions_SectionDim, true);
            }
        }

        /// <summary>
        /// Set data
        /// </summary>
        public void SetData()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserControlArbitrary));
            this.dgvArbitrary = new DataGridView();
            this.colReinfType = new DataGridViewTextBoxColumn();
            this.colMaterial = new DataGridViewTextBoxColumn();
            this.colRebarShape = new DataGridViewTextBoxColumn();
            this.colDiameter = new DataGridViewTextBoxColumn();
            this.colQuantity = new DataGridViewTextBoxColumn();
            this.colSpacing = new DataGridViewTextBoxColumn();
            this.lblLayoutRuleSingle = new Label();
            this.lblLayoutRuleFixedNumber = new Label();
            this.lblLayoutRuleMaximumSpacing = new Label();
            this.lblLayoutRuleNumberWithSpacing = new Label();
            this.lblLayoutRuleMinimumClearSpacing = new Label();
            ((ISupportInitialize)this.dgvArbitrary).BeginInit();
            this.SuspendLayout();
            // dgvArbitrary
            this.dgvArbitrary.AllowUserToAddRows = false;
            this.dgvArbitrary.AllowUserToDeleteRows = false;
            this.dgvArbitrary.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvArbitrary.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvArbitrary.Columns.AddRange(new DataGridViewColumn[] {
                this.colReinfType,
                this.colMaterial,
                this.colRebarShape,
                this.colDiameter,
                this.colQuantity,
                this.colSpacing});
            resources.ApplyResources(this.dgvArbitrary, "dgvArbitrary");
            this.dgvArbitrary.Name = "dgvArbitrary";
            this.dgvArbitrary.ReadOnly = true;
            // colReinfType
            resources.ApplyResources(this.colReinfType, "colReinfType");
            this.colReinfType.Name = "colReinfType";
            this.colReinfType.ReadOnly = true;
            // colMaterial
            resources.ApplyResources(this.colMaterial, "colMaterial");
            this.colMaterial.Name = "colMaterial";
            this.colMaterial.ReadOnly = true;
            // colRebarShape
            resources.ApplyResources(this.colRebarShape, "colRebarShape");
            this.colRebarShape.Name = "colRebarShape";
            this.colRebarShape.ReadOnly = true;
            // colDiameter
            resources.ApplyResources(this.colDiameter, "colDiameter");
            this.colDiameter.Name = "colDiameter";
            this.colDiameter.ReadOnly = true;
            // colQuantity
            resources.ApplyResources(this.colQuantity, "colQuantity");
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.ReadOnly = true;
            // colSpacing
            resources.ApplyResources(this.colSpacing, "colSpacing");
            this.colSpacing.Name = "colSpacing";
            this.colSpacing.ReadOnly = true;
            // lblLayoutRuleSingle
            resources.ApplyResources(this.lblLayoutRuleSingle, "lblLayoutRuleSingle");
            this.lblLayoutRuleSingle.Name = "lblLayoutRuleSingle";
            // lblLayoutRuleFixedNumber
            resources.ApplyResources(this.lblLayoutRuleFixedNumber, "lblLayoutRuleFixedNumber");
            this.lblLayoutRuleFixedNumber.Name = "lblLayoutRuleFixedNumber";
            // lblLayoutRuleMaximumSpacing
            resources.ApplyResources(this.lblLayoutRuleMaximumSpacing, "lblLayoutRuleMaximumSpacing");
            this.lblLayoutRuleMaximumSpacing.Name = "lblLayoutRuleMaximumSpacing";
            // lblLayoutRuleNumberWithSpacing
            resources.ApplyResources(this.lblLayoutRuleNumberWithSpacing, "lblLayoutRuleNumberWithSpacing");
            this.lblLayoutRuleNumberWithSpacing.Name = "lblLayoutRuleNumberWithSpacing";
            // lblLayoutRuleMinimumClearSpacing
            resources.ApplyResources(this.lblLayoutRuleMinimumClearSpacing, "lblLayoutRuleMinimumClearSpacing");
            this.lblLayoutRuleMinimumClearSpacing.Name = "lblLayoutRuleMinimumClearSpacing";
            // UserControlArbitrary
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dgvArbitrary);
            this.Controls.Add(this.lblLayoutRuleMinimumClearSpacing);
            this.Controls.Add(this.lblLayoutRuleNumberWithSpacing);
            this.Controls.Add(this.lblLayoutRuleMaximumSpacing);
            this.Controls.Add(this.lblLayoutRuleFixedNumber);
            this.Controls.Add(this.lblLayoutRuleSingle);
            this.Name = "UserControlArbitrary";
            ((ISupportInitialize)this.dgvArbitrary).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
namespace REX.DReinfWallCorner.Resources.Other
{
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    public class Images
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        static Images()
        {
        }

        internal Images()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals((object)Images.resourceMan, (object)null))
                {
                    ResourceManager temp = new ResourceManager("REX.DReinfWallCorner.Resources.Other.Images", typeof(Images).Assembly);
                    Images.resourceMan = temp;
                }
                return Images.resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return Images.resourceCulture;
            }
            set
            {
                Images.resourceCulture = value;
            }
        }

        internal static Bitmap BmpGeom1
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Geom1", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpGeom2
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Geom2", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpGeom3
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Geom3", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpLong1
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Long1", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpLong1BarsType1
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Long1BarsType1", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpLong1BarsType1_1
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Long1BarsType1_1", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpLong1BarsType2
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Long1BarsType2", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpLong1BarsType3
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Long1BarsType3", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpLong1BarsType4
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Long1BarsType4", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpLong2
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Long2", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpLong2BarsType1
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Long2BarsType1", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpLong2BarsType2
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Long2BarsType2", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpLong2BarsType3
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Long2BarsType3", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpLong3
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Long3", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpLong3BarsType1
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Long3BarsType1", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpMain1
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Main1", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpMain1BarsType1
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Main1BarsType1", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpMain1BarsType1_1
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Main1BarsType1_1", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpMain1BarsType2
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Main1BarsType2", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpMain1BarsType3
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Main1BarsType3", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpMain1BarsType4
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Main1BarsType4", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpMain2
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Main2", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpMain2BarsType1
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Main2BarsType1", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpMain2BarsType2
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Main2BarsType2", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpMain2BarsType3
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Main2BarsType3", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpMain3
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Main3", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap BmpMain3BarsType1
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("BMP_Main3BarsType1", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ComboShape1
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("Combo_Shape1", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ComboShape2
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("Combo_Shape2", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ComboShape3
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("Combo_Shape3", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ComboShapeCross1
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("Combo_ShapeCross1", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ComboShapeL1
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("Combo_ShapeL1", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ComboShapeL1_1
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("Combo_ShapeL1_1", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ComboShapeL2
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("Combo_ShapeL2", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ComboShapeL3
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("Combo_ShapeL3", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ComboShapeL4
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("Combo_ShapeL4", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ComboShapeT1
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("Combo_ShapeT1", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ComboShapeT2
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("Combo_ShapeT2", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ComboShapeT3
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("Combo_ShapeT3", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ListGeom
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("List_Geom", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ListLong
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("List_Long", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ListMain
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("List_Main", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ListUserReinforcement
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("List_UserReinforcement", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ToolbarCalculate
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("TOOLBAR_calculate", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ToolbarClose
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("TOOLBAR_close", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ToolbarHelp
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("TOOLBAR_help", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ToolbarInfo
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("TOOLBAR_info", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ToolbarOpen
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("TOOLBAR_open", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ToolbarPrint
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("TOOLBAR_print", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ToolbarSave
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("TOOLBAR_save", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }

        internal static Bitmap ToolbarSaveAs
        {
            get
            {
                object obj = Images.ResourceManager.GetObject("TOOLBAR_save_as", Images.resourceCulture);
                return (Bitmap)obj;
            }
        }
    }
}
