/*
 * Implements a WinForms user control that edits one layer of slab-corner reinforcement, top or
 * bottom as chosen by the RnfPlacement given to the constructor, for whichever corner the shared
 * Data object marks as active. SetDialog copies that corner's Data.DataRfn into the widgets
 * through PutDataToDialog, and GetDataFromDialog copies widget values back, after which the viewer
 * is redrawn. A DialogBinder engine holds the numeric edit boxes and raises OnChanged when they
 * are edited. Per-corner lists keep the last shape, arrangement, bar and size choices, so they can
 * be restored when the reinforcement check box is turned back on. A stack-backed isSettingMODE
 * flag is raised around every programmatic update, so the change events those updates fire do not
 * write half-filled widgets back into the data.
 */
namespace REX.DReinfSlabCorner.Resources.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Autodesk.REX.Common;
    using Autodesk.REX.Controls;
    using Autodesk.REX.Controls.CREXEditbox;
    using Autodesk.REX.Controls.Common;
    using REX.DReinfSlabCorner.Main;
    using REX.DReinfSlabCorner.Resources.Other;
    using REX.DReinfSlabCorner.Resources.Strings;
    using OwnerDrawImageCombo;
    using SlabCornerAddIn;

    /// <summary>
    /// Control of the first required user control. Secund for "upper" and "lower" reinforcement.
    /// </summary>
    public class Control2ReinfUp : REX.Common.REXExtensionControl
    {
        #region Private Fields
        /// <summary>
        /// Same object as ThisExtension, cast once so the code can reach GetSlabData, the interface
        /// manager and the host context.
        /// </summary>
        private ReinfExtension extension2;
        /// <summary>
        /// Slab data shared with the extension; its Corners list, ActCorner index and bar tables
        /// drive every read and write in this control.
        /// </summary>
        private Data myData;
        /// <summary>
        /// Binder for nine edit boxes in slots 0 to 8: a, b, three placeholders, then Lx, Ly, Sx,
        /// Sy. Its OnChanged event feeds UpdateDataFromEngine.
        /// </summary>
        private DialogBinder eng;
        /// <summary>
        /// Per-corner memory of shape, arrangement and bar indices for each layer, indexed like
        /// Data.Corners. All entries start at 0 and are written only when UpdateImageBoxes or
        /// UpdateComboBoxes clears the boxes for an inactive layer.
        /// </summary>
        private List<int> usrLstRfnShapeUp;
        private List<int> usrLstRfnShapeDown;
        private List<int> usrLstRfnArrUp;
        private List<int> usrLstRfnArrDown;
        private List<int> usrLstSteelUp;
        private List<int> usrLstSteelDown;
        /// <summary>
        /// Per-corner size items for the cover boxes c (main), Cx (side) and Cy (cover), one list
        /// pair per layer. They are seeded from the corner data, replaced when the user picks or
        /// types a value, and read by GetDataFromDialog and UpdateComboBoxes; an entry may be null.
        /// </summary>
        private List<Measurements.NamedDistance> usrLstCUp;
        private List<Measurements.NamedDistance> usrLstCDown;
        private List<Measurements.NamedDistance> usrLstCxUp;
        private List<Measurements.NamedDistance> usrLstCxDown;
        private List<Measurements.NamedDistance> usrLstCyUp;
        private List<Measurements.NamedDistance> usrLstCyDown;
        /// <summary>
        /// Layer this instance edits. It is fixed at construction and used by every handler that
        /// takes no placement argument.
        /// </summary>
        private RnfPlacement placement;
        /// <summary>
        /// Top-left positions in the preview bitmap: the shape picture goes at (0,0) and the
        /// arrangement picture at (0,70) below it.
        /// </summary>
        private Point pointRfnShape;
        private Point pointRfnArr;
        /// <summary>
        /// Set only when the host product type is REX_for_Revit. In that case the three cover
        /// combos run as plain text boxes, and their inner EditBox, not the combo, is registered
        /// with DFM.
        /// </summary>
        private bool isREXforRST;
        /// <summary>
        /// True while the control fills its own widgets; change handlers test it and skip writing
        /// to the data. It is changed only through SetIsSettingMode and SetIsNotSettingMODE, so
        /// nested calls restore the outer value.
        /// </summary>
        private bool isSettingMODE;
        
        /// <summary>
        /// Stores previous values of variable isSettingMODE.
        /// <remarks>THIS VARIABLES IS USED FOR PREVENT CORRUPTION OF DATA BY SetDialog FUNCTION.
        /// Sometimes (not now) we want to call one function in another and after second function, we need to
        /// determine if variable isSettingMODE has to be true or false, which is was before calling first function.
        /// In that two cases Stack is used.
        /// </remarks>
        /// </summary>
        private Stack<bool> stackIsSettingMode;
        #endregion

        #region Controls declaration
        /// <summary>
        /// Owns the two image lists created by the designer and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox2;
        private Panel panelArr;
        private Panel panelCx;
        private Autodesk.REX.Controls.REXComboBox eB_Cx;
        private Label label5;
        private Label label8;
        private Label label10;
        private Panel panelCy;
        private Autodesk.REX.Controls.REXComboBox eB_Cy;
        private Label label17;
        private Label label19;
        private Label label14;
        private Panel panelSy;
        private Autodesk.REX.Controls.CREXEditbox.EditBox eB_Sy;
        private Label label26;
        private Label label28;
        private Label label24;
        private Panel panelLx;
        private Autodesk.REX.Controls.CREXEditbox.EditBox eB_Lx;
        private Label label9;
        private Label label18;
        private Label label16;
        private Panel panelLy;
        private Autodesk.REX.Controls.CREXEditbox.EditBox eB_Ly;
        private Label label25;
        private Label label27;
        private Label label23;
        private Panel panelSx;
        private Autodesk.REX.Controls.CREXEditbox.EditBox eB_Sx;
        private Label label21;
        private Label label15;
        private Label label6;
        private Autodesk.REX.Controls.REXComboBox eB_c;
        private Label labelCover;
        private Label label29;
        private Label label20;
        private ImageComboBox comboImgBoxArr;
        private Label label2;
        private GroupBox groupBox1;
        private NumericUpDown numCorner;
        private GroupBox groupBox3;
        private CheckBox checkBox1;
        private GroupBox groupBox4;
        private Panel panelReinf;
        private Panel panelB;
        private Autodesk.REX.Controls.CREXEditbox.EditBox eB_b;
        private Label label43;
        private Label label52;
        private Label label36;
        private Panel panelA;
        private Autodesk.REX.Controls.CREXEditbox.EditBox eB_a;
        private Label label48;
        private Label label55;
        private ComboBox comboBoxBar;
        private Label label39;
        private ComboBox comboBoxMat;
        private ImageComboBox comboImgBoxShape;
        private Label label37;
        private ImageList imageListShape;
        private ImageList imageListArr;
        private PictureBox pictureBox1;
        #endregion

        /// <summary>
        /// Builds the widgets, binds the edit boxes, picks text-box or list mode for the cover
        /// boxes and sizes the per-corner lists to the corner count. The whole body runs in setting
        /// mode, so change events raised by designer defaults or by the up-down range do not touch
        /// the data.
        /// </summary>
        public Control2ReinfUp(REX.Common.REXExtension Ext, RnfPlacement ReinforcementPlacement)
            : base(Ext)
        {
            this.InitializeComponent();

            // This is just for setting Right Alignment on REXCombo txtBoxHighlighted. VS Designer don't do this by itself.
            this.eB_c.EditBox.TextAlign = HorizontalAlignment.Right;
            this.eB_Cx.EditBox.TextAlign = HorizontalAlignment.Right;
            this.eB_Cy.EditBox.TextAlign = HorizontalAlignment.Right;

            //Stack initialization
            this.stackIsSettingMode = new Stack<bool>();
            this.placement = ReinforcementPlacement;
            // Pushes the initial false and raises the flag; the matching pop is the last statement
            // of the constructor.
            this.SetIsSettingMode();

            // Set native extension reference and load pointer to data
            this.extension2 = (ReinfExtension)this.ThisExtension;
            // The lists built below take their length and seed items from this data, so it must be
            // loaded before them.
            this.myData = this.extension2.GetSlabData();

            //defining Engine
            this.eng = new DialogBinder((REX.Common.REXExtension)this.extension2, 9, this.extension2.ThisApplication.Context2.Product.Type);
            
            this.eng.SetTextBox(0, eB_a);
            this.eng.SetTextBox(1, eB_b);
            // Slots 2 to 4 receive new edit boxes that are not added to any control collection.
            // The cover values are registered with DFM below instead, and Lx, Ly, Sx, Sy take
            // slots 5 to 8.
            this.eng.SetTextBox(2, new EditBox { Name = "tmp2" });
            this.eng.SetTextBox(3, new EditBox { Name = "tmp3" });
            this.eng.SetTextBox(4, new EditBox { Name  = "tmp4" });
            // Revit host: cover combos in text-box mode, 85 px wide, with units tracked on their
            // inner EditBox. Other hosts: list mode, 127 px wide, with units tracked on the combo
            // itself. InitializeMinMaxValues, PutDataToDialog, GetDataFromDialog and the
            // TextChanged handlers follow the same split through isREXforRST.
            if (this.extension2.ThisApplication.Context2.Product.Type == REXInterfaceType.REX_for_Revit)
            {   //setting REX for REVIT
                this.isREXforRST = true;
                this.eB_c.TextBoxMode = true;
                this.eB_Cx.TextBoxMode = true;
                this.eB_Cy.TextBoxMode = true;
                this.eB_c.Size = new Size(85, 21);
                this.eB_Cx.Size = new Size(85, 21);
                this.eB_Cy.Size = new Size(85, 21);
                this.ThisExtension.DFM.AddUnitObject(this.eB_c.EditBox,  REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                this.ThisExtension.DFM.AddUnitObject(this.eB_Cx.EditBox, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                this.ThisExtension.DFM.AddUnitObject(this.eB_Cy.EditBox, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);

            }
            else
            {   //setting REX for RST
                this.eB_c.TextBoxMode = false;
                this.eB_Cx.TextBoxMode = false;
                this.eB_Cy.TextBoxMode = false;
                this.eB_c.Size = new Size(127, 21);
                this.eB_Cx.Size = new Size(127, 21);
                this.eB_Cy.Size = new Size(127, 21);
                this.ThisExtension.DFM.AddUnitObject(this.eB_c, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                this.ThisExtension.DFM.AddUnitObject(this.eB_Cx, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                this.ThisExtension.DFM.AddUnitObject(this.eB_Cy, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);

            }

            this.eng.SetTextBox(5, eB_Lx);
            this.eng.SetTextBox(6, eB_Ly);
            this.eng.SetTextBox(7, eB_Sx);
            this.eng.SetTextBox(8, eB_Sy);
            // Any edit the binder accepts writes the whole dialog back for the active corner,
            // whichever slot changed.
            this.eng.OnChanged += new DialogBinder.ValueChangedHandler(this.UpdateDataFromEngine);
            
            //definition of lists of SecShapes and so on
            this.usrLstRfnShapeUp = new List<int>();
            this.usrLstRfnShapeDown = new List<int>();
            this.usrLstRfnArrUp = new List<int>();
            this.usrLstRfnArrDown = new List<int>();
            this.usrLstSteelUp = new List<int>();
            this.usrLstSteelDown = new List<int>();
            this.usrLstCUp = new List<Measurements.NamedDistance>();
            this.usrLstCDown = new List<Measurements.NamedDistance>();
            this.usrLstCxUp = new List<Measurements.NamedDistance>();
            this.usrLstCxDown = new List<Measurements.NamedDistance>();
            this.usrLstCyUp = new List<Measurements.NamedDistance>();
            this.usrLstCyDown = new List<Measurements.NamedDistance>();

            this.pointRfnShape = new Point();
            this.pointRfnArr = new Point();
            this.pointRfnShape.X = 0;
            this.pointRfnShape.Y = 0;
            this.pointRfnArr.X = 0;
            this.pointRfnArr.Y = 70;
            
            this.InitializeNumUpDown();

            // One entry per corner, so list index i matches Corners[i] and ActCorner can index any
            // list. Choice indices start at 0, and size items start as the corner's stored items.
            for (int i = 0; i < this.myData.Corners.Count; i++)
            {
                this.usrLstRfnShapeUp.Add(0);
                this.usrLstRfnShapeDown.Add(0);
                this.usrLstRfnArrUp.Add(0);
                this.usrLstRfnArrDown.Add(0);
                this.usrLstSteelUp.Add(0);
                this.usrLstSteelDown.Add(0);
                this.usrLstCUp.Add(this.myData.Corners[i].Reinf1Up.MainSizeItem);
                this.usrLstCDown.Add(this.myData.Corners[i].Reinf2Down.MainSizeItem);
                this.usrLstCxUp.Add(this.myData.Corners[i].Reinf1Up.SideSizeItem);
                this.usrLstCxDown.Add(this.myData.Corners[i].Reinf2Down.SideSizeItem);
                this.usrLstCyUp.Add(this.myData.Corners[i].Reinf1Up.CoverSizeItem);
                this.usrLstCyDown.Add(this.myData.Corners[i].Reinf2Down.CoverSizeItem);
            }

            // No shapes are loaded yet, so the shape combo has no selection and the default branch
            // enables both bar dimension panels, provided the designer-checked box is still
            // checked.
            this.CheckDiabledForRFNCombot4();
            // Pops back to false, so later user edits write through to the data.
            this.SetIsNotSettingMODE();
        }

        #region UpdateDataFromEngine
        /// <summary>
        /// Update data from engine. Engine is setup structure, which binds TextBoxes with variables
        /// and makes range check if it's value is correct or not.
        /// </summary>
        /// <param name="sender"> Pointer to the object that called the event</param>
        /// <param name="indexEng">Index of the changed engine item</param>
        private void UpdateDataFromEngine(object sender, int indexEng)
        {
            // indexEng is not used; any change rereads every field.
            this.UpdateData();
        }
        #endregion

        #region UpdateData
        /// <summary>
        /// Function which fill user list content.
        /// </summary>
        private void UpdateData()
        {
            // Writes to the corner that is active now, using this instance's layer, then asks the
            // viewer to redraw from the updated data.
            int actCorner = this.myData.ActCorner;
            this.GetDataFromDialog(actCorner, this.placement);
            ((ReinfExtension)this.ThisExtension).InterfaceManager.RedrawViewer(false, true);
        }
        #endregion
        
        #region LoadRfnShapes
        /// <summary>
        /// Load reinforcement shape list into Combo Box
        /// </summary>   
        private void LoadRfnShapes(RnfPlacement a)
        {
            // Both image lists and combos are emptied first, so repeated SetDialog calls do not
            // pile up entries. Any selection-change events raised by the emptying run while
            // SetDialog holds setting mode.
            this.imageListShape.Images.Clear();
            this.comboImgBoxShape.Items.Clear();

            this.imageListArr.Images.Clear();
            this.comboImgBoxArr.Items.Clear();

            // Each layer gets three shape images and four arrangement images. Their order defines
            // the indices that are later cast to BarShape and RnfArr and matched in GetRfnBitmap.
            // A placement other than Up or Down leaves both lists empty.
            if (a == RnfPlacement.Up)
            {
                this.imageListShape.Images.Add(Images.ComboUpBar1());
                this.imageListShape.Images.Add(Images.ComboUpBar2());
                this.imageListShape.Images.Add(Images.ComboUpBar3());
                
                this.imageListArr.Images.Add(Images.ComboUpArr1());
                this.imageListArr.Images.Add(Images.ComboUpArr2());
                this.imageListArr.Images.Add(Images.ComboUpArr3());
                this.imageListArr.Images.Add(Images.ComboUpArr4());
            }

            if (a == RnfPlacement.Down)
            {
                this.imageListShape.Images.Add(Images.ComboDownBar1());
                this.imageListShape.Images.Add(Images.ComboDownBar2());
                this.imageListShape.Images.Add(Images.ComboDownBar3());
                
                this.imageListArr.Images.Add(Images.ComboDownArr1());
                this.imageListArr.Images.Add(Images.ComboDownArr2());
                this.imageListArr.Images.Add(Images.ComboDownArr3());
                this.imageListArr.Images.Add(Images.ComboDownArr4());
            }

            // Item i refers to image i of the list just attached, so the combo index equals the
            // image index.
            this.comboImgBoxShape.SetImageList(this.imageListShape);
            for (int i = 0; i < this.imageListShape.Images.Count; i++)
            {
                this.comboImgBoxShape.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(i));
            }

            this.comboImgBoxArr.SetImageList(this.imageListArr);
            for (int i = 0; i < this.imageListArr.Images.Count; i++)
            {
                this.comboImgBoxArr.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(i));
            }
        }
        #endregion

        #region InitializeNumUpDown
        /// <summary>
        /// Initialization Num Up Down box.
        /// </summary>
        public void InitializeNumUpDown()
        {
            // Corner numbers are shown 1-based: SetDialog shows ActCorner + 1, and NumUpDownHandle
            // subtracts 1 again.
            this.numCorner.Minimum = 1;
            this.numCorner.Maximum = this.myData.Corners.Count;
        }
        #endregion

        #region InitializeComboBox
        /// <summary>
        /// Initialization combo box.
        /// </summary>
        public void InitializeComboBox(RnfPlacement rPlac)
        {
            // don't initialize for first time
            if ((rPlac == RnfPlacement.Up && this.myData.isUpComboInit == true) ||
                (rPlac == RnfPlacement.Down && this.myData.isDownComboInit == true))
                return;
            // The flags live on the shared data and are set at the end of this method. The bar and
            // material lists are therefore appended only on the first call for each layer; later
            // calls keep the existing items and selections.
            int i;
            // GetUpperBound(0) is the last index, so every bar type is added in array order.
            // CheckIndex and GetDataFromDialog rely on this order.
            for (i = 0; i <= this.myData.ReinfBarType.GetUpperBound(0); i++)
            {
                this.comboBoxBar.Items.Add(this.myData.ReinfBarType[i]);
            }

            this.comboBoxBar.SelectedIndex = 0;
            // Only the first steel grade is offered. The box is disabled but given the window
            // colour, so its single entry looks like an active field; Enable forces it disabled
            // again on every pass.
            string Mat = this.myData.ReinfBarSteel[0];
            this.comboBoxMat.Enabled = false;
            this.comboBoxMat.BackColor = SystemColors.Window;
            this.comboBoxMat.Items.Add(Mat);
            this.comboBoxMat.SelectedIndex = 0;
        
            if (rPlac == RnfPlacement.Up) 
            {
                this.myData.isUpComboInit = true;
            }
            else
            {
                this.myData.isDownComboInit = true;
            }
        }
        #endregion

        #region InitializeMinMaxValues
        /// <summary>
        /// Initialize min and max values in SetDialog
        /// </summary>
        /// <param name="Reinf"></param>
        public void InitializeMinMaxValues(Data.DataRfn Reinf)
        {
            // Limits come from the DataRfn about to be shown, so each corner and layer brings its
            // own ranges. PutDataToDialog calls this before writing any values.
            this.eng.SetMin(this.eB_a, true, Reinf.MIN.EdgeA);
            this.eng.SetMin(this.eB_b, true, Reinf.MIN.EdgeB);
            this.eng.SetMin(this.eB_Lx, true, Reinf.MIN.Lx);
            this.eng.SetMin(this.eB_Ly, true, Reinf.MIN.Ly);
            this.eng.SetMin(this.eB_Sx, true, Reinf.MIN.Sx);
            this.eng.SetMin(this.eB_Sy, true, Reinf.MIN.Sy);

            this.eng.SetMax(this.eB_a, true, Reinf.MAX.EdgeA);
            this.eng.SetMax(this.eB_b, true, Reinf.MAX.EdgeB);
            this.eng.SetMax(this.eB_Lx, true, Reinf.MAX.Lx);
            this.eng.SetMax(this.eB_Ly, true, Reinf.MAX.Ly);
            this.eng.SetMax(this.eB_Sx, true, Reinf.MAX.Sx);
            this.eng.SetMax(this.eB_Sy, true, Reinf.MAX.Sy);

            // The three cover boxes get the same kind of limits through DFM: on the inner EditBox
            // in text-box mode, on the combo in list mode.
            if (this.isREXforRST)
            {
                this.ThisExtension.DFM.SetBaseMaxValue(this.eB_c.EditBox, true, Reinf.MAX.EdgeC);
                this.ThisExtension.DFM.SetBaseMaxValue(this.eB_Cx.EditBox, true, Reinf.MAX.Cx);
                this.ThisExtension.DFM.SetBaseMaxValue(this.eB_Cy.EditBox, true, Reinf.MAX.Cy);

                this.ThisExtension.DFM.SetBaseMinValue(this.eB_c.EditBox, true, Reinf.MIN.EdgeC);
                this.ThisExtension.DFM.SetBaseMinValue(this.eB_Cx.EditBox, true, Reinf.MIN.Cx);
                this.ThisExtension.DFM.SetBaseMinValue(this.eB_Cy.EditBox, true, Reinf.MIN.Cy);
            }
            else
            {
                //clear index
                this.eB_c.SelectedIndex = -1;
                // Clearing the selections first leaves no item from the previously shown corner
                // selected while the new limits are applied.
                this.eB_Cx.SelectedIndex = -1;
                this.eB_Cy.SelectedIndex = -1;
                this.ThisExtension.DFM.SetBaseMaxValue(this.eB_c, true, Reinf.MAX.EdgeC);
                this.ThisExtension.DFM.SetBaseMaxValue(this.eB_Cx, true, Reinf.MAX.Cx);
                this.ThisExtension.DFM.SetBaseMaxValue(this.eB_Cy, true, Reinf.MAX.Cy);

                this.ThisExtension.DFM.SetBaseMinValue(this.eB_c, true, Reinf.MIN.EdgeC);
                this.ThisExtension.DFM.SetBaseMinValue(this.eB_Cx, true, Reinf.MIN.Cx);
                this.ThisExtension.DFM.SetBaseMinValue(this.eB_Cy, true, Reinf.MIN.Cy);
            }
        }
        #endregion

        #region GetDialog
        /// <summary>
        /// Reads dialog values of the active corner into the upper (1) or lower (2) reinforcement.
        /// </summary>
        public void GetDialog(int Dialog)
        {
            // isUpDown is raised around the copy and lowered afterwards. Dialog 1 copies into the
            // top layer, 2 into the bottom, and any other value copies nothing. The layer comes
            // from the argument, not from this instance's placement.
            this.myData.isUpDown = true;
            int actcorner = this.myData.ActCorner;
            if (Dialog == 1)
                this.GetDataFromDialog(actcorner, RnfPlacement.Up);
            if (Dialog == 2) 
                this.GetDataFromDialog(actcorner, RnfPlacement.Down);
            this.myData.isUpDown = false;
        }
        #endregion

        #region SetDialog
        /// <summary>
        /// Initialization of components in dialog form.
        /// </summary>
        public void SetDialog()
        {
            //need to refresh value of active corner
            this.myData.isUpDown = true;
            // Everything below fires change events on the check box, combos and up-down box.
            // Setting mode makes those handlers skip writing back and makes NumUpDownHandle ignore
            // the new value.
            this.SetIsSettingMode();
            int actcorner = this.myData.ActCorner;

            // Per layer, the order is image combos, bar lists, corner number, then values. The
            // values set shape and arrangement indices, which need the images already loaded, and
            // the preview is then drawn from the restored selections.
            if (this.placement == RnfPlacement.Up) 
            {
                this.checkBox1.Text = Texts.topreinforcement();
                this.LoadRfnShapes(RnfPlacement.Up);
                this.InitializeComboBox(RnfPlacement.Up);
                // ActCorner is 0-based and the box is 1-based, so corner index 2 is shown as 3.
                this.numCorner.Value = actcorner+1;
                this.PutDataToDialog(actcorner, RnfPlacement.Up);
                //Set shapes
                this.pictureBox1.BackgroundImage = this.GetRfnBitmap();
            }
            if (this.placement == RnfPlacement.Down)
            {
                this.checkBox1.Text = Texts.bottomreinforcement();
                this.LoadRfnShapes(RnfPlacement.Down);
                this.InitializeComboBox(RnfPlacement.Down);
                this.numCorner.Value = actcorner + 1;
                this.PutDataToDialog(actcorner, RnfPlacement.Down);
                this.pictureBox1.BackgroundImage = this.GetRfnBitmap();
            }
            
            this.myData.isUpDown = false;
            this.SetIsNotSettingMODE();
        }
        #endregion

        #region PutDataToDialog
        /// <summary>
        /// Function put data from User Data on Dialog
        /// </summary>
        /// <param name="iCrn"> Pointer to the data structure </param>      
        public void PutDataToDialog(int iCrn, RnfPlacement RnfPlac)
        {

            Data.DataCorner corner = this.myData.Corners[iCrn];
            Data.DataRfn reinf;

            // Any placement other than Up reads the bottom layer.
            if (RnfPlac == RnfPlacement.Up) 
            {               
                reinf = corner.Reinf1Up;
            }
            else
            {
                reinf = corner.Reinf2Down;
            }
            
            // Limits are set before values, so each value is written against this corner's ranges.
            this.InitializeMinMaxValues(reinf);
            //UI placement
            
            this.checkBox1.Checked = reinf.IsReinf;

            // Setting the check box above fires EnableReinfHandle only when its state changes;
            // that enables or disables the panels but does not write back in setting mode. The six
            // binder values are written whether or not the layer is active.
            this.eng.SetValueTXT(this.eB_a, (reinf.EdgeA));
            this.eng.SetValueTXT(this.eB_b, (reinf.EdgeB));
            this.eng.SetValueTXT(this.eB_Lx, (reinf.Lx));
            this.eng.SetValueTXT(this.eB_Ly, (reinf.Ly));
            this.eng.SetValueTXT(this.eB_Sx, (reinf.Sx));
            this.eng.SetValueTXT(this.eB_Sy, (reinf.Sy));

            // Cover fields are filled only for an active layer. Text-box mode writes the stored
            // numbers straight into the inner edit boxes; list mode falls to the else branch.
            if((this.isREXforRST == true)&&(this.checkBox1.Checked == true)){
                this.ThisExtension.DFM.SetDataBase(this.eB_c.EditBox, (reinf.EdgeC));
                this.ThisExtension.DFM.SetDataBase(this.eB_Cx.EditBox, (reinf.Cx));
                this.ThisExtension.DFM.SetDataBase(this.eB_Cy.EditBox, (reinf.Cy));
            }
            else
            {
                if (this.checkBox1.Checked == true)
                {
                    // FillBarTypeCombo fills the list from InfoData and tries to select the stored
                    // item. When it returns false, the box gets a number instead: the item's
                    // distance if an item exists, otherwise the raw EdgeC. Cx and Cy follow the
                    // same pattern.
                    if (this.myData.FillBarTypeCombo(this.eB_c, this.myData.InfoData.GetItems(), reinf.MainSizeItem) == false) //meaning was not even editied
                    {
                        if (reinf.MainSizeItem != null) 
                        {
                            this.ThisExtension.DFM.SetDataBase(this.eB_c, reinf.MainSizeItem.Distance);
                        }
                        else
                        {
                            this.ThisExtension.DFM.SetDataBase(this.eB_c, reinf.EdgeC);
                        }
                    }
                    if (this.myData.FillBarTypeCombo(this.eB_Cx, this.myData.InfoData.GetItems(), reinf.SideSizeItem) == false) 
                    {
                        if (reinf.SideSizeItem != null)
                        {
                            this.ThisExtension.DFM.SetDataBase(this.eB_Cx, reinf.SideSizeItem.Distance);
                        }
                        else 
                        {
                            this.ThisExtension.DFM.SetDataBase(this.eB_Cx, reinf.Cx);
                        }
                    }
                    if (this.myData.FillBarTypeCombo(this.eB_Cy, this.myData.InfoData.GetItems(), reinf.CoverSizeItem) == false)
                    {
                        if (reinf.CoverSizeItem != null)
                        {
                            this.ThisExtension.DFM.SetDataBase(this.eB_Cy, reinf.CoverSizeItem.Distance);
                        }
                        else 
                        {
                            this.ThisExtension.DFM.SetDataBase(this.eB_Cy, reinf.Cy);
                        }
                    }
                }
            }

            // Selections are restored only for an active layer; an inactive one keeps the empty
            // selections left by UpdateImageBoxes and UpdateComboBoxes. Shape and arrangement
            // indices are the enum values, which match the image order set in LoadRfnShapes.
            if (this.checkBox1.Checked == true) 
            {
                this.comboBoxBar.SelectedIndex = this.CheckIndex(reinf);
                this.comboImgBoxShape.SelectedIndex = (int)reinf.BarShape;
                this.comboImgBoxArr.SelectedIndex = (int)reinf.RfnArr;
            }            
            // Labels follow the arrangement index that was just selected.
            this.UpdateIndexes(iCrn, RnfPlac);
        }
        #endregion

        #region CheckIndex
        /// <summary>
        /// Finds the index of the reinforcement's bar in the bar box.
        /// If the name is not found the stored index is used; an invalid index gives the first bar.
        /// </summary>
        /// <param name="reinf0">Reinforcement with checking data</param>        
        /// <returns>correct index of box element</returns>
        public int CheckIndex(Data.DataRfn reinf0) 
        {
            // Lookup order is the bar name in the combo, then the stored BarIndex, then 0.
            // Example: with five bars loaded and the name not found, BarIndex 7 gives 0 and
            // BarIndex 3 gives 3.
            int cbIndex = 0;

            cbIndex = this.myData.GetIndex(reinf0.BarName,this.comboBoxBar);
            if (cbIndex == -1) 
            {
                cbIndex = reinf0.BarIndex;
            }

            // The bounds come from the combo's current items, which InitializeComboBox filled from
            // ReinfBarType.
            if (cbIndex >= this.comboBoxBar.Items.Count || cbIndex < 0) cbIndex = 0;

            return cbIndex;
        }
        #endregion

        #region UpdateIndexes
        /// <summary>
        /// Updating reinforcement shape indexes
        /// </summary>
        public void UpdateIndexes(int iCrn, RnfPlacement rPlac) 
        {
            // Reads the arrangement combo, not the data, so it must run after the arrangement
            // index is set. An index of -1, or any index other than 1, takes the default labels.
            int index = this.comboImgBoxArr.SelectedIndex;

            if (rPlac == RnfPlacement.Up) 
            {
                // Top layer: the cover label is T, and arrangement 1 renames the Lx and Ly labels
                // to w and h and blanks the Sx label.
                this.labelCover.Text = "T";
                this.groupBox4.Text = Texts.topreinforcementtitle();
                switch (index)
                {
                    case 1: 
                        {
                            this.label9.Text = "w";
                            this.label27.Text = "h";
                            this.label21.Text = "";
                        }
                        break;
                    default: 
                        {
                            this.label9.Text = "x";
                            this.label27.Text = "y";
                            this.label21.Text = "x";
                        }
                        break;
                }
            }
            else
            {
                // Bottom layer: the cover label is B, and arrangement 1 blanks the Lx and Sx
                // labels while leaving the Ly label unchanged.
                this.labelCover.Text = "B";
                this.groupBox4.Text = Texts.bottomreinforcementtitle();
                switch (index)
                {
                    case 1:
                        {
                            this.label9.Text = "";
                            this.label21.Text = "";
                        }
                        break;
                    default: 
                        {
                            this.label9.Text = "x";
                            this.label21.Text = "x";
                        }
                        break;
                }
            }
        }
        #endregion

        #region GetDataFromDialog
        /// <summary>
        /// Function which fill user list content.
        /// </summary>
        /// <param name="iCrn"> Pointer to the data structure </param>      
        public void GetDataFromDialog(int iCrn, RnfPlacement RnfPlac) 
        {
            // Only the active corner's entries are read. Size items come from the per-corner
            // lists, not from the combos, so they hold the last pick or typed value recorded by
            // the cover handlers.
            Data.DataCorner corner = this.myData.Corners[iCrn];
            Data.DataRfn reinf;
            Measurements.NamedDistance C, Cx, Cy;

            if (RnfPlac == RnfPlacement.Up) 
            { 
                reinf = corner.Reinf1Up;
                C = this.usrLstCUp[iCrn];
                Cx = this.usrLstCxUp[iCrn];
                Cy = this.usrLstCyUp[iCrn]; 
            }
            else
            {
                reinf = corner.Reinf2Down;
                C = this.usrLstCDown[iCrn];
                Cx = this.usrLstCxDown[iCrn];
                Cy = this.usrLstCyDown[iCrn]; 
            }

            // An unchecked box stores only IsReinf = false, and every other field keeps its
            // previous value. The old numbers therefore reappear the next time PutDataToDialog
            // shows this layer.
            reinf.IsReinf = this.checkBox1.Checked;
            if (reinf.IsReinf == true) 
            {
                // Binder values for a, b, Lx, Ly, Sx and Sy are stored even when their panel is
                // disabled.
                reinf.EdgeA = this.eng.GetValueD(this.eB_a);
                reinf.EdgeB = this.eng.GetValueD(this.eB_b);
                reinf.Lx    = this.eng.GetValueD(this.eB_Lx);
                reinf.Ly    = this.eng.GetValueD(this.eB_Ly);
                reinf.Sx    = this.eng.GetValueD(this.eB_Sx);
                reinf.Sy    = this.eng.GetValueD(this.eB_Sy);

                // Text-box mode takes the numbers from the inner edit boxes; list mode takes them
                // from the stored items.
                if (this.isREXforRST == true) 
                {
                    reinf.EdgeC = this.ThisExtension.DFM.GetDataBase(this.eB_c.EditBox);
                    reinf.Cx    = this.ThisExtension.DFM.GetDataBase(this.eB_Cx.EditBox);
                    reinf.Cy    = this.ThisExtension.DFM.GetDataBase(this.eB_Cy.EditBox);
                }
                else
                {
                    // The size items in the lists may be null; a null item keeps the stored number
                    // and name, as the dialog showed the stored number for it.
                    reinf.EdgeC = C != null ? C.Distance : reinf.EdgeC;
                    reinf.Cx    = Cx != null ? Cx.Distance : reinf.Cx;
                    reinf.Cy    = Cy != null ? Cy.Distance : reinf.Cy;
                    reinf.MainSizeName  = C != null ? C.no() : reinf.MainSizeName;
                    reinf.SideSizeName  = Cx != null ? Cx.no() : reinf.SideSizeName;
                    reinf.CoverSizeName = Cy != null ? Cy.no() : reinf.CoverSizeName;
                }

                // Item references are stored in both modes, nulls included, and their positions
                // are looked up in InfoData.
                reinf.MainSizeItem  = C;
                reinf.SideSizeItem  = Cx;
                reinf.CoverSizeItem = Cy;
                reinf.MainSizeIndex  = this.IndexInSizeList(C);
                reinf.SideSizeIndex  = this.IndexInSizeList(Cx);
                reinf.CoverSizeIndex = this.IndexInSizeList(Cy);

                if (this.checkBox1.Checked == true)
                {
                    //COMBOBOX WITH INFORMATION
                    reinf.BarIndex = this.comboBoxBar.SelectedIndex;
                    // The name is taken from ReinfBarType at the combo index; this lines up
                    // because InitializeComboBox added the bar types in array order. Shape and
                    // arrangement are cast straight from the image combo indices.
                    reinf.BarName = this.myData.ReinfBarType[this.comboBoxBar.SelectedIndex];
                    reinf.BarShape = (BarShape)this.comboImgBoxShape.SelectedIndex;
                    reinf.RfnArr = (RnfArr)this.comboImgBoxArr.SelectedIndex;
                }
            }
        }
        #endregion

        #region IndexInSizeList
        /// <summary>
        /// Return index of the size in the list of available sizes.
        /// </summary>
        /// <param name="size">Size to look for</param>
        /// <returns>index of the size in the list</returns>
        private int IndexInSizeList(Measurements.NamedDistance size)
        {
            // Position of the item among InfoData's sizes, as reported by InfoData.IndexOf.
            return this.myData.InfoData.IndexOf(size);
        }
        #endregion

        #region Enable/Disable
        /// <summary>
        /// Enabling or disabling controls on the Form.
        /// </summary>
        /// <param name="items"> pointer to the group of controls</param>
        /// <param name="enabledrequest">true for enable, false for disable</param>
        private void Enable(Control.ControlCollection items, bool enabledrequest)
        {
            // Walks the control tree depth first. Each control is tested against every type in
            // turn, and then its children are visited.
            foreach (Control i in items)
            {
                NumericUpDown num = i as NumericUpDown; 
                // Up-down boxes are enabled or disabled, and their text turns grey when they are
                // off.
                if (num != null) { num.Enabled = enabledrequest;
                    if (enabledrequest == true) num.ForeColor = SystemColors.ControlText;
                    else num.ForeColor = SystemColors.ControlDark;
                }

                EditBox e = i as EditBox;
                if (e != null)
                {
                    // Edit boxes tagged UC_SectionDiam keep their enabled state and only switch to
                    // clearing on enable; all others are toggled and recolour when disabled. Every
                    // EditBox the designer creates here has a Tag.
                    e.OnDisableAction = EditBox.EOnDisable.ChangeColor;
                    if (e.Tag.ToString() != "UC_SectionDiam") 
                    {
                        e.Enabled = enabledrequest;
                    }
                    else
                    {
                        if (enabledrequest == true) e.OnDisableAction = EditBox.EOnDisable.Clear;
                    }
                }

                // Labels are never disabled, only greyed.
                Label l = i as Label;
                if (l != null) {
                    if (enabledrequest == true) l.ForeColor = SystemColors.ControlText;
                    else                        l.ForeColor = SystemColors.ControlDark;
                }
                // REX combos toggle Enabled and switch between clearing and recolouring on
                // disable; other combo boxes go to the else branch. A plain combo with a Tag only
                // changes colour. One without a Tag, such as the bar and material boxes, is also
                // enabled or disabled.
                REXComboBox rc = i as REXComboBox;
                if (rc != null)
                {
                    if (enabledrequest == true) 
                    {
                        rc.Enabled = enabledrequest;
                        rc.BackColor = SystemColors.Window;
                        rc.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.Clear;
                    }
                    else
                    {
                        rc.BackColor = SystemColors.Control;
                        rc.Enabled = enabledrequest;
                        rc.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.ChangeColor;
                    }
                }
                else
                {
                    ComboBox c = i as ComboBox;
                    if (c != null) { 
                        if (c.Tag != null) {
                            if (enabledrequest == true)
                            {
                                c.BackColor = SystemColors.Window;
                            }
                            else
                            {
                                c.BackColor = SystemColors.Control;
                            }
                        }
                        else { 
                            if (enabledrequest == true)
                            { 
                                c.Enabled = enabledrequest;
                                c.BackColor = SystemColors.Window;
                            }
                            else
                            {
                                c.Enabled = enabledrequest;
                                c.BackColor = SystemColors.Control;
                            }
                        }
                    }
                }

                // Recursion reaches controls nested in panels and inside composite controls.
                if (i.Controls.Count > 0)
                {
                    this.Enable(i.Controls, enabledrequest);
                }
            }
            // Runs at the end of every call, recursive ones included, so the material box stays
            // disabled whatever was requested.
            this.comboBoxMat.Enabled = false;
        }
        #endregion

        #region UpdateImageBoxes
        /// <summary>
        /// Updates image boxes depending on isActive
        /// </summary>
        /// <param name="isActive">true enables the boxes and restores the stored selection; false disables them and stores the selection</param>
        public void UpdateImageBoxes(bool isActive)
        {
            // The per-corner lists are indexed by the active corner, so the stored selection
            // belongs to that corner and to this instance's layer.
            int actCorner = this.myData.ActCorner;
            
            if (isActive)
            {
                this.comboImgBoxShape.BackColor = SystemColors.Window;
                this.comboImgBoxArr.BackColor = SystemColors.Window;
                this.comboImgBoxShape.Enabled = true;
                this.comboImgBoxArr.Enabled = true;
                // A selection already present is kept; stored values are used only when the boxes
                // were emptied.
                if (this.comboImgBoxShape.SelectedIndex != -1)
                    return;

                // Restoring fires ComboShapeHandle and ComboArrReinfHandle, which redraw the
                // preview and re-enable fields.
                if (this.placement == RnfPlacement.Up)
                {
                    this.comboImgBoxShape.SelectedIndex = this.usrLstRfnShapeUp[actCorner];
                    this.comboImgBoxArr.SelectedIndex = this.usrLstRfnArrUp[actCorner];
                }
                else
                {
                    this.comboImgBoxShape.SelectedIndex = this.usrLstRfnShapeDown[actCorner];
                    this.comboImgBoxArr.SelectedIndex = this.usrLstRfnArrDown[actCorner];
                }
            }
            else
            {
                // Disabled boxes take the control's own background colour.
                this.comboImgBoxShape.BackColor = this.BackColor;
                this.comboImgBoxArr.BackColor = this.BackColor;
                this.comboImgBoxShape.Enabled = false;
                this.comboImgBoxArr.Enabled = false;

                //Previous selection has been stored
                if (this.comboImgBoxShape.SelectedIndex != -1)
                {
                    // The selection is saved before clearing. For example, shape 2 and arrangement
                    // 1 for corner 0 go into the lists and come back when the box is checked
                    // again. Boxes that are already empty save nothing, so an earlier stored
                    // choice survives.
                    if (this.placement == RnfPlacement.Up)
                    {
                        this.usrLstRfnShapeUp[actCorner] = this.comboImgBoxShape.SelectedIndex;
                        this.usrLstRfnArrUp[actCorner] = this.comboImgBoxArr.SelectedIndex;
                    }
                    else
                    {
                        this.usrLstRfnShapeDown[actCorner] = this.comboImgBoxShape.SelectedIndex;
                        this.usrLstRfnArrDown[actCorner] = this.comboImgBoxArr.SelectedIndex;
                    }
                    // With the shape index at -1, GetRfnBitmap returns null, so the preview image
                    // is removed.
                    this.comboImgBoxShape.SelectedIndex = -1; //<-true for disabled
                    this.comboImgBoxArr.SelectedIndex = -1;
                }
            }
        }
        #endregion

        #region UpdateComboBoxes
        /// <summary>
        /// Updates boxes below image boxes, depending on flag isActive.
        /// </summary>
        /// <param name="isActive">true restores the stored selection; false stores and clears it</param>
        public void UpdateComboBoxes(bool isActive)
        {
            // Stored bar index and size items for the active corner and this layer; the variable
            // names say Up, but the values follow placement.
            int actCorner = this.myData.ActCorner;
            int cbSteelUpIndex;
            Measurements.NamedDistance cUp, cxUp, cyUp;
            
            if (this.placement == RnfPlacement.Up)
            {
                cbSteelUpIndex = this.usrLstSteelUp[actCorner];
                cUp = this.usrLstCUp[actCorner];
                cxUp = this.usrLstCxUp[actCorner];
                cyUp = this.usrLstCyUp[actCorner];
            }
            else
            {
                cbSteelUpIndex = this.usrLstSteelDown[actCorner];
                cUp = this.usrLstCDown[actCorner];
                cxUp = this.usrLstCxDown[actCorner];
                cyUp = this.usrLstCyDown[actCorner];
            }
            
            if (isActive)
            {
                // A bar already selected means nothing was cleared, so nothing is restored.
                if (this.comboBoxBar.SelectedIndex != -1)
                    return;

                // Pushes setting mode again on top of the caller's, so the bar and cover changes
                // below neither call UpdateData nor replace the stored items. The pop restores the
                // caller's mode rather than false.
                this.SetIsSettingMode();
                this.comboBoxBar.SelectedIndex = cbSteelUpIndex;
                //this is also need to be update
                if (this.isREXforRST) 
                {
                    // A null item (nothing typed yet) leaves its box with the value it had.
                    if (cUp != null) this.ThisExtension.DFM.SetDataBase(this.eB_c.EditBox, cUp.Distance);
                    if (cxUp != null) this.ThisExtension.DFM.SetDataBase(this.eB_Cx.EditBox, cxUp.Distance);
                    if (cyUp != null) this.ThisExtension.DFM.SetDataBase(this.eB_Cy.EditBox, cyUp.Distance);
                }
                else { 
                    // List mode: refill the list and select the stored item. If that fails and an
                    // item exists, its distance is shown instead; a null item leaves the box as
                    // FillBarTypeCombo left it.
                    if (this.myData.FillBarTypeCombo(this.eB_c, this.myData.InfoData.GetItems(), cUp) == false && cUp != null)
                        this.ThisExtension.DFM.SetDataBase(this.eB_c, cUp.Distance);

                    if (this.myData.FillBarTypeCombo(this.eB_Cx, this.myData.InfoData.GetItems(), cxUp) == false && cxUp != null)
                        this.ThisExtension.DFM.SetDataBase(this.eB_Cx, cxUp.Distance);


                    if (this.myData.FillBarTypeCombo(this.eB_Cy, this.myData.InfoData.GetItems(), cyUp) == false && cyUp != null)
                        this.ThisExtension.DFM.SetDataBase(this.eB_Cy, cyUp.Distance);
                }

                this.SetIsNotSettingMODE();
                // The material box has a single entry, so index 0 restores it.
                this.comboBoxMat.SelectedIndex = 0;
            }
            else
            {
                // An empty bar box means the choice is already stored and the boxes are cleared.
                if (this.comboBoxBar.SelectedIndex == -1)
                    return;

                if (this.placement == RnfPlacement.Up) 
                {
                    this.usrLstSteelUp[actCorner] = this.comboBoxBar.SelectedIndex;
                }
                else
                {
                    this.usrLstSteelDown[actCorner] = this.comboBoxBar.SelectedIndex;
                }
                // Clearing all five boxes makes a disabled layer show no values. The cover
                // handlers ignore these -1 changes, and the cover lists keep their items because
                // only the bar index is saved here.
                this.comboBoxBar.SelectedIndex = -1;
                this.comboBoxMat.SelectedIndex = -1;
                this.eB_c.SelectedIndex = -1;
                this.eB_Cx.SelectedIndex = -1;
                this.eB_Cy.SelectedIndex = -1;
            }
        }
        #endregion

        #region CheckDiabledForRFNCombot2,5,6
        /// <summary>
        /// Enables the arrangement fields depending on the selected reinforcement arrangement.
        /// </summary>
        private void CheckDiabledForRFNCombot2t5t6()
        {
            // Nothing changes while the layer is off, so panels disabled by EnableReinfHandle stay
            // disabled. An index of -1 or above 3 also leaves the panels as they are.
            if (this.checkBox1.Checked == false) return;

            int indx = this.comboImgBoxArr.SelectedIndex;
            switch (indx)
            {
                // Arrangement 0 enables all six fields.
                case 0:
                    this.Enable(this.panelSx.Controls,true);
                    this.Enable(this.panelLx.Controls,true);
                this.Enable(this.panelCx.Controls,   true);
                this.Enable(this.panelLy.Controls, true);
                this.Enable(this.panelCy.Controls,   true);
                this.Enable(this.panelSy.Controls,   true);
                break;
                // Arrangement 1 disables Sy for both layers, and the bottom layer also disables
                // Ly.
                case 1:
                    this.Enable(this.panelSx.Controls, true);
                    this.Enable(this.panelLx.Controls, true);
                    this.Enable(this.panelCx.Controls, true);
                    if (this.placement == RnfPlacement.Up)
                    {
                        this.Enable(this.panelLy.Controls, true);
                        this.Enable(this.panelCy.Controls, true);
                        this.Enable(this.panelSy.Controls, false);
                    }
                    else 
                    {
                        this.Enable(this.panelLy.Controls, false);
                        this.Enable(this.panelCy.Controls, true);
                        this.Enable(this.panelSy.Controls, false);
                    }
                    
                break;
                // Arrangement 2 disables only Sx; arrangement 3 below disables only Sy.
                case 2:
                    this.Enable(this.panelSx.Controls, false);
                    this.Enable(this.panelLx.Controls, true);
                    this.Enable(this.panelCx.Controls, true);
                    this.Enable(this.panelLy.Controls, true);
                    this.Enable(this.panelCy.Controls, true);
                    this.Enable(this.panelSy.Controls, true);
                break;
                case 3:
                    this.Enable(this.panelSx.Controls, true);
                    this.Enable(this.panelLx.Controls, true);
                    this.Enable(this.panelCx.Controls, true);
                    this.Enable(this.panelLy.Controls, true);
                    this.Enable(this.panelCy.Controls, true);
                    this.Enable(this.panelSy.Controls, false);
                break;
            }
        }
        #endregion

        #region CheckDiabledForRFNCombot4
        /// <summary>
        /// Enables the bar dimension fields depending on the selected reinforcement shape.
        /// </summary>
        private void CheckDiabledForRFNCombot4()
        {
            // Shape 0 disables both bar dimensions a and b, shape 1 disables only b, and any other
            // index, -1 included, enables both. Nothing happens while the layer is off.
            if (this.checkBox1.Checked == false) return;

            int index = this.comboImgBoxShape.SelectedIndex;
            switch (index)
            {
                case 0:
                    this.Enable(this.panelA.Controls, false);
                    this.Enable(this.panelB.Controls, false);
                break;
                case 1: 
                    this.Enable(this.panelA.Controls, true);
                    this.Enable(this.panelB.Controls, false);
                break;
                default://so there are rfnshapes 2,3
                    this.Enable(this.panelA.Controls, true);
                    this.Enable(this.panelB.Controls, true);
                break;
            }
        }
        #endregion

        #region CreateRfnBitmap
        /// <summary>
        /// Function creates reinforcement shapes (gets from resources).
        /// </summary>
        /// <returns>Bitmap to display</returns>
        private Bitmap GetRfnBitmap()
        {
            //create new bitmap
            Bitmap bit = new Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);

            // Draws into a bitmap the size of the picture box: the shape image at pointRfnShape
            // and the arrangement image below it at pointRfnArr.
            Graphics grfx = Graphics.FromImage(bit);
            // An inactive layer turns the picture box background to the control colour; this
            // method does not set it back to white.
            if (this.checkBox1.Checked == false)
            {
                this.pictureBox1.BackColor = SystemColors.Control;
            }
            int listIndex;

            // A placement other than Up or Down returns the blank bitmap.
            switch (this.placement) 
            {
                case RnfPlacement.Up:
                    listIndex = this.comboImgBoxShape.SelectedIndex;
                    // With no shape selected the method returns null, which clears the picture
                    // box. An arrangement index of -1 only skips the lower image.
                    if (listIndex == -1) //if nothing is selected
                        return null;
                    if (listIndex == 0) grfx.DrawImage(Images.BmpUpBar1(), this.pointRfnShape);//rfnshp1
                    if (listIndex == 1) grfx.DrawImage(Images.BmpUpBar2(), this.pointRfnShape);//rfnshp2
                    if (listIndex == 2) grfx.DrawImage(Images.BmpUpBar3(), this.pointRfnShape);//rfnshp3


                    listIndex = this.comboImgBoxArr.SelectedIndex;
                    if (listIndex == 0) grfx.DrawImage(Images.BmpUpReinf1(), this.pointRfnArr);
                    if (listIndex == 1) grfx.DrawImage(Images.BmpUpReinf2(), this.pointRfnArr);
                    if (listIndex == 2) grfx.DrawImage(Images.BmpUpReinf3(), this.pointRfnArr);
                    if (listIndex == 3) grfx.DrawImage(Images.BmpUpReinf4(), this.pointRfnArr);
                    break;
                
                case RnfPlacement.Down:
                    listIndex = this.comboImgBoxShape.SelectedIndex;
                    if (listIndex == -1) //if nothing is selected
                        return null;
                    if (listIndex == 0) grfx.DrawImage(Images.BmpDownBar1(), this.pointRfnShape);
                    if (listIndex == 1) grfx.DrawImage(Images.BmpDownBar2(), this.pointRfnShape);
                    if (listIndex == 2) grfx.DrawImage(Images.BmpDownBar3(), this.pointRfnShape);


                    listIndex = this.comboImgBoxArr.SelectedIndex;
                    if (listIndex == 0) grfx.DrawImage(Images.BmpDownReinf1(), this.pointRfnArr);
                    if (listIndex == 1) grfx.DrawImage(Images.BmpDownReinf2(), this.pointRfnArr);
                    if (listIndex == 2) grfx.DrawImage(Images.BmpDownReinf3(), this.pointRfnArr);
                    if (listIndex == 3) grfx.DrawImage(Images.BmpDownReinf4(), this.pointRfnArr);                    
                    break;
            }

            grfx.Dispose();
            return bit;
        }
        #endregion

        #region EventHandles
        /// <summary>
        /// Event handles on reinforcement check box - On/Off reinforcement group box
        /// </summary>
        private void EnableReinfHandle(object sender, EventArgs e)
        {
            // Setting mode covers the enable pass and the restoring or clearing of selections,
            // whose change events would otherwise write partly restored widgets back.
            this.SetIsSettingMode(); 
            // Both panels follow the box. The image and list boxes are handled afterwards, so
            // disabling saves their selections and enabling puts them back.
            this.Enable(this.panelReinf.Controls,this.checkBox1.Checked);
            this.Enable(this.panelArr.Controls,  this.checkBox1.Checked);
            this.UpdateImageBoxes(this.checkBox1.Checked);
            this.UpdateComboBoxes(this.checkBox1.Checked);          
            this.SetIsNotSettingMODE();

            // After the pop the mode is the caller's. A click by the user writes the new IsReinf
            // state back, while a change made by PutDataToDialog during SetDialog does not.
            if (!this.isSettingMODE) this.UpdateData();
        }
        
        /// <summary>
        /// Eventhandling if we choice new corner
        /// </summary>
        private void NumUpDownHandle(object sender, EventArgs e)
        {
            // Values set by SetDialog or SetNumber arrive in setting mode and are ignored, so only
            // a user change selects a corner.
            if (this.isSettingMODE == true)
                return;

            this.SetIsSettingMode();
            // The box is 1-based; subtracting and re-adding 1 passes GetCorner the shown number,
            // for example 3 for the third corner.
            int NumUpDownValue = (int)this.numCorner.Value - 1;

            // The corner is handed to the interface manager as the selected element; ActCorner is
            // not changed in this method.
            SlabGeomNodes corner = ((ReinfExtension)this.ThisExtension).SlabGeom.GetCorner(NumUpDownValue + 1);
            ((ReinfExtension)this.ThisExtension).InterfaceManager.SetSelectedElement(corner, false);
            this.SetIsNotSettingMODE();
        }

        /// <summary>
        /// Eventhandling if reinforcement arrangement changes
        /// </summary>
        private void ComboArrReinfHandle(object sender, EventArgs e)
        {
            // Preview, field states and labels are refreshed on every change, programmatic ones
            // included. Only user changes write the active corner back and redraw the viewer.
            this.pictureBox1.Image = this.GetRfnBitmap();
            this.CheckDiabledForRFNCombot2t5t6();
            int actcorner = this.myData.ActCorner;
            this.UpdateIndexes(actcorner, this.placement);
            if (this.isSettingMODE != true) 
            {
                this.GetDataFromDialog(actcorner, this.placement);
                ((ReinfExtension)this.ThisExtension).InterfaceManager.RedrawViewer(false, true);
            }
        }

        /// <summary>
        /// Eventhandling if reinforcement shape changes
        /// </summary>
        private void ComboShapeHandle(object sender, EventArgs e)
        {
            // Redraws and re-enables the a and b fields only. The new shape reaches reinf.BarShape
            // the next time GetDataFromDialog runs, for example after a binder edit or a bar or
            // arrangement change.
            this.pictureBox1.Image = this.GetRfnBitmap();
            this.CheckDiabledForRFNCombot4();
        }

        /// <summary>
        /// Public function which can set num upDown in Design State
        /// </summary>
        /// <param name="corner"></param>
        public void SetNumber(int corner)
        {
            // Setting mode keeps NumUpDownHandle from reselecting the corner. The value must lie
            // between 1 and the corner count, or NumericUpDown throws ArgumentOutOfRangeException.
            this.SetIsSettingMode();
            this.numCorner.Value = corner;
            this.SetIsNotSettingMODE();
        }

        /// <summary>
        /// Eventhandling for bar type changes
        /// </summary>
        private void comboBoxCover_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Wired to the bar combo; a pick by the user writes the whole dialog back for the
            // active corner.
            if (!this.isSettingMODE)
            {
               this.UpdateData();
            }
        }
        #region These three are essential for defining diameter of reinforcement
        /// <summary>
        /// Eventhandling for changes of diam. on axis X
        /// </summary>
        private void eB_Cx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while the control fills the box itself, so loading a corner does not
            // overwrite the stored item.
            if (this.isSettingMODE == true) 
                return;
            // In list mode, a picked entry replaces this layer's side-size item for the active
            // corner with the InfoData item at that index; a cleared selection of -1 keeps the
            // stored item. Nothing reaches the data until GetDataFromDialog runs.
            if (this.eB_Cx.TextBoxMode == false) 
            {
                if (this.eB_Cx.SelectedIndex >= 0) 
                {
                    if (this.placement == RnfPlacement.Up)
                        this.usrLstCxUp[this.myData.ActCorner] = this.myData.InfoData.GetItem(this.eB_Cx.SelectedIndex);
                    else this.usrLstCxDown[this.myData.ActCorner] = this.myData.InfoData.GetItem(this.eB_Cx.SelectedIndex);
                }
            }
        }

        private void eB_Cx_TextChanged(object sender, EventArgs e)
        {
            if (this.isSettingMODE == true) 
                return;

            // Typed values become unnamed NamedDistance items. Values of 0.0001 or less, such as
            // an empty or zero field, leave the stored item unchanged. Text-box mode reads the
            // inner edit box; list mode reads the combo.
            if (this.isREXforRST) 
            { //read from database
                double val = this.ThisExtension.DFM.GetDataBase(this.eB_Cx.EditBox);
                if(val > 0.0001){
                    if (this.placement == RnfPlacement.Up)
                        this.usrLstCxUp[this.myData.ActCorner] = new Measurements.NamedDistance("", this.ThisExtension.DFM.GetDataBase(this.eB_Cx.EditBox));
                    else this.usrLstCxDown[this.myData.ActCorner] = new Measurements.NamedDistance("", this.ThisExtension.DFM.GetDataBase(this.eB_Cx.EditBox));
                }
            }
            else 
            { //read from some other rex
                double val = this.ThisExtension.DFM.GetDataBase(this.eB_Cx);
                if(val > 0.0001){
                    if (this.placement == RnfPlacement.Up)
                        this.usrLstCxUp[this.myData.ActCorner] = new Measurements.NamedDistance("", this.ThisExtension.DFM.GetDataBase(this.eB_Cx));
                    else this.usrLstCxDown[this.myData.ActCorner] = new Measurements.NamedDistance("", this.ThisExtension.DFM.GetDataBase(this.eB_Cx));
                }
            }
        }

        private void eB_Cy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isSettingMODE == true)
                return;
            // Tests eB_Cx's mode; the constructor gives all three cover boxes the same mode.
            if (this.eB_Cx.TextBoxMode == false)
            {
                if (this.eB_Cy.SelectedIndex >= 0)
                {
                    if (this.placement == RnfPlacement.Up)
                        this.usrLstCyUp[this.myData.ActCorner] = this.myData.InfoData.GetItem(this.eB_Cy.SelectedIndex);
                    else this.usrLstCyDown[this.myData.ActCorner] = this.myData.InfoData.GetItem(this.eB_Cy.SelectedIndex);
                }
            }
        }

        /// <summary>
        /// Cover-size counterpart of eB_Cx_TextChanged: same threshold and mode split, but the
        /// result goes into the Cy lists.
        /// </summary>
        private void eB_Cy_TextChanged(object sender, EventArgs e)
        {
            if (this.isSettingMODE == true)
                return;

            if (this.isREXforRST)
            { //read from database
                double val = this.ThisExtension.DFM.GetDataBase(this.eB_Cy.EditBox);
                if (val > 0.0001)
                {
                    if (this.placement == RnfPlacement.Up)
                        this.usrLstCyUp[this.myData.ActCorner] = new Measurements.NamedDistance("", this.ThisExtension.DFM.GetDataBase(this.eB_Cy.EditBox));
                    else this.usrLstCyDown[this.myData.ActCorner] = new Measurements.NamedDistance("", this.ThisExtension.DFM.GetDataBase(this.eB_Cy.EditBox));
                }
            }
            else
            { //read from some other rex
                double val = this.ThisExtension.DFM.GetDataBase(this.eB_Cy);
                if (val > 0.0001)
                {
                    if (this.placement == RnfPlacement.Up)
                        this.usrLstCyUp[this.myData.ActCorner] = new Measurements.NamedDistance("", this.ThisExtension.DFM.GetDataBase(this.eB_Cy));
                    else this.usrLstCyDown[this.myData.ActCorner] = new Measurements.NamedDistance("", this.ThisExtension.DFM.GetDataBase(this.eB_Cy));
                }
            }
        }

        /// <summary>
        /// Main-size counterpart of eB_Cx_SelectedIndexChanged, storing into the c lists.
        /// </summary>
        private void eB_c_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isSettingMODE == true)
                return;
            if (this.eB_c.TextBoxMode == false)
            {
                if (this.eB_c.SelectedIndex >= 0)
                {
                    if (this.placement == RnfPlacement.Up)
                        this.usrLstCUp[this.myData.ActCorner] = this.myData.InfoData.GetItem(this.eB_c.SelectedIndex);
                    else this.usrLstCDown[this.myData.ActCorner] = this.myData.InfoData.GetItem(this.eB_c.SelectedIndex);
                }
            }
        }

        /// <summary>
        /// Main-size counterpart of eB_Cx_TextChanged, storing into the c lists.
        /// </summary>
        private void eB_c_TextChanged(object sender, EventArgs e)
        {
            if (this.isSettingMODE == true)
                return;

            if (this.isREXforRST)
            { //read from database
                double val = this.ThisExtension.DFM.GetDataBase(this.eB_c.EditBox);
                if (val > 0.0001)
                {
                    if (this.placement == RnfPlacement.Up)
                        this.usrLstCUp[this.myData.ActCorner] = new Measurements.NamedDistance("", this.ThisExtension.DFM.GetDataBase(this.eB_c.EditBox));
                    else this.usrLstCDown[this.myData.ActCorner] = new Measurements.NamedDistance("", this.ThisExtension.DFM.GetDataBase(this.eB_c.EditBox));
                }
            }
            else
            { //read from some other rex
                double val = this.ThisExtension.DFM.GetDataBase(this.eB_c);
                if (val > 0.0001)
                {
                    if (this.placement == RnfPlacement.Up)
                        this.usrLstCUp[this.myData.ActCorner] = new Measurements.NamedDistance("", this.ThisExtension.DFM.GetDataBase(this.eB_c));
                    else this.usrLstCDown[this.myData.ActCorner] = new Measurements.NamedDistance("", this.ThisExtension.DFM.GetDataBase(this.eB_c));
                }
            }
        }
        #endregion
        #endregion

        #region Enhanced IDisposable pattern
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the image lists; child controls are disposed by the base class.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support 
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Control2ReinfUp));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panelArr = new System.Windows.Forms.Panel();
            this.panelCx = new System.Windows.Forms.Panel();
            this.eB_Cx = new Autodesk.REX.Controls.REXComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panelCy = new System.Windows.Forms.Panel();
            this.eB_Cy = new Autodesk.REX.Controls.REXComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.panelSy = new System.Windows.Forms.Panel();
            this.eB_Sy = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.panelLx = new System.Windows.Forms.Panel();
            this.eB_Lx = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.panelLy = new System.Windows.Forms.Panel();
            this.eB_Ly = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.panelSx = new System.Windows.Forms.Panel();
            this.eB_Sx = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.eB_c = new Autodesk.REX.Controls.REXComboBox();
            this.labelCover = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.comboImgBoxArr = new ImageComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numCorner = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panelReinf = new System.Windows.Forms.Panel();
            this.panelB = new System.Windows.Forms.Panel();
            this.eB_b = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.panelA = new System.Windows.Forms.Panel();
            this.eB_a = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.comboBoxBar = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.comboBoxMat = new System.Windows.Forms.ComboBox();
            this.comboImgBoxShape = new ImageComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.imageListShape = new System.Windows.Forms.ImageList(this.components);
            this.imageListArr = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox2.SuspendLayout();
            this.panelArr.SuspendLayout();
            this.panelCx.SuspendLayout();
            this.panelCy.SuspendLayout();
            this.panelSy.SuspendLayout();
            this.panelLx.SuspendLayout();
            this.panelLy.SuspendLayout();
            this.panelSx.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCorner)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panelReinf.SuspendLayout();
            this.panelB.SuspendLayout();
            this.panelA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panelArr);
            this.groupBox2.Controls.Add(this.comboImgBoxArr);
            this.groupBox2.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // panelArr
            // 
            this.panelArr.Controls.Add(this.panelCx);
            this.panelArr.Controls.Add(this.panelCy);
            this.panelArr.Controls.Add(this.panelSy);
            this.panelArr.Controls.Add(this.panelLx);
            this.panelArr.Controls.Add(this.panelLy);
            this.panelArr.Controls.Add(this.panelSx);
            this.panelArr.Controls.Add(this.eB_c);
            this.panelArr.Controls.Add(this.labelCover);
            this.panelArr.Controls.Add(this.label29);
            this.panelArr.Controls.Add(this.label20);
            resources.ApplyResources(this.panelArr, "panelArr");
            this.panelArr.Name = "panelArr";
            // 
            // panelCx
            // 
            this.panelCx.Controls.Add(this.eB_Cx);
            this.panelCx.Controls.Add(this.label5);
            this.panelCx.Controls.Add(this.label8);
            this.panelCx.Controls.Add(this.label10);
            resources.ApplyResources(this.panelCx, "panelCx");
            this.panelCx.Name = "panelCx";
            // 
            // eB_Cx
            // 
            this.eB_Cx.BackColor = System.Drawing.Color.LightCoral;
            this.eB_Cx.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.eB_Cx.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.eB_Cx.Complex = false;
            this.eB_Cx.ComplexSpaceSeparator = false;
            this.eB_Cx.ComplexUnitOnEnd = false;
            this.eB_Cx.CorrectValue = "";
            this.eB_Cx.DataType = Autodesk.REX.Controls.Common.EControlType.UC_StructureDim;
            this.eB_Cx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.eB_Cx.DropDownWidthLimit = 400;
            this.eB_Cx.Epsilon = 0D;
            this.eB_Cx.InvalidCharacters = "";
            resources.ApplyResources(this.eB_Cx, "eB_Cx");
            this.eB_Cx.MaxTokens = 0;
            this.eB_Cx.MinTokens = 0;
            this.eB_Cx.Name = "eB_Cx";
            this.eB_Cx.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.Clear;
            this.eB_Cx.OriginalTextOnEnter = false;
            this.eB_Cx.RangeMax = 0;
            this.eB_Cx.RangeMin = 0;
            this.eB_Cx.RememberCorrect = true;
            this.eB_Cx.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound._16_0_01;
            this.eB_Cx.RoundingIncrement = 0.01;
            this.eB_Cx.Separator = ",";
            this.eB_Cx.Tag = "UC_StructureDim";
            this.eB_Cx.TextBoxMode = false;
            this.eB_Cx.SelectedIndexChanged += new System.EventHandler(this.eB_Cx_SelectedIndexChanged);
            this.eB_Cx.TextChanged += new System.EventHandler(this.eB_Cx_TextChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // panelCy
            // 
            this.panelCy.Controls.Add(this.eB_Cy);
            this.panelCy.Controls.Add(this.label17);
            this.panelCy.Controls.Add(this.label19);
            this.panelCy.Controls.Add(this.label14);
            resources.ApplyResources(this.panelCy, "panelCy");
            this.panelCy.Name = "panelCy";
            // 
            // eB_Cy
            // 
            this.eB_Cy.BackColor = System.Drawing.Color.LightCoral;
            this.eB_Cy.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.eB_Cy.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.eB_Cy.Complex = false;
            this.eB_Cy.ComplexSpaceSeparator = false;
            this.eB_Cy.ComplexUnitOnEnd = false;
            this.eB_Cy.CorrectValue = "";
            this.eB_Cy.DataType = Autodesk.REX.Controls.Common.EControlType.UC_StructureDim;
            this.eB_Cy.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.eB_Cy.DropDownWidthLimit = 400;
            this.eB_Cy.Epsilon = 0D;
            this.eB_Cy.InvalidCharacters = "";
            resources.ApplyResources(this.eB_Cy, "eB_Cy");
            this.eB_Cy.MaxTokens = 0;
            this.eB_Cy.MinTokens = 0;
            this.eB_Cy.Name = "eB_Cy";
            this.eB_Cy.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.Clear;
            this.eB_Cy.OriginalTextOnEnter = false;
            this.eB_Cy.RangeMax = 0;
            this.eB_Cy.RangeMin = 0;
            this.eB_Cy.RememberCorrect = true;
            this.eB_Cy.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound._16_0_01;
            this.eB_Cy.RoundingIncrement = 0.01;
            this.eB_Cy.Separator = ",";
            this.eB_Cy.Tag = "UC_StructureDim";
            this.eB_Cy.TextBoxMode = false;
            this.eB_Cy.SelectedIndexChanged += new System.EventHandler(this.eB_Cy_SelectedIndexChanged);
            this.eB_Cy.TextChanged += new System.EventHandler(this.eB_Cy_TextChanged);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // panelSy
            // 
            this.panelSy.Controls.Add(this.eB_Sy);
            this.panelSy.Controls.Add(this.label26);
            this.panelSy.Controls.Add(this.label28);
            this.panelSy.Controls.Add(this.label24);
            resources.ApplyResources(this.panelSy, "panelSy");
            this.panelSy.Name = "panelSy";
            // 
            // eB_Sy
            // 
            this.eB_Sy.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.eB_Sy.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.eB_Sy.CorrectValue = "";
            this.eB_Sy.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.UC_StructureDim;
            this.eB_Sy.Epsilon = 0D;
            this.eB_Sy.InvalidCharacters = "";
            resources.ApplyResources(this.eB_Sy, "eB_Sy");
            this.eB_Sy.Name = "eB_Sy";
            this.eB_Sy.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Clear;
            this.eB_Sy.RangeMax = 0;
            this.eB_Sy.RangeMin = 0;
            this.eB_Sy.RememberCorrect = false;
            this.eB_Sy.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound._16_0_01;
            this.eB_Sy.RoundingIncrement = 0.01;
            this.eB_Sy.Separator = ",";
            this.eB_Sy.Tag = "UC_StructureDim";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // panelLx
            // 
            this.panelLx.Controls.Add(this.eB_Lx);
            this.panelLx.Controls.Add(this.label9);
            this.panelLx.Controls.Add(this.label18);
            this.panelLx.Controls.Add(this.label16);
            resources.ApplyResources(this.panelLx, "panelLx");
            this.panelLx.Name = "panelLx";
            // 
            // eB_Lx
            // 
            this.eB_Lx.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.eB_Lx.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.eB_Lx.CorrectValue = "";
            this.eB_Lx.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.UC_StructureDim;
            this.eB_Lx.Epsilon = 0D;
            this.eB_Lx.InvalidCharacters = "";
            resources.ApplyResources(this.eB_Lx, "eB_Lx");
            this.eB_Lx.Name = "eB_Lx";
            this.eB_Lx.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Clear;
            this.eB_Lx.RangeMax = 0;
            this.eB_Lx.RangeMin = 0;
            this.eB_Lx.RememberCorrect = false;
            this.eB_Lx.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound._16_0_01;
            this.eB_Lx.RoundingIncrement = 0.01;
            this.eB_Lx.Separator = ",";
            this.eB_Lx.Tag = "UC_StructureDim";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // panelLy
            // 
            this.panelLy.Controls.Add(this.eB_Ly);
            this.panelLy.Controls.Add(this.label25);
            this.panelLy.Controls.Add(this.label27);
            this.panelLy.Controls.Add(this.label23);
            resources.ApplyResources(this.panelLy, "panelLy");
            this.panelLy.Name = "panelLy";
            // 
            // eB_Ly
            // 
            this.eB_Ly.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.eB_Ly.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.eB_Ly.CorrectValue = "";
            this.eB_Ly.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.UC_StructureDim;
            this.eB_Ly.Epsilon = 0D;
            this.eB_Ly.InvalidCharacters = "";
            resources.ApplyResources(this.eB_Ly, "eB_Ly");
            this.eB_Ly.Name = "eB_Ly";
            this.eB_Ly.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Clear;
            this.eB_Ly.RangeMax = 0;
            this.eB_Ly.RangeMin = 0;
            this.eB_Ly.RememberCorrect = false;
            this.eB_Ly.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound._16_0_01;
            this.eB_Ly.RoundingIncrement = 0.01;
            this.eB_Ly.Separator = ",";
            this.eB_Ly.Tag = "UC_StructureDim";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // panelSx
            // 
            this.panelSx.Controls.Add(this.label21);
            this.panelSx.Controls.Add(this.label15);
            this.panelSx.Controls.Add(this.label6);
            this.panelSx.Controls.Add(this.eB_Sx);
            resources.ApplyResources(this.panelSx, "panelSx");
            this.panelSx.Name = "panelSx";
            // 
            // eB_Sx
            // 
            this.eB_Sx.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.eB_Sx.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.eB_Sx.CorrectValue = "";
            this.eB_Sx.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.UC_StructureDim;
            this.eB_Sx.Epsilon = 0D;
            this.eB_Sx.InvalidCharacters = "";
            resources.ApplyResources(this.eB_Sx, "eB_Sx");
            this.eB_Sx.Name = "eB_Sx";
            this.eB_Sx.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Clear;
            this.eB_Sx.RangeMax = 0;
            this.eB_Sx.RangeMin = 0;
            this.eB_Sx.RememberCorrect = false;
            this.eB_Sx.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound._16_0_01;
            this.eB_Sx.RoundingIncrement = 0.01;
            this.eB_Sx.Separator = ",";
            this.eB_Sx.Tag = "UC_StructureDim";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // eB_c
            // 
            this.eB_c.BackColor = System.Drawing.Color.LightCoral;
            this.eB_c.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.eB_c.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.eB_c.Complex = false;
            this.eB_c.ComplexSpaceSeparator = false;
            this.eB_c.ComplexUnitOnEnd = false;
            this.eB_c.CorrectValue = "";
            this.eB_c.DataType = Autodesk.REX.Controls.Common.EControlType.UC_StructureDim;
            this.eB_c.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.eB_c.DropDownWidthLimit = 400;
            this.eB_c.Epsilon = 0D;
            this.eB_c.InvalidCharacters = "";
            resources.ApplyResources(this.eB_c, "eB_c");
            this.eB_c.MaxTokens = 0;
            this.eB_c.MinTokens = 0;
            this.eB_c.Name = "eB_c";
            this.eB_c.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.Clear;
            this.eB_c.OriginalTextOnEnter = false;
            this.eB_c.RangeMax = 0;
            this.eB_c.RangeMin = 0;
            this.eB_c.RememberCorrect = true;
            this.eB_c.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound._16_0_01;
            this.eB_c.RoundingIncrement = 0.01;
            this.eB_c.Separator = ",";
            this.eB_c.Tag = "UC_StructureDim";
            this.eB_c.TextBoxMode = false;
            this.eB_c.SelectedIndexChanged += new System.EventHandler(this.eB_c_SelectedIndexChanged);
            this.eB_c.TextChanged += new System.EventHandler(this.eB_c_TextChanged);
            // 
            // labelCover
            // 
            resources.ApplyResources(this.labelCover, "labelCover");
            this.labelCover.Name = "labelCover";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // comboImgBoxArr
            // 
            this.comboImgBoxArr.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboImgBoxArr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboImgBoxArr.FormattingEnabled = true;
            resources.ApplyResources(this.comboImgBoxArr, "comboImgBoxArr");
            this.comboImgBoxArr.Name = "comboImgBoxArr";
            this.comboImgBoxArr.SelectedIndexChanged += new System.EventHandler(this.ComboArrReinfHandle);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numCorner);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // numCorner
            // 
            resources.ApplyResources(this.numCorner, "numCorner");
            this.numCorner.Name = "numCorner";
            this.numCorner.ValueChanged += new System.EventHandler(this.NumUpDownHandle);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBox1);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.EnableReinfHandle);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.panelReinf);
            this.groupBox4.Controls.Add(this.comboImgBoxShape);
            this.groupBox4.Controls.Add(this.label37);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // panelReinf
            // 
            this.panelReinf.Controls.Add(this.panelB);
            this.panelReinf.Controls.Add(this.label36);
            this.panelReinf.Controls.Add(this.panelA);
            this.panelReinf.Controls.Add(this.comboBoxBar);
            this.panelReinf.Controls.Add(this.label39);
            this.panelReinf.Controls.Add(this.comboBoxMat);
            resources.ApplyResources(this.panelReinf, "panelReinf");
            this.panelReinf.Name = "panelReinf";
            // 
            // panelB
            // 
            this.panelB.Controls.Add(this.eB_b);
            this.panelB.Controls.Add(this.label43);
            this.panelB.Controls.Add(this.label52);
            resources.ApplyResources(this.panelB, "panelB");
            this.panelB.Name = "panelB";
            // 
            // eB_b
            // 
            this.eB_b.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.eB_b.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.eB_b.CorrectValue = "";
            this.eB_b.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.UC_StructureDim;
            this.eB_b.Epsilon = 0D;
            this.eB_b.InvalidCharacters = "";
            resources.ApplyResources(this.eB_b, "eB_b");
            this.eB_b.Name = "eB_b";
            this.eB_b.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Clear;
            this.eB_b.RangeMax = 0;
            this.eB_b.RangeMin = 0;
            this.eB_b.RememberCorrect = false;
            this.eB_b.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound._16_0_01;
            this.eB_b.RoundingIncrement = 0.01;
            this.eB_b.Separator = ",";
            this.eB_b.Tag = "UC_StructureDim";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // panelA
            // 
            this.panelA.Controls.Add(this.eB_a);
            this.panelA.Controls.Add(this.label48);
            this.panelA.Controls.Add(this.label55);
            resources.ApplyResources(this.panelA, "panelA");
            this.panelA.Name = "panelA";
            // 
            // eB_a
            // 
            this.eB_a.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.eB_a.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.eB_a.CorrectValue = "";
            this.eB_a.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.UC_StructureDim;
            this.eB_a.Epsilon = 0D;
            this.eB_a.InvalidCharacters = "";
            resources.ApplyResources(this.eB_a, "eB_a");
            this.eB_a.Name = "eB_a";
            this.eB_a.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Clear;
            this.eB_a.RangeMax = 0;
            this.eB_a.RangeMin = 0;
            this.eB_a.RememberCorrect = false;
            this.eB_a.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound._16_0_01;
            this.eB_a.RoundingIncrement = 0.01;
            this.eB_a.Separator = ",";
            this.eB_a.Tag = "UC_StructureDim";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // comboBoxBar
            // 
            this.comboBoxBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBar.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxBar, "comboBoxBar");
            this.comboBoxBar.Name = "comboBoxBar";
            this.comboBoxBar.SelectedIndexChanged += new System.EventHandler(this.comboBoxCover_SelectedIndexChanged);
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // comboBoxMat
            // 
            this.comboBoxMat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMat.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMat, "comboBoxMat");
            this.comboBoxMat.Name = "comboBoxMat";
            this.comboBoxMat.TabStop = false;
            // 
            // comboImgBoxShape
            // 
            this.comboImgBoxShape.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboImgBoxShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboImgBoxShape.FormattingEnabled = true;
            resources.ApplyResources(this.comboImgBoxShape, "comboImgBoxShape");
            this.comboImgBoxShape.Name = "comboImgBoxShape";
            this.comboImgBoxShape.SelectedIndexChanged += new System.EventHandler(this.ComboShapeHandle);
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // imageListShape
            // 
            this.imageListShape.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageListShape, "imageListShape");
            this.imageListShape.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageListArr
            // 
            this.imageListArr.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageListArr, "imageListArr");
            this.imageListArr.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // Control2ReinfUp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Name = "Control2ReinfUp";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panelArr.ResumeLayout(false);
            this.panelArr.PerformLayout();
            this.panelCx.ResumeLayout(false);
            this.panelCx.PerformLayout();
            this.panelCy.ResumeLayout(false);
            this.panelCy.PerformLayout();
            this.panelSy.ResumeLayout(false);
            this.panelSy.PerformLayout();
            this.panelLx.ResumeLayout(false);
            this.panelLx.PerformLayout();
            this.panelLy.ResumeLayout(false);
            this.panelLy.PerformLayout();
            this.panelSx.ResumeLayout(false);
            this.panelSx.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numCorner)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panelReinf.ResumeLayout(false);
            this.panelReinf.PerformLayout();
            this.panelB.ResumeLayout(false);
            this.panelB.PerformLayout();
            this.panelA.ResumeLayout(false);
            this.panelA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #region Auxilliary functions
        /// <summary>
        /// Pushes the current mode and raises the flag. Each call must be matched by
        /// SetIsNotSettingMODE, because the stack restores the outer value. Example:
        /// EnableReinfHandle after a user click pushes false, UpdateComboBoxes pushes true, its pop
        /// returns true, and the handler's pop returns false.
        /// </summary>
        private void SetIsSettingMode()
        {
            this.stackIsSettingMode.Push(this.isSettingMODE);
            this.isSettingMODE = true;
        }

        private void SetIsNotSettingMODE()
        {
            // Popping an empty stack throws InvalidOperationException, so an unmatched call fails
            // here.
            this.isSettingMODE = this.stackIsSettingMode.Pop();
        }
        #endregion
    }
}
