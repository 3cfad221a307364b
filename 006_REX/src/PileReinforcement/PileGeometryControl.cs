/*
 * Shows a pile's geometry in a panel of edit boxes that the user can't change, taking values from
 * the extension's shared data store. SetDialog gets the store, binds eleven edit boxes to numbered
 * slots of a DimensionMapper and fills them with section dimensions, pile cap height and, if
 * present, extended fields. It then sets which fields and picture show for the section shape and
 * status, disables every edit box and sets the checkbox. SetData writes only the checkbox back, to
 * the store's IsExtended flag. GetSectionDepth reads through the mapper, so SetDialog must run
 * first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using Autodesk.REX.Controls.CREXEditbox;
using REX.DReinfPile;
using REX.DReinfPile.Properties;
using HostExtensions;
using DialogBinding;
using PileModel;
using ControlRegistration;
using DimensionMapping;

namespace PileReinforcement
{
    internal class PileGeometryControl : REXExtensionControl, IDialogBinder
    {
        //Object variables
        private PileData2 mDesignData;
        /// <summary>
        /// Created in SetDialog; until then it is null, so GetSectionDepth depends on SetDialog
        /// having run.
        /// </summary>
        private DimensionMapper mDataAccess;

        //Constructor
        public PileGeometryControl(REXExtension Ext)
            : base(Ext)
        {
            // Creates every child control; SetDialog and setControlVisibility use them, so they
            // only work after construction.
            InitializeComponent();
        }

        public void RegisterWithHost()
        {
            // The cast throws InvalidCastException if ThisExtension is not a MainExtension.
            ControlRegistry.Register((MainExtension)ThisExtension, this);
        }

        //Set the dialog
        public void SetDialog()
        {
            MainExtension oExtension = (MainExtension)ThisExtension;
            // setControlVisibility reads shape and status from this field, so it must be set
            // before that call.
            mDesignData = oExtension.GetDataStore();

            //Initialize data access
            mDataAccess = new DimensionMapper(oExtension, 11, oExtension.ThisApplication.Context2.Product.Type);
            // Slot numbers differ from box numbers, and all SetValue, SetText and GetValue calls
            // use the slot. For example, slot 2 is editBox8 and slot 8 is editBox9.
            mDataAccess.AddControl(0, editBox1);
            mDataAccess.AddControl(1, editBox2);
            mDataAccess.AddControl(2, editBox8);
            mDataAccess.AddControl(3, editBox3);
            mDataAccess.AddControl(4, editBox4);
            mDataAccess.AddControl(5, editBox5);
            mDataAccess.AddControl(6, editBox6);
            mDataAccess.AddControl(7, editBox7);
            mDataAccess.AddControl(8, editBox9);
            mDataAccess.AddControl(9, editBox10);
            mDataAccess.AddControl(10, editBox11);

            //Write in data
            //Write in section dimensions
            mDataAccess.SetValue(3, mDesignData.Geometry.SectB);
            // Slots 3 to 6 get B, H, L and D; setControlVisibility later hides the boxes that
            // don't fit the shape.
            mDataAccess.SetValue(4, mDesignData.Geometry.SectH);
            mDataAccess.SetValue(5, mDesignData.Geometry.SectL);
            mDataAccess.SetValue(6, mDesignData.Geometry.SectD);

            //Write in height of pile cap
            mDataAccess.SetValue(10, mDesignData.Geometry.PileCapHeight);

            //Write in extended data only if present
            PileData2.ExtendedDataSet pi = mDesignData.CollectionData as PileData2.ExtendedDataSet;
            // Slots 0, 1, 2, 7 and 8 are only written when CollectionData is an ExtendedDataSet;
            // otherwise they keep their designer state.
            if (pi != null)
            {
                //Write in label, description and unit
                mDataAccess.SetText(0, pi.Label);
                mDataAccess.SetText(1, pi.Description);
                mDataAccess.SetText(2, pi.Unit);

                //Write in order and scale
                mDataAccess.SetValue(7, pi.Order);
                mDataAccess.SetValue(8, pi.Scale);
            }

            //Make dialog fit status and shape
            setControlVisibility();

            //Disable all edit boxes
            setControlStatus(Controls);
            
            //Process switch
            checkBox1.Checked = mDesignData.IsExtended;
                        
        }

        //Write data
        public void SetData()
        {
            //Initialize
            MainExtension oExtension = (MainExtension)ThisExtension;

            //Section dimensions are never transferred.
            oExtension.GetDataStore().IsExtended = checkBox1.Checked;
        }

        //Write the structure status and display the correct image                
        private void setControlVisibility()
        {
            bool boolSectionIsCircular;
            // Stays false unless the section is circular and in pile-cap status. A rectangular
            // pile in pile-cap status still hides the cap height box.
            bool boolDBeingReadOnly = false;

            //If the section is round
            if (mDesignData.Geometry.SectType == TypeShape.Circular)
            {
                // Status = result
                if (mDesignData.Geometry.Status == TypeStatus.InPileCap)
                {
                    //The background is now the result image
                    pictureBox1.BackgroundImage = Resources.GeomPileCapBitmap();

                    // Turns on the cap height box and labels 13 to 15.
                    boolDBeingReadOnly = true;
                }

                //Other status
                else
                {
                    //The background is now the geometry image
                    pictureBox1.BackgroundImage = Resources.GeomPileBitmap();
                }

                boolSectionIsCircular = true;
            }

            //Otherwise not
            else
            {
                boolSectionIsCircular = false;
            }

            //Set visibility
            label13.Visible = boolDBeingReadOnly;
            label14.Visible = boolDBeingReadOnly;
            label15.Visible = boolDBeingReadOnly;
            editBox11.Visible = boolDBeingReadOnly;
            // A circular section shows only D (editBox6). A rectangular one shows B and H
            // (editBox3, editBox4). editBox5 (slot 5) is never hidden here.
            editBox6.Visible = boolSectionIsCircular;
            label6.Visible = boolSectionIsCircular;
            editBox3.Visible = !boolSectionIsCircular;
            label3.Visible = !boolSectionIsCircular;
            editBox4.Visible = !boolSectionIsCircular;
            label4.Visible = !boolSectionIsCircular;
        }

        //Disable all edit boxes, also in nested controls
        private void setControlStatus(Control.ControlCollection controls)
        {
            //Initialize
            EditBox u;

            //Disable all edit boxes
            foreach (Control o in controls)
            {
                //Check whether this is an edit box
                u = o as EditBox;

                //If current check is an edit box, disable it
                if (u != null) u.Enabled = false;

                //Are there collections
                if (o.Controls.Count > 0)

                    //Process recursively
                    this.setControlStatus(o.Controls);
            }
        }

        public double GetSectionDepth()
        {
            // Slot 6 is editBox6, filled from SectD, so this returns the value as the mapper reads
            // it back.
            return mDataAccess.GetValue(6);
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container before the base control disposes itself and
            // its children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private IContainer components;
        private PictureBox pictureBox1;
        private GroupBox groupBox3;
        private EditBox editBox2;
        private EditBox editBox1;
        private Label label12;
        private Label label2;
        private Label label1;
        private GroupBox groupBox1;
        private EditBox editBox6;
        private EditBox editBox5;
        private EditBox editBox4;
        private Label label15;
        private Label label14;
        private Label label29;
        private Label label13;
        private Label label28;
        private Label label5;
        private Label label6;
        private EditBox editBox3;
        private EditBox editBox11;
        private Label label4;
        private Label label3;
        private GroupBox groupBox2;
        private EditBox editBox8;
        private EditBox editBox9;
        private EditBox editBox7;
        private Label label7;
        private Label label21;
        private Label label11;
        private Label label9;
        private Label label8;
        private Label label10;
        private EditBox editBox10;
        private CheckBox checkBox1;

        /// <summary>
        /// editBox1, 2, 8 and 10 are plain Numeric with a 1E-08 rounding step. The other edit boxes
        /// use NumericNoSurveyNegative with a 0.01 step. editBox3, editBox4, label3 and label4 sit
        /// directly on the control, while the other edit boxes sit inside group boxes. For that
        /// reason setControlStatus recurses into child collections to disable them all.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PileGeometryControl));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.editBox10 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBox2 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBox1 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.editBox6 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBox11 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBox5 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.editBox4 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBox3 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.editBox8 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBox9 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBox7 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.editBox10);
            this.groupBox3.Controls.Add(this.editBox2);
            this.groupBox3.Controls.Add(this.editBox1);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // editBox10
            // 
            this.editBox10.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox10.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox10.CorrectValue = "";
            this.editBox10.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Numeric;
            this.editBox10.Epsilon = 0;
            this.editBox10.InvalidCharacters = "";
            resources.ApplyResources(this.editBox10, "editBox10");
            this.editBox10.Name = "editBox10";
            this.editBox10.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.RetainColor;
            this.editBox10.RangeMax = 0D;
            this.editBox10.RangeMin = 0D;
            this.editBox10.RememberCorrect = false;
            this.editBox10.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.ToZero;
            this.editBox10.RoundingIncrement = 1E-08;
            this.editBox10.Separator = ".";
            // 
            // editBox2
            // 
            this.editBox2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox2.CorrectValue = "";
            this.editBox2.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Numeric;
            this.editBox2.Epsilon = 0;
            this.editBox2.InvalidCharacters = "";
            resources.ApplyResources(this.editBox2, "editBox2");
            this.editBox2.Name = "editBox2";
            this.editBox2.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.RetainColor;
            this.editBox2.RangeMax = 0D;
            this.editBox2.RangeMin = 0D;
            this.editBox2.RememberCorrect = false;
            this.editBox2.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.ToZero;
            this.editBox2.RoundingIncrement = 1E-08;
            this.editBox2.Separator = ".";
            // 
            // editBox1
            // 
            this.editBox1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox1.CorrectValue = "";
            this.editBox1.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Numeric;
            this.editBox1.Epsilon = 0;
            this.editBox1.InvalidCharacters = "";
            resources.ApplyResources(this.editBox1, "editBox1");
            this.editBox1.Name = "editBox1";
            this.editBox1.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.RetainColor;
            this.editBox1.RangeMax = 0D;
            this.editBox1.RangeMin = 0D;
            this.editBox1.RememberCorrect = false;
            this.editBox1.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.ToZero;
            this.editBox1.RoundingIncrement = 1E-08;
            this.editBox1.Separator = ".";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.UseWaitCursor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.editBox6);
            this.groupBox1.Controls.Add(this.editBox11);
            this.groupBox1.Controls.Add(this.editBox5);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // editBox6
            // 
            this.editBox6.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox6.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox6.CorrectValue = "";
            this.editBox6.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.NumericNoSurveyNegative;
            this.editBox6.Epsilon = 0;
            this.editBox6.InvalidCharacters = "";
            resources.ApplyResources(this.editBox6, "editBox6");
            this.editBox6.Name = "editBox6";
            this.editBox6.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.RetainColor;
            this.editBox6.RangeMax = 0D;
            this.editBox6.RangeMin = 0D;
            this.editBox6.RememberCorrect = false;
            this.editBox6.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.ToZero;
            this.editBox6.RoundingIncrement = 0.01;
            this.editBox6.Separator = ".";
            this.editBox6.Tag = "UC_SectionDim";
            // 
            // editBox11
            // 
            this.editBox11.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox11.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox11.CorrectValue = "";
            this.editBox11.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.NumericNoSurveyNegative;
            this.editBox11.Epsilon = 0;
            this.editBox11.InvalidCharacters = "";
            resources.ApplyResources(this.editBox11, "editBox11");
            this.editBox11.Name = "editBox11";
            this.editBox11.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.RetainColor;
            this.editBox11.RangeMax = 0D;
            this.editBox11.RangeMin = 0D;
            this.editBox11.RememberCorrect = false;
            this.editBox11.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.ToZero;
            this.editBox11.RoundingIncrement = 0.01;
            this.editBox11.Separator = ".";
            this.editBox11.Tag = "UC_StructureDim";
            // 
            // editBox5
            // 
            this.editBox5.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox5.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox5.CorrectValue = "";
            this.editBox5.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.NumericNoSurveyNegative;
            this.editBox5.Epsilon = 0;
            this.editBox5.InvalidCharacters = "";
            resources.ApplyResources(this.editBox5, "editBox5");
            this.editBox5.Name = "editBox5";
            this.editBox5.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.RetainColor;
            this.editBox5.RangeMax = 0D;
            this.editBox5.RangeMin = 0D;
            this.editBox5.RememberCorrect = false;
            this.editBox5.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.ToZero;
            this.editBox5.RoundingIncrement = 0.01;
            this.editBox5.Separator = ".";
            this.editBox5.Tag = "UC_StructureDim";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // editBox4
            // 
            this.editBox4.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox4.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox4.CorrectValue = "";
            this.editBox4.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.NumericNoSurveyNegative;
            this.editBox4.Epsilon = 0;
            this.editBox4.InvalidCharacters = "";
            resources.ApplyResources(this.editBox4, "editBox4");
            this.editBox4.Name = "editBox4";
            this.editBox4.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.RetainColor;
            this.editBox4.RangeMax = 0D;
            this.editBox4.RangeMin = 0D;
            this.editBox4.RememberCorrect = false;
            this.editBox4.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.ToZero;
            this.editBox4.RoundingIncrement = 0.01;
            this.editBox4.Separator = ".";
            this.editBox4.Tag = "UC_SectionDim";
            // 
            // editBox3
            // 
            this.editBox3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox3.CorrectValue = "";
            this.editBox3.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.NumericNoSurveyNegative;
            this.editBox3.Epsilon = 0;
            this.editBox3.InvalidCharacters = "";
            resources.ApplyResources(this.editBox3, "editBox3");
            this.editBox3.Name = "editBox3";
            this.editBox3.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.RetainColor;
            this.editBox3.RangeMax = 0D;
            this.editBox3.RangeMin = 0D;
            this.editBox3.RememberCorrect = false;
            this.editBox3.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.ToZero;
            this.editBox3.RoundingIncrement = 0.01;
            this.editBox3.Separator = ".";
            this.editBox3.Tag = "UC_SectionDim";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.editBox8);
            this.groupBox2.Controls.Add(this.editBox9);
            this.groupBox2.Controls.Add(this.editBox7);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label10);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // editBox8
            // 
            this.editBox8.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox8.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox8.CorrectValue = "";
            this.editBox8.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Numeric;
            this.editBox8.Epsilon = 0;
            this.editBox8.InvalidCharacters = "";
            resources.ApplyResources(this.editBox8, "editBox8");
            this.editBox8.Name = "editBox8";
            this.editBox8.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.RetainColor;
            this.editBox8.RangeMax = 0D;
            this.editBox8.RangeMin = 0D;
            this.editBox8.RememberCorrect = false;
            this.editBox8.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.ToZero;
            this.editBox8.RoundingIncrement = 1E-08;
            this.editBox8.Separator = ".";
            // 
            // editBox9
            // 
            this.editBox9.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox9.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox9.CorrectValue = "";
            this.editBox9.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.NumericNoSurveyNegative;
            this.editBox9.Epsilon = 0;
            this.editBox9.InvalidCharacters = "";
            resources.ApplyResources(this.editBox9, "editBox9");
            this.editBox9.Name = "editBox9";
            this.editBox9.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.RetainColor;
            this.editBox9.RangeMax = 0D;
            this.editBox9.RangeMin = 0D;
            this.editBox9.RememberCorrect = false;
            this.editBox9.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.ToZero;
            this.editBox9.RoundingIncrement = 0.01;
            this.editBox9.Separator = ".";
            this.editBox9.Tag = "UC_StructureDim";
            // 
            // editBox7
            // 
            this.editBox7.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox7.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox7.CorrectValue = "";
            this.editBox7.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.NumericNoSurveyNegative;
            this.editBox7.Epsilon = 0;
            this.editBox7.InvalidCharacters = "";
            resources.ApplyResources(this.editBox7, "editBox7");
            this.editBox7.Name = "editBox7";
            this.editBox7.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.RetainColor;
            this.editBox7.RangeMax = 0D;
            this.editBox7.RangeMin = 0D;
            this.editBox7.RememberCorrect = false;
            this.editBox7.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.ToZero;
            this.editBox7.RoundingIncrement = 0.01;
            this.editBox7.Separator = ".";
            this.editBox7.Tag = "UC_Number";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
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
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // PileGeometryControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.editBox4);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.editBox3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Name = "UserControlGeom";
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
