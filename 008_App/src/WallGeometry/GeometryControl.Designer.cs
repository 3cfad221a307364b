using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Controls.CREXEditbox;
using REX.Common;
using REX.DReinfRetainingWall.Resources.Images;

namespace WallGeometry
{
    internal partial class GeometryControl : REXExtensionControl
    {
        #region Constructor & designer

        public GeometryControl(REXExtension Ext) : base(Ext)
        {
            extension = (RetainingWallExtension) ThisExtension;
            InitializeComponent();
        }        
        
                
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (GeometryControl));
            this.grpIdentyfication = new System.Windows.Forms.GroupBox();
            this.editFamilyType = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editFamilyName = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.lblFamilyType = new System.Windows.Forms.Label();
            this.lblFamilyName = new System.Windows.Forms.Label();
            this.lblShapeBwEq = new System.Windows.Forms.Label();
            this.editShapeL = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.grpWallGeom = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblShapeGw2Sub = new System.Windows.Forms.Label();
            this.lblShapeGw2Eq = new System.Windows.Forms.Label();
            this.lblShapeGw2 = new System.Windows.Forms.Label();
            this.editShapeGw2 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblShapeGw1Sub = new System.Windows.Forms.Label();
            this.lblShapeGw1Eq = new System.Windows.Forms.Label();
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
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblShapeBwSub = new System.Windows.Forms.Label();
            this.lblShapeBw = new System.Windows.Forms.Label();
            this.editShapeBw = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.lblShapeL = new System.Windows.Forms.Label();
            this.picGeom2 = new System.Windows.Forms.PictureBox();
            this.picGeomFoot = new System.Windows.Forms.PictureBox();
            this.picGeom1 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblShapeGf1Sub = new System.Windows.Forms.Label();
            this.lblShapeGf1Eq = new System.Windows.Forms.Label();
            this.lblShapeGf1 = new System.Windows.Forms.Label();
            this.editShapeGf1 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblShapeGf2Sub = new System.Windows.Forms.Label();
            this.lblShapeGf2Eq = new System.Windows.Forms.Label();
            this.lblShapeGf2 = new System.Windows.Forms.Label();
            this.editShapeGf2 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblShapeGf3Sub = new System.Windows.Forms.Label();
            this.lblShapeGf3Eq = new System.Windows.Forms.Label();
            this.lblShapeGf3 = new System.Windows.Forms.Label();
            this.editShapeGf3 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblShapeGf4Sub = new System.Windows.Forms.Label();
            this.lblShapeGf4Eq = new System.Windows.Forms.Label();
            this.lblShapeGf4 = new System.Windows.Forms.Label();
            this.editShapeGf4 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.lblShapeHkSub = new System.Windows.Forms.Label();
            this.lblShapeHkEq = new System.Windows.Forms.Label();
            this.lblShapeHk = new System.Windows.Forms.Label();
            this.editShapeHk = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.lblShapeBkSub = new System.Windows.Forms.Label();
            this.lblShapeBkEq = new System.Windows.Forms.Label();
            this.lblShapeBk = new System.Windows.Forms.Label();
            this.editShapeBk = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lblShapeGkSub = new System.Windows.Forms.Label();
            this.lblShapeGkEq = new System.Windows.Forms.Label();
            this.lblShapeGk = new System.Windows.Forms.Label();
            this.editShapeGk = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.grpFootGeom = new System.Windows.Forms.GroupBox();
            this.grpElement = new System.Windows.Forms.GroupBox();
            this.editLevel = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.lblLevel = new System.Windows.Forms.Label();
            this.editElementOffset = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editCount = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblElementOffset = new System.Windows.Forms.Label();
            this.lblElementOffsetSymbol = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.chkSaveDataOnly = new System.Windows.Forms.CheckBox();
            this.grpIdentyfication.SuspendLayout();
            this.grpWallGeom.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGeom2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGeomFoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGeom1)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.grpFootGeom.SuspendLayout();
            this.grpElement.SuspendLayout();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpIdentyfication
            // 
            this.grpIdentyfication.Controls.Add(this.editFamilyType);
            this.grpIdentyfication.Controls.Add(this.editFamilyName);
            this.grpIdentyfication.Controls.Add(this.lblFamilyType);
            this.grpIdentyfication.Controls.Add(this.lblFamilyName);
            resources.ApplyResources(this.grpIdentyfication, "grpIdentyfication");
            this.grpIdentyfication.Name = "grpIdentyfication";
            this.grpIdentyfication.TabStop = false;
            // 
            // editFamilyType
            // 
            this.editFamilyType.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editFamilyType.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editFamilyType.CorrectValue = "";
            this.editFamilyType.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.emCTText;
            resources.ApplyResources(this.editFamilyType, "editFamilyType");
            this.editFamilyType.Epsilon = 0D;
            this.editFamilyType.InvalidCharacters = "";
            this.editFamilyType.Name = "editFamilyType";
            this.editFamilyType.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.emODSetVisible;
            this.editFamilyType.RangeMax = 0D;
            this.editFamilyType.RangeMin = 0D;
            this.editFamilyType.RememberCorrect = false;
            this.editFamilyType.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.emRFNone;
            this.editFamilyType.RoundingIncrement = 1E-08;
            this.editFamilyType.Separator = ".";
            // 
            // editFamilyName
            // 
            this.editFamilyName.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editFamilyName.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editFamilyName.CorrectValue = "";
            this.editFamilyName.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.emCTText;
            resources.ApplyResources(this.editFamilyName, "editFamilyName");
            this.editFamilyName.Epsilon = 0D;
            this.editFamilyName.InvalidCharacters = "";
            this.editFamilyName.Name = "editFamilyName";
            this.editFamilyName.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.emODSetVisible;
            this.editFamilyName.RangeMax = 0D;
            this.editFamilyName.RangeMin = 0D;
            this.editFamilyName.RememberCorrect = false;
            this.editFamilyName.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.emRFNone;
            this.editFamilyName.RoundingIncrement = 1E-08;
            this.editFamilyName.Separator = ".";
            // 
            // lblFamilyType
            // 
            resources.ApplyResources(this.lblFamilyType, "lblFamilyType");
            this.lblFamilyType.Name = "lblFamilyType";
            // 
            // lblFamilyName
            // 
            resources.ApplyResources(this.lblFamilyName, "lblFamilyName");
            this.lblFamilyName.Name = "lblFamilyName";
            this.lblFamilyName.UseWaitCursor = true;
            // 
            // lblShapeBwEq
            // 
            resources.ApplyResources(this.lblShapeBwEq, "lblShapeBwEq");
            this.lblShapeBwEq.Name = "lblShapeBwEq";
            // 
            // editShapeL
            // 
            this.editShapeL.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editShapeL.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editShapeL.CorrectValue = "";
            this.editShapeL.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.emCTNumber;
            this.editShapeL.Epsilon = 0D;
            this.editShapeL.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeL, "editShapeL");
            this.editShapeL.Name = "editShapeL";
            this.editShapeL.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.emODSetVisible;
            this.editShapeL.RangeMax = 0D;
            this.editShapeL.RangeMin = 0D;
            this.editShapeL.RememberCorrect = false;
            this.editShapeL.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.emRFNone;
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
            this.panel2.Controls.Add(this.lblShapeGw2Eq);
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
            // lblShapeGw2Eq
            // 
            resources.ApplyResources(this.lblShapeGw2Eq, "lblShapeGw2Eq");
            this.lblShapeGw2Eq.Name = "lblShapeGw2Eq";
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
            this.editShapeGw2.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.emCTNumber;
            this.editShapeGw2.Epsilon = 0D;
            this.editShapeGw2.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeGw2, "editShapeGw2");
            this.editShapeGw2.Name = "editShapeGw2";
            this.editShapeGw2.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.emODSetVisible;
            this.editShapeGw2.RangeMax = 0D;
            this.editShapeGw2.RangeMin = 0D;
            this.editShapeGw2.RememberCorrect = false;
            this.editShapeGw2.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.emRFNone;
            this.editShapeGw2.RoundingIncrement = 0.01D;
            this.editShapeGw2.Separator = ".";
            this.editShapeGw2.Tag = "UC_SectionDim";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblShapeGw1Sub);
            this.panel1.Controls.Add(this.lblShapeGw1Eq);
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
            // lblShapeGw1Eq
            // 
            resources.ApplyResources(this.lblShapeGw1Eq, "lblShapeGw1Eq");
            this.lblShapeGw1Eq.Name = "lblShapeGw1Eq";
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
            this.editShapeGw1.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.emCTNumber;
            this.editShapeGw1.Epsilon = 0D;
            this.editShapeGw1.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeGw1, "editShapeGw1");
            this.editShapeGw1.Name = "editShapeGw1";
            this.editShapeGw1.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.emODSetVisible;
            this.editShapeGw1.RangeMax = 0D;
            this.editShapeGw1.RangeMin = 0D;
            this.editShapeGw1.RememberCorrect = false;
            this.editShapeGw1.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.emRFNone;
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
            this.editShapeAlpha.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.emCTNumber;
            this.editShapeAlpha.Epsilon = 0D;
            this.editShapeAlpha.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeAlpha, "editShapeAlpha");
            this.editShapeAlpha.Name = "editShapeAlpha";
            this.editShapeAlpha.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.emODSetVisible;
            this.editShapeAlpha.RangeMax = 0D;
            this.editShapeAlpha.RangeMin = 0D;
            this.editShapeAlpha.RememberCorrect = false;
            this.editShapeAlpha.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.emRFNone;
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
            this.editShapeBeta.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.emCTNumber;
            this.editShapeBeta.Epsilon = 0D;
            this.editShapeBeta.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeBeta, "editShapeBeta");
            this.editShapeBeta.Name = "editShapeBeta";
            this.editShapeBeta.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.emODSetVisible;
            this.editShapeBeta.RangeMax = 0D;
            this.editShapeBeta.RangeMin = 0D;
            this.editShapeBeta.RememberCorrect = false;
            this.editShapeBeta.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.emRFNone;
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
            this.editShapeB.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.emCTNumber;
            this.editShapeB.Epsilon = 0D;
            this.editShapeB.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeB, "editShapeB");
            this.editShapeB.Name = "editShapeB";
            this.editShapeB.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.emODSetVisible;
            this.editShapeB.RangeMax = 0D;
            this.editShapeB.RangeMin = 0D;
            this.editShapeB.RememberCorrect = false;
            this.editShapeB.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.emRFNone;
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
            this.editShapeH.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.emCTNumber;
            this.editShapeH.Epsilon = 0D;
            this.editShapeH.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeH, "editShapeH");
            this.editShapeH.Name = "editShapeH";
            this.editShapeH.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.emODSetVisible;
            this.editShapeH.RangeMax = 0D;
            this.editShapeH.RangeMin = 0D;
            this.editShapeH.RememberCorrect = false;
            this.editShapeH.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.emRFNone;
            this.editShapeH.RoundingIncrement = 0.01D;
            this.editShapeH.Separator = ".";
            this.editShapeH.Tag = "UC_SectionDim";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblShapeBwSub);
            this.panel7.Controls.Add(this.lblShapeBwEq);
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
            this.editShapeBw.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.emCTNumber;
            this.editShapeBw.Epsilon = 0D;
            this.editShapeBw.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeBw, "editShapeBw");
            this.editShapeBw.Name = "editShapeBw";
            this.editShapeBw.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.emODSetVisible;
            this.editShapeBw.RangeMax = 0D;
            this.editShapeBw.RangeMin = 0D;
            this.editShapeBw.RememberCorrect = false;
            this.editShapeBw.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.emRFNone;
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
            // picGeom2
            // 
            this.picGeom2.BackColor = System.Drawing.Color.White;
            this.picGeom2.Image = Images.RwMode0000();
            resources.ApplyResources(this.picGeom2, "picGeom2");
            this.picGeom2.InitialImage = Images.RwMode0000();
            this.picGeom2.Name = "picGeom2";
            this.picGeom2.TabStop = false;
            // 
            // picGeomFoot
            // 
            this.picGeomFoot.BackColor = System.Drawing.Color.White;
            this.picGeomFoot.Image = Images.RwFoot01();
            resources.ApplyResources(this.picGeomFoot, "picGeomFoot");
            this.picGeomFoot.InitialImage = Images.RwFoot04();
            this.picGeomFoot.Name = "picGeomFoot";
            this.picGeomFoot.TabStop = false;
            // 
            // picGeom1
            // 
            this.picGeom1.BackColor = System.Drawing.Color.White;
            this.picGeom1.Image = Images.RwType01Big();
            resources.ApplyResources(this.picGeom1, "picGeom1");
            this.picGeom1.InitialImage = Images.RwType01Big();
            this.picGeom1.Name = "picGeom1";
            this.picGeom1.TabStop = false;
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
            this.editShapeGf1.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.emCTNumber;
            this.editShapeGf1.Epsilon = 0D;
            this.editShapeGf1.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeGf1, "editShapeGf1");
            this.editShapeGf1.Name = "editShapeGf1";
            this.editShapeGf1.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.emODSetVisible;
            this.editShapeGf1.RangeMax = 0D;
            this.editShapeGf1.RangeMin = 0D;
            this.editShapeGf1.RememberCorrect = false;
            this.editShapeGf1.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.emRFNone;
            this.editShapeGf1.RoundingIncrement = 0.01D;
            this.editShapeGf1.Separator = ".";
            this.editShapeGf1.Tag = "UC_SectionDim";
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
            this.editShapeGf2.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.emCTNumber;
            this.editShapeGf2.Epsilon = 0D;
            this.editShapeGf2.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeGf2, "editShapeGf2");
            this.editShapeGf2.Name = "editShapeGf2";
            this.editShapeGf2.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.emODSetVisible;
            this.editShapeGf2.RangeMax = 0D;
            this.editShapeGf2.RangeMin = 0D;
            this.editShapeGf2.RememberCorrect = false;
            this.editShapeGf2.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.emRFNone;
            this.editShapeGf2.RoundingIncrement = 0.01D;
            this.editShapeGf2.Separator = ".";
            this.editShapeGf2.Tag = "UC_SectionDim";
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
            this.editShapeGf3.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.emCTNumber;
            this.editShapeGf3.Epsilon = 0D;
            this.editShapeGf3.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeGf3, "editShapeGf3");
            this.editShapeGf3.Name = "editShapeGf3";
            this.editShapeGf3.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.emODSetVisible;
            this.editShapeGf3.RangeMax = 0D;
            this.editShapeGf3.RangeMin = 0D;
            this.editShapeGf3.RememberCorrect = false;
            this.editShapeGf3.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.emRFNone;
            this.editShapeGf3.RoundingIncrement = 0.01D;
            this.editShapeGf3.Separator = ".";
            this.editShapeGf3.Tag = "UC_SectionDim";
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
            this.editShapeGf4.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.emCTNumber;
            this.editShapeGf4.Epsilon = 0D;
            this.editShapeGf4.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeGf4, "editShapeGf4");
            this.editShapeGf4.Name = "editShapeGf4";
            this.editShapeGf4.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.emODSetVisible;
            this.editShapeGf4.RangeMax = 0D;
            this.editShapeGf4.RangeMin = 0D;
            this.editShapeGf4.RememberCorrect = false;
            this.editShapeGf4.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.emRFNone;
            this.editShapeGf4.RoundingIncrement = 0.01D;
            this.editShapeGf4.Separator = ".";
            this.editShapeGf4.Tag = "UC_SectionDim";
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
            this.editShapeHk.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.emCTNumber;
            this.editShapeHk.Epsilon = 0D;
            this.editShapeHk.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeHk, "editShapeHk");
            this.editShapeHk.Name = "editShapeHk";
            this.editShapeHk.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.emODSetVisible;
            this.editShapeHk.RangeMax = 0D;
            this.editShapeHk.RangeMin = 0D;
            this.editShapeHk.RememberCorrect = false;
            this.editShapeHk.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.emRFNone;
            this.editShapeHk.RoundingIncrement = 0.01D;
            this.editShapeHk.Separator = ".";
            this.editShapeHk.Tag = "UC_SectionDim";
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
            this.editShapeBk.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.emCTNumber;
            this.editShapeBk.Epsilon = 0D;
            this.editShapeBk.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeBk, "editShapeBk");
            this.editShapeBk.Name = "editShapeBk";
            this.editShapeBk.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.emODSetVisible;
            this.editShapeBk.RangeMax = 0D;
            this.editShapeBk.RangeMin = 0D;
            this.editShapeBk.RememberCorrect = false;
            this.editShapeBk.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.emRFNone;
            this.editShapeBk.RoundingIncrement = 0.01D;
            this.editShapeBk.Separator = ".";
            this.editShapeBk.Tag = "UC_SectionDim";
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
            this.editShapeGk.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.emCTNumber;
            this.editShapeGk.Epsilon = 0D;
            this.editShapeGk.InvalidCharacters = "";
            resources.ApplyResources(this.editShapeGk, "editShapeGk");
            this.editShapeGk.Name = "editShapeGk";
            this.editShapeGk.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.emODSetVisible;
            this.editShapeGk.RangeMax = 0D;
            this.editShapeGk.RangeMin = 0D;
            this.editShapeGk.RememberCorrect = false;
            this.editShapeGk.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.emRFNone;
            this.editShapeGk.RoundingIncrement = 0.01D;
            this.editShapeGk.Separator = ".";
            this.editShapeGk.Tag = "UC_SectionDim";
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
            resources.ApplyResources(this.grpFootGeom, "grpFootGeom");
            this.grpFootGeom.Name = "grpFootGeom";
            this.grpFootGeom.TabStop = false;
            // 
            // grpElement
            // 
            this.grpElement.Controls.Add(this.editLevel);
            this.grpElement.Controls.Add(this.lblLevel);
            this.grpElement.Controls.Add(this.editElementOffset);
            this.grpElement.Controls.Add(this.editCount);
            this.grpElement.Controls.Add(this.lblCount);
            this.grpElement.Controls.Add(this.lblElementOffset);
            this.grpElement.Controls.Add(this.lblElementOffsetSymbol);
            resources.ApplyResources(this.grpElement, "grpElement");
            this.grpElement.Name = "grpElement";
            this.grpElement.TabStop = false;
            // 
            // editLevel
            // 
            this.editLevel.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editLevel.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editLevel.CorrectValue = "";
            this.editLevel.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.emCTText;
            this.editLevel.Epsilon = 0D;
            this.editLevel.InvalidCharacters = "";
            resources.ApplyResources(this.editLevel, "editLevel");
            this.editLevel.Name = "editLevel";
            this.editLevel.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.emODSetVisible;
            this.editLevel.RangeMax = 0D;
            this.editLevel.RangeMin = 0D;
            this.editLevel.RememberCorrect = false;
            this.editLevel.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.emRFNone;
            this.editLevel.RoundingIncrement = 1E-08;
            this.editLevel.Separator = ".";
            this.editLevel.Tag = "UC_Text";
            // 
            // lblLevel
            // 
            resources.ApplyResources(this.lblLevel, "lblLevel");
            this.lblLevel.Name = "lblLevel";
            // 
            // editCount
            // 
            this.editCount.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editCount.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editCount.CorrectValue = "";
            this.editCount.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.emCTNumber;
            this.editCount.Epsilon = 0D;
            this.editCount.InvalidCharacters = "";
            resources.ApplyResources(this.editCount, "editCount");
            this.editCount.Name = "editCount";
            this.editCount.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.emODSetVisible;
            this.editCount.RangeMax = 0D;
            this.editCount.RangeMin = 0D;
            this.editCount.RememberCorrect = false;
            this.editCount.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.emRFNone;
            this.editCount.RoundingIncrement = 0.01D;
            this.editCount.Separator = ",";
            this.editCount.Tag = "UC_Number";
            // 
            // editElementOffset
            // 
            this.editElementOffset.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editElementOffset.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editElementOffset.CorrectValue = "";
            this.editElementOffset.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.emCTNumber;
            this.editElementOffset.Epsilon = 0D;
            this.editElementOffset.InvalidCharacters = "";
            resources.ApplyResources(this.editElementOffset, "editElementOffset");
            this.editElementOffset.Name = "editElementOffset";
            this.editElementOffset.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.emODSetVisible;
            this.editElementOffset.RangeMax = 0D;
            this.editElementOffset.RangeMin = 0D;
            this.editElementOffset.RememberCorrect = false;
            this.editElementOffset.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.emRFNone;
            this.editElementOffset.RoundingIncrement = 0.01D;
            this.editElementOffset.Separator = ",";
            this.editElementOffset.Tag = "UC_StructureDim";
            // 
            // lblCount
            // 
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.Name = "lblCount";
            // 
            // lblElementOffset
            // 
            resources.ApplyResources(this.lblElementOffset, "lblElementOffset");
            this.lblElementOffset.Name = "lblElementOffset";
            // 
            // lblElementOffsetSymbol
            // 
            resources.ApplyResources(this.lblElementOffsetSymbol, "lblElementOffsetSymbol");
            this.lblElementOffsetSymbol.Name = "lblElementOffsetSymbol";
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
            // chkSaveDataOnly
            // 
            resources.ApplyResources(this.chkSaveDataOnly, "chkSaveDataOnly");
            this.chkSaveDataOnly.Name = "chkSaveDataOnly";
            this.chkSaveDataOnly.UseVisualStyleBackColor = true;
            // 
            // UserControlGeom
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkSaveDataOnly);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.grpElement);
            this.Controls.Add(this.grpFootGeom);
            this.Controls.Add(this.grpWallGeom);
            this.Controls.Add(this.grpIdentyfication);
            this.Name = "UserControlGeom";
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
            ((System.ComponentModel.ISupportInitialize)(this.picGeom2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGeomFoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGeom1)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.grpFootGeom.ResumeLayout(false);
            this.grpElement.ResumeLayout(false);
            this.grpElement.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        private PictureBox picGeom1;
        private GroupBox grpIdentyfication;        
        private EditBox editFamilyType;
        private EditBox editFamilyName;
        private Label lblFamilyType;
        private Label lblFamilyName;
        private Label lblShapeBwEq;
        private EditBox editShapeL;
        private GroupBox grpWallGeom;
        private Label lblShapeA;
        private EditBox editShapeAlpha;
        private Label lblShapeBeta;
        private EditBox editShapeBeta;
        private Label lblShapeB;
        private EditBox editShapeB;
        private Label lblShapeH;
        private EditBox editShapeH;
        private Panel panel7;
        private Label lblShapeBwSub;
        private Label lblShapeBw;
        private EditBox editShapeBw;
        private Label lblShapeL;
        private GroupBox grpFootGeom;
        private PictureBox picGeom2;
        private PictureBox picGeomFoot;
        private Panel panel4;
        private Label lblShapeGf1Sub;
        private Label lblShapeGf1Eq;
        private Label lblShapeGf1;
        private EditBox editShapeGf1;
        private Panel panel3;
        private Label lblShapeGf2Sub;
        private Label lblShapeGf2Eq;
        private Label lblShapeGf2;
        private EditBox editShapeGf2;
        private Panel panel6;
        private Label lblShapeGf3Sub;
        private Label lblShapeGf3Eq;
        private Label lblShapeGf3;
        private EditBox editShapeGf3;
        private Panel panel5;
        private Label lblShapeGf4Sub;
        private Label lblShapeGf4Eq;
        private Label lblShapeGf4;
        private EditBox editShapeGf4;
        private Panel panel11;
        private Label lblShapeHkSub;
        private Label lblShapeHkEq;
        private Label lblShapeHk;
        private EditBox editShapeHk;
        private Panel panel10;
        private Label lblShapeBkSub;
        private Label lblShapeBkEq;
        private Label lblShapeBk;
        private EditBox editShapeBk;
        private Panel panel9;
        private Label lblShapeGkSub;
        private Label lblShapeGkEq;
        private Label lblShapeGk;
        private EditBox editShapeGk;
        private GroupBox grpElement;
        private EditBox editLevel;
        private Label lblLevel;
        private EditBox editCount;
        private EditBox editElementOffset;
        private Label lblCount;
        private Label lblElementOffset;
        private Label lblElementOffsetSymbol;
        private CheckBox chkSaveDataOnly;
        private Panel panel1;
        private Label lblShapeGw1Sub;
        private Label lblShapeGw1Eq;
        private Label lblShapeGw1;
        private EditBox editShapeGw1;
        private Panel panel2;
        private Label lblShapeGw2Sub;
        private Label lblShapeGw2Eq;
        private Label lblShapeGw2;
        private EditBox editShapeGw2;
        private Panel panel8;

        #endregion

        #endregion


        #region Private - Event

        private void OnLoad()
        {
        }

        private void SetShape(int kind)
        {
            var shape = kind;
            switch (shape)
            {
                case 1:
                    picGeom1.Image = Images.RwType01Big();
                    break;
                case 2:
                    picGeom1.Image = Images.RwType02Big();
                    break;
                case 3:
                    picGeom1.Image = Images.RwType03Big();
                    break;
                case 4:
                    picGeom1.Image = Images.RwType04Big();
                    break;
            }
        }

        private void SetFooting(bool isReversed, bool isClosed)
        {
            if (!isReversed && !isClosed)
            {
                picGeom2.Image = Images.RwMode0000();
                return;
            }
            if (isReversed && !isClosed)
            {
                picGeom2.Image = Images.RwMode0100();
                return;
            }
            if (!isReversed && isClosed)
            {
                picGeom2.Image = Images.RwMode0001();
                return;
            }
            picGeom2.Image = Images.RwMode0101();
        }

        private void SetFootingElevation(int count, bool hasDrainage)
        {
            int footing;

            if (!hasDrainage)
            {
                footing = count;
                switch (footing)
                {
                    case 1:
                        picGeomFoot.Image = Images.RwFoot01();
                        break;
                    case 2:
                        picGeomFoot.Image = Images.RwFoot02();
                        break;
                }
            }
            else
            {
                footing = count;
                switch (footing)
                {
                    case 1:
                        picGeomFoot.Image = Images.RwFoot03();
                        break;
                    case 2:
                        picGeomFoot.Image = Images.RwFoot04();
                        break;
                }
            }
        }

        private void OnEnabled()
        {
            DisableControls(Controls);

            var parameters = data.WallGeometry.Wall;

            SetShape(parameters.Kind);
            SetFooting(
                parameters.IsReversed,
                parameters.IsClosed);
            SetFootingElevation(
                parameters.Count,
                parameters.HasDrainage);
        }
        #endregion


        #region Private - Service

        /// <summary>   Disables all controls described by controlCollection recursively. </summary>
        ///
        /// <param name="Controls"> The controls. </param>
        private void DisableControls(Control.ControlCollection Controls)
        {
            foreach (Control Control in Controls)
            {
                var EditBox = Control as EditBox;
                if (EditBox != null)
                {
                    EditBox.Enabled = false;
                }

                if (Control.Controls.Count > 0)
                {
                    DisableControls(Control.Controls);
                }
            }
        }

        /// <summary>   Enable errors. </summary>
        ///
        /// <param name="Controls"> The controls. </param>
        private void EnableErrors(Control.ControlCollection Controls)
        {
            foreach (Control Control in Controls)
            {
                var Panel = Control as Panel;
                if (Panel != null)
                {
                    foreach (Control ControlChild in Panel.Controls)
                    {
                        var editbox = ControlChild as EditBox;
                        if (editbox != null && editbox.GetValue() == 0)
                        {
                            ControlStateHelper.ControlHelper.SetControlsEnabled(Panel.Controls, false);
                        }
                    }
                }

                if (Control.Controls.Count > 0)
                {
                    EnableErrors(Control.Controls);
                }
            }
        }
        #endregion
    }
}
