namespace REX.DReinfParapet.Resources.Dialogs
{
    partial class UserControl1Geom
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControl1Geom));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelSlanted = new System.Windows.Forms.Panel();
            this.editBox03_b1 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBox03_b2 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBox03_w = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label23 = new System.Windows.Forms.Label();
            this.editBox03_h = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.panelSharp = new System.Windows.Forms.Panel();
            this.editBox04_a = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBox04_b1 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label26 = new System.Windows.Forms.Label();
            this.editBox04_b2 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.panelBasic = new System.Windows.Forms.Panel();
            this.editBox01_H = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.editBox01_g2 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.editBox01_g1 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBox01_L = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelCantilever = new System.Windows.Forms.Panel();
            this.editBox02_w = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBox02_h = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.editBoxPosition = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBoxType = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBoxFamily = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panelSlanted.SuspendLayout();
            this.panelSharp.SuspendLayout();
            this.panelBasic.SuspendLayout();
            this.panelCantilever.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panelSlanted);
            this.groupBox1.Controls.Add(this.panelSharp);
            this.groupBox1.Controls.Add(this.panelBasic);
            this.groupBox1.Controls.Add(this.panelCantilever);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // panelSlanted
            // 
            this.panelSlanted.Controls.Add(this.editBox03_b1);
            this.panelSlanted.Controls.Add(this.editBox03_b2);
            this.panelSlanted.Controls.Add(this.editBox03_w);
            this.panelSlanted.Controls.Add(this.label23);
            this.panelSlanted.Controls.Add(this.editBox03_h);
            this.panelSlanted.Controls.Add(this.label22);
            this.panelSlanted.Controls.Add(this.label16);
            this.panelSlanted.Controls.Add(this.label25);
            this.panelSlanted.Controls.Add(this.label21);
            this.panelSlanted.Controls.Add(this.label19);
            this.panelSlanted.Controls.Add(this.label24);
            this.panelSlanted.Controls.Add(this.label20);
            this.panelSlanted.Controls.Add(this.label17);
            this.panelSlanted.Controls.Add(this.label18);
            resources.ApplyResources(this.panelSlanted, "panelSlanted");
            this.panelSlanted.Name = "panelSlanted";
            // 
            // editBox03_b1
            // 
            this.editBox03_b1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox03_b1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox03_b1.CorrectValue = "";
            this.editBox03_b1.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ControlDouble;
            resources.ApplyResources(this.editBox03_b1, "editBox03_b1");
            this.editBox03_b1.Epsilon = 0;
            this.editBox03_b1.InvalidCharacters = "";
            this.editBox03_b1.Name = "editBox03_b1";
            this.editBox03_b1.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ODA_NONE;
            this.editBox03_b1.RangeMax = 0;
            this.editBox03_b1.RangeMin = 0;
            this.editBox03_b1.RememberCorrect = false;
            this.editBox03_b1.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.RND_0_TO_0;
            this.editBox03_b1.RoundingIncrement = 0.01;
            this.editBox03_b1.Separator = ".";
            this.editBox03_b1.Tag = "UC_StructureDim";
            // 
            // editBox03_b2
            // 
            this.editBox03_b2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox03_b2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox03_b2.CorrectValue = "";
            this.editBox03_b2.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ControlDouble;
            resources.ApplyResources(this.editBox03_b2, "editBox03_b2");
            this.editBox03_b2.Epsilon = 0;
            this.editBox03_b2.InvalidCharacters = "";
            this.editBox03_b2.Name = "editBox03_b2";
            this.editBox03_b2.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ODA_NONE;
            this.editBox03_b2.RangeMax = 0;
            this.editBox03_b2.RangeMin = 0;
            this.editBox03_b2.RememberCorrect = false;
            this.editBox03_b2.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.RND_0_TO_0;
            this.editBox03_b2.RoundingIncrement = 0.01;
            this.editBox03_b2.Separator = ".";
            this.editBox03_b2.Tag = "UC_StructureDim";
            // 
            // editBox03_w
            // 
            this.editBox03_w.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox03_w.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox03_w.CorrectValue = "";
            this.editBox03_w.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ControlDouble;
            resources.ApplyResources(this.editBox03_w, "editBox03_w");
            this.editBox03_w.Epsilon = 0;
            this.editBox03_w.InvalidCharacters = "";
            this.editBox03_w.Name = "editBox03_w";
            this.editBox03_w.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ODA_NONE;
            this.editBox03_w.RangeMax = 0;
            this.editBox03_w.RangeMin = 0;
            this.editBox03_w.RememberCorrect = false;
            this.editBox03_w.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.RND_0_TO_0;
            this.editBox03_w.RoundingIncrement = 0.01;
            this.editBox03_w.Separator = ".";
            this.editBox03_w.Tag = "UC_StructureDim";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // editBox03_h
            // 
            this.editBox03_h.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox03_h.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox03_h.CorrectValue = "";
            this.editBox03_h.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ControlDouble;
            resources.ApplyResources(this.editBox03_h, "editBox03_h");
            this.editBox03_h.Epsilon = 0;
            this.editBox03_h.InvalidCharacters = "";
            this.editBox03_h.Name = "editBox03_h";
            this.editBox03_h.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ODA_NONE;
            this.editBox03_h.RangeMax = 0;
            this.editBox03_h.RangeMin = 0;
            this.editBox03_h.RememberCorrect = false;
            this.editBox03_h.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.RND_0_TO_0;
            this.editBox03_h.RoundingIncrement = 0.01;
            this.editBox03_h.Separator = ".";
            this.editBox03_h.Tag = "UC_StructureDim";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // panelSharp
            // 
            this.panelSharp.Controls.Add(this.editBox04_a);
            this.panelSharp.Controls.Add(this.editBox04_b1);
            this.panelSharp.Controls.Add(this.label26);
            this.panelSharp.Controls.Add(this.editBox04_b2);
            this.panelSharp.Controls.Add(this.label27);
            this.panelSharp.Controls.Add(this.label30);
            this.panelSharp.Controls.Add(this.label31);
            this.panelSharp.Controls.Add(this.label32);
            this.panelSharp.Controls.Add(this.label33);
            this.panelSharp.Controls.Add(this.label35);
            this.panelSharp.Controls.Add(this.label34);
            resources.ApplyResources(this.panelSharp, "panelSharp");
            this.panelSharp.Name = "panelSharp";
            // 
            // editBox04_a
            // 
            this.editBox04_a.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox04_a.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox04_a.CorrectValue = "";
            this.editBox04_a.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ControlDouble;
            resources.ApplyResources(this.editBox04_a, "editBox04_a");
            this.editBox04_a.Epsilon = 0;
            this.editBox04_a.InvalidCharacters = "";
            this.editBox04_a.Name = "editBox04_a";
            this.editBox04_a.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ODA_NONE;
            this.editBox04_a.RangeMax = 0;
            this.editBox04_a.RangeMin = 0;
            this.editBox04_a.RememberCorrect = false;
            this.editBox04_a.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.RND_0_TO_0;
            this.editBox04_a.RoundingIncrement = 0.01;
            this.editBox04_a.Separator = ".";
            this.editBox04_a.Tag = "UC_StructureDim";
            // 
            // editBox04_b1
            // 
            this.editBox04_b1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox04_b1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox04_b1.CorrectValue = "";
            this.editBox04_b1.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ControlDouble;
            resources.ApplyResources(this.editBox04_b1, "editBox04_b1");
            this.editBox04_b1.Epsilon = 0;
            this.editBox04_b1.InvalidCharacters = "";
            this.editBox04_b1.Name = "editBox04_b1";
            this.editBox04_b1.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ODA_NONE;
            this.editBox04_b1.RangeMax = 0;
            this.editBox04_b1.RangeMin = 0;
            this.editBox04_b1.RememberCorrect = false;
            this.editBox04_b1.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.RND_0_TO_0;
            this.editBox04_b1.RoundingIncrement = 0.01;
            this.editBox04_b1.Separator = ".";
            this.editBox04_b1.Tag = "UC_StructureDim";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // editBox04_b2
            // 
            this.editBox04_b2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox04_b2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox04_b2.CorrectValue = "";
            this.editBox04_b2.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ControlDouble;
            resources.ApplyResources(this.editBox04_b2, "editBox04_b2");
            this.editBox04_b2.Epsilon = 0;
            this.editBox04_b2.InvalidCharacters = "";
            this.editBox04_b2.Name = "editBox04_b2";
            this.editBox04_b2.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ODA_NONE;
            this.editBox04_b2.RangeMax = 0;
            this.editBox04_b2.RangeMin = 0;
            this.editBox04_b2.RememberCorrect = false;
            this.editBox04_b2.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.RND_0_TO_0;
            this.editBox04_b2.RoundingIncrement = 0.01;
            this.editBox04_b2.Separator = ".";
            this.editBox04_b2.Tag = "UC_StructureDim";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // panelBasic
            // 
            this.panelBasic.Controls.Add(this.editBox01_H);
            this.panelBasic.Controls.Add(this.label7);
            this.panelBasic.Controls.Add(this.label1);
            this.panelBasic.Controls.Add(this.label3);
            this.panelBasic.Controls.Add(this.label10);
            this.panelBasic.Controls.Add(this.editBox01_g2);
            this.panelBasic.Controls.Add(this.label9);
            this.panelBasic.Controls.Add(this.label8);
            this.panelBasic.Controls.Add(this.editBox01_g1);
            this.panelBasic.Controls.Add(this.editBox01_L);
            this.panelBasic.Controls.Add(this.label4);
            this.panelBasic.Controls.Add(this.label6);
            this.panelBasic.Controls.Add(this.label2);
            resources.ApplyResources(this.panelBasic, "panelBasic");
            this.panelBasic.Name = "panelBasic";
            // 
            // editBox01_H
            // 
            this.editBox01_H.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox01_H.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox01_H.CorrectValue = "";
            this.editBox01_H.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ControlDouble;
            resources.ApplyResources(this.editBox01_H, "editBox01_H");
            this.editBox01_H.Epsilon = 0;
            this.editBox01_H.InvalidCharacters = "";
            this.editBox01_H.Name = "editBox01_H";
            this.editBox01_H.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ODA_NONE;
            this.editBox01_H.RangeMax = 0;
            this.editBox01_H.RangeMin = 0;
            this.editBox01_H.RememberCorrect = false;
            this.editBox01_H.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.RND_0_TO_0;
            this.editBox01_H.RoundingIncrement = 0.01;
            this.editBox01_H.Separator = ".";
            this.editBox01_H.Tag = "UC_SectionDim";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // editBox01_g2
            // 
            this.editBox01_g2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox01_g2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox01_g2.CorrectValue = "";
            this.editBox01_g2.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ControlDouble;
            resources.ApplyResources(this.editBox01_g2, "editBox01_g2");
            this.editBox01_g2.Epsilon = 0;
            this.editBox01_g2.InvalidCharacters = "";
            this.editBox01_g2.Name = "editBox01_g2";
            this.editBox01_g2.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ODA_NONE;
            this.editBox01_g2.RangeMax = 0;
            this.editBox01_g2.RangeMin = 0;
            this.editBox01_g2.RememberCorrect = false;
            this.editBox01_g2.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.RND_0_TO_0;
            this.editBox01_g2.RoundingIncrement = 0.01;
            this.editBox01_g2.Separator = ".";
            this.editBox01_g2.Tag = "UC_SectionDim";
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
            // editBox01_g1
            // 
            this.editBox01_g1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox01_g1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox01_g1.CorrectValue = "";
            this.editBox01_g1.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ControlDouble;
            resources.ApplyResources(this.editBox01_g1, "editBox01_g1");
            this.editBox01_g1.Epsilon = 0;
            this.editBox01_g1.InvalidCharacters = "";
            this.editBox01_g1.Name = "editBox01_g1";
            this.editBox01_g1.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ODA_NONE;
            this.editBox01_g1.RangeMax = 0;
            this.editBox01_g1.RangeMin = 0;
            this.editBox01_g1.RememberCorrect = false;
            this.editBox01_g1.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.RND_0_TO_0;
            this.editBox01_g1.RoundingIncrement = 0.01;
            this.editBox01_g1.Separator = ".";
            this.editBox01_g1.Tag = "UC_SectionDim";
            // 
            // editBox01_L
            // 
            this.editBox01_L.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox01_L.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox01_L.CorrectValue = "";
            this.editBox01_L.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ControlDouble;
            resources.ApplyResources(this.editBox01_L, "editBox01_L");
            this.editBox01_L.Epsilon = 0;
            this.editBox01_L.InvalidCharacters = "";
            this.editBox01_L.Name = "editBox01_L";
            this.editBox01_L.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ODA_NONE;
            this.editBox01_L.RangeMax = 0;
            this.editBox01_L.RangeMin = 0;
            this.editBox01_L.RememberCorrect = false;
            this.editBox01_L.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.RND_0_TO_0;
            this.editBox01_L.RoundingIncrement = 0.01;
            this.editBox01_L.Separator = ".";
            this.editBox01_L.Tag = "UC_SectionDim";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panelCantilever
            // 
            this.panelCantilever.Controls.Add(this.editBox02_w);
            this.panelCantilever.Controls.Add(this.editBox02_h);
            this.panelCantilever.Controls.Add(this.label29);
            this.panelCantilever.Controls.Add(this.label13);
            this.panelCantilever.Controls.Add(this.label5);
            this.panelCantilever.Controls.Add(this.label15);
            resources.ApplyResources(this.panelCantilever, "panelCantilever");
            this.panelCantilever.Name = "panelCantilever";
            // 
            // editBox02_w
            // 
            this.editBox02_w.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox02_w.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox02_w.CorrectValue = "";
            this.editBox02_w.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ControlDouble;
            resources.ApplyResources(this.editBox02_w, "editBox02_w");
            this.editBox02_w.Epsilon = 0;
            this.editBox02_w.InvalidCharacters = "";
            this.editBox02_w.Name = "editBox02_w";
            this.editBox02_w.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ODA_NONE;
            this.editBox02_w.RangeMax = 0;
            this.editBox02_w.RangeMin = 0;
            this.editBox02_w.RememberCorrect = false;
            this.editBox02_w.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.RND_0_TO_0;
            this.editBox02_w.RoundingIncrement = 0.01;
            this.editBox02_w.Separator = ".";
            this.editBox02_w.Tag = "UC_StructureDim";
            // 
            // editBox02_h
            // 
            this.editBox02_h.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox02_h.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox02_h.CorrectValue = "";
            this.editBox02_h.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ControlDouble;
            resources.ApplyResources(this.editBox02_h, "editBox02_h");
            this.editBox02_h.Epsilon = 0;
            this.editBox02_h.InvalidCharacters = "";
            this.editBox02_h.Name = "editBox02_h";
            this.editBox02_h.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ODA_NONE;
            this.editBox02_h.RangeMax = 0;
            this.editBox02_h.RangeMin = 0;
            this.editBox02_h.RememberCorrect = false;
            this.editBox02_h.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.RND_0_TO_0;
            this.editBox02_h.RoundingIncrement = 0.01;
            this.editBox02_h.Separator = ".";
            this.editBox02_h.Tag = "UC_StructureDim";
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
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.editBoxPosition);
            this.groupBox3.Controls.Add(this.editBoxType);
            this.groupBox3.Controls.Add(this.editBoxFamily);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label14);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // editBoxPosition
            // 
            this.editBoxPosition.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBoxPosition.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBoxPosition.CorrectValue = "";
            this.editBoxPosition.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ControlString;
            resources.ApplyResources(this.editBoxPosition, "editBoxPosition");
            this.editBoxPosition.Epsilon = 0;
            this.editBoxPosition.InvalidCharacters = "";
            this.editBoxPosition.Name = "editBoxPosition";
            this.editBoxPosition.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ODA_NONE;
            this.editBoxPosition.RangeMax = 0;
            this.editBoxPosition.RangeMin = 0;
            this.editBoxPosition.RememberCorrect = false;
            this.editBoxPosition.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.RND_0_TO_0;
            this.editBoxPosition.RoundingIncrement = 1E-08;
            this.editBoxPosition.Separator = ".";
            // 
            // editBoxType
            // 
            this.editBoxType.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBoxType.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBoxType.CorrectValue = "";
            this.editBoxType.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ControlString;
            resources.ApplyResources(this.editBoxType, "editBoxType");
            this.editBoxType.Epsilon = 0;
            this.editBoxType.InvalidCharacters = "";
            this.editBoxType.Name = "editBoxType";
            this.editBoxType.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ODA_NONE;
            this.editBoxType.RangeMax = 0;
            this.editBoxType.RangeMin = 0;
            this.editBoxType.RememberCorrect = false;
            this.editBoxType.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.RND_0_TO_0;
            this.editBoxType.RoundingIncrement = 1E-08;
            this.editBoxType.Separator = ".";
            // 
            // editBoxFamily
            // 
            this.editBoxFamily.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBoxFamily.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBoxFamily.CorrectValue = "";
            this.editBoxFamily.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ControlString;
            resources.ApplyResources(this.editBoxFamily, "editBoxFamily");
            this.editBoxFamily.Epsilon = 0;
            this.editBoxFamily.InvalidCharacters = "";
            this.editBoxFamily.Name = "editBoxFamily";
            this.editBoxFamily.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.ODA_NONE;
            this.editBoxFamily.RangeMax = 0;
            this.editBoxFamily.RangeMin = 0;
            this.editBoxFamily.RememberCorrect = false;
            this.editBoxFamily.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.RND_0_TO_0;
            this.editBoxFamily.RoundingIncrement = 1E-08;
            this.editBoxFamily.Separator = ".";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.label14.UseWaitCursor = true;
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox1);
            this.Name = "UserControl1Geom";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.panelSlanted.ResumeLayout(false);
            this.panelSlanted.PerformLayout();
            this.panelSharp.ResumeLayout(false);
            this.panelSharp.PerformLayout();
            this.panelBasic.ResumeLayout(false);
            this.panelBasic.PerformLayout();
            this.panelCantilever.ResumeLayout(false);
            this.panelCantilever.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panelSlanted;
        private System.Windows.Forms.Panel panelSharp;
        private System.Windows.Forms.Panel panelBasic;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox01_H;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label10;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox01_g2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox01_g1;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox01_L;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelCantilever;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox02_w;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox02_h;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label15;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox03_b1;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox03_b2;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox03_w;
        private System.Windows.Forms.Label label23;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox03_h;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox04_a;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox04_b1;
        private System.Windows.Forms.Label label26;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBox04_b2;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.GroupBox groupBox3;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBoxPosition;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBoxType;
        private Autodesk.REX.Controls.CREXEditbox.EditBox editBoxFamily;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
