/*
 * Windows Forms page that shows the geometry and placement data of a slab opening and lets the
 * user toggle one flag. SetDialog reads the extension's data store, registers ten edit boxes in an
 * EditBoxGroup under fixed indices 0 to 9, and fills them from the geometry and the list snapshot.
 * It then shows either the width and height fields or the radius field, and picks the matching
 * picture from the section type. SetData writes back only the checkbox state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using System.Xml.Serialization;
using REX.Common;
using ReinforcementExtension;
using SlabOpeningExtension;
using Autodesk.REX.Controls.CREXEditbox;

using EditBoxSupport;
namespace REX.DReinfSlabOpening.Resources.Dialogs
{
  public partial class UserControl1Geom : REXExtensionControl
  {
		
    
		/// <summary>
		/// Assigned only in SetDialog, so it stays null until that method has run.
		/// </summary>
		SlabOpeningData slabData = null;
		/// <summary>
		/// Built in SetDialog. Its indices are fixed by the Register calls, and the SetValue and
		/// SetText calls reuse the same numbers, so changing one index means changing every call
		/// that uses it.
		/// </summary>
		EditBoxGroup openingControl;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private Autodesk.REX.Controls.CREXEditbox.EditBox EB_FamilyType;
    private Autodesk.REX.Controls.CREXEditbox.EditBox EB_FamilyName;
    private System.Windows.Forms.GroupBox groupBox2;
    private Autodesk.REX.Controls.CREXEditbox.EditBox EB_h;
    private Autodesk.REX.Controls.CREXEditbox.EditBox EB_b;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.GroupBox groupBox3;
    private Autodesk.REX.Controls.CREXEditbox.EditBox EB_g;
    private System.Windows.Forms.Label label6;
    private Autodesk.REX.Controls.CREXEditbox.EditBox EB_r;
    private System.Windows.Forms.Label label5;
    private Autodesk.REX.Controls.CREXEditbox.EditBox EB_g0;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.GroupBox groupBox4;
    private Autodesk.REX.Controls.CREXEditbox.EditBox EB_Offset;
    private Autodesk.REX.Controls.CREXEditbox.EditBox EB_Level;
    private Autodesk.REX.Controls.CREXEditbox.EditBox EB_NofOps;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.CheckBox checkBox1;
    static UserControl1Geom()
    {
      
    }
    /// <summary>
    /// The extension goes to the base class and is later read back through ThisExtension.
    /// </summary>
    public UserControl1Geom(REXExtension Ext) : base(Ext)
    {
      InitializeComponent();
    }
    public void SetLayout()
    {
    }

    public void SetDialog()
		{

			// A direct cast, so this throws if ThisExtension is any other extension type.
			ReinforcementExtension.SlabOpeningExtension extension = (ReinforcementExtension.SlabOpeningExtension) ThisExtension;
			
			slabData = extension.GetDataStore();

			// Sized for 10 entries to match indices 0 to 9 registered below.
			openingControl = new EditBoxGroup(ThisExtension, 
			                                             10, 
			                                             extension.ThisApplication.Context2.Product.Type);

			openingControl.Register(0, EB_FamilyName);
			openingControl.Register(1, EB_FamilyType);
			openingControl.Register(2, EB_b);
			openingControl.Register(3, EB_h);
			openingControl.Register(4, EB_g);
			openingControl.Register(5, EB_r);
			openingControl.Register(6, EB_NofOps);
			openingControl.Register(7, EB_Level);
			openingControl.Register(8, EB_Offset);
			openingControl.Register(9, EB_g0);



			// Indices 2 to 5 are filled every time, including the boxes that may be hidden further
			// down.
			openingControl.SetValue(2, slabData.Geometry.SectB);
			openingControl.SetValue(3, slabData.Geometry.SectH);
			openingControl.SetValue(4, slabData.Geometry.SectG);      
			openingControl.SetValue(5, slabData.Geometry.SectR);

			
			// With as, a Lists object of another type gives null, and boxes 0, 1, 6, 7 and 8 then
			// keep whatever they already held.
			SlabOpeningData.ReinforcementListSnapshot FamilyData = slabData.Lists as SlabOpeningData.ReinforcementListSnapshot;

			if ( FamilyData != null) 
			{
				openingControl.SetText(0, FamilyData.Title);
				openingControl.SetText(1, FamilyData.Label);
				openingControl.SetValue(6, FamilyData.Code);

				// When AutoSpacing is false, box 7 is cleared to an empty string instead of being
				// left alone.
				if (slabData.AutoSpacing)
					openingControl.SetText(7, FamilyData.Note);
				else
					openingControl.SetText(7, "");
				
				
				// This has no else branch, so box 8 keeps its earlier content when AutoCover is
				// false.
				if (slabData.AutoCover) 
					openingControl.SetValue(8, FamilyData.Value);
				


			}
			
			// Only positive values are shown; zero or a negative value leaves box 9 unchanged.
			if(  slabData.Geometry.BearLayG > 0)
			{
				openingControl.SetValue(9, slabData.Geometry.BearLayG);
			}
			
			
			checkBox1.Checked = slabData.HasExtendedData;

			
            PrepareAdditionalParameters();             
      
            // Only the value 1 counts. For example, 1 shows b, h and labels 3 and 4 and hides r
            // and label 5, while 0 or 2 does the reverse.
            int ExtType = (int)(slabData.Geometry.SectType);
            bool Visibility = true;
            switch (ExtType)
            {
                case 1:
                    Visibility = true;
                    break;
                default:
                    Visibility = false;
                    break;

            }


            label3.Visible = Visibility;
            label4.Visible = Visibility;
            label5.Visible = !Visibility;
            EB_b.Visible = Visibility;
            EB_h.Visible = Visibility;
            EB_r.Visible = !Visibility;

			// The same test as the switch above, so the picture always matches the visible fields.
			if ( ExtType == 1)
			{
				pictureBox1.BackgroundImage = global::REX.DReinfSlabOpening.Properties.Resources.BmpRectGeom;
			}
			else
			{
                pictureBox1.BackgroundImage = global::REX.DReinfSlabOpening.Properties.Resources.BmpCircGeom;
			}
        }

		/// <summary>
		/// Only the checkbox is copied back; the edit box values are not written to the data store
		/// here.
		/// </summary>
		public void SetData()
		{

			ReinforcementExtension.SlabOpeningExtension extension = (ReinforcementExtension.SlabOpeningExtension) ThisExtension;

      extension.GetDataStore().HasExtendedData = checkBox1.Checked;
      


		}

		/// <summary>
		/// Prepare additional parametars
		/// </summary>
		void PrepareAdditionalParameters()
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose; the base cleanup runs in
			// both cases.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControl1Geom));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.EB_FamilyType = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.EB_FamilyName = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.EB_h = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.EB_r = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.EB_b = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.EB_g0 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.label11 = new System.Windows.Forms.Label();
			this.EB_g = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.EB_Offset = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.label15 = new System.Windows.Forms.Label();
			this.EB_Level = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.label14 = new System.Windows.Forms.Label();
			this.EB_NofOps = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.EB_FamilyType);
			this.groupBox1.Controls.Add(this.EB_FamilyName);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// EB_FamilyType
			// 
			this.EB_FamilyType.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.EB_FamilyType.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.EB_FamilyType.CorrectValue = "";
			this.EB_FamilyType.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ECString;
			resources.ApplyResources(this.EB_FamilyType, "EB_FamilyType");
			this.EB_FamilyType.Epsilon = 0D;
			this.EB_FamilyType.InvalidCharacters = "";
			this.EB_FamilyType.Name = "EB_FamilyType";
			this.EB_FamilyType.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.EOD_NONE;
			this.EB_FamilyType.RangeMax = 0D;
			this.EB_FamilyType.RangeMin = 0D;
			this.EB_FamilyType.RememberCorrect = false;
			this.EB_FamilyType.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.EFR_INCREMENT;
			this.EB_FamilyType.RoundingIncrement = 0.01D;
			this.EB_FamilyType.Separator = ",";
			this.EB_FamilyType.Tag = "";
			// 
			// EB_FamilyName
			// 
			this.EB_FamilyName.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.EB_FamilyName.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.EB_FamilyName.CorrectValue = "";
			this.EB_FamilyName.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ECString;
			resources.ApplyResources(this.EB_FamilyName, "EB_FamilyName");
			this.EB_FamilyName.Epsilon = 0D;
			this.EB_FamilyName.InvalidCharacters = "";
			this.EB_FamilyName.Name = "EB_FamilyName";
			this.EB_FamilyName.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.EOD_NONE;
			this.EB_FamilyName.RangeMax = 0D;
			this.EB_FamilyName.RangeMin = 0D;
			this.EB_FamilyName.RememberCorrect = false;
			this.EB_FamilyName.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.EFR_INCREMENT;
			this.EB_FamilyName.RoundingIncrement = 0.01D;
			this.EB_FamilyName.Separator = ",";
			this.EB_FamilyName.Tag = "";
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
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.EB_h);
			this.groupBox2.Controls.Add(this.EB_r);
			this.groupBox2.Controls.Add(this.EB_b);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label4);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// EB_h
			// 
			this.EB_h.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.EB_h.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.EB_h.CorrectValue = "";
			this.EB_h.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ECString;
			resources.ApplyResources(this.EB_h, "EB_h");
			this.EB_h.Epsilon = 0D;
			this.EB_h.InvalidCharacters = "";
			this.EB_h.Name = "EB_h";
			this.EB_h.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.EOD_NONE;
			this.EB_h.RangeMax = 0D;
			this.EB_h.RangeMin = 0D;
			this.EB_h.RememberCorrect = false;
			this.EB_h.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.EFR_INCREMENT;
			this.EB_h.RoundingIncrement = 0.01D;
			this.EB_h.Separator = ",";
			this.EB_h.Tag = "UC_StructureDim";
			// 
			// EB_r
			// 
			this.EB_r.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.EB_r.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.EB_r.CorrectValue = "";
			this.EB_r.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ECString;
			resources.ApplyResources(this.EB_r, "EB_r");
			this.EB_r.Epsilon = 0D;
			this.EB_r.InvalidCharacters = "";
			this.EB_r.Name = "EB_r";
			this.EB_r.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.EOD_NONE;
			this.EB_r.RangeMax = 0D;
			this.EB_r.RangeMin = 0D;
			this.EB_r.RememberCorrect = false;
			this.EB_r.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.EFR_INCREMENT;
			this.EB_r.RoundingIncrement = 0.01D;
			this.EB_r.Separator = ",";
			this.EB_r.Tag = "UC_StructureDim";
			// 
			// EB_b
			// 
			this.EB_b.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.EB_b.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.EB_b.CorrectValue = "";
			this.EB_b.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ECString;
			resources.ApplyResources(this.EB_b, "EB_b");
			this.EB_b.Epsilon = 0D;
			this.EB_b.InvalidCharacters = "";
			this.EB_b.Name = "EB_b";
			this.EB_b.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.EOD_NONE;
			this.EB_b.RangeMax = 0D;
			this.EB_b.RangeMin = 0D;
			this.EB_b.RememberCorrect = false;
			this.EB_b.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.EFR_INCREMENT;
			this.EB_b.RoundingIncrement = 0.01D;
			this.EB_b.Separator = ",";
			this.EB_b.Tag = "UC_StructureDim";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.EB_g0);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Controls.Add(this.EB_g);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.label6);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// EB_g0
			// 
			this.EB_g0.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.EB_g0.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.EB_g0.CorrectValue = "";
			this.EB_g0.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ECString;
			resources.ApplyResources(this.EB_g0, "EB_g0");
			this.EB_g0.Epsilon = 0D;
			this.EB_g0.InvalidCharacters = "";
			this.EB_g0.Name = "EB_g0";
			this.EB_g0.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.EOD_NONE;
			this.EB_g0.RangeMax = 0D;
			this.EB_g0.RangeMin = 0D;
			this.EB_g0.RememberCorrect = false;
			this.EB_g0.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.EFR_INCREMENT;
			this.EB_g0.RoundingIncrement = 0.01D;
			this.EB_g0.Separator = ",";
			this.EB_g0.Tag = "UC_StructureDim";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// EB_g
			// 
			this.EB_g.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.EB_g.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.EB_g.CorrectValue = "";
			this.EB_g.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ECString;
			resources.ApplyResources(this.EB_g, "EB_g");
			this.EB_g.Epsilon = 0D;
			this.EB_g.InvalidCharacters = "";
			this.EB_g.Name = "EB_g";
			this.EB_g.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.EOD_NONE;
			this.EB_g.RangeMax = 0D;
			this.EB_g.RangeMin = 0D;
			this.EB_g.RememberCorrect = false;
			this.EB_g.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.EFR_INCREMENT;
			this.EB_g.RoundingIncrement = 0.01D;
			this.EB_g.Separator = ",";
			this.EB_g.Tag = "UC_StructureDim";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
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
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label13);
			this.groupBox4.Controls.Add(this.label12);
			this.groupBox4.Controls.Add(this.label10);
			this.groupBox4.Controls.Add(this.label16);
			this.groupBox4.Controls.Add(this.EB_Offset);
			this.groupBox4.Controls.Add(this.label15);
			this.groupBox4.Controls.Add(this.EB_Level);
			this.groupBox4.Controls.Add(this.label14);
			this.groupBox4.Controls.Add(this.EB_NofOps);
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// EB_Offset
			// 
			this.EB_Offset.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.EB_Offset.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.EB_Offset.CorrectValue = "";
			this.EB_Offset.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ECString;
			resources.ApplyResources(this.EB_Offset, "EB_Offset");
			this.EB_Offset.Epsilon = 0D;
			this.EB_Offset.InvalidCharacters = "";
			this.EB_Offset.Name = "EB_Offset";
			this.EB_Offset.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.EOD_NONE;
			this.EB_Offset.RangeMax = 0D;
			this.EB_Offset.RangeMin = 0D;
			this.EB_Offset.RememberCorrect = false;
			this.EB_Offset.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.EFR_INCREMENT;
			this.EB_Offset.RoundingIncrement = 0.01D;
			this.EB_Offset.Separator = ",";
			this.EB_Offset.Tag = "UC_StructureDim";
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// EB_Level
			// 
			this.EB_Level.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.EB_Level.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.EB_Level.CorrectValue = "";
			this.EB_Level.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ECString;
			resources.ApplyResources(this.EB_Level, "EB_Level");
			this.EB_Level.Epsilon = 0D;
			this.EB_Level.InvalidCharacters = "";
			this.EB_Level.Name = "EB_Level";
			this.EB_Level.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.EOD_NONE;
			this.EB_Level.RangeMax = 0D;
			this.EB_Level.RangeMin = 0D;
			this.EB_Level.RememberCorrect = false;
			this.EB_Level.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.EFR_INCREMENT;
			this.EB_Level.RoundingIncrement = 0.01D;
			this.EB_Level.Separator = ",";
			this.EB_Level.Tag = "";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// EB_NofOps
			// 
			this.EB_NofOps.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.EB_NofOps.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.EB_NofOps.CorrectValue = "";
			this.EB_NofOps.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ECString;
			resources.ApplyResources(this.EB_NofOps, "EB_NofOps");
			this.EB_NofOps.Epsilon = 0D;
			this.EB_NofOps.InvalidCharacters = "";
			this.EB_NofOps.Name = "EB_NofOps";
			this.EB_NofOps.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.EOD_NONE;
			this.EB_NofOps.RangeMax = 0D;
			this.EB_NofOps.RangeMin = 0D;
			this.EB_NofOps.RememberCorrect = false;
			this.EB_NofOps.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.EFR_INCREMENT;
			this.EB_NofOps.RoundingIncrement = 0.01D;
			this.EB_NofOps.Separator = ",";
			this.EB_NofOps.Tag = "UC_Number";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// checkBox1
			// 
			resources.ApplyResources(this.checkBox1, "checkBox1");
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// UserControl1Geom
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.pictureBox1);
			this.Name = "UserControl1Geom";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	}
}
