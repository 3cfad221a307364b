namespace FootingGeometry
{
    partial class FootingGeometryPanel
    {
        #region user

        //**
        // Required method for Designer support
        //**
        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
              System.ComponentModel.ComponentResourceManager resources =
              new System.ComponentModel.ComponentResourceManager(typeof(FootingGeometryPanel));
               this.PictureBoxMenu = new System.Windows.Forms.PictureBox();
               this.groupBox1 = new System.Windows.Forms.GroupBox();
               this.LabelBf = new REX.Common.Engine.Controls.REXIndexLabel();
               this.LabelYf = new REX.Common.Engine.Controls.REXIndexLabel();
               this.LabelXf = new REX.Common.Engine.Controls.REXIndexLabel();
               this.LabelAf = new REX.Common.Engine.Controls.REXIndexLabel();
               this.LabelB2 = new REX.Common.Engine.Controls.REXIndexLabel();
               this.LabelA2 = new REX.Common.Engine.Controls.REXIndexLabel();
               this.LabelB = new REX.Common.Engine.Controls.REXIndexLabel();
               this.LabelYc = new REX.Common.Engine.Controls.REXIndexLabel();
               this.LabelXc = new REX.Common.Engine.Controls.REXIndexLabel();
               this.LabelA = new REX.Common.Engine.Controls.REXIndexLabel();
               this.editBox12 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
               this.editBox11 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
               this.editBox10 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
               this.editBox9 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
               this.editBox8 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
               this.editBox7 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
               this.editBox6 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
               this.editBox5 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
               this.editBox4 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
               this.editBox3 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
               this.groupBox2 = new System.Windows.Forms.GroupBox();
               this.editBox18 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
               this.editBox16 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
               this.editBox17 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
               this.editBox15 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
               this.label52 = new System.Windows.Forms.Label();
               this.label50 = new System.Windows.Forms.Label();
               this.label7 = new System.Windows.Forms.Label();
               this.label21 = new System.Windows.Forms.Label();
               this.label11 = new System.Windows.Forms.Label();
               this.label10 = new System.Windows.Forms.Label();
               this.groupBox3 = new System.Windows.Forms.GroupBox();
               this.editBox2 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
               this.editBox1 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
               this.label2 = new System.Windows.Forms.Label();
               this.label1 = new System.Windows.Forms.Label();
               this.groupBox4 = new System.Windows.Forms.GroupBox();
               this.LabelHf = new REX.Common.Engine.Controls.REXIndexLabel();
               this.LabelH = new REX.Common.Engine.Controls.REXIndexLabel();
               this.editBox14 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
               this.editBox13 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
               this.chkContentGenerator = new System.Windows.Forms.CheckBox();
               this.chkSaveDataOnly = new System.Windows.Forms.CheckBox();
               ((System.ComponentModel.ISupportInitialize)(this.PictureBoxMenu)).BeginInit();
               this.groupBox1.SuspendLayout();
               this.groupBox2.SuspendLayout();
               this.groupBox3.SuspendLayout();
               this.groupBox4.SuspendLayout();
               this.SuspendLayout();
               // 
               // PictureBoxMenu
               // 
               this.PictureBoxMenu.BackColor = System.Drawing.Color.White;
               resources.ApplyResources(this.PictureBoxMenu, "pictureBox1");
               this.PictureBoxMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
               this.PictureBoxMenu.InitialImage = null;
               this.PictureBoxMenu.Name = "pictureBox1";
               this.PictureBoxMenu.TabStop = false;
               // 
               // groupBox1
               // 
               this.groupBox1.Controls.Add(this.LabelBf);
               this.groupBox1.Controls.Add(this.LabelYf);
               this.groupBox1.Controls.Add(this.LabelXf);
               this.groupBox1.Controls.Add(this.LabelAf);
               this.groupBox1.Controls.Add(this.LabelB2);
               this.groupBox1.Controls.Add(this.LabelA2);
               this.groupBox1.Controls.Add(this.LabelB);
               this.groupBox1.Controls.Add(this.LabelYc);
               this.groupBox1.Controls.Add(this.LabelXc);
               this.groupBox1.Controls.Add(this.LabelA);
               this.groupBox1.Controls.Add(this.editBox12);
               this.groupBox1.Controls.Add(this.editBox11);
               this.groupBox1.Controls.Add(this.editBox10);
               this.groupBox1.Controls.Add(this.editBox9);
               this.groupBox1.Controls.Add(this.editBox8);
               this.groupBox1.Controls.Add(this.editBox7);
               this.groupBox1.Controls.Add(this.editBox6);
               this.groupBox1.Controls.Add(this.editBox5);
               this.groupBox1.Controls.Add(this.editBox4);
               this.groupBox1.Controls.Add(this.editBox3);
               resources.ApplyResources(this.groupBox1, "groupBox1");
               this.groupBox1.Name = "groupBox1";
               this.groupBox1.TabStop = false;
               // 
               // LabelBf
               // 
               this.LabelBf.BackColor = System.Drawing.Color.Transparent;
               resources.ApplyResources(this.LabelBf, "rilBf");
               this.LabelBf.IndexCoeff = 0.9;
               this.LabelBf.LeftAlign = false;
               this.LabelBf.Name = "rilBf";
               this.LabelBf.Tag = "editBox12";
               // 
               // LabelYf
               // 
               this.LabelYf.BackColor = System.Drawing.Color.Transparent;
               resources.ApplyResources(this.LabelYf, "rilYf");
               this.LabelYf.IndexCoeff = 0.9;
               this.LabelYf.LeftAlign = false;
               this.LabelYf.Name = "rilYf";
               this.LabelYf.Tag = "editBox10";
               // 
               // LabelXf
               // 
               this.LabelXf.BackColor = System.Drawing.Color.Transparent;
               resources.ApplyResources(this.LabelXf, "rilXf");
               this.LabelXf.IndexCoeff = 0.9;
               this.LabelXf.LeftAlign = false;
               this.LabelXf.Name = "rilXf";
               this.LabelXf.Tag = "editBox7";
               // 
               // LabelAf
               // 
               this.LabelAf.BackColor = System.Drawing.Color.Transparent;
               resources.ApplyResources(this.LabelAf, "rilAf");
               this.LabelAf.IndexCoeff = 0.9;
               this.LabelAf.LeftAlign = false;
               this.LabelAf.Name = "rilAf";
               this.LabelAf.Tag = "editBox11";
               // 
               // LabelB2
               // 
               this.LabelB2.BackColor = System.Drawing.Color.Transparent;
               resources.ApplyResources(this.LabelB2, "rilB2");
               this.LabelB2.IndexCoeff = 0.9;
               this.LabelB2.LeftAlign = false;
               this.LabelB2.Name = "rilB2";
               this.LabelB2.Tag = "editBox9";
               // 
               // LabelA2
               // 
               this.LabelA2.BackColor = System.Drawing.Color.Transparent;
               resources.ApplyResources(this.LabelA2, "rilA2");
               this.LabelA2.IndexCoeff = 0.9;
               this.LabelA2.LeftAlign = false;
               this.LabelA2.Name = "rilA2";
               this.LabelA2.Tag = "editBox6";
               // 
               // LabelB
               // 
               this.LabelB.BackColor = System.Drawing.Color.Transparent;
               resources.ApplyResources(this.LabelB, "rilB");
               this.LabelB.IndexCoeff = 0.9;
               this.LabelB.LeftAlign = false;
               this.LabelB.Name = "rilB";
               this.LabelB.Tag = "editBox4";
               // 
               // LabelYc
               // 
               this.LabelYc.BackColor = System.Drawing.Color.Transparent;
               resources.ApplyResources(this.LabelYc, "rilYc");
               this.LabelYc.IndexCoeff = 0.9;
               this.LabelYc.LeftAlign = false;
               this.LabelYc.Name = "rilYc";
               this.LabelYc.Tag = "editBox8";
               // 
               // LabelXc
               // 
               this.LabelXc.BackColor = System.Drawing.Color.Transparent;
               resources.ApplyResources(this.LabelXc, "rilXc");
               this.LabelXc.IndexCoeff = 0.9;
               this.LabelXc.LeftAlign = false;
               this.LabelXc.Name = "rilXc";
               this.LabelXc.Tag = "editBox5";
               // 
               // LabelA
               // 
               this.LabelA.BackColor = System.Drawing.Color.Transparent;
               this.LabelA.IndexCoeff = 0.9;
               this.LabelA.LeftAlign = false;
               resources.ApplyResources(this.LabelA, "rilA");
               this.LabelA.Name = "rilA";
               this.LabelA.Tag = "editBox3";
               // 
               // editBox12
               // 
               this.editBox12.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
               this.editBox12.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
               this.editBox12.CorrectValue = "";
               this.editBox12.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.DT_DOUBLE;
               this.editBox12.Epsilon = 0F;
               this.editBox12.InvalidCharacters = "";
               resources.ApplyResources(this.editBox12, "editBox12");
               this.editBox12.Name = "editBox12";
               this.editBox12.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.OED_Empty;
               this.editBox12.RangeMax = 0D;
               this.editBox12.RangeMin = 0D;
               this.editBox12.RememberCorrect = false;
               this.editBox12.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_HUNDREDTHS;
               this.editBox12.RoundingIncrement = 0.01D;
               this.editBox12.Separator = ".";
               this.editBox12.Tag = "UC_SectionDim";
               // 
               // editBox11
               // 
               this.editBox11.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
               this.editBox11.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
               this.editBox11.CorrectValue = "";
               this.editBox11.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.DT_DOUBLE;
               this.editBox11.Epsilon = 0F;
               this.editBox11.InvalidCharacters = "";
               resources.ApplyResources(this.editBox11, "editBox11");
               this.editBox11.Name = "editBox11";
               this.editBox11.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.OED_Empty;
               this.editBox11.RangeMax = 0D;
               this.editBox11.RangeMin = 0D;
               this.editBox11.RememberCorrect = false;
               this.editBox11.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_HUNDREDTHS;
               this.editBox11.RoundingIncrement = 0.01D;
               this.editBox11.Separator = ".";
               this.editBox11.Tag = "UC_SectionDim";
               // 
               // editBox10
               // 
               this.editBox10.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
               this.editBox10.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
               this.editBox10.CorrectValue = "";
               this.editBox10.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.DT_DOUBLE;
               this.editBox10.Epsilon = 0F;
               this.editBox10.InvalidCharacters = "";
               resources.ApplyResources(this.editBox10, "editBox10");
               this.editBox10.Name = "editBox10";
               this.editBox10.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.OED_Empty;
               this.editBox10.RangeMax = 0D;
               this.editBox10.RangeMin = 0D;
               this.editBox10.RememberCorrect = false;
               this.editBox10.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_HUNDREDTHS;
               this.editBox10.RoundingIncrement = 0.01D;
               this.editBox10.Separator = ".";
               this.editBox10.Tag = "UC_SectionDim";
               // 
               // editBox9
               // 
               this.editBox9.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
               this.editBox9.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
               this.editBox9.CorrectValue = "";
               this.editBox9.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.DT_DOUBLE;
               this.editBox9.Epsilon = 0F;
               this.editBox9.InvalidCharacters = "";
               resources.ApplyResources(this.editBox9, "editBox9");
               this.editBox9.Name = "editBox9";
               this.editBox9.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.OED_Empty;
               this.editBox9.RangeMax = 0D;
               this.editBox9.RangeMin = 0D;
               this.editBox9.RememberCorrect = false;
               this.editBox9.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_HUNDREDTHS;
               this.editBox9.RoundingIncrement = 0.01D;
               this.editBox9.Separator = ".";
               this.editBox9.Tag = "UC_SectionDim";
               // 
               // editBox8
               // 
               this.editBox8.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
               this.editBox8.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
               this.editBox8.CorrectValue = "";
               this.editBox8.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.DT_DOUBLE;
               this.editBox8.Epsilon = 0F;
               this.editBox8.InvalidCharacters = "";
               resources.ApplyResources(this.editBox8, "editBox8");
               this.editBox8.Name = "editBox8";
               this.editBox8.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.OED_Empty;
               this.editBox8.RangeMax = 0D;
               this.editBox8.RangeMin = 0D;
               this.editBox8.RememberCorrect = false;
               this.editBox8.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_HUNDREDTHS;
               this.editBox8.RoundingIncrement = 0.01D;
               this.editBox8.Separator = ".";
               this.editBox8.Tag = "UC_SectionDim";
               // 
               // editBox7
               // 
               this.editBox7.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
               this.editBox7.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
               this.editBox7.CorrectValue = "";
               this.editBox7.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.DT_DOUBLE;
               this.editBox7.Epsilon = 0F;
               this.editBox7.InvalidCharacters = "";
               resources.ApplyResources(this.editBox7, "editBox7");
               this.editBox7.Name = "editBox7";
               this.editBox7.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.OED_Empty;
               this.editBox7.RangeMax = 0D;
               this.editBox7.RangeMin = 0D;
               this.editBox7.RememberCorrect = false;
               this.editBox7.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_HUNDREDTHS;
               this.editBox7.RoundingIncrement = 0.01D;
               this.editBox7.Separator = ".";
               this.editBox7.Tag = "UC_SectionDim";
               // 
               // editBox6
               // 
               this.editBox6.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
               this.editBox6.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
               this.editBox6.CorrectValue = "";
               this.editBox6.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.DT_DOUBLE;
               this.editBox6.Epsilon = 0F;
               this.editBox6.InvalidCharacters = "";
               resources.ApplyResources(this.editBox6, "editBox6");
               this.editBox6.Name = "editBox6";
               this.editBox6.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.OED_Empty;
               this.editBox6.RangeMax = 0D;
               this.editBox6.RangeMin = 0D;
               this.editBox6.RememberCorrect = false;
               this.editBox6.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_HUNDREDTHS;
               this.editBox6.RoundingIncrement = 0.01D;
               this.editBox6.Separator = ".";
               this.editBox6.Tag = "UC_SectionDim";
               // 
               // editBox5
               // 
               this.editBox5.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
               this.editBox5.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
               this.editBox5.CorrectValue = "";
               this.editBox5.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.DT_DOUBLE;
               this.editBox5.Epsilon = 0F;
               this.editBox5.InvalidCharacters = "";
               resources.ApplyResources(this.editBox5, "editBox5");
               this.editBox5.Name = "editBox5";
               this.editBox5.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.OED_Empty;
               this.editBox5.RangeMax = 0D;
               this.editBox5.RangeMin = 0D;
               this.editBox5.RememberCorrect = false;
               this.editBox5.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_HUNDREDTHS;
               this.editBox5.RoundingIncrement = 0.01D;
               this.editBox5.Separator = ".";
               this.editBox5.Tag = "UC_SectionDim";
               // 
               // editBox4
               // 
               this.editBox4.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
               this.editBox4.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
               this.editBox4.CorrectValue = "";
               this.editBox4.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.DT_DOUBLE;
               this.editBox4.Epsilon = 0F;
               this.editBox4.InvalidCharacters = "";
               resources.ApplyResources(this.editBox4, "editBox4");
               this.editBox4.Name = "editBox4";
               this.editBox4.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.OED_Empty;
               this.editBox4.RangeMax = 0D;
               this.editBox4.RangeMin = 0D;
               this.editBox4.RememberCorrect = false;
               this.editBox4.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_HUNDREDTHS;
               this.editBox4.RoundingIncrement = 0.01D;
               this.editBox4.Separator = ".";
               this.editBox4.Tag = "UC_SectionDim";
               // 
               // editBox3
               // 
               this.editBox3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
               this.editBox3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
               this.editBox3.CorrectValue = "";
               this.editBox3.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.DT_DOUBLE;
               this.editBox3.Epsilon = 0F;
               this.editBox3.InvalidCharacters = "";
               resources.ApplyResources(this.editBox3, "editBox3");
               this.editBox3.Name = "editBox3";
               this.editBox3.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.OED_Empty;
               this.editBox3.RangeMax = 0D;
               this.editBox3.RangeMin = 0D;
               this.editBox3.RememberCorrect = false;
               this.editBox3.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_HUNDREDTHS;
               this.editBox3.RoundingIncrement = 0.01D;
               this.editBox3.Separator = ".";
               this.editBox3.Tag = "UC_SectionDim";
               // 
               // groupBox2
               // 
               this.groupBox2.Controls.Add(this.editBox18);
               this.groupBox2.Controls.Add(this.editBox16);
               this.groupBox2.Controls.Add(this.editBox17);
               this.groupBox2.Controls.Add(this.editBox15);
               this.groupBox2.Controls.Add(this.label52);
               this.groupBox2.Controls.Add(this.label50);
               this.groupBox2.Controls.Add(this.label7);
               this.groupBox2.Controls.Add(this.label21);
               this.groupBox2.Controls.Add(this.label11);
               this.groupBox2.Controls.Add(this.label10);
               resources.ApplyResources(this.groupBox2, "groupBox2");
               this.groupBox2.Name = "groupBox2";
               this.groupBox2.TabStop = false;
               // 
               // editBox18
               // 
               this.editBox18.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
               this.editBox18.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
               this.editBox18.CorrectValue = "";
               this.editBox18.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.DT_DOUBLE;
               this.editBox18.Epsilon = 0F;
               this.editBox18.InvalidCharacters = "";
               resources.ApplyResources(this.editBox18, "editBox18");
               this.editBox18.Name = "editBox18";
               this.editBox18.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.OED_Empty;
               this.editBox18.RangeMax = 0D;
               this.editBox18.RangeMin = 0D;
               this.editBox18.RememberCorrect = false;
               this.editBox18.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_HUNDREDTHS;
               this.editBox18.RoundingIncrement = 0.01D;
               this.editBox18.Separator = ".";
               this.editBox18.Tag = "UC_Angle";
               // 
               // editBox16
               // 
               this.editBox16.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
               this.editBox16.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
               this.editBox16.CorrectValue = "";
               this.editBox16.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.DT_ANGLE;
               this.editBox16.Epsilon = 0F;
               this.editBox16.InvalidCharacters = "";
               resources.ApplyResources(this.editBox16, "editBox16");
               this.editBox16.Name = "editBox16";
               this.editBox16.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.OED_Empty;
               this.editBox16.RangeMax = 0D;
               this.editBox16.RangeMin = 0D;
               this.editBox16.RememberCorrect = false;
               this.editBox16.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_HUNDREDTHS;
               this.editBox16.RoundingIncrement = 1E-08D;
               this.editBox16.Separator = ".";
               // 
               // editBox17
               // 
               this.editBox17.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
               this.editBox17.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
               this.editBox17.CorrectValue = "";
               this.editBox17.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.DT_DOUBLE;
               this.editBox17.Epsilon = 0F;
               this.editBox17.InvalidCharacters = "";
               resources.ApplyResources(this.editBox17, "editBox17");
               this.editBox17.Name = "editBox17";
               this.editBox17.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.OED_Empty;
               this.editBox17.RangeMax = 0D;
               this.editBox17.RangeMin = 0D;
               this.editBox17.RememberCorrect = false;
               this.editBox17.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_HUNDREDTHS;
               this.editBox17.RoundingIncrement = 0.01D;
               this.editBox17.Separator = ".";
               this.editBox17.Tag = "UC_StructureDim";
               // 
               // editBox15
               // 
               this.editBox15.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
               this.editBox15.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
               this.editBox15.CorrectValue = "";
               this.editBox15.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.DT_DOUBLE;
               this.editBox15.Epsilon = 0F;
               this.editBox15.InvalidCharacters = "";
               resources.ApplyResources(this.editBox15, "editBox15");
               this.editBox15.Name = "editBox15";
               this.editBox15.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.OED_Empty;
               this.editBox15.RangeMax = 0D;
               this.editBox15.RangeMin = 0D;
               this.editBox15.RememberCorrect = false;
               this.editBox15.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_HUNDREDTHS;
               this.editBox15.RoundingIncrement = 0.01D;
               this.editBox15.Separator = ".";
               this.editBox15.Tag = "UC_Number";
               // 
               // label52
               // 
               resources.ApplyResources(this.label52, "label52");
               this.label52.Name = "label52";
               // 
               // label50
               // 
               resources.ApplyResources(this.label50, "label50");
               this.label50.Name = "label50";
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
               // label10
               // 
               resources.ApplyResources(this.label10, "label10");
               this.label10.Name = "label10";
               // 
               // groupBox3
               // 
               this.groupBox3.Controls.Add(this.editBox2);
               this.groupBox3.Controls.Add(this.editBox1);
               this.groupBox3.Controls.Add(this.label2);
               this.groupBox3.Controls.Add(this.label1);
               resources.ApplyResources(this.groupBox3, "groupBox3");
               this.groupBox3.Name = "groupBox3";
               this.groupBox3.TabStop = false;
               // 
               // editBox2
               // 
               this.editBox2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
               this.editBox2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
               this.editBox2.CorrectValue = "";
               this.editBox2.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.DT_ANGLE;
               this.editBox2.Epsilon = 0F;
               this.editBox2.InvalidCharacters = "";
               resources.ApplyResources(this.editBox2, "editBox2");
               this.editBox2.Name = "editBox2";
               this.editBox2.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.OED_Empty;
               this.editBox2.RangeMax = 0D;
               this.editBox2.RangeMin = 0D;
               this.editBox2.RememberCorrect = false;
               this.editBox2.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_HUNDREDTHS;
               this.editBox2.RoundingIncrement = 1E-08D;
               this.editBox2.Separator = ".";
               // 
               // editBox1
               // 
               this.editBox1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
               this.editBox1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
               this.editBox1.CorrectValue = "";
               this.editBox1.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.DT_ANGLE;
               this.editBox1.Epsilon = 0F;
               this.editBox1.InvalidCharacters = "";
               resources.ApplyResources(this.editBox1, "editBox1");
               this.editBox1.Name = "editBox1";
               this.editBox1.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.OED_Empty;
               this.editBox1.RangeMax = 0D;
               this.editBox1.RangeMin = 0D;
               this.editBox1.RememberCorrect = false;
               this.editBox1.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_HUNDREDTHS;
               this.editBox1.RoundingIncrement = 1E-08D;
               this.editBox1.Separator = ".";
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
               // groupBox4
               // 
               this.groupBox4.Controls.Add(this.LabelHf);
               this.groupBox4.Controls.Add(this.LabelH);
               this.groupBox4.Controls.Add(this.editBox14);
               this.groupBox4.Controls.Add(this.editBox13);
               resources.ApplyResources(this.groupBox4, "groupBox4");
               this.groupBox4.Name = "groupBox4";
               this.groupBox4.TabStop = false;
               // 
               // LabelHf
               // 
               this.LabelHf.BackColor = System.Drawing.Color.Transparent;
               resources.ApplyResources(this.LabelHf, "rilHf");
               this.LabelHf.IndexCoeff = 0.9;
               this.LabelHf.LeftAlign = false;
               this.LabelHf.Name = "rilHf";
               this.LabelHf.Tag = "editBox14";
               // 
               // LabelH
               // 
               this.LabelH.BackColor = System.Drawing.Color.Transparent;
               resources.ApplyResources(this.LabelH, "rilH");
               this.LabelH.IndexCoeff = 0.9;
               this.LabelH.LeftAlign = false;
               this.LabelH.Name = "rilH";
               this.LabelH.Tag = "editBox13";
               // 
               // editBox14
               // 
               this.editBox14.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
               this.editBox14.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
               this.editBox14.CorrectValue = "";
               this.editBox14.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.DT_DOUBLE;
               this.editBox14.Epsilon = 0F;
               this.editBox14.InvalidCharacters = "";
               resources.ApplyResources(this.editBox14, "editBox14");
               this.editBox14.Name = "editBox14";
               this.editBox14.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.OED_Empty;
               this.editBox14.RangeMax = 0D;
               this.editBox14.RangeMin = 0D;
               this.editBox14.RememberCorrect = false;
               this.editBox14.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_HUNDREDTHS;
               this.editBox14.RoundingIncrement = 0.01D;
               this.editBox14.Separator = ".";
               this.editBox14.Tag = "UC_SectionDim";
               // 
               // editBox13
               // 
               this.editBox13.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
               this.editBox13.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
               this.editBox13.CorrectValue = "";
               this.editBox13.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.DT_DOUBLE;
               this.editBox13.Epsilon = 0F;
               this.editBox13.InvalidCharacters = "";
               resources.ApplyResources(this.editBox13, "editBox13");
               this.editBox13.Name = "editBox13";
               this.editBox13.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.OED_Empty;
               this.editBox13.RangeMax = 0D;
               this.editBox13.RangeMin = 0D;
               this.editBox13.RememberCorrect = false;
               this.editBox13.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_HUNDREDTHS;
               this.editBox13.RoundingIncrement = 0.01D;
               this.editBox13.Separator = ".";
               this.editBox13.Tag = "UC_SectionDim";
               // 
               // chkContentGenerator
               // 
               resources.ApplyResources(this.chkContentGenerator, "chkContentGenerator");
               this.chkContentGenerator.Name = "chkContentGenerator";
               this.chkContentGenerator.UseVisualStyleBackColor = true;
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
               this.Controls.Add(this.groupBox4);
               this.Controls.Add(this.groupBox3);
               this.Controls.Add(this.groupBox2);
               this.Controls.Add(this.groupBox1);
               this.Controls.Add(this.PictureBoxMenu);
               this.Controls.Add(this.chkContentGenerator);
               this.Name = "UserControlGeom";
               ((System.ComponentModel.ISupportInitialize)(this.PictureBoxMenu)).EndInit();
               this.groupBox1.ResumeLayout(false);
               this.groupBox1.PerformLayout();
               this.groupBox2.ResumeLayout(false);
               this.groupBox2.PerformLayout();
               this.groupBox3.ResumeLayout(false);
               this.groupBox3.PerformLayout();
               this.groupBox4.ResumeLayout(false);
               this.groupBox4.PerformLayout();
               this.ResumeLayout(false);
               this.PerformLayout();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region controls

        private System.Windows.Forms.PictureBox PictureBoxMenu;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label52;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox7;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox6;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox5;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox4;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox3;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox2;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox1;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox10;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox9;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox8;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox11;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox12;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox15;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox14;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox13;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox18;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox17;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox16;
        private REX.Common.Engine.Controls.REXIndexLabel LabelA;
        private REX.Common.Engine.Controls.REXIndexLabel LabelXc;
        private REX.Common.Engine.Controls.REXIndexLabel LabelB;
        private REX.Common.Engine.Controls.REXIndexLabel LabelYc;
        private REX.Common.Engine.Controls.REXIndexLabel LabelA2;
        private REX.Common.Engine.Controls.REXIndexLabel LabelB2;
        private REX.Common.Engine.Controls.REXIndexLabel LabelYf;
        private REX.Common.Engine.Controls.REXIndexLabel LabelXf;
        private REX.Common.Engine.Controls.REXIndexLabel LabelAf;
        private REX.Common.Engine.Controls.REXIndexLabel LabelBf;
        private REX.Common.Engine.Controls.REXIndexLabel LabelHf;
        private REX.Common.Engine.Controls.REXIndexLabel LabelH;
        private System.Windows.Forms.CheckBox chkContentGenerator;
        private System.Windows.Forms.CheckBox chkSaveDataOnly;

        #endregion controls

    }
}
