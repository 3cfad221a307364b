/*
 * Shows the pile cap geometry and its saved catalog selection as a mostly read-only WinForms
 * panel. LoadFromModel reads the extension's reinforcement data and registers 17 edit boxes with a
 * ControlBinder under indices 0 to 16. It fills those boxes from the catalog snapshot and the
 * geometry fields, then picks a diagram from the pile shape, reinforcement type and pile count. It
 * then greys out panels whose box holds zero and disables every edit box. SaveToModel writes back
 * only the checkbox, so the constructor and LoadFromModel must run before the control is used.
 */
using REX.Common;
using REX.DReinfPileCap;
using REX.DReinfPileCap.Resources.Images;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PileCapGeometry
{
    /// <summary>
    /// Geometry page hosted by the pile cap extension; its values come from and go back to the
    /// extension's reinforcement data.
    /// </summary>
    internal class PileCapGeometryControl : REXExtensionControl
    {
        /// <summary>
        /// The controls must exist before LoadFromModel runs, because every field it touches is
        /// created by InitializeComponent.
        /// </summary>
        public PileCapGeometryControl(REXExtension Ext)
            : base(Ext)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Casts the owning extension to PileCapExtension; a different extension type would throw
        /// InvalidCastException here.
        /// </summary>
        public void RegisterWithHost()
        {
            ControlHelper.RegisterControl((PileCapExtension)this.ThisExtension, this);
        }

        /// <summary>
        /// Fills every box first and only then adjusts panels and disables boxes, because
        /// UpdateEmptyPanels reads the values the binder has just set.
        /// </summary>
        public void LoadFromModel()
        {
            PileCapExtension extension = (PileCapExtension)this.ThisExtension;
            this.reinforcementData = extension.GetReinforcementData();
            // The count 17 matches the indices 0 to 16 registered below.
            this.binder = new ControlBinder(extension, 17, extension.ThisApplication.Context2.Product.Type);
            // The as cast yields null when ItemLists is some other type; the name, detail,
            // material, index and spacing boxes are then left unset.
            PileCapReinforcement4.PileCapReinforcementData.CatalogSnapshot snapshot = this.reinforcementData.ItemLists as PileCapReinforcement4.PileCapReinforcementData.CatalogSnapshot;
            // Binder indices do not follow box numbers: 2 is editBox14, 11 is editBox12, 12 is
            // editBox13, 13 is editBox15, 14 is editBox11, and 15 and 16 are editBox16 and
            // editBox17.
            this.binder.AddEditBox(0, this.editBox1);
            this.binder.AddEditBox(1, this.editBox2);
            this.binder.AddEditBox(2, this.editBox14);
            this.binder.AddEditBox(3, this.editBox3);
            this.binder.AddEditBox(4, this.editBox4);
            this.binder.AddEditBox(5, this.editBox5);
            this.binder.AddEditBox(6, this.editBox6);
            this.binder.AddEditBox(7, this.editBox7);
            this.binder.AddEditBox(8, this.editBox8);
            this.binder.AddEditBox(9, this.editBox9);
            this.binder.AddEditBox(10, this.editBox10);
            this.binder.AddEditBox(11, this.editBox12);
            this.binder.AddEditBox(12, this.editBox13);
            this.binder.AddEditBox(13, this.editBox15);
            this.binder.AddEditBox(14, this.editBox11);
            this.binder.AddEditBox(15, this.editBox16);
            this.binder.AddEditBox(16, this.editBox17);
            if (snapshot != null)
            {
                this.binder.SetText(0, snapshot.SavedName);
                this.binder.SetText(1, snapshot.SavedDetail);
                this.binder.SetText(2, snapshot.SavedMaterial);
                this.binder.SetValue(11, snapshot.SavedIndex);
                this.binder.SetValue(13, snapshot.SavedSpacing);
                // This switches the on-disable behaviour of the index 2 box from NoAction to Zero.
                // That matters because DisableEditBoxes later disables every edit box.
                if (!snapshot.IsSavedActive)
                {
                    this.editBox14.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Zero;
                }
                if (!snapshot.IsSavedDefault)
                {
                    this.editBox15.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Zero;
                }
            }
            // This writes into the shared model, not just the display. With mesh-only types,
            // SectSx and SectSy are stored as 0, so boxes 6 and 9 show 0 and their panels are
            // greyed out below.
            if (this.reinforcementData.PileCapGeometry.ReinfType == TypePileCap.RectangleOnlyMesh || this.reinforcementData.PileCapGeometry.ReinfType == TypePileCap.TriangleOnlyMesh)
            {
                this.reinforcementData.PileCapGeometry.SectSy = 0.0;
                this.reinforcementData.PileCapGeometry.SectSx = 0.0;
            }
            this.binder.SetValue(3, this.reinforcementData.PileCapGeometry.SectB);
            this.binder.SetValue(4, this.reinforcementData.PileCapGeometry.SectL);
            this.binder.SetValue(5, this.reinforcementData.PileCapGeometry.SectLx);
            this.binder.SetValue(6, this.reinforcementData.PileCapGeometry.SectSx);
            this.binder.SetValue(7, this.reinforcementData.PileCapGeometry.SectRx);
            this.binder.SetValue(8, this.reinforcementData.PileCapGeometry.SectLy);
            this.binder.SetValue(9, this.reinforcementData.PileCapGeometry.SectSy);
            this.binder.SetValue(10, this.reinforcementData.PileCapGeometry.SectRy);
            // A nonzero SectRc fills both column boxes. Example: SectRc 0.3 gives 0.3 and 0.3.
            // With SectRc 0, SectHc 0.5 and SectBc 0.4, the boxes get 0.5 and 0.4.
            double columnHeight = this.reinforcementData.PileCapGeometry.SectRc;
            double columnWidth = this.reinforcementData.PileCapGeometry.SectRc;
            if (columnHeight == 0.0)
            {
                columnHeight = this.reinforcementData.PileCapGeometry.SectHc;
            }
            if (columnWidth == 0.0)
            {
                columnWidth = this.reinforcementData.PileCapGeometry.SectBc;
            }
            // Index 14 is editBox11 in groupBox4. It sits outside any Panel, so a zero here never
            // greys out anything.
            this.binder.SetValue(14, this.reinforcementData.PileCapGeometry.SectH);
            this.binder.SetValue(15, columnHeight);
            this.binder.SetValue(16, columnWidth);
            this.binder.SetValue(12, this.reinforcementData.PileCapGeometry.PileCount);
            this.checkBox1.Checked = this.reinforcementData.IsDetailed;
            // UpdatePicture uses only the model fields, so its place in the order is free.
            // UpdateEmptyPanels must run after the SetValue calls, and DisableEditBoxes then
            // disables boxes in every panel, greyed out or not.
            this.UpdatePicture();
            this.UpdateEmptyPanels(base.Controls);
            this.DisableEditBoxes(base.Controls);
            // For circular piles the second dimension panel is hidden and the label beside
            // editBox16 is relabelled "r".
            if (this.reinforcementData.PileCapGeometry.PileType == TypePile.Circle)
            {
                ControlHelper.SetVisible(this.panel7.Controls, false);
                this.label31.Text = "r";
            }
        }

        /// <summary>
        /// Only IsDetailed is stored. The edit boxes are disabled and never read back, so geometry
        /// edits cannot reach the model from this page.
        /// </summary>
        public void SaveToModel()
        {
            PileCapExtension extension = (PileCapExtension)this.ThisExtension;
            // Fetches the data again from the extension instead of using the cached
            // reinforcementData field.
            extension.GetReinforcementData().IsDetailed = this.checkBox1.Checked;
        }

        /// <summary>
        /// The first matching rule wins. RectangleAllReinf with exactly 4 piles reuses the
        /// RectangleCrossAut image, and any other count gets the next image. The mesh-only types
        /// choose between images on zero versus nonzero PileCount. When the pile count is zero,
        /// both branches use GeomIcon14 or GeomIcon24. Any unmatched ReinfType leaves the previous
        /// background image in place.
        /// </summary>
        private void UpdatePicture()
        {
            if (this.reinforcementData.PileCapGeometry.PileType == TypePile.Circle)
            {
                if (this.reinforcementData.PileCapGeometry.ReinfType == TypePileCap.RectangleCrossAut)
                {
                    this.pictureBox2.BackgroundImage = Images.GeomIcon11();
                    return;
                }
                if (this.reinforcementData.PileCapGeometry.ReinfType == TypePileCap.RectangleAllReinf && this.reinforcementData.PileCapGeometry.PileCount == 4)
                {
                    this.pictureBox2.BackgroundImage = Images.GeomIcon11();
                    return;
                }
                if (this.reinforcementData.PileCapGeometry.ReinfType == TypePileCap.RectangleAllReinf)
                {
                    this.pictureBox2.BackgroundImage = Images.GeomIcon12();
                    return;
                }
                if (this.reinforcementData.PileCapGeometry.ReinfType == TypePileCap.RectangleOnlyMesh && this.reinforcementData.PileCapGeometry.PileCount != 0)
                {
                    this.pictureBox2.BackgroundImage = Images.GeomIcon13();
                    return;
                }
                if (this.reinforcementData.PileCapGeometry.ReinfType == TypePileCap.RectangleOnlyMesh && this.reinforcementData.PileCapGeometry.PileCount == 0)
                {
                    this.pictureBox2.BackgroundImage = Images.GeomIcon14();
                    return;
                }
                if (this.reinforcementData.PileCapGeometry.ReinfType == TypePileCap.TriangleAllReinf)
                {
                    this.pictureBox2.BackgroundImage = Images.GeomIcon21();
                    return;
                }
                if (this.reinforcementData.PileCapGeometry.ReinfType == TypePileCap.TriangleOnlyMesh && this.reinforcementData.PileCapGeometry.PileCount != 0)
                {
                    this.pictureBox2.BackgroundImage = Images.GeomIcon22();
                    return;
                }
                if (this.reinforcementData.PileCapGeometry.ReinfType == TypePileCap.TriangleOnlyMesh && this.reinforcementData.PileCapGeometry.PileCount == 0)
                {
                    this.pictureBox2.BackgroundImage = Images.GeomIcon24();
                    return;
                }
            }
            else
            {
                if (this.reinforcementData.PileCapGeometry.ReinfType == TypePileCap.RectangleCrossAut)
                {
                    this.pictureBox2.BackgroundImage = Images.GeomRectIcon11();
                    return;
                }
                if (this.reinforcementData.PileCapGeometry.ReinfType == TypePileCap.RectangleAllReinf && this.reinforcementData.PileCapGeometry.PileCount == 4)
                {
                    this.pictureBox2.BackgroundImage = Images.GeomRectIcon11();
                    return;
                }
                if (this.reinforcementData.PileCapGeometry.ReinfType == TypePileCap.RectangleAllReinf)
                {
                    this.pictureBox2.BackgroundImage = Images.GeomRectIcon12();
                    return;
                }
                if (this.reinforcementData.PileCapGeometry.ReinfType == TypePileCap.RectangleOnlyMesh && this.reinforcementData.PileCapGeometry.PileCount != 0)
                {
                    this.pictureBox2.BackgroundImage = Images.GeomRectIcon13();
                    return;
                }
                if (this.reinforcementData.PileCapGeometry.ReinfType == TypePileCap.RectangleOnlyMesh && this.reinforcementData.PileCapGeometry.PileCount == 0)
                {
                    this.pictureBox2.BackgroundImage = Images.GeomIcon14();
                    return;
                }
                if (this.reinforcementData.PileCapGeometry.ReinfType == TypePileCap.TriangleAllReinf)
                {
                    this.pictureBox2.BackgroundImage = Images.GeomRectIcon21();
                    return;
                }
                if (this.reinforcementData.PileCapGeometry.ReinfType == TypePileCap.TriangleOnlyMesh && this.reinforcementData.PileCapGeometry.PileCount != 0)
                {
                    this.pictureBox2.BackgroundImage = Images.GeomRectIcon22();
                    return;
                }
                if (this.reinforcementData.PileCapGeometry.ReinfType == TypePileCap.TriangleOnlyMesh && this.reinforcementData.PileCapGeometry.PileCount == 0)
                {
                    this.pictureBox2.BackgroundImage = Images.GeomIcon24();
                }
            }
        }

        /// <summary>
        /// Walks the tree depth first and disables only EditBox instances. The checkbox and labels
        /// keep their state, so the checkbox stays editable for SaveToModel.
        /// </summary>
        private void DisableEditBoxes(Control.ControlCollection controls)
        {
            foreach (object obj in controls)
            {
                Control control = (Control)obj;
                Autodesk.REX.Controls.CREXEditbox.EditBox editBox = control as Autodesk.REX.Controls.CREXEditbox.EditBox;
                if (editBox != null)
                {
                    editBox.Enabled = false;
                }
                if (control.Controls.Count > 0)
                {
                    this.DisableEditBoxes(control.Controls);
                }
            }
        }

        /// <summary>
        /// Checks only the direct EditBox children of each Panel. If any of them reads exactly 0.0,
        /// every control in that panel is disabled. GroupBox is not a Panel, so boxes placed
        /// straight in a group box never trigger this. Nested panels are reached by the recursion
        /// at the end of the loop.
        /// </summary>
        private void UpdateEmptyPanels(Control.ControlCollection controls)
        {
            foreach (object obj in controls)
            {
                Control control = (Control)obj;
                Panel panel = control as Panel;
                if (panel != null)
                {
                    foreach (object obj2 in panel.Controls)
                    {
                        Control control2 = (Control)obj2;
                        Autodesk.REX.Controls.CREXEditbox.EditBox editBox = control2 as Autodesk.REX.Controls.CREXEditbox.EditBox;
                        // Exact comparison: both -0.0 and 0.0 match, but a tiny nonzero value such
                        // as 1E-09 does not.
                        if (editBox != null && editBox.GetValue() == 0.0)
                        {
                            ControlHelper.SetEnabled(panel.Controls, false);
                        }
                    }
                }
                if (control.Controls.Count > 0)
                {
                    this.UpdateEmptyPanels(control.Controls);
                }
            }
        }

        /// <summary>
        /// Releases the components container when disposing explicitly and it is not null, then
        /// defers to the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and takes text, position and size from the resource file through
        /// ApplyResources. Layout stays suspended until every child is added, so each container
        /// lays out once at the end. The index 2 box and editBox1 and editBox2 are PositiveNumber
        /// with a 1E-08 rounding step; the other edit boxes are Number with a 0.01 step.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(PileCapGeometryControl));
            this.pictureBox2 = new PictureBox();
            this.groupBox3 = new GroupBox();
            this.editBox2 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBox1 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.panel6 = new Panel();
            this.label22 = new Label();
            this.label18 = new Label();
            this.label10 = new Label();
            this.editBox10 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.panel5 = new Panel();
            this.label20 = new Label();
            this.label17 = new Label();
            this.label9 = new Label();
            this.editBox9 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.panel4 = new Panel();
            this.label14 = new Label();
            this.label13 = new Label();
            this.label8 = new Label();
            this.editBox8 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.panel3 = new Panel();
            this.label21 = new Label();
            this.label16 = new Label();
            this.label12 = new Label();
            this.editBox7 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.panel2 = new Panel();
            this.label19 = new Label();
            this.label15 = new Label();
            this.label11 = new Label();
            this.editBox6 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.panel1 = new Panel();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.editBox5 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label4 = new Label();
            this.editBox4 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label3 = new Label();
            this.editBox3 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label27 = new Label();
            this.editBox11 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.groupBox2 = new GroupBox();
            this.label28 = new Label();
            this.editBox13 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBox14 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBox15 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBox12 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label23 = new Label();
            this.label24 = new Label();
            this.label25 = new Label();
            this.label26 = new Label();
            this.groupBox4 = new GroupBox();
            this.panel8 = new Panel();
            this.label32 = new Label();
            this.label31 = new Label();
            this.label29 = new Label();
            this.editBox16 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.panel7 = new Panel();
            this.label34 = new Label();
            this.label33 = new Label();
            this.editBox17 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label30 = new Label();
            this.checkBox1 = new CheckBox();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            base.SuspendLayout();
            this.pictureBox2.BackColor = Color.Transparent;
            this.pictureBox2.BorderStyle = BorderStyle.FixedSingle;
            componentResourceManager.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.groupBox3.Controls.Add(this.editBox2);
            this.groupBox3.Controls.Add(this.editBox1);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            componentResourceManager.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.editBox2.ColorBackgroundDisabled = SystemColors.Control;
            this.editBox2.ColorBackgroundStandard = SystemColors.Window;
            this.editBox2.CorrectValue = "";
            this.editBox2.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.PositiveNumber;
            this.editBox2.Epsilon = 0.0;
            this.editBox2.InvalidCharacters = "";
            componentResourceManager.ApplyResources(this.editBox2, "editBox2");
            this.editBox2.Name = "editBox2";
            this.editBox2.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoAction;
            this.editBox2.RangeMax = 0.0;
            this.editBox2.RangeMin = 0.0;
            this.editBox2.RememberCorrect = false;
            this.editBox2.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Standard;
            this.editBox2.RoundingIncrement = 1E-08;
            this.editBox2.Separator = ".";
            this.editBox1.ColorBackgroundDisabled = SystemColors.Control;
            this.editBox1.ColorBackgroundStandard = SystemColors.Window;
            this.editBox1.CorrectValue = "";
            this.editBox1.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.PositiveNumber;
            this.editBox1.Epsilon = 0.0;
            this.editBox1.InvalidCharacters = "";
            componentResourceManager.ApplyResources(this.editBox1, "editBox1");
            this.editBox1.Name = "editBox1";
            this.editBox1.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoAction;
            this.editBox1.RangeMax = 0.0;
            this.editBox1.RangeMin = 0.0;
            this.editBox1.RememberCorrect = false;
            this.editBox1.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Standard;
            this.editBox1.RoundingIncrement = 1E-08;
            this.editBox1.Separator = ".";
            componentResourceManager.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            componentResourceManager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.UseWaitCursor = true;
            this.groupBox1.Controls.Add(this.panel6);
            this.groupBox1.Controls.Add(this.panel5);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.editBox4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.editBox3);
            componentResourceManager.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.panel6.Controls.Add(this.label22);
            this.panel6.Controls.Add(this.label18);
            this.panel6.Controls.Add(this.label10);
            this.panel6.Controls.Add(this.editBox10);
            componentResourceManager.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            componentResourceManager.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            componentResourceManager.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            componentResourceManager.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            componentResourceManager.ApplyResources(this.editBox10, "editBox10");
            this.editBox10.ColorBackgroundDisabled = SystemColors.Control;
            this.editBox10.ColorBackgroundStandard = SystemColors.Window;
            this.editBox10.CorrectValue = "";
            this.editBox10.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editBox10.Epsilon = 0.0;
            this.editBox10.InvalidCharacters = "";
            this.editBox10.Name = "editBox10";
            this.editBox10.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoAction;
            this.editBox10.RangeMax = 0.0;
            this.editBox10.RangeMin = 0.0;
            this.editBox10.RememberCorrect = false;
            this.editBox10.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Standard;
            this.editBox10.RoundingIncrement = 0.01;
            this.editBox10.Separator = ".";
            this.editBox10.Tag = "UC_SectionDim";
            this.panel5.Controls.Add(this.label20);
            this.panel5.Controls.Add(this.label17);
            this.panel5.Controls.Add(this.label9);
            this.panel5.Controls.Add(this.editBox9);
            componentResourceManager.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            componentResourceManager.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            componentResourceManager.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            componentResourceManager.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            componentResourceManager.ApplyResources(this.editBox9, "editBox9");
            this.editBox9.ColorBackgroundDisabled = SystemColors.Control;
            this.editBox9.ColorBackgroundStandard = SystemColors.Window;
            this.editBox9.CorrectValue = "";
            this.editBox9.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editBox9.Epsilon = 0.0;
            this.editBox9.InvalidCharacters = "";
            this.editBox9.Name = "editBox9";
            this.editBox9.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoAction;
            this.editBox9.RangeMax = 0.0;
            this.editBox9.RangeMin = 0.0;
            this.editBox9.RememberCorrect = false;
            this.editBox9.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Standard;
            this.editBox9.RoundingIncrement = 0.01;
            this.editBox9.Separator = ".";
            this.editBox9.Tag = "UC_SectionDim";
            this.panel4.Controls.Add(this.label14);
            this.panel4.Controls.Add(this.label13);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.editBox8);
            componentResourceManager.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            componentResourceManager.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            componentResourceManager.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            componentResourceManager.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            componentResourceManager.ApplyResources(this.editBox8, "editBox8");
            this.editBox8.ColorBackgroundDisabled = SystemColors.Control;
            this.editBox8.ColorBackgroundStandard = SystemColors.Window;
            this.editBox8.CorrectValue = "";
            this.editBox8.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editBox8.Epsilon = 0.0;
            this.editBox8.InvalidCharacters = "";
            this.editBox8.Name = "editBox8";
            this.editBox8.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoAction;
            this.editBox8.RangeMax = 0.0;
            this.editBox8.RangeMin = 0.0;
            this.editBox8.RememberCorrect = false;
            this.editBox8.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Standard;
            this.editBox8.RoundingIncrement = 0.01;
            this.editBox8.Separator = ".";
            this.editBox8.Tag = "UC_SectionDim";
            this.panel3.Controls.Add(this.label21);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.editBox7);
            componentResourceManager.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            componentResourceManager.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            componentResourceManager.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            componentResourceManager.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            componentResourceManager.ApplyResources(this.editBox7, "editBox7");
            this.editBox7.ColorBackgroundDisabled = SystemColors.Control;
            this.editBox7.ColorBackgroundStandard = SystemColors.Window;
            this.editBox7.CorrectValue = "";
            this.editBox7.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editBox7.Epsilon = 0.0;
            this.editBox7.InvalidCharacters = "";
            this.editBox7.Name = "editBox7";
            this.editBox7.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoAction;
            this.editBox7.RangeMax = 0.0;
            this.editBox7.RangeMin = 0.0;
            this.editBox7.RememberCorrect = false;
            this.editBox7.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Standard;
            this.editBox7.RoundingIncrement = 0.01;
            this.editBox7.Separator = ".";
            this.editBox7.Tag = "UC_SectionDim";
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.editBox6);
            componentResourceManager.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            componentResourceManager.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            componentResourceManager.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            componentResourceManager.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            componentResourceManager.ApplyResources(this.editBox6, "editBox6");
            this.editBox6.ColorBackgroundDisabled = SystemColors.Control;
            this.editBox6.ColorBackgroundStandard = SystemColors.Window;
            this.editBox6.CorrectValue = "";
            this.editBox6.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editBox6.Epsilon = 0.0;
            this.editBox6.InvalidCharacters = "";
            this.editBox6.Name = "editBox6";
            this.editBox6.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoAction;
            this.editBox6.RangeMax = 0.0;
            this.editBox6.RangeMin = 0.0;
            this.editBox6.RememberCorrect = false;
            this.editBox6.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Standard;
            this.editBox6.RoundingIncrement = 0.01;
            this.editBox6.Separator = ".";
            this.editBox6.Tag = "UC_SectionDim";
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.editBox5);
            componentResourceManager.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            componentResourceManager.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            componentResourceManager.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            componentResourceManager.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            componentResourceManager.ApplyResources(this.editBox5, "editBox5");
            this.editBox5.ColorBackgroundDisabled = SystemColors.Control;
            this.editBox5.ColorBackgroundStandard = SystemColors.Window;
            this.editBox5.CorrectValue = "";
            this.editBox5.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editBox5.Epsilon = 0.0;
            this.editBox5.InvalidCharacters = "";
            this.editBox5.Name = "editBox5";
            this.editBox5.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoAction;
            this.editBox5.RangeMax = 0.0;
            this.editBox5.RangeMin = 0.0;
            this.editBox5.RememberCorrect = false;
            this.editBox5.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Standard;
            this.editBox5.RoundingIncrement = 0.01;
            this.editBox5.Separator = ".";
            this.editBox5.Tag = "UC_SectionDim";
            componentResourceManager.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            componentResourceManager.ApplyResources(this.editBox4, "editBox4");
            this.editBox4.ColorBackgroundDisabled = SystemColors.Control;
            this.editBox4.ColorBackgroundStandard = SystemColors.Window;
            this.editBox4.CorrectValue = "";
            this.editBox4.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editBox4.Epsilon = 0.0;
            this.editBox4.InvalidCharacters = "";
            this.editBox4.Name = "editBox4";
            this.editBox4.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoAction;
            this.editBox4.RangeMax = 0.0;
            this.editBox4.RangeMin = 0.0;
            this.editBox4.RememberCorrect = false;
            this.editBox4.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Standard;
            this.editBox4.RoundingIncrement = 0.01;
            this.editBox4.Separator = ".";
            this.editBox4.Tag = "UC_SectionDim";
            componentResourceManager.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            componentResourceManager.ApplyResources(this.editBox3, "editBox3");
            this.editBox3.ColorBackgroundDisabled = SystemColors.Control;
            this.editBox3.ColorBackgroundStandard = SystemColors.Window;
            this.editBox3.CorrectValue = "";
            this.editBox3.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editBox3.Epsilon = 0.0;
            this.editBox3.InvalidCharacters = "";
            this.editBox3.Name = "editBox3";
            this.editBox3.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoAction;
            this.editBox3.RangeMax = 0.0;
            this.editBox3.RangeMin = 0.0;
            this.editBox3.RememberCorrect = false;
            this.editBox3.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Standard;
            this.editBox3.RoundingIncrement = 0.01;
            this.editBox3.Separator = ".";
            this.editBox3.Tag = "UC_SectionDim";
            componentResourceManager.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            componentResourceManager.ApplyResources(this.editBox11, "editBox11");
            this.editBox11.ColorBackgroundDisabled = SystemColors.Control;
            this.editBox11.ColorBackgroundStandard = SystemColors.Window;
            this.editBox11.CorrectValue = "";
            this.editBox11.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editBox11.Epsilon = 0.0;
            this.editBox11.InvalidCharacters = "";
            this.editBox11.Name = "editBox11";
            this.editBox11.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoAction;
            this.editBox11.RangeMax = 0.0;
            this.editBox11.RangeMin = 0.0;
            this.editBox11.RememberCorrect = false;
            this.editBox11.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Standard;
            this.editBox11.RoundingIncrement = 0.01;
            this.editBox11.Separator = ".";
            this.editBox11.Tag = "UC_SectionDim";
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.editBox13);
            this.groupBox2.Controls.Add(this.editBox14);
            this.groupBox2.Controls.Add(this.editBox15);
            this.groupBox2.Controls.Add(this.editBox12);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label26);
            componentResourceManager.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            componentResourceManager.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            componentResourceManager.ApplyResources(this.editBox13, "editBox13");
            this.editBox13.ColorBackgroundDisabled = SystemColors.Control;
            this.editBox13.ColorBackgroundStandard = SystemColors.Window;
            this.editBox13.CorrectValue = "";
            this.editBox13.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editBox13.Epsilon = 0.0;
            this.editBox13.InvalidCharacters = "";
            this.editBox13.Name = "editBox13";
            this.editBox13.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoAction;
            this.editBox13.RangeMax = 0.0;
            this.editBox13.RangeMin = 0.0;
            this.editBox13.RememberCorrect = false;
            this.editBox13.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Standard;
            this.editBox13.RoundingIncrement = 0.01;
            this.editBox13.Separator = ".";
            this.editBox13.Tag = "UC_Number";
            componentResourceManager.ApplyResources(this.editBox14, "editBox14");
            this.editBox14.ColorBackgroundDisabled = SystemColors.Control;
            this.editBox14.ColorBackgroundStandard = SystemColors.Window;
            this.editBox14.CorrectValue = "";
            this.editBox14.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.PositiveNumber;
            this.editBox14.Epsilon = 0.0;
            this.editBox14.InvalidCharacters = "";
            this.editBox14.Name = "editBox14";
            this.editBox14.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoAction;
            this.editBox14.RangeMax = 0.0;
            this.editBox14.RangeMin = 0.0;
            this.editBox14.RememberCorrect = false;
            this.editBox14.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Standard;
            this.editBox14.RoundingIncrement = 1E-08;
            this.editBox14.Separator = ".";
            componentResourceManager.ApplyResources(this.editBox15, "editBox15");
            this.editBox15.ColorBackgroundDisabled = SystemColors.Control;
            this.editBox15.ColorBackgroundStandard = SystemColors.Window;
            this.editBox15.CorrectValue = "";
            this.editBox15.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editBox15.Epsilon = 0.0;
            this.editBox15.InvalidCharacters = "";
            this.editBox15.Name = "editBox15";
            this.editBox15.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoAction;
            this.editBox15.RangeMax = 0.0;
            this.editBox15.RangeMin = 0.0;
            this.editBox15.RememberCorrect = false;
            this.editBox15.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Standard;
            this.editBox15.RoundingIncrement = 0.01;
            this.editBox15.Separator = ".";
            this.editBox15.Tag = "UC_StructureDim";
            componentResourceManager.ApplyResources(this.editBox12, "editBox12");
            this.editBox12.ColorBackgroundDisabled = SystemColors.Control;
            this.editBox12.ColorBackgroundStandard = SystemColors.Window;
            this.editBox12.CorrectValue = "";
            this.editBox12.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editBox12.Epsilon = 0.0;
            this.editBox12.InvalidCharacters = "";
            this.editBox12.Name = "editBox12";
            this.editBox12.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoAction;
            this.editBox12.RangeMax = 0.0;
            this.editBox12.RangeMin = 0.0;
            this.editBox12.RememberCorrect = false;
            this.editBox12.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Standard;
            this.editBox12.RoundingIncrement = 0.01;
            this.editBox12.Separator = ".";
            this.editBox12.Tag = "UC_Number";
            componentResourceManager.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            componentResourceManager.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            componentResourceManager.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            componentResourceManager.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            this.groupBox4.Controls.Add(this.panel8);
            this.groupBox4.Controls.Add(this.panel7);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Controls.Add(this.editBox11);
            componentResourceManager.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            this.panel8.Controls.Add(this.label32);
            this.panel8.Controls.Add(this.label31);
            this.panel8.Controls.Add(this.label29);
            this.panel8.Controls.Add(this.editBox16);
            componentResourceManager.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            componentResourceManager.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            componentResourceManager.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            componentResourceManager.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            componentResourceManager.ApplyResources(this.editBox16, "editBox16");
            this.editBox16.ColorBackgroundDisabled = SystemColors.Control;
            this.editBox16.ColorBackgroundStandard = SystemColors.Window;
            this.editBox16.CorrectValue = "";
            this.editBox16.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editBox16.Epsilon = 0.0;
            this.editBox16.InvalidCharacters = "";
            this.editBox16.Name = "editBox16";
            this.editBox16.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoAction;
            this.editBox16.RangeMax = 0.0;
            this.editBox16.RangeMin = 0.0;
            this.editBox16.RememberCorrect = false;
            this.editBox16.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Standard;
            this.editBox16.RoundingIncrement = 0.01;
            this.editBox16.Separator = ".";
            this.editBox16.Tag = "UC_SectionDim";
            this.panel7.Controls.Add(this.label34);
            this.panel7.Controls.Add(this.label33);
            this.panel7.Controls.Add(this.editBox17);
            this.panel7.Controls.Add(this.label27);
            componentResourceManager.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            componentResourceManager.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            componentResourceManager.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            componentResourceManager.ApplyResources(this.editBox17, "editBox17");
            this.editBox17.ColorBackgroundDisabled = SystemColors.Control;
            this.editBox17.ColorBackgroundStandard = SystemColors.Window;
            this.editBox17.CorrectValue = "";
            this.editBox17.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editBox17.Epsilon = 0.0;
            this.editBox17.InvalidCharacters = "";
            this.editBox17.Name = "editBox17";
            this.editBox17.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.NoAction;
            this.editBox17.RangeMax = 0.0;
            this.editBox17.RangeMin = 0.0;
            this.editBox17.RememberCorrect = false;
            this.editBox17.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Standard;
            this.editBox17.RoundingIncrement = 0.01;
            this.editBox17.Separator = ".";
            this.editBox17.Tag = "UC_SectionDim";
            componentResourceManager.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            this.label30.Tag = "editBox13";
            componentResourceManager.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.checkBox1);
            base.Controls.Add(this.groupBox4);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.groupBox3);
            base.Controls.Add(this.pictureBox2);
            base.Name = "UserControlGeom";
            ((ISupportInitialize)this.pictureBox2).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Cached by LoadFromModel and read by UpdatePicture; it stays null until LoadFromModel has
        /// run.
        /// </summary>
        private PileCapReinforcement4.PileCapReinforcementData reinforcementData;

        /// <summary>
        /// Maps the binder indices 0 to 16 to edit boxes and is rebuilt on each LoadFromModel call.
        /// </summary>
        private ControlBinder binder;

        private IContainer components;

        /// <summary>
        /// Its background image is the geometry diagram chosen by UpdatePicture.
        /// </summary>
        private PictureBox pictureBox2;

        private GroupBox groupBox3;

        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox2;

        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox1;

        private Label label2;

        private Label label1;

        private GroupBox groupBox1;

        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox6;

        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox5;

        private Label label4;

        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox4;

        private Label label3;

        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox3;

        private Label label22;

        private Label label21;

        private Label label20;

        private Label label19;

        private Label label18;

        private Label label17;

        private Label label16;

        private Label label15;

        private Label label14;

        private Label label13;

        private Label label12;

        private Label label11;

        private Label label10;

        private Label label9;

        private Label label8;

        private Label label7;

        private Label label6;

        private Label label5;

        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox10;

        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox9;

        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox8;

        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox7;

        private Label label27;

        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox11;

        private GroupBox groupBox2;

        /// <summary>
        /// Binder index 2 holds the saved material text, and its on-disable action depends on
        /// IsSavedActive.
        /// </summary>
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox14;

        /// <summary>
        /// Binder index 13 holds the saved spacing, and its on-disable action depends on
        /// IsSavedDefault.
        /// </summary>
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox15;

        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox12;

        private Label label23;

        private Label label24;

        private Label label25;

        private Label label26;

        private Label label28;

        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox13;

        private GroupBox groupBox4;

        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox16;

        private Label label30;

        private Panel panel6;

        private Panel panel5;

        private Panel panel4;

        private Panel panel3;

        private Panel panel2;

        private Panel panel1;

        private Panel panel8;

        private Label label29;

        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox17;

        private Label label32;

        /// <summary>
        /// Holds editBox17 and label27 and is hidden entirely for circular piles.
        /// </summary>
        private Panel panel7;

        /// <summary>
        /// Relabelled "r" for circular piles; otherwise its text comes from resources.
        /// </summary>
        private Label label31;

        private Label label34;

        private Label label33;

        /// <summary>
        /// Its Checked state is the only value this page writes back to the model.
        /// </summary>
        private CheckBox checkBox1;
    }
}
