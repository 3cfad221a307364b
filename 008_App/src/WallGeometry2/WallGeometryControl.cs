/*
 * Shows and edits the identity, wall and foot values of a retaining wall held in the extension's
 * data model. LoadData must run before anything else. It takes the model from the extension and
 * binds eighteen edit boxes to numeric ids in a BindingHelper. It then copies model values into
 * the edit boxes and check boxes, fills the two image combo boxes, draws the preview pictures from
 * the model and disables any panel that holds a zero-valued edit box. The public getters read the
 * current control state for other code, returning zero or empty text while the helper is still
 * null, and SaveData writes back only the element name.
 */
namespace WallGeometry2
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Autodesk.REX.Controls.CREXEditbox;
    using Parameters;
    using Drawing.Styles;
    using Autodesk.REX.Common;
    using REX.Common.Engine.Controls;
    using ImageComboBoxes;
    using ControlStateHelper;

    /// <summary>
    /// A page built on REXExtensionControl; the Windows Forms fields below are laid out by
    /// InitializeComponent, and the last three fields hold the state that LoadData sets up.
    /// </summary>
    internal class WallGeometryControl : REX.Common.REXExtensionControl
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Owns the two image lists created in InitializeComponent, so disposing it in Dispose also
        /// releases those lists.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpIdentyfication;
        private System.Windows.Forms.Label label27;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editShapeL;
        private System.Windows.Forms.GroupBox grpWallGeom;
        private System.Windows.Forms.Label lblShapeL;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editShapeBw;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lblShapeBw;
        private System.Windows.Forms.Label lblShapeBwSub;
        private System.Windows.Forms.CheckBox chkFootBend;
        private System.Windows.Forms.CheckBox chkWallBend;
        private ImageComboBox cboimgWallShape;
        private System.Windows.Forms.Label lblWallShape;
        private System.Windows.Forms.Label lblPosition;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editPosition;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editName;
        private System.Windows.Forms.Label lblElementName;
        private System.Windows.Forms.CheckBox chkAddElement;
        private System.Windows.Forms.Label lblElementCount;
        private System.Windows.Forms.Label lblShapeA;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editShapeAlpha;
        private System.Windows.Forms.Label lblShapeBeta;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editShapeBeta;
        private System.Windows.Forms.Label lblShapeB;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editShapeB;
        private System.Windows.Forms.Label lblShapeH;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editShapeH;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblShapeGw2Sub;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblShapeGw2;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editShapeGw2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblShapeGw1Sub;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblShapeGw1;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editShapeGw1;
        private System.Windows.Forms.GroupBox grpFootGeom;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblShapeGf2Sub;
        private System.Windows.Forms.Label lblShapeGf2Eq;
        private System.Windows.Forms.Label lblShapeGf2;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editShapeGf2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblShapeGf1Sub;
        private System.Windows.Forms.Label lblShapeGf1Eq;
        private System.Windows.Forms.Label lblShapeGf1;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editShapeGf1;
        private System.Windows.Forms.CheckBox chkKey;
        private ImageComboBox cboimgFootShape;
        private System.Windows.Forms.Label lblFootShape;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lblShapeGkSub;
        private System.Windows.Forms.Label lblShapeGkEq;
        private System.Windows.Forms.Label lblShapeGk;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editShapeGk;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label lblShapeBkSub;
        private System.Windows.Forms.Label lblShapeBkEq;
        private System.Windows.Forms.Label lblShapeBk;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editShapeBk;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label lblShapeHkSub;
        private System.Windows.Forms.Label lblShapeHkEq;
        private System.Windows.Forms.Label lblShapeHk;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editShapeHk;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblShapeGf4Sub;
        private System.Windows.Forms.Label lblShapeGf4Eq;
        private System.Windows.Forms.Label lblShapeGf4;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editShapeGf4;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblShapeGf3Sub;
        private System.Windows.Forms.Label lblShapeGf3Eq;
        private System.Windows.Forms.Label lblShapeGf3;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editShapeGf3;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editCount;
        /// <summary>
        /// Filled once in InitializeComponent, then cleared and refilled with four images by
        /// InitializeImageLists; its image count decides how many items the wall shape combo
        /// receives.
        /// </summary>
        private System.Windows.Forms.ImageList ilstShapeType;
        private System.Windows.Forms.ImageList ilstFootType;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.PictureBox picGeom2;
        private System.Windows.Forms.PictureBox picGeom1;
        private System.Windows.Forms.PictureBox picGeomFoot;
        /// <summary>
        /// Set once in the constructor and used for the data model, the binding helper and the
        /// product type check in SaveData.
        /// </summary>
        private RetainingWallExtension extension;
        /// <summary>
        /// Null until LoadData runs; SaveData checks it before writing anything back.
        /// </summary>
        private WallData wallData;
        /// <summary>
        /// Null until LoadData runs; every numeric and text getter checks it and falls back to 0 or
        /// an empty string, so calls made before loading do not throw.
        /// </summary>
        private BindingHelper bindingHelper;

        public WallGeometryControl(REX.Common.REXExtension Ext)
            : base(Ext)
        {
            // The cast throws InvalidCastException if the base extension is not a
            // RetainingWallExtension, so this control only works inside that extension.
            this.extension = (RetainingWallExtension)this.ThisExtension;
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the container; a finalizer call (disposing false)
            // leaves it alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method InitializeComponent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WallGeometryControl));
            this.grpIdentyfication = new System.Windows.Forms.GroupBox();
            this.editCount = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.lblElementCount = new System.Windows.Forms.Label();
            this.chkAddElement = new System.Windows.Forms.CheckBox();
            this.lblPosition = new System.Windows.Forms.Label();
            this.editPosition = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editName = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.lblElementName = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.editShapeL = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.grpWallGeom = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblShapeGw2Sub = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblShapeGw2 = new System.Windows.Forms.Label();
            this.editShapeGw2 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblShapeGw1Sub = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblShapeGw1 = new System.Windows.Forms.Label();
            this.editShapeGw1 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.lblShapeA = new System.Windows.Forms.Label();
            this.editShapeAlpha = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.lblShapeBeta = new System.Windows.Forms.Label();
            this.editShapeBeta = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.lblShapeB = new System.Windows.Forms.Label();
            this.editShapeB = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.lblShapeH = new System.Windows.Forms.Label();
            this.editShapeH = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.chkFootBend = new System.Windows.Forms.CheckBox();
            this.chkWallBend = new System.Windows.Forms.CheckBox();
            this.cboimgWallShape = new ImageComboBox();
            this.ilstShapeType = new System.Windows.Forms.ImageList(this.components);
            this.lblWallShape = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblShapeBwSub = new System.Windows.Forms.Label();
            this.lblShapeBw = new System.Windows.Forms.Label();
            this.editShapeBw = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.lblShapeL = new System.Windows.Forms.Label();
            this.grpFootGeom = new System.Windows.Forms.GroupBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lblShapeGkSub = new System.Windows.Forms.Label();
            this.lblShapeGkEq = new System.Windows.Forms.Label();
            this.lblShapeGk = new System.Windows.Forms.Label();
            this.editShapeGk = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.lblShapeBkSub = new System.Windows.Forms.Label();
            this.lblShapeBkEq = new System.Windows.Forms.Label();
            this.lblShapeBk = new System.Windows.Forms.Label();
            this.editShapeBk = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.lblShapeHkSub = new System.Windows.Forms.Label();
            this.lblShapeHkEq = new System.Windows.Forms.Label();
            this.lblShapeHk = new System.Windows.Forms.Label();
            this.editShapeHk = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblShapeGf4Sub = new System.Windows.Forms.Label();
            this.lblShapeGf4Eq = new System.Windows.Forms.Label();
            this.lblShapeGf4 = new System.Windows.Forms.Label();
            this.editShapeGf4 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblShapeGf3Sub = new System.Windows.Forms.Label();
            this.lblShapeGf3Eq = new System.Windows.Forms.Label();
            this.lblShapeGf3 = new System.Windows.Forms.Label();
            this.editShapeGf3 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblShapeGf2Sub = new System.Windows.Forms.Label();
            this.lblShapeGf2Eq = new System.Windows.Forms.Label();
            this.lblShapeGf2 = new System.Windows.Forms.Label();
            this.editShapeGf2 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblShapeGf1Sub = new System.Windows.Forms.Label();
            this.lblShapeGf1Eq = new System.Windows.Forms.Label();
            this.lblShapeGf1 = new System.Windows.Forms.Label();
            this.editShapeGf1 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.chkKey = new System.Windows.Forms.CheckBox();
            this.cboimgFootShape = new ImageComboBox();
            this.ilstFootType = new System.Windows.Forms.ImageList(this.components);
            this.lblFootShape = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.picGeom2 = new System.Windows.Forms.PictureBox();
            this.picGeom1 = new System.Windows.Forms.PictureBox();
            this.picGeomFoot = new System.Windows.Forms.PictureBox();
            this.grpIdentyfication.SuspendLayout();
            this.grpWallGeom.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.grpFootGeom.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGeom2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGeom1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGeomFoot)).BeginInit();
            this.SuspendLayout();
            // 
            // grpIdentyfication
            // 
            this.grpIdentyfication.Controls.Add(this.editCount);
            this.grpIdentyfication.Controls.Add(this.lblElementCount);
            this.grpIdentyfication.Controls.Add(this.chkAddElement);
            this.grpIdentyfication.Controls.Add(this.lblPosition);
            this.grpIdentyfication.Controls.Add(this.editPosition);
            this.grpIdentyfication.Controls.Add(this.editName);
            this.grpIdentyfication.Controls.Add(this.lblElementName);
            resources.ApplyResources(this.grpIdentyfication, "grpIdentyfication");
            this.grpIdentyfication.Name = "grpIdentyfication";
            this.grpIdentyfication.TabStop = false;
            // 
            // editCount
            // 
            this.editCount.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editCount.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editCount.CorrectValue = "";
            this.editCount.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
            this.editCount.Epsilon = 0D;
            this.editCount.InvalidCharacters = "";
            resources.ApplyResources(this.editCount, "editCount");
            this.editCount.Name = "editCount";
            this.editCount.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Total;
            this.editCount.RangeMax = 0D;
            this.editCount.RangeMin = 0D;
            this.editCount.RememberCorrect = false;
            this.editCount.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Inferior;
            this.editCount.RoundingIncrement = 0.01D;
            this.editCount.Separator = ".";
            this.editCount.Tag = "UC_Number";
            // 
            // lblElementCount
            // 
            resources.ApplyResources(this.lblElementCount, "lblElementCount");
            this.lblElementCount.Name = "lblElementCount";
            this.lblElementCount.UseWaitCursor = true;
            // 
            // chkAddElement
            // 
            resources.ApplyResources(this.chkAddElement, "chkAddElement");
            this.chkAddElement.Name = "chkAddElement";
            this.chkAddElement.UseVisualStyleBackColor = true;
            // 
            // lblPosition
            // 
            resources.ApplyResources(this.lblPosition, "lblPosition");
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.UseWaitCursor = true;
            // 
            // editPosition
            // 
            this.editPosition.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editPosition.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editPosition.CorrectValue = "";
            this.editPosition.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
            this.editPosition.Epsilon = 0D;
            this.editPosition.InvalidCharacters = "";
            resources.ApplyResources(this.editPosition, "editPosition");
            this.editPosition.Name = "editPosition";
            this.editPosition.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Total;
            this.editPosition.RangeMax = 0D;
            this.editPosition.RangeMin = 0D;
            this.editPosition.RememberCorrect = false;
            this.editPosition.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Inferior;
            this.editPosition.RoundingIncrement = 0.01D;
            this.editPosition.Separator = ".";
            this.editPosition.Tag = "UC_Number";
            // 
            // editName
            // 
            this.editName.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editName.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editName.CorrectValue = "";
            this.editName.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.None;
            this.editName.Epsilon = 0D;
            this.editName.InvalidCharacters = "";
            resources.ApplyResources(this.editName, "editName");
            this.editName.Name = "editName";
            this.editName.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Total;
            this.editName.RangeMax = 0D;
            this.editName.RangeMin = 0D;
            this.editName.RememberCorrect = false;
            this.editName.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Inferior;
            this.editName.RoundingIncrement = 1E-08D;
            this.editName.Separator = ".";
            // 
            // lblElementName
            // 
            resources.ApplyResources(this.lblElementName, "lblElementName");
            this.lblElementName.Name = "lblElementName";
            this.lblElementName.UseWaitCursor = true;
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // editShapeL
            // 
            this.editShapeL.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editShapeL.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editShapeL.CorrectValue = "";
            this.editShapeL.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
            this.editShapeL.Epsilon = 0D;
            this.editShapeL.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeL, "editShapeL");
            this.editShapeL.Name = "editShapeL";
            this.editShapeL.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Total;
            this.editShapeL.RangeMax = 0D;
            this.editShapeL.RangeMin = 0D;
            this.editShapeL.RememberCorrect = false;
            this.editShapeL.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Inferior;
            this.editShapeL.RoundingIncrement = 0.01D;
            this.editShapeL.Separator = ".";
            this.editShapeL.Tag = "UC_SectionDim";
            // 
            // grpWallGeom
            // 
            this.grpWallGeom.Controls.Add(this.panel2);
            this.grpWallGeom.Controls.Add(this.panel1);
            this.grpWallGeom.Controls.Add(this.lblShapeA);
            this.grpWallGeom.Controls.Add(this.editShapeAlpha);
            this.grpWallGeom.Controls.Add(this.lblShapeBeta);
            this.grpWallGeom.Controls.Add(this.editShapeBeta);
            this.grpWallGeom.Controls.Add(this.lblShapeB);
            this.grpWallGeom.Controls.Add(this.editShapeB);
            this.grpWallGeom.Controls.Add(this.lblShapeH);
            this.grpWallGeom.Controls.Add(this.editShapeH);
            this.grpWallGeom.Controls.Add(this.chkFootBend);
            this.grpWallGeom.Controls.Add(this.chkWallBend);
            this.grpWallGeom.Controls.Add(this.cboimgWallShape);
            this.grpWallGeom.Controls.Add(this.lblWallShape);
            this.grpWallGeom.Controls.Add(this.panel7);
            this.grpWallGeom.Controls.Add(this.lblShapeL);
            this.grpWallGeom.Controls.Add(this.editShapeL);
            resources.ApplyResources(this.grpWallGeom, "grpWallGeom");
            this.grpWallGeom.Name = "grpWallGeom";
            this.grpWallGeom.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblShapeGw2Sub);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.lblShapeGw2);
            this.panel2.Controls.Add(this.editShapeGw2);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // lblShapeGw2Sub
            // 
            resources.ApplyResources(this.lblShapeGw2Sub, "lblShapeGw2Sub");
            this.lblShapeGw2Sub.Name = "lblShapeGw2Sub";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // lblShapeGw2
            // 
            resources.ApplyResources(this.lblShapeGw2, "lblShapeGw2");
            this.lblShapeGw2.Name = "lblShapeGw2";
            // 
            // editShapeGw2
            // 
            this.editShapeGw2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editShapeGw2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editShapeGw2.CorrectValue = "";
            this.editShapeGw2.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
            this.editShapeGw2.Epsilon = 0D;
            this.editShapeGw2.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeGw2, "editShapeGw2");
            this.editShapeGw2.Name = "editShapeGw2";
            this.editShapeGw2.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Total;
            this.editShapeGw2.RangeMax = 0D;
            this.editShapeGw2.RangeMin = 0D;
            this.editShapeGw2.RememberCorrect = false;
            this.editShapeGw2.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Inferior;
            this.editShapeGw2.RoundingIncrement = 0.01D;
            this.editShapeGw2.Separator = ".";
            this.editShapeGw2.Tag = "UC_SectionDim";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblShapeGw1Sub);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.lblShapeGw1);
            this.panel1.Controls.Add(this.editShapeGw1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblShapeGw1Sub
            // 
            resources.ApplyResources(this.lblShapeGw1Sub, "lblShapeGw1Sub");
            this.lblShapeGw1Sub.Name = "lblShapeGw1Sub";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // lblShapeGw1
            // 
            resources.ApplyResources(this.lblShapeGw1, "lblShapeGw1");
            this.lblShapeGw1.Name = "lblShapeGw1";
            // 
            // editShapeGw1
            // 
            this.editShapeGw1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editShapeGw1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editShapeGw1.CorrectValue = "";
            this.editShapeGw1.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
            this.editShapeGw1.Epsilon = 0D;
            this.editShapeGw1.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeGw1, "editShapeGw1");
            this.editShapeGw1.Name = "editShapeGw1";
            this.editShapeGw1.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Total;
            this.editShapeGw1.RangeMax = 0D;
            this.editShapeGw1.RangeMin = 0D;
            this.editShapeGw1.RememberCorrect = false;
            this.editShapeGw1.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Inferior;
            this.editShapeGw1.RoundingIncrement = 0.01D;
            this.editShapeGw1.Separator = ".";
            this.editShapeGw1.Tag = "UC_SectionDim";
            // 
            // lblShapeA
            // 
            resources.ApplyResources(this.lblShapeA, "lblShapeA");
            this.lblShapeA.Name = "lblShapeA";
            this.lblShapeA.Tag = "editBox13";
            // 
            // editShapeAlpha
            // 
            this.editShapeAlpha.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editShapeAlpha.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editShapeAlpha.CorrectValue = "";
            this.editShapeAlpha.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
            this.editShapeAlpha.Epsilon = 0D;
            this.editShapeAlpha.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeAlpha, "editShapeAlpha");
            this.editShapeAlpha.Name = "editShapeAlpha";
            this.editShapeAlpha.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Total;
            this.editShapeAlpha.RangeMax = 0D;
            this.editShapeAlpha.RangeMin = 0D;
            this.editShapeAlpha.RememberCorrect = false;
            this.editShapeAlpha.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Inferior;
            this.editShapeAlpha.RoundingIncrement = 0.01D;
            this.editShapeAlpha.Separator = ".";
            this.editShapeAlpha.Tag = "UC_Angle";
            // 
            // lblShapeBeta
            // 
            resources.ApplyResources(this.lblShapeBeta, "lblShapeBeta");
            this.lblShapeBeta.Name = "lblShapeBeta";
            this.lblShapeBeta.Tag = "editBox13";
            // 
            // editShapeBeta
            // 
            this.editShapeBeta.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editShapeBeta.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editShapeBeta.CorrectValue = "";
            this.editShapeBeta.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
            this.editShapeBeta.Epsilon = 0D;
            this.editShapeBeta.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeBeta, "editShapeBeta");
            this.editShapeBeta.Name = "editShapeBeta";
            this.editShapeBeta.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Total;
            this.editShapeBeta.RangeMax = 0D;
            this.editShapeBeta.RangeMin = 0D;
            this.editShapeBeta.RememberCorrect = false;
            this.editShapeBeta.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Inferior;
            this.editShapeBeta.RoundingIncrement = 0.01D;
            this.editShapeBeta.Separator = ".";
            this.editShapeBeta.Tag = "UC_Angle";
            // 
            // lblShapeB
            // 
            resources.ApplyResources(this.lblShapeB, "lblShapeB");
            this.lblShapeB.Name = "lblShapeB";
            this.lblShapeB.Tag = "editBox13";
            // 
            // editShapeB
            // 
            this.editShapeB.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editShapeB.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editShapeB.CorrectValue = "";
            this.editShapeB.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
            this.editShapeB.Epsilon = 0D;
            this.editShapeB.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeB, "editShapeB");
            this.editShapeB.Name = "editShapeB";
            this.editShapeB.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Total;
            this.editShapeB.RangeMax = 0D;
            this.editShapeB.RangeMin = 0D;
            this.editShapeB.RememberCorrect = false;
            this.editShapeB.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Inferior;
            this.editShapeB.RoundingIncrement = 0.01D;
            this.editShapeB.Separator = ".";
            this.editShapeB.Tag = "UC_SectionDim";
            // 
            // lblShapeH
            // 
            resources.ApplyResources(this.lblShapeH, "lblShapeH");
            this.lblShapeH.Name = "lblShapeH";
            this.lblShapeH.Tag = "editBox13";
            // 
            // editShapeH
            // 
            this.editShapeH.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editShapeH.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editShapeH.CorrectValue = "";
            this.editShapeH.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
            this.editShapeH.Epsilon = 0D;
            this.editShapeH.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeH, "editShapeH");
            this.editShapeH.Name = "editShapeH";
            this.editShapeH.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Total;
            this.editShapeH.RangeMax = 0D;
            this.editShapeH.RangeMin = 0D;
            this.editShapeH.RememberCorrect = false;
            this.editShapeH.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Inferior;
            this.editShapeH.RoundingIncrement = 0.01D;
            this.editShapeH.Separator = ".";
            this.editShapeH.Tag = "UC_SectionDim";
            // 
            // chkFootBend
            // 
            resources.ApplyResources(this.chkFootBend, "chkFootBend");
            this.chkFootBend.Name = "chkFootBend";
            this.chkFootBend.UseVisualStyleBackColor = true;
            // 
            // chkWallBend
            // 
            resources.ApplyResources(this.chkWallBend, "chkWallBend");
            this.chkWallBend.Name = "chkWallBend";
            this.chkWallBend.UseVisualStyleBackColor = true;
            // 
            // cboimgWallShape
            // 
            this.cboimgWallShape.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboimgWallShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboimgWallShape.FormattingEnabled = true;
            this.cboimgWallShape.SetImageList(this.ilstShapeType);
            resources.ApplyResources(this.cboimgWallShape, "cboimgWallShape");
            this.cboimgWallShape.Name = "cboimgWallShape";
            // 
            // ilstShapeType
            // 
            this.ilstShapeType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilstShapeType.ImageStream")));
            this.ilstShapeType.TransparentColor = System.Drawing.Color.Transparent;
            this.ilstShapeType.Images.SetKeyName(0, "rw_type_01.png");
            this.ilstShapeType.Images.SetKeyName(1, "rw_type_02.png");
            this.ilstShapeType.Images.SetKeyName(2, "rw_type_03.png");
            this.ilstShapeType.Images.SetKeyName(3, "rw_type_04.png");
            // 
            // lblWallShape
            // 
            resources.ApplyResources(this.lblWallShape, "lblWallShape");
            this.lblWallShape.Name = "lblWallShape";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblShapeBwSub);
            this.panel7.Controls.Add(this.label27);
            this.panel7.Controls.Add(this.lblShapeBw);
            this.panel7.Controls.Add(this.editShapeBw);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // lblShapeBwSub
            // 
            resources.ApplyResources(this.lblShapeBwSub, "lblShapeBwSub");
            this.lblShapeBwSub.Name = "lblShapeBwSub";
            // 
            // lblShapeBw
            // 
            resources.ApplyResources(this.lblShapeBw, "lblShapeBw");
            this.lblShapeBw.Name = "lblShapeBw";
            // 
            // editShapeBw
            // 
            this.editShapeBw.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editShapeBw.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editShapeBw.CorrectValue = "";
            this.editShapeBw.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
            this.editShapeBw.Epsilon = 0D;
            this.editShapeBw.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeBw, "editShapeBw");
            this.editShapeBw.Name = "editShapeBw";
            this.editShapeBw.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Total;
            this.editShapeBw.RangeMax = 0D;
            this.editShapeBw.RangeMin = 0D;
            this.editShapeBw.RememberCorrect = false;
            this.editShapeBw.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Inferior;
            this.editShapeBw.RoundingIncrement = 0.01D;
            this.editShapeBw.Separator = ".";
            this.editShapeBw.Tag = "UC_SectionDim";
            // 
            // lblShapeL
            // 
            resources.ApplyResources(this.lblShapeL, "lblShapeL");
            this.lblShapeL.Name = "lblShapeL";
            this.lblShapeL.Tag = "editBox13";
            // 
            // grpFootGeom
            // 
            this.grpFootGeom.Controls.Add(this.panel9);
            this.grpFootGeom.Controls.Add(this.panel10);
            this.grpFootGeom.Controls.Add(this.panel11);
            this.grpFootGeom.Controls.Add(this.panel5);
            this.grpFootGeom.Controls.Add(this.panel6);
            this.grpFootGeom.Controls.Add(this.panel3);
            this.grpFootGeom.Controls.Add(this.panel4);
            this.grpFootGeom.Controls.Add(this.chkKey);
            this.grpFootGeom.Controls.Add(this.cboimgFootShape);
            this.grpFootGeom.Controls.Add(this.lblFootShape);
            resources.ApplyResources(this.grpFootGeom, "grpFootGeom");
            this.grpFootGeom.Name = "grpFootGeom";
            this.grpFootGeom.TabStop = false;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.lblShapeGkSub);
            this.panel9.Controls.Add(this.lblShapeGkEq);
            this.panel9.Controls.Add(this.lblShapeGk);
            this.panel9.Controls.Add(this.editShapeGk);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // lblShapeGkSub
            // 
            resources.ApplyResources(this.lblShapeGkSub, "lblShapeGkSub");
            this.lblShapeGkSub.Name = "lblShapeGkSub";
            // 
            // lblShapeGkEq
            // 
            resources.ApplyResources(this.lblShapeGkEq, "lblShapeGkEq");
            this.lblShapeGkEq.Name = "lblShapeGkEq";
            // 
            // lblShapeGk
            // 
            resources.ApplyResources(this.lblShapeGk, "lblShapeGk");
            this.lblShapeGk.Name = "lblShapeGk";
            // 
            // editShapeGk
            // 
            this.editShapeGk.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editShapeGk.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editShapeGk.CorrectValue = "";
            this.editShapeGk.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
            this.editShapeGk.Epsilon = 0D;
            this.editShapeGk.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeGk, "editShapeGk");
            this.editShapeGk.Name = "editShapeGk";
            this.editShapeGk.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Total;
            this.editShapeGk.RangeMax = 0D;
            this.editShapeGk.RangeMin = 0D;
            this.editShapeGk.RememberCorrect = false;
            this.editShapeGk.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Inferior;
            this.editShapeGk.RoundingIncrement = 0.01D;
            this.editShapeGk.Separator = ".";
            this.editShapeGk.Tag = "UC_SectionDim";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.lblShapeBkSub);
            this.panel10.Controls.Add(this.lblShapeBkEq);
            this.panel10.Controls.Add(this.lblShapeBk);
            this.panel10.Controls.Add(this.editShapeBk);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // lblShapeBkSub
            // 
            resources.ApplyResources(this.lblShapeBkSub, "lblShapeBkSub");
            this.lblShapeBkSub.Name = "lblShapeBkSub";
            // 
            // lblShapeBkEq
            // 
            resources.ApplyResources(this.lblShapeBkEq, "lblShapeBkEq");
            this.lblShapeBkEq.Name = "lblShapeBkEq";
            // 
            // lblShapeBk
            // 
            resources.ApplyResources(this.lblShapeBk, "lblShapeBk");
            this.lblShapeBk.Name = "lblShapeBk";
            // 
            // editShapeBk
            // 
            this.editShapeBk.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editShapeBk.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editShapeBk.CorrectValue = "";
            this.editShapeBk.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
            this.editShapeBk.Epsilon = 0D;
            this.editShapeBk.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeBk, "editShapeBk");
            this.editShapeBk.Name = "editShapeBk";
            this.editShapeBk.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Total;
            this.editShapeBk.RangeMax = 0D;
            this.editShapeBk.RangeMin = 0D;
            this.editShapeBk.RememberCorrect = false;
            this.editShapeBk.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Inferior;
            this.editShapeBk.RoundingIncrement = 0.01D;
            this.editShapeBk.Separator = ".";
            this.editShapeBk.Tag = "UC_SectionDim";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.lblShapeHkSub);
            this.panel11.Controls.Add(this.lblShapeHkEq);
            this.panel11.Controls.Add(this.lblShapeHk);
            this.panel11.Controls.Add(this.editShapeHk);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // lblShapeHkSub
            // 
            resources.ApplyResources(this.lblShapeHkSub, "lblShapeHkSub");
            this.lblShapeHkSub.Name = "lblShapeHkSub";
            // 
            // lblShapeHkEq
            // 
            resources.ApplyResources(this.lblShapeHkEq, "lblShapeHkEq");
            this.lblShapeHkEq.Name = "lblShapeHkEq";
            // 
            // lblShapeHk
            // 
            resources.ApplyResources(this.lblShapeHk, "lblShapeHk");
            this.lblShapeHk.Name = "lblShapeHk";
            // 
            // editShapeHk
            // 
            this.editShapeHk.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editShapeHk.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editShapeHk.CorrectValue = "";
            this.editShapeHk.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
            this.editShapeHk.Epsilon = 0D;
            this.editShapeHk.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeHk, "editShapeHk");
            this.editShapeHk.Name = "editShapeHk";
            this.editShapeHk.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Total;
            this.editShapeHk.RangeMax = 0D;
            this.editShapeHk.RangeMin = 0D;
            this.editShapeHk.RememberCorrect = false;
            this.editShapeHk.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Inferior;
            this.editShapeHk.RoundingIncrement = 0.01D;
            this.editShapeHk.Separator = ".";
            this.editShapeHk.Tag = "UC_SectionDim";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblShapeGf4Sub);
            this.panel5.Controls.Add(this.lblShapeGf4Eq);
            this.panel5.Controls.Add(this.lblShapeGf4);
            this.panel5.Controls.Add(this.editShapeGf4);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // lblShapeGf4Sub
            // 
            resources.ApplyResources(this.lblShapeGf4Sub, "lblShapeGf4Sub");
            this.lblShapeGf4Sub.Name = "lblShapeGf4Sub";
            // 
            // lblShapeGf4Eq
            // 
            resources.ApplyResources(this.lblShapeGf4Eq, "lblShapeGf4Eq");
            this.lblShapeGf4Eq.Name = "lblShapeGf4Eq";
            // 
            // lblShapeGf4
            // 
            resources.ApplyResources(this.lblShapeGf4, "lblShapeGf4");
            this.lblShapeGf4.Name = "lblShapeGf4";
            // 
            // editShapeGf4
            // 
            this.editShapeGf4.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editShapeGf4.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editShapeGf4.CorrectValue = "";
            this.editShapeGf4.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
            this.editShapeGf4.Epsilon = 0D;
            this.editShapeGf4.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeGf4, "editShapeGf4");
            this.editShapeGf4.Name = "editShapeGf4";
            this.editShapeGf4.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Total;
            this.editShapeGf4.RangeMax = 0D;
            this.editShapeGf4.RangeMin = 0D;
            this.editShapeGf4.RememberCorrect = false;
            this.editShapeGf4.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Inferior;
            this.editShapeGf4.RoundingIncrement = 0.01D;
            this.editShapeGf4.Separator = ".";
            this.editShapeGf4.Tag = "UC_SectionDim";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblShapeGf3Sub);
            this.panel6.Controls.Add(this.lblShapeGf3Eq);
            this.panel6.Controls.Add(this.lblShapeGf3);
            this.panel6.Controls.Add(this.editShapeGf3);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // lblShapeGf3Sub
            // 
            resources.ApplyResources(this.lblShapeGf3Sub, "lblShapeGf3Sub");
            this.lblShapeGf3Sub.Name = "lblShapeGf3Sub";
            // 
            // lblShapeGf3Eq
            // 
            resources.ApplyResources(this.lblShapeGf3Eq, "lblShapeGf3Eq");
            this.lblShapeGf3Eq.Name = "lblShapeGf3Eq";
            // 
            // lblShapeGf3
            // 
            resources.ApplyResources(this.lblShapeGf3, "lblShapeGf3");
            this.lblShapeGf3.Name = "lblShapeGf3";
            // 
            // editShapeGf3
            // 
            this.editShapeGf3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editShapeGf3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editShapeGf3.CorrectValue = "";
            this.editShapeGf3.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
            this.editShapeGf3.Epsilon = 0D;
            this.editShapeGf3.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeGf3, "editShapeGf3");
            this.editShapeGf3.Name = "editShapeGf3";
            this.editShapeGf3.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Total;
            this.editShapeGf3.RangeMax = 0D;
            this.editShapeGf3.RangeMin = 0D;
            this.editShapeGf3.RememberCorrect = false;
            this.editShapeGf3.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Inferior;
            this.editShapeGf3.RoundingIncrement = 0.01D;
            this.editShapeGf3.Separator = ".";
            this.editShapeGf3.Tag = "UC_SectionDim";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblShapeGf2Sub);
            this.panel3.Controls.Add(this.lblShapeGf2Eq);
            this.panel3.Controls.Add(this.lblShapeGf2);
            this.panel3.Controls.Add(this.editShapeGf2);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // lblShapeGf2Sub
            // 
            resources.ApplyResources(this.lblShapeGf2Sub, "lblShapeGf2Sub");
            this.lblShapeGf2Sub.Name = "lblShapeGf2Sub";
            // 
            // lblShapeGf2Eq
            // 
            resources.ApplyResources(this.lblShapeGf2Eq, "lblShapeGf2Eq");
            this.lblShapeGf2Eq.Name = "lblShapeGf2Eq";
            // 
            // lblShapeGf2
            // 
            resources.ApplyResources(this.lblShapeGf2, "lblShapeGf2");
            this.lblShapeGf2.Name = "lblShapeGf2";
            // 
            // editShapeGf2
            // 
            this.editShapeGf2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editShapeGf2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editShapeGf2.CorrectValue = "";
            this.editShapeGf2.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
            this.editShapeGf2.Epsilon = 0D;
            this.editShapeGf2.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeGf2, "editShapeGf2");
            this.editShapeGf2.Name = "editShapeGf2";
            this.editShapeGf2.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Total;
            this.editShapeGf2.RangeMax = 0D;
            this.editShapeGf2.RangeMin = 0D;
            this.editShapeGf2.RememberCorrect = false;
            this.editShapeGf2.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Inferior;
            this.editShapeGf2.RoundingIncrement = 0.01D;
            this.editShapeGf2.Separator = ".";
            this.editShapeGf2.Tag = "UC_SectionDim";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblShapeGf1Sub);
            this.panel4.Controls.Add(this.lblShapeGf1Eq);
            this.panel4.Controls.Add(this.lblShapeGf1);
            this.panel4.Controls.Add(this.editShapeGf1);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // lblShapeGf1Sub
            // 
            resources.ApplyResources(this.lblShapeGf1Sub, "lblShapeGf1Sub");
            this.lblShapeGf1Sub.Name = "lblShapeGf1Sub";
            // 
            // lblShapeGf1Eq
            // 
            resources.ApplyResources(this.lblShapeGf1Eq, "lblShapeGf1Eq");
            this.lblShapeGf1Eq.Name = "lblShapeGf1Eq";
            // 
            // lblShapeGf1
            // 
            resources.ApplyResources(this.lblShapeGf1, "lblShapeGf1");
            this.lblShapeGf1.Name = "lblShapeGf1";
            // 
            // editShapeGf1
            // 
            this.editShapeGf1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editShapeGf1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editShapeGf1.CorrectValue = "";
            this.editShapeGf1.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Double;
            this.editShapeGf1.Epsilon = 0D;
            this.editShapeGf1.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeGf1, "editShapeGf1");
            this.editShapeGf1.Name = "editShapeGf1";
            this.editShapeGf1.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Total;
            this.editShapeGf1.RangeMax = 0D;
            this.editShapeGf1.RangeMin = 0D;
            this.editShapeGf1.RememberCorrect = false;
            this.editShapeGf1.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Inferior;
            this.editShapeGf1.RoundingIncrement = 0.01D;
            this.editShapeGf1.Separator = ".";
            this.editShapeGf1.Tag = "UC_SectionDim";
            // 
            // chkKey
            // 
            resources.ApplyResources(this.chkKey, "chkKey");
            this.chkKey.Name = "chkKey";
            this.chkKey.UseVisualStyleBackColor = true;
            // 
            // cboimgFootShape
            // 
            this.cboimgFootShape.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboimgFootShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboimgFootShape.FormattingEnabled = true;
            this.cboimgFootShape.SetImageList(this.ilstFootType);
            resources.ApplyResources(this.cboimgFootShape, "cboimgFootShape");
            this.cboimgFootShape.Name = "cboimgFootShape";
            // 
            // ilstFootType
            // 
            this.ilstFootType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilstFootType.ImageStream")));
            this.ilstFootType.TransparentColor = System.Drawing.Color.Transparent;
            this.ilstFootType.Images.SetKeyName(0, "rw_foot_rect.png");
            this.ilstFootType.Images.SetKeyName(1, "rw_foot_trap.png");
            // 
            // lblFootShape
            // 
            resources.ApplyResources(this.lblFootShape, "lblFootShape");
            this.lblFootShape.Name = "lblFootShape";
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.picGeom2);
            this.panel8.Controls.Add(this.picGeom1);
            this.panel8.Controls.Add(this.picGeomFoot);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // picGeom2
            // 
            this.picGeom2.BackColor = System.Drawing.Color.White;
            this.picGeom2.Image = global::REX.DReinfRetainingWall.Resources.Images.Images.RwMode0000();
            resources.ApplyResources(this.picGeom2, "picGeom2");
            this.picGeom2.InitialImage = global::REX.DReinfRetainingWall.Resources.Images.Images.RwMode0000();
            this.picGeom2.Name = "picGeom2";
            this.picGeom2.TabStop = false;
            // 
            // picGeom1
            // 
            this.picGeom1.BackColor = System.Drawing.Color.White;
            this.picGeom1.Image = global::REX.DReinfRetainingWall.Resources.Images.Images.RwType01Big();
            resources.ApplyResources(this.picGeom1, "picGeom1");
            this.picGeom1.InitialImage = global::REX.DReinfRetainingWall.Resources.Images.Images.RwType01Big();
            this.picGeom1.Name = "picGeom1";
            this.picGeom1.TabStop = false;
            // 
            // picGeomFoot
            // 
            this.picGeomFoot.BackColor = System.Drawing.Color.White;
            this.picGeomFoot.Image = global::REX.DReinfRetainingWall.Resources.Images.Images.RwFoot01();
            resources.ApplyResources(this.picGeomFoot, "picGeomFoot");
            this.picGeomFoot.InitialImage = global::REX.DReinfRetainingWall.Resources.Images.Images.RwFoot04();
            this.picGeomFoot.Name = "picGeomFoot";
            this.picGeomFoot.TabStop = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.grpFootGeom);
            this.Controls.Add(this.grpWallGeom);
            this.Controls.Add(this.grpIdentyfication);
            this.Name = "UserControlGeomASD";
            this.grpIdentyfication.ResumeLayout(false);
            this.grpIdentyfication.PerformLayout();
            this.grpWallGeom.ResumeLayout(false);
            this.grpWallGeom.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.grpFootGeom.ResumeLayout(false);
            this.grpFootGeom.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picGeom2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGeom1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGeomFoot)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        public void RegisterControl()
        {
            // Hands the extension and this control to ControlHelper so it can update the control
            // texts; the controls must already exist, which the constructor guarantees.
            ControlHelper.UpdateUserControlTexts((RetainingWallExtension)this.ThisExtension, this);
        }

        public void LoadData()
        {
            // The model reference is kept, so SaveData writes into the same object the extension
            // handed out here.
            this.wallData = extension.Data();

            // A new helper is built on each LoadData call using the current product type, so the
            // ids registered below belong only to this helper.
            this.bindingHelper = new BindingHelper(this.extension, 20, this.extension.ThisApplication.Context2.Product.Type);
            // dodat pole ktere nemaji v gui pouziti pro validaci
            this.bindingHelper.Register(2, this.editName);
            // Ids run from 2 to 19, one per edit box; SaveData reads the name back by id 2, so
            // editName must keep that id.
            this.bindingHelper.Register(3, this.editPosition);
            this.bindingHelper.Register(4, this.editCount);
            this.bindingHelper.Register(5, this.editShapeH);
            this.bindingHelper.Register(6, this.editShapeB);
            this.bindingHelper.Register(7, this.editShapeBeta);
            this.bindingHelper.Register(8, this.editShapeAlpha);
            this.bindingHelper.Register(9, this.editShapeL);
            this.bindingHelper.Register(10, this.editShapeBw);
            this.bindingHelper.Register(11, this.editShapeGw1);
            this.bindingHelper.Register(12, this.editShapeGw2);
            this.bindingHelper.Register(13, this.editShapeGf1);
            this.bindingHelper.Register(14, this.editShapeGf2);
            this.bindingHelper.Register(15, this.editShapeGf3);
            this.bindingHelper.Register(16, this.editShapeGf4);
            this.bindingHelper.Register(17, this.editShapeHk);
            this.bindingHelper.Register(18, this.editShapeBk);
            this.bindingHelper.Register(19, this.editShapeGk);

            // -------------- ICUmain --------------
            // data z modelu
            this.bindingHelper.SetText(this.editName, this.wallData.Identity.Info.Name);
            // Name and position are passed as text, while the count below goes in as a numeric
            // value through SetValue.
            this.bindingHelper.SetText(this.editPosition, this.wallData.Identity.Info.Number);

            // data z rozhrani
            this.bindingHelper.SetValue(this.editCount, this.wallData.Identity.Info.Quantity);

            // data z modelu
            this.chkAddElement.Checked = this.wallData.Identity.Info.IsGrouped;

            // -------------- ICUshape --------------
            // data z rozhrani
            this.bindingHelper.SetValue(this.editShapeH, this.wallData.WallGeometry.Wall.Height);
            // Each edit box is filled from the WallParameters property listed beside it; the
            // getters in the ICUshape region read the same boxes back.
            this.bindingHelper.SetValue(this.editShapeB, this.wallData.WallGeometry.Wall.Width);
            this.bindingHelper.SetValue(this.editShapeBeta, this.wallData.WallGeometry.Wall.Thickness);
            this.bindingHelper.SetValue(this.editShapeAlpha, this.wallData.WallGeometry.Wall.BaseLength);
            this.bindingHelper.SetValue(this.editShapeL, this.wallData.WallGeometry.Wall.TopOffset);
            this.bindingHelper.SetValue(this.editShapeBw, this.wallData.WallGeometry.Wall.BottomOffset);
            this.bindingHelper.SetValue(this.editShapeGw1, this.wallData.WallGeometry.Wall.Angle);
            this.bindingHelper.SetValue(this.editShapeGw2, this.wallData.WallGeometry.Wall.Spacing);

            // data z modelu
            this.chkWallBend.Checked = this.wallData.WallGeometry.Wall.IsReversed;
            // Both check boxes also select the picGeom2 picture through UpdatePictures, which
            // reads the model and not these boxes.
            this.chkFootBend.Checked = this.wallData.WallGeometry.Wall.IsClosed;

            // -------------- ICUfoot --------------
            // data z rozhrani
            this.bindingHelper.SetValue(this.editShapeGf1, this.wallData.WallGeometry.Wall.LoadX);
            this.bindingHelper.SetValue(this.editShapeGf2, this.wallData.WallGeometry.Wall.LoadY);
            this.bindingHelper.SetValue(this.editShapeGf3, this.wallData.WallGeometry.Wall.LoadZ);
            this.bindingHelper.SetValue(this.editShapeGf4, this.wallData.WallGeometry.Wall.MomentX);
            this.bindingHelper.SetValue(this.editShapeHk, this.wallData.WallGeometry.Wall.MomentY);
            this.bindingHelper.SetValue(this.editShapeBk, this.wallData.WallGeometry.Wall.MomentZ);
            this.bindingHelper.SetValue(this.editShapeGk, this.wallData.WallGeometry.Wall.SurchargeLoad);

            // data z modelu
            this.chkKey.Checked = this.wallData.WallGeometry.Wall.HasDrainage;

            // Must run before FillImageComboBoxes, whose loops count these images: four wall
            // shapes and two foot shapes.
            this.InitializeImageLists(); // pocatecni nastaveni obrazku combo boxu

            this.FillImageComboBoxes();
            // The pictures are chosen from the model values, so they match what was loaded even
            // before any combo selection is made.
            this.UpdatePictures();

            // Runs after every SetValue call, so each edit box's GetValue already returns the
            // loaded number when the zero check is made.
            this.DisablePanelsWithZeroValue(this.Controls);

            // shape
            this.cboimgWallShape.SelectedIndex = (int)this.wallData.WallGeometry.Wall.Kind - 1;

            // foot
            this.cboimgFootShape.SelectedIndex = (int)this.wallData.WallGeometry.Wall.Count - 1;
        }

        public void SaveData()
        {
            // Writes back only after LoadData has run and only for the REXInstance product type;
            // in every other case the model is left untouched.
            if (this.wallData != null && this.bindingHelper != null && this.extension.ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.REXInstance)
            {
                // Id 2 is the one registered for editName in LoadData.
                this.wallData.Identity.Info.Name = this.bindingHelper.GetTextById(2);
            }
        }

        // ICUmain
        #region ICUmain
        public string GetElementName()
        {
            // Returns the helper's text for editName, or an empty string before LoadData.
            return (this.bindingHelper != null)? bindingHelper.GetText(this.editName):"";
        }
        public int GetElementCount()
        {
            // Math.Round uses the default midpoint rule that rounds to even, so 3.6 gives 4 and
            // 2.5 gives 2 before the value is cast to int.
            return (this.bindingHelper != null) ? (int)Math.Round(bindingHelper.GetValue(this.editCount)):0;
        }
        public bool GetAddElement()
        {
            return this.chkAddElement.Checked;
        }
        #endregion

        //ICUshape
        #region ICUshape
        public double GetShapeHValue()
        {
            return (this.bindingHelper != null) ? bindingHelper.GetValue(this.editShapeH) : 0.0D;
        }
        public double GetShapeBValue()
        {
            return (this.bindingHelper != null) ? bindingHelper.GetValue(this.editShapeB) : 0.0D;
        }
        public double GetShapeBetaValue()
        {
            return (this.bindingHelper != null) ? bindingHelper.GetValue(this.editShapeBeta) : 0.0D;
        }
        public double GetShapeAlphaValue()
        {
            return (this.bindingHelper != null) ? bindingHelper.GetValue(this.editShapeAlpha) : 0.0D;
        }
        public double GetShapeLValue()
        {
            return (this.bindingHelper != null) ? bindingHelper.GetValue(this.editShapeL) : 0.0D;
        }
        public double GetShapeBwValue()
        {
            return (this.bindingHelper != null) ? bindingHelper.GetValue(this.editShapeBw) : 0.0D;
        }

        public double GetShapeGw1Value()
        {
            return (this.bindingHelper != null) ? bindingHelper.GetValue(this.editShapeGw1) : 0.0D;
        }
        public double GetShapeGw2Value()
        {
            return (this.bindingHelper != null) ? bindingHelper.GetValue(this.editShapeGw2) : 0.0D;
        }

        public int GetWallShapeType()
        {
            // The reverse of the mapping in LoadData: index 2 gives shape type 3, and no selection
            // (index -1) gives 0.
            return this.cboimgWallShape.SelectedIndex + 1;
        }
        public bool GetWallBend()
        {
            return this.chkWallBend.Checked;
        }
        public bool GetFootBend()
        {
            return this.chkFootBend.Checked;
        }
        #endregion

        // ICUfoot
        #region ICUfoot
        public double GetShapeGf1Value()
        {
            return (this.bindingHelper != null) ? bindingHelper.GetValue(this.editShapeGf1) : 0.0D;
        }
        public double GetShapeGf2Value()
        {
            return (this.bindingHelper != null) ? bindingHelper.GetValue(this.editShapeGf2) : 0.0D;
        }
        public double GetShapeGf3Value()
        {
            return (this.bindingHelper != null) ? bindingHelper.GetValue(this.editShapeGf3) : 0.0D;
        }
        public double GetShapeGf4Value()
        {
            return (this.bindingHelper != null) ? bindingHelper.GetValue(this.editShapeGf4) : 0.0D;
        }

        public double GetShapeHkValue()
        {
            return (this.bindingHelper != null) ? bindingHelper.GetValue(this.editShapeHk) : 0.0D;
        }
        public double GetShapeBkValue()
        {
            return (this.bindingHelper != null) ? bindingHelper.GetValue(this.editShapeBk) : 0.0D;
        }
        public double GetShapeGkValue()
        {
            return (this.bindingHelper != null) ? bindingHelper.GetValue(this.editShapeGk) : 0.0D;
        }
        public int GetFootShapeType()
        {
            // Same mapping as the wall shape: index 0 gives 1, index 1 gives 2, and no selection
            // gives 0.
            return this.cboimgFootShape.SelectedIndex + 1;
        }
        public bool GetFootKey()
        {
            return this.chkKey.Checked;
        }
        #endregion

        private void InitializeImageLists()
        {
            // Clearing first keeps exactly four wall images and two foot images even if this runs
            // again, replacing whatever InitializeComponent loaded.
            this.ilstShapeType.Images.Clear();
            this.ilstShapeType.Images.Add(REX.DReinfRetainingWall.Resources.Images.Images.RwType01());
            this.ilstShapeType.Images.Add(REX.DReinfRetainingWall.Resources.Images.Images.RwType02());
            this.ilstShapeType.Images.Add(REX.DReinfRetainingWall.Resources.Images.Images.RwType03());
            this.ilstShapeType.Images.Add(REX.DReinfRetainingWall.Resources.Images.Images.RwType04());

            this.ilstFootType.Images.Clear();
            this.ilstFootType.Images.Add(REX.DReinfRetainingWall.Resources.Images.Images.RwFootRect());
            this.ilstFootType.Images.Add(REX.DReinfRetainingWall.Resources.Images.Images.RwFootTrap());
        }

        private void SetWallShapeImage(int shapeType)
        {
            // Only values 1 to 4 change the picture; any other shape type leaves the current
            // picGeom1 image in place.
            switch (shapeType)
            {
                case 1: this.picGeom1.Image = REX.DReinfRetainingWall.Resources.Images.Images.RwType01Big(); break;
                case 2: this.picGeom1.Image = REX.DReinfRetainingWall.Resources.Images.Images.RwType02Big(); break;
                case 3: this.picGeom1.Image = REX.DReinfRetainingWall.Resources.Images.Images.RwType03Big(); break;
                case 4: this.picGeom1.Image = REX.DReinfRetainingWall.Resources.Images.Images.RwType04Big(); break;
            }
        }

        private void SetBendImage(bool wallBend, bool footBend)
        {
            // Each of the four combinations of the two flags selects its own picture; the final
            // else covers the case where both flags are true.
            if (wallBend == false && footBend == false)
            {
                this.picGeom2.Image = REX.DReinfRetainingWall.Resources.Images.Images.RwMode0000();
            }
            else
            {
                if (wallBend == true && footBend == false)
                {
                    this.picGeom2.Image = REX.DReinfRetainingWall.Resources.Images.Images.RwMode0001();
                }
                else
                {
                    if (wallBend == false && footBend == true)
                    {
                        this.picGeom2.Image = REX.DReinfRetainingWall.Resources.Images.Images.RwMode0100();
                    }
                    else
                    {
                        this.picGeom2.Image = REX.DReinfRetainingWall.Resources.Images.Images.RwMode0101();
                    }
                }
            }
        }

        private void SetFootImage(int footType, bool hasKey)
        {
            // The key flag chooses between two pairs of foot pictures, and footType picks within
            // the pair; a footType other than 1 or 2 leaves the image unchanged.
            if (hasKey == false)
            {
                switch (footType)
                {
                    case 1: this.picGeomFoot.Image = REX.DReinfRetainingWall.Resources.Images.Images.RwFoot01(); break;
                    case 2: this.picGeomFoot.Image = REX.DReinfRetainingWall.Resources.Images.Images.RwFoot02(); break;
                }
            }
            else
            {
                switch (footType)
                {
                    case 1: this.picGeomFoot.Image = REX.DReinfRetainingWall.Resources.Images.Images.RwFoot03(); break;
                    case 2: this.picGeomFoot.Image = REX.DReinfRetainingWall.Resources.Images.Images.RwFoot04(); break;
                }
            }
        }

        private void FillImageComboBoxes()
        {
            // Items are appended, not replaced, so each combo holds exactly one item per image
            // only while its Items collection starts empty; ImageComboItem(i) shows image i of the
            // attached list.
            this.cboimgWallShape.SetImageList(this.ilstShapeType);
            for (int i = 0; i < ilstShapeType.Images.Count; i++)
            {
                this.cboimgWallShape.Items.Add(new ImageComboItem(i));
            }

            this.cboimgFootShape.SetImageList(this.ilstFootType);
            for (int i = 0; i < this.ilstFootType.Images.Count; i++)
            {
                this.cboimgFootShape.Items.Add(new ImageComboItem(i));
            }
        }

        private void UpdatePictures()
        {
            // Reads the model rather than the controls, so the pictures reflect the loaded values
            // and not unsaved edits.
            WallParameters parameters = this.wallData.WallGeometry.Wall;
            // Kind is passed straight into SetWallShapeImage, which only reacts to the values 1 to
            // 4.
            this.SetWallShapeImage(parameters.Kind);
            this.SetBendImage(parameters.IsReversed, parameters.IsClosed);
            this.SetFootImage(parameters.Count, parameters.HasDrainage);
        }

        private void DisablePanelsWithZeroValue(System.Windows.Forms.Control.ControlCollection controls)
        {
            // Walks the whole control tree, so panels nested inside the group boxes are reached
            // through the recursion below.
            foreach (System.Windows.Forms.Control control in controls)
            {
                System.Windows.Forms.Panel panel = control as System.Windows.Forms.Panel;
                if (panel != null)
                {
                    foreach (System.Windows.Forms.Control child in panel.Controls)
                    {
                        Autodesk.REX.Controls.CREXEditbox.EditBox editBox = child as Autodesk.REX.Controls.CREXEditbox.EditBox;
                        if (editBox != null)
                        {
                            // Exact comparison with zero. A single zero-valued box disables every
                            // control in its panel, the box itself included. For example, if
                            // editShapeGw1 loads as 0, all four controls in panel1 are disabled.
                            // Edit boxes placed directly in a group box, such as editShapeH, are
                            // never disabled here.
                            if (editBox.GetValue() == 0)
                            {
                                ControlHelper.SetControlsEnabled(panel.Controls, false);
                            }
                        }
                    }
                }
                if (control.Controls.Count > 0)
                {
                    // Recurses into any control that has children, including panels, so a panel
                    // nested inside another panel would be checked as well.
                    DisablePanelsWithZeroValue(control.Controls);
                }
            }
        }
    }
}
