/*
 * Edits one reinforcement specification of a wall: a layout mode, main and distribution rebar
 * categories, bars and hooks, a cover, a clear distance and two bar counts. LoadSettings takes the
 * settings object from the extension, binds four unit edit boxes by index, fills the combo boxes
 * and then selects the stored items. The selection handlers copy each choice into private fields,
 * and SaveSettings writes those fields and the box values back into the same settings object.
 * Choosing a category refills its bar combo, changing the mode updates the second hook panel, the
 * picture and the bar count step, and the enable checkbox disables and clears, or re-enables and
 * restores, both groups.
 */
namespace ReinforcementUi
{
	using App.FormControls;
	using ImageComboBoxes;
	using ItemComboBoxes;
	using RebarData2;
	using RebarHooks;
	using RebarSpecs;
	using WallReinforcement;
	using ResultStates;
	using REX.Common;
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using UnitBinding;
	using WallReinforcement.Extension;
	
	/// <summary>
	/// Control for the reinforcement specification of a wall.
	/// </summary>
	internal class ReinforcementSpecControl : REXExtensionControl
	{
		#region Fields

		/// <summary>
		/// Slot indices into unitBinder, which is created with four slots; each binder call uses
		/// one of these to pick its edit box.
		/// </summary>
		private const int MainDiameterBox = 0;
		private const int CoverBox = 1;
		private const int ClearDistanceBox = 2;
		private const int DistributionDiameterBox = 3;

		private System.ComponentModel.IContainer components;
		private PictureBox pictureBoxSpec;
		private GroupBox groupBoxEnable;
		private CheckBox checkBoxEnable;
		private GroupBox groupBoxMainBars;
		private Panel panelMainBars;
		private Panel panelClearDistance;
		private Label label7;
		private Label label8;
		private Label label9;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBoxClearDistance;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBoxMainDiameter;
		private Label label16;
		private ItemComboBox comboBoxMainHook;
		private Label label1;
		private Label label15;
		private Label label14;
		private ImageComboBox comboBoxMode;
		private Label label13;
		private ItemComboBox comboBoxMainBar;
		private ItemComboBox comboBoxMainSpec;
		private Label label2;
		private ItemComboBox comboBoxSecondHook;
		private GroupBox groupBoxDistributionBars;
		private Panel panelDistributionBars;
		private Panel panelMainBarCount;
		private Label label3;
		private Label label4;
		private Label label5;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBoxDistributionDiameter;
		private Label label6;
		private ItemComboBox comboBoxDistributionHook;
		private Label label11;
		private Label label12;
		private Label label17;
		private ItemComboBox comboBoxDistributionBar;
		private ItemComboBox comboBoxDistributionSpec;
		private Panel panelDistributionBarCount;
		private NumericUpDown numericUpDownDistributionBarCount;
		private Label label18;
		private Label label19;
		private Label label20;
		private Label label10;
		private NumericUpDown numericUpDownMainBarCount;
		private ImageList imageListModes;
		private Panel panelSecondHook;
		private Panel panelCover;
		private Label label21;
		private Label label22;
		private Label label23;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBoxCover;
		/// <summary>
		/// Selected row of comboBoxMode, 0 or 1 after LoadSettings; GetMode maps it to a
		/// ResultState.
		/// </summary>
		private int modeIndex;
		/// <summary>
		/// These cache the current selections. Handlers ignore SelectedIndex -1, so clearing a
		/// combo leaves the cached value in place for restoring and saving.
		/// </summary>
		private RebarSpec mainRebarSpec;
		private BarParameters mainBar;
		private RebarHook mainHook;
		private RebarHook secondHook;
		private RebarSpec distributionRebarSpec;
		private BarParameters distributionBar;
		private RebarHook distributionHook;
		/// <summary>
		/// Null until LoadSettings runs; SaveSettings does nothing while it or unitBinder is null.
		/// </summary>
		private ReinforcementSettingsData settingsData;
		private UnitBinder unitBinder;

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ReinforcementSpecControl"/> class.
		/// </summary>
		/// <param name="Ext">The ext.</param>
		public ReinforcementSpecControl(REXExtension Ext)
			: base(Ext)
		{
			InitializeComponent();
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Disposing the designer container also disposes imageListModes, which was created with
		/// it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			//if disposing is true it will release all resources
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Handlers are wired here, so later programmatic selections and checkbox changes run them.
		/// The main count range starts at 2..50, the distribution count range at 1..50, and
		/// checkBoxEnable starts checked.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReinforcementSpecControl));
			groupBoxEnable = new System.Windows.Forms.GroupBox();
			checkBoxEnable = new System.Windows.Forms.CheckBox();
			groupBoxMainBars = new System.Windows.Forms.GroupBox();
			panelMainBars = new System.Windows.Forms.Panel();
			panelCover = new System.Windows.Forms.Panel();
			label21 = new System.Windows.Forms.Label();
			label22 = new System.Windows.Forms.Label();
			label23 = new System.Windows.Forms.Label();
			editBoxCover = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			panelSecondHook = new System.Windows.Forms.Panel();
			label2 = new System.Windows.Forms.Label();
			comboBoxSecondHook = new ItemComboBox();
			panelClearDistance = new System.Windows.Forms.Panel();
			label7 = new System.Windows.Forms.Label();
			label8 = new System.Windows.Forms.Label();
			label9 = new System.Windows.Forms.Label();
			editBoxClearDistance = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			editBoxMainDiameter = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			label16 = new System.Windows.Forms.Label();
			comboBoxMainHook = new ItemComboBox();
			label1 = new System.Windows.Forms.Label();
			label15 = new System.Windows.Forms.Label();
			label14 = new System.Windows.Forms.Label();
			comboBoxMode = new ImageComboBox();
			label13 = new System.Windows.Forms.Label();
			comboBoxMainBar = new ItemComboBox();
			comboBoxMainSpec = new ItemComboBox();
			groupBoxDistributionBars = new System.Windows.Forms.GroupBox();
			panelDistributionBars = new System.Windows.Forms.Panel();
			panelDistributionBarCount = new System.Windows.Forms.Panel();
			numericUpDownDistributionBarCount = new System.Windows.Forms.NumericUpDown();
			label18 = new System.Windows.Forms.Label();
			label19 = new System.Windows.Forms.Label();
			label20 = new System.Windows.Forms.Label();
			label10 = new System.Windows.Forms.Label();
			panelMainBarCount = new System.Windows.Forms.Panel();
			numericUpDownMainBarCount = new System.Windows.Forms.NumericUpDown();
			label3 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			editBoxDistributionDiameter = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			label6 = new System.Windows.Forms.Label();
			comboBoxDistributionHook = new ItemComboBox();
			label11 = new System.Windows.Forms.Label();
			label12 = new System.Windows.Forms.Label();
			label17 = new System.Windows.Forms.Label();
			comboBoxDistributionBar = new ItemComboBox();
			comboBoxDistributionSpec = new ItemComboBox();
			pictureBoxSpec = new System.Windows.Forms.PictureBox();
			imageListModes = new System.Windows.Forms.ImageList(components);
			groupBoxEnable.SuspendLayout();
			groupBoxMainBars.SuspendLayout();
			panelMainBars.SuspendLayout();
			panelCover.SuspendLayout();
			panelSecondHook.SuspendLayout();
			panelClearDistance.SuspendLayout();
			groupBoxDistributionBars.SuspendLayout();
			panelDistributionBars.SuspendLayout();
			panelDistributionBarCount.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)numericUpDownDistributionBarCount).BeginInit();
			panelMainBarCount.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)numericUpDownMainBarCount).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBoxSpec).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxEnable
			// 
			groupBoxEnable.Controls.Add(checkBoxEnable);
			resources.ApplyResources(groupBoxEnable, "groupBox2");
			groupBoxEnable.Name = "groupBox2";
			groupBoxEnable.TabStop = false;
			// 
			// checkBoxEnable
			// 
			resources.ApplyResources(checkBoxEnable, "checkBox1");
			checkBoxEnable.Checked = true;
			checkBoxEnable.CheckState = System.Windows.Forms.CheckState.Checked;
			checkBoxEnable.Name = "checkBox1";
			checkBoxEnable.UseVisualStyleBackColor = true;
			checkBoxEnable.CheckedChanged += new System.EventHandler(checkBoxEnable_CheckedChanged);
			// 
			// groupBoxMainBars
			// 
			groupBoxMainBars.Controls.Add(panelMainBars);
			resources.ApplyResources(groupBoxMainBars, "groupBox1");
			groupBoxMainBars.Name = "groupBox1";
			groupBoxMainBars.TabStop = false;
			// 
			// panelMainBars
			// 
			panelMainBars.Controls.Add(panelCover);
			panelMainBars.Controls.Add(panelSecondHook);
			panelMainBars.Controls.Add(panelClearDistance);
			panelMainBars.Controls.Add(editBoxMainDiameter);
			panelMainBars.Controls.Add(label16);
			panelMainBars.Controls.Add(comboBoxMainHook);
			panelMainBars.Controls.Add(label1);
			panelMainBars.Controls.Add(label15);
			panelMainBars.Controls.Add(label14);
			panelMainBars.Controls.Add(comboBoxMode);
			panelMainBars.Controls.Add(label13);
			panelMainBars.Controls.Add(comboBoxMainBar);
			panelMainBars.Controls.Add(comboBoxMainSpec);
			resources.ApplyResources(panelMainBars, "panel1");
			panelMainBars.Name = "panel1";
			// 
			// panelCover
			// 
			panelCover.Controls.Add(label21);
			panelCover.Controls.Add(label22);
			panelCover.Controls.Add(label23);
			panelCover.Controls.Add(editBoxCover);
			resources.ApplyResources(panelCover, "panel7");
			panelCover.Name = "panel7";
			// 
			// label21
			// 
			resources.ApplyResources(label21, "label21");
			label21.Name = "label21";
			// 
			// label22
			// 
			resources.ApplyResources(label22, "label22");
			label22.Name = "label22";
			// 
			// label23
			// 
			resources.ApplyResources(label23, "label23");
			label23.Name = "label23";
			// 
			// editBoxCover
			// 
			editBoxCover.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBoxCover.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBoxCover.CorrectValue = "";
			editBoxCover.DataType = default(Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType);
			editBoxCover.Epsilon = 0d;
			editBoxCover.InvalidCharacters = "";
			resources.ApplyResources(editBoxCover, "editBox2");
			((System.Windows.Forms.Control)editBoxCover).Name = "editBox2";
			editBoxCover.OnDisableAction = (Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable)1;
			editBoxCover.RangeMax = 0d;
			editBoxCover.RangeMin = 0d;
			editBoxCover.RememberCorrect = false;
			editBoxCover.RoundingFractional = default(Autodesk.REX.Controls.CREXEditbox.EFractialRound);
			editBoxCover.RoundingIncrement = 0.01;
			editBoxCover.Separator = ".";
			((System.Windows.Forms.Control)editBoxCover).Tag = "UC_SectionDim";
			// 
			// panelSecondHook
			// 
			panelSecondHook.Controls.Add(label2);
			panelSecondHook.Controls.Add(comboBoxSecondHook);
			resources.ApplyResources(panelSecondHook, "panel6");
			panelSecondHook.Name = "panel6";
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// comboBoxSecondHook
			// 
			comboBoxSecondHook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxSecondHook.FormattingEnabled = true;
			resources.ApplyResources(comboBoxSecondHook, "comboBox4");
			comboBoxSecondHook.Name = "comboBox4";
			comboBoxSecondHook.SelectedIndexChanged += new System.EventHandler(comboBoxSecondHook_SelectedIndexChanged);
			// 
			// panelClearDistance
			// 
			panelClearDistance.Controls.Add(label7);
			panelClearDistance.Controls.Add(label8);
			panelClearDistance.Controls.Add(label9);
			panelClearDistance.Controls.Add(editBoxClearDistance);
			resources.ApplyResources(panelClearDistance, "panel4");
			panelClearDistance.Name = "panel4";
			// 
			// label7
			// 
			resources.ApplyResources(label7, "label7");
			label7.Name = "label7";
			// 
			// label8
			// 
			resources.ApplyResources(label8, "label8");
			label8.Name = "label8";
			// 
			// label9
			// 
			resources.ApplyResources(label9, "label9");
			label9.Name = "label9";
			// 
			// editBoxClearDistance
			// 
			editBoxClearDistance.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBoxClearDistance.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBoxClearDistance.CorrectValue = "";
			editBoxClearDistance.DataType = default(Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType);
			editBoxClearDistance.Epsilon = 0d;
			editBoxClearDistance.InvalidCharacters = "";
			resources.ApplyResources(editBoxClearDistance, "editBox3");
			((System.Windows.Forms.Control)editBoxClearDistance).Name = "editBox3";
			editBoxClearDistance.OnDisableAction = (Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable)1;
			editBoxClearDistance.RangeMax = 0d;
			editBoxClearDistance.RangeMin = 0d;
			editBoxClearDistance.RememberCorrect = false;
			editBoxClearDistance.RoundingFractional = default(Autodesk.REX.Controls.CREXEditbox.EFractialRound);
			editBoxClearDistance.RoundingIncrement = 0.01;
			editBoxClearDistance.Separator = ".";
			((System.Windows.Forms.Control)editBoxClearDistance).Tag = "UC_SectionDim";
			// 
			// editBoxMainDiameter
			// 
			editBoxMainDiameter.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBoxMainDiameter.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBoxMainDiameter.CorrectValue = "";
			editBoxMainDiameter.DataType = default(Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType);
			resources.ApplyResources(editBoxMainDiameter, "editBox1");
			editBoxMainDiameter.Epsilon = 0d;
			editBoxMainDiameter.InvalidCharacters = "";
			((System.Windows.Forms.Control)editBoxMainDiameter).Name = "editBox1";
			editBoxMainDiameter.OnDisableAction = default(Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable);
			editBoxMainDiameter.RangeMax = 0d;
			editBoxMainDiameter.RangeMin = 0d;
			editBoxMainDiameter.RememberCorrect = false;
			editBoxMainDiameter.RoundingFractional = default(Autodesk.REX.Controls.CREXEditbox.EFractialRound);
			editBoxMainDiameter.RoundingIncrement = 0.01;
			editBoxMainDiameter.Separator = ".";
			((System.Windows.Forms.Control)editBoxMainDiameter).Tag = "UC_SectionDiam";
			// 
			// label16
			// 
			resources.ApplyResources(label16, "label16");
			label16.Name = "label16";
			// 
			// comboBoxMainHook
			// 
			comboBoxMainHook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxMainHook.FormattingEnabled = true;
			resources.ApplyResources(comboBoxMainHook, "comboBox3");
			comboBoxMainHook.Name = "comboBox3";
			comboBoxMainHook.SelectedIndexChanged += new System.EventHandler(comboBoxMainHook_SelectedIndexChanged);
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// label15
			// 
			resources.ApplyResources(label15, "label15");
			label15.Name = "label15";
			// 
			// label14
			// 
			resources.ApplyResources(label14, "label14");
			label14.Name = "label14";
			// 
			// comboBoxMode
			// 
			comboBoxMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxMode.FormattingEnabled = true;
			resources.ApplyResources(comboBoxMode, "comboBoxImage1");
			comboBoxMode.Name = "comboBoxImage1";
			comboBoxMode.SelectedIndexChanged += new System.EventHandler(comboBoxMode_SelectedIndexChanged);
			// 
			// label13
			// 
			resources.ApplyResources(label13, "label13");
			label13.Name = "label13";
			// 
			// comboBoxMainBar
			// 
			comboBoxMainBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxMainBar.FormattingEnabled = true;
			resources.ApplyResources(comboBoxMainBar, "comboBox2");
			comboBoxMainBar.Name = "comboBox2";
			comboBoxMainBar.Tag = "N";
			comboBoxMainBar.SelectedIndexChanged += new System.EventHandler(comboBoxMainBar_SelectedIndexChanged);
			// 
			// comboBoxMainSpec
			// 
			comboBoxMainSpec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxMainSpec.FormattingEnabled = true;
			resources.ApplyResources(comboBoxMainSpec, "comboBox1");
			comboBoxMainSpec.Name = "comboBox1";
			comboBoxMainSpec.SelectedIndexChanged += new System.EventHandler(comboBoxMainSpec_SelectedIndexChanged);
			// 
			// groupBoxDistributionBars
			// 
			groupBoxDistributionBars.Controls.Add(panelDistributionBars);
			resources.ApplyResources(groupBoxDistributionBars, "groupBox3");
			groupBoxDistributionBars.Name = "groupBox3";
			groupBoxDistributionBars.TabStop = false;
			// 
			// panelDistributionBars
			// 
			panelDistributionBars.Controls.Add(panelDistributionBarCount);
			panelDistributionBars.Controls.Add(label10);
			panelDistributionBars.Controls.Add(panelMainBarCount);
			panelDistributionBars.Controls.Add(editBoxDistributionDiameter);
			panelDistributionBars.Controls.Add(label6);
			panelDistributionBars.Controls.Add(comboBoxDistributionHook);
			panelDistributionBars.Controls.Add(label11);
			panelDistributionBars.Controls.Add(label12);
			panelDistributionBars.Controls.Add(label17);
			panelDistributionBars.Controls.Add(comboBoxDistributionBar);
			panelDistributionBars.Controls.Add(comboBoxDistributionSpec);
			resources.ApplyResources(panelDistributionBars, "panel2");
			panelDistributionBars.Name = "panel2";
			// 
			// panelDistributionBarCount
			// 
			panelDistributionBarCount.Controls.Add(numericUpDownDistributionBarCount);
			panelDistributionBarCount.Controls.Add(label18);
			panelDistributionBarCount.Controls.Add(label19);
			panelDistributionBarCount.Controls.Add(label20);
			resources.ApplyResources(panelDistributionBarCount, "panel5");
			panelDistributionBarCount.Name = "panel5";
			// 
			// numericUpDownDistributionBarCount
			// 
			resources.ApplyResources(numericUpDownDistributionBarCount, "numericUpDown2");
			numericUpDownDistributionBarCount.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
			numericUpDownDistributionBarCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			numericUpDownDistributionBarCount.Name = "numericUpDown2";
			numericUpDownDistributionBarCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// label18
			// 
			resources.ApplyResources(label18, "label18");
			label18.Name = "label18";
			// 
			// label19
			// 
			resources.ApplyResources(label19, "label19");
			label19.Name = "label19";
			// 
			// label20
			// 
			resources.ApplyResources(label20, "label20");
			label20.Name = "label20";
			// 
			// label10
			// 
			resources.ApplyResources(label10, "label10");
			label10.Name = "label10";
			// 
			// panelMainBarCount
			// 
			panelMainBarCount.Controls.Add(numericUpDownMainBarCount);
			panelMainBarCount.Controls.Add(label3);
			panelMainBarCount.Controls.Add(label4);
			panelMainBarCount.Controls.Add(label5);
			resources.ApplyResources(panelMainBarCount, "panel3");
			panelMainBarCount.Name = "panel3";
			// 
			// numericUpDownMainBarCount
			// 
			resources.ApplyResources(numericUpDownMainBarCount, "numericUpDown1");
			numericUpDownMainBarCount.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
			numericUpDownMainBarCount.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
			numericUpDownMainBarCount.Name = "numericUpDown1";
			numericUpDownMainBarCount.Value = new decimal(new int[] { 2, 0, 0, 0 });
			// 
			// label3
			// 
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";
			// 
			// label5
			// 
			resources.ApplyResources(label5, "label5");
			label5.Name = "label5";
			// 
			// editBoxDistributionDiameter
			// 
			((System.Windows.Forms.TextBox)editBoxDistributionDiameter).AcceptsReturn = true;
			editBoxDistributionDiameter.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			editBoxDistributionDiameter.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			editBoxDistributionDiameter.CorrectValue = "";
			editBoxDistributionDiameter.DataType = default(Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType);
			resources.ApplyResources(editBoxDistributionDiameter, "editBox4");
			editBoxDistributionDiameter.Epsilon = 0d;
			editBoxDistributionDiameter.InvalidCharacters = "";
			((System.Windows.Forms.Control)editBoxDistributionDiameter).Name = "editBox4";
			editBoxDistributionDiameter.OnDisableAction = default(Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable);
			editBoxDistributionDiameter.RangeMax = 0d;
			editBoxDistributionDiameter.RangeMin = 0d;
			editBoxDistributionDiameter.RememberCorrect = false;
			editBoxDistributionDiameter.RoundingFractional = default(Autodesk.REX.Controls.CREXEditbox.EFractialRound);
			editBoxDistributionDiameter.RoundingIncrement = 0.01;
			editBoxDistributionDiameter.Separator = ".";
			((System.Windows.Forms.Control)editBoxDistributionDiameter).Tag = "UC_SectionDiam";
			// 
			// label6
			// 
			resources.ApplyResources(label6, "label6");
			label6.Name = "label6";
			// 
			// comboBoxDistributionHook
			// 
			comboBoxDistributionHook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxDistributionHook.FormattingEnabled = true;
			resources.ApplyResources(comboBoxDistributionHook, "comboBox7");
			comboBoxDistributionHook.Name = "comboBox7";
			comboBoxDistributionHook.SelectedIndexChanged += new System.EventHandler(comboBoxDistributionHook_SelectedIndexChanged);
			// 
			// label11
			// 
			resources.ApplyResources(label11, "label11");
			label11.Name = "label11";
			// 
			// label12
			// 
			resources.ApplyResources(label12, "label12");
			label12.Name = "label12";
			// 
			// label17
			// 
			resources.ApplyResources(label17, "label17");
			label17.Name = "label17";
			// 
			// comboBoxDistributionBar
			// 
			comboBoxDistributionBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxDistributionBar.FormattingEnabled = true;
			resources.ApplyResources(comboBoxDistributionBar, "comboBox6");
			comboBoxDistributionBar.Name = "comboBox6";
			comboBoxDistributionBar.Tag = "N";
			comboBoxDistributionBar.SelectedIndexChanged += new System.EventHandler(comboBoxDistributionBar_SelectedIndexChanged);
			// 
			// comboBoxDistributionSpec
			// 
			comboBoxDistributionSpec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxDistributionSpec.FormattingEnabled = true;
			resources.ApplyResources(comboBoxDistributionSpec, "comboBox5");
			comboBoxDistributionSpec.Name = "comboBox5";
			comboBoxDistributionSpec.SelectedIndexChanged += new System.EventHandler(comboBoxDistributionSpec_SelectedIndexChanged);
			// 
			// pictureBoxSpec
			// 
			pictureBoxSpec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(pictureBoxSpec, "pictureBox2");
			pictureBoxSpec.Name = "pictureBox2";
			pictureBoxSpec.TabStop = false;
			// 
			// imageListModes
			// 
			imageListModes.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(imageListModes, "imageList1");
			imageListModes.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ReinforcementSpecControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(groupBoxDistributionBars);
			this.Controls.Add(groupBoxMainBars);
			this.Controls.Add(groupBoxEnable);
			this.Controls.Add(pictureBoxSpec);
			this.Name = "UserControlSpec";
			groupBoxEnable.ResumeLayout(false);
			groupBoxEnable.PerformLayout();
			groupBoxMainBars.ResumeLayout(false);
			panelMainBars.ResumeLayout(false);
			panelMainBars.PerformLayout();
			panelCover.ResumeLayout(false);
			panelCover.PerformLayout();
			panelSecondHook.ResumeLayout(false);
			panelClearDistance.ResumeLayout(false);
			panelClearDistance.PerformLayout();
			groupBoxDistributionBars.ResumeLayout(false);
			panelDistributionBars.ResumeLayout(false);
			panelDistributionBars.PerformLayout();
			panelDistributionBarCount.ResumeLayout(false);
			panelDistributionBarCount.PerformLayout();
			((System.ComponentModel.ISupportInitialize)numericUpDownDistributionBarCount).EndInit();
			panelMainBarCount.ResumeLayout(false);
			panelMainBarCount.PerformLayout();
			((System.ComponentModel.ISupportInitialize)numericUpDownMainBarCount).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBoxSpec).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Localizes the texts of the control.
		/// </summary>
		public void ShowSingleMode()
		{
			// The cast throws InvalidCastException if ThisExtension is not a
			// WallReinforcementExtension.
			FormControls2.LocalizeUserControl((WallReinforcementExtension)ThisExtension, this);
		}

		/// <summary>
		/// Loads extension form the model.
		/// </summary>
		public void LoadSettings()
		{
			// loading values from model
			WallReinforcementExtension ext = (WallReinforcementExtension)ThisExtension;
			// Loads on this object holds every value this control reads and writes.
			settingsData = ext.WallData();

			// Four slots, one for each index constant bound below.
			unitBinder = new UnitBinder(ext, 4, ext.ThisApplication.Context2.Product.Type);

			var specLocal = settingsData.Loads;

			// Binding comes first because FillControls and InitializeValues both set display
			// values by slot index.
			unitBinder.BindEditBoxAtIndex(MainDiameterBox, editBoxMainDiameter);
			unitBinder.BindEditBoxAtIndex(CoverBox, editBoxCover);
			unitBinder.BindEditBoxAtIndex(ClearDistanceBox, editBoxClearDistance);
			unitBinder.BindEditBoxAtIndex(DistributionDiameterBox, editBoxDistributionDiameter);

			// The combos must be filled before anything is selected in them, and InitializeValues
			// sets the counts before the mode handler adjusts them.
			FillControls();
			InitializeValues();

			// Out-of-range stored modes fall back to 0; with two mode items, a stored 5 becomes 0
			// and is written back.
			modeIndex = specLocal.TypeIndex;

			if (modeIndex >= comboBoxMode.Items.Count || modeIndex < 0)
				modeIndex = 0;

			specLocal.TypeIndex = modeIndex;

			// The fields are set before any combo selection because SelectItem fires the handlers,
			// and the spec handlers pass mainBar or distributionBar to FillBarCombo as the
			// preferred bar. A null field makes the bar combo select its first entry instead.
			mainRebarSpec = specLocal.FirstCategory;
			mainBar = specLocal.FirstBar;
			mainHook = specLocal.FirstHook;
			secondHook = specLocal.SecondHook;
			distributionRebarSpec = specLocal.SecondCategory;
			distributionBar = specLocal.SecondBar;
			distributionHook = specLocal.Definition;

			// Empty combos are skipped, so the cached fields keep the stored objects.
			if (comboBoxMainSpec.Items.Count > 0)
				comboBoxMainSpec.SelectItem(mainRebarSpec);
			if (comboBoxMainHook.Items.Count > 0)
				comboBoxMainHook.SelectItem(mainHook);
			if (comboBoxSecondHook.Items.Count > 0)
				comboBoxSecondHook.SelectItem(secondHook);
			if (comboBoxDistributionSpec.Items.Count > 0)
				comboBoxDistributionSpec.SelectItem(distributionRebarSpec);
			if (comboBoxDistributionHook.Items.Count > 0)
				comboBoxDistributionHook.SelectItem(distributionHook);
			// Selected last; FillControls cleared the mode combo to index -1, so this always
			// raises the mode handler, which updates the hook panel, the picture and the main
			// count step.
			if (comboBoxMode.Items.Count > 0)
				comboBoxMode.SelectedIndex = modeIndex;

			// Forcing true first means a stored false always changes the state and fires
			// CheckedChanged, which disables and clears both groups, even if the box was unchecked
			// before.
			checkBoxEnable.Checked = true;
			checkBoxEnable.Checked = specLocal.IsEnabled;
		}

		/// <summary>
		/// Saves extension to the model.
		/// </summary>
		public void SaveSettings()
		{
			// writing values to model
			if (settingsData != null && unitBinder != null)
			{
				var specLocal = settingsData.Loads;

				// Each index is looked up again from the cached object, so the stored index
				// matches the current category and definition lists.
				specLocal.TypeIndex = modeIndex;

				specLocal.FirstCategoryIndex = GetMainRebarSpecIndex();
				specLocal.FirstBarIndex = GetMainBarIndex();
				specLocal.FirstHookIndex = GetMainHookIndex();
				specLocal.SecondHookIndex = GetSecondHookIndex();
				specLocal.SecondCategoryIndex = GetDistributionRebarSpecIndex();
				specLocal.SecondBarIndex = GetDistributionBarIndex();
				specLocal.DefinitionIndex = GetDistributionHookIndex();
				// Base-unit values; the cover box goes to LoadSpacing and the clear distance box
				// goes to LoadValue.
				specLocal.LoadSpacing = unitBinder.GetBaseValueByIndex(CoverBox);
				specLocal.LoadValue = unitBinder.GetBaseValueByIndex(ClearDistanceBox);
				// NumericUpDown values are decimal; the ranges set elsewhere keep them within int.
				specLocal.BarCount = (int)numericUpDownMainBarCount.Value;
				specLocal.RowCount = (int)numericUpDownDistributionBarCount.Value;
				specLocal.IsEnabled = checkBoxEnable.Checked;
				specLocal.State = GetMode();

				specLocal.FirstBar = mainBar;
				specLocal.SecondBar = distributionBar;

				specLocal.FirstCategory = mainRebarSpec;
				specLocal.SecondCategory = distributionRebarSpec;

				specLocal.FirstHook = mainHook;
				specLocal.SecondHook = secondHook;
				specLocal.Definition = distributionHook;

				// These calls dereference the cached objects, so each selection field must hold an
				// object by this point.
				specLocal.FirstCategoryName = mainRebarSpec.GetFamilyName();
				specLocal.FirstBarName = mainBar.Material.Name();

				specLocal.FirstHookName = mainHook.GetFamilyName();
				specLocal.SecondHookName = secondHook.GetFamilyName();

				specLocal.SecondCategoryName = distributionRebarSpec.GetFamilyName();
				specLocal.SecondBarName = distributionBar.Material.Name();

				specLocal.DefinitionName = distributionHook.GetFamilyName();
			}
		}

		/***************************************************************************/
		/************************** Converters from integer indexes to enums *******/
		private ResultState GetMode()
		{
			// Mode 0 maps to Success and mode 1 to Failure; any other index gives
			// default(ResultState).
			if (modeIndex == 0)
				return ResultState.Success;
			else if (modeIndex == 1)
				return ResultState.Failure;
			else
				return default(ResultState);
		}

		private int GetMainRebarSpecIndex()
		{
			return settingsData.Units.IndexOfCategory(mainRebarSpec);
		}

		private int GetDistributionRebarSpecIndex()
		{
			return settingsData.Units.IndexOfCategory(distributionRebarSpec);
		}

		private int GetMainHookIndex()
		{
			return settingsData.Units.IndexOfDefinition(mainHook);
		}

		private int GetSecondHookIndex()
		{
			return settingsData.Units.IndexOfDefinition(secondHook);
		}

		private int GetDistributionHookIndex()
		{
			return settingsData.Units.IndexOfDefinition(distributionHook);
		}

		private int GetDistributionBarIndex()
		{
			return distributionRebarSpec.IndexOf(distributionBar);
		}

		private int GetMainBarIndex()
		{
			// Position of the bar within its own category's items, not within a global list.
			return mainRebarSpec.IndexOf(mainBar);
		}

		public bool IsEnabledChecked()
		{
			return checkBoxEnable.Checked;
		}

		public void ClearEnabled(bool value)
		{
			// Unchecks the box whatever value is passed; the resulting CheckedChanged clears the
			// group selections.
			checkBoxEnable.Checked = false;
		}

		/// <summary>
		/// Failure mode allows only odd main bar counts from 3 upward in steps of 2; Success mode
		/// allows any count from 2 in steps of 1.
		/// </summary>
		private void UpdateMainBarCountRange()
		{
			if (GetMode() == ResultState.Failure)
			{
				// Decimal division keeps the fraction, so the count is even exactly when its
				// truncated half equals its exact half: 4 gives 2 and 2, but 5 gives 2 and 2.5.
				int a = (int)(numericUpDownMainBarCount.Value / 2);

				if (a == numericUpDownMainBarCount.Value / 2)
				{
					// An even count moves up to the next odd one (4 becomes 5), except at the
					// maximum of 50, which moves down to 49. This happens before the minimum is
					// raised, so a count of 2 becomes 3 rather than being clamped.
					if (numericUpDownMainBarCount.Value == numericUpDownMainBarCount.Maximum)
						numericUpDownMainBarCount.Value--;
					else
						numericUpDownMainBarCount.Value++;
				}

				numericUpDownMainBarCount.Minimum = 3;
				numericUpDownMainBarCount.Increment = 2;
			}

			else if (GetMode() == ResultState.Success)
			{
				// Returning to Success does not change the value, so an odd count such as 5 stays.
				numericUpDownMainBarCount.Minimum = 2;
				numericUpDownMainBarCount.Increment = 1;
			}
		}

		private void InitializeValues()
		{
			var specLocal = settingsData.Loads;
			
			// The ranges are set before the display values.
			unitBinder.SetMaxDisplayRangeByIndex(CoverBox, true, specLocal.MaxLoadSpacing());
			unitBinder.SetMaxDisplayRangeByIndex(ClearDistanceBox, true, specLocal.MaxLoadValue());
			unitBinder.SetMinDisplayRangeByIndex(CoverBox, true, specLocal.MinLoadSpacing());
			unitBinder.SetMinDisplayRangeByIndex(ClearDistanceBox, true, specLocal.MinLoadValue());

			unitBinder.SetDisplayValueByIndex(CoverBox, specLocal.LoadSpacing);
			unitBinder.SetDisplayValueByIndex(ClearDistanceBox, specLocal.LoadValue);

			// A stored count outside the control's current range is replaced by its minimum and
			// written back; a stored 0 main count becomes 2 in Success mode.
			if ((decimal)specLocal.BarCount < numericUpDownMainBarCount.Minimum || (decimal)specLocal.BarCount > numericUpDownMainBarCount.Maximum)
				specLocal.BarCount = (int)numericUpDownMainBarCount.Minimum;
			if ((decimal)specLocal.RowCount < numericUpDownDistributionBarCount.Minimum || (decimal)specLocal.RowCount > numericUpDownDistributionBarCount.Maximum)
				specLocal.RowCount = (int)numericUpDownDistributionBarCount.Minimum;

			numericUpDownMainBarCount.Value = specLocal.BarCount;
			numericUpDownDistributionBarCount.Value = specLocal.RowCount;
		}

		private void FillControls()
		{
			// Two images and two items, so comboBoxMode accepts only indices 0 and 1.
			imageListModes.Images.Clear();
			imageListModes.Images.Add(REX.DReinfWall.Resources.Images.Images.ComboSpec1Bitmap());
			imageListModes.Images.Add(REX.DReinfWall.Resources.Images.Images.ComboSpec2Bitmap());

			comboBoxMode.Items.Clear();
			comboBoxMode.SetImageList(imageListModes);
			comboBoxMode.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));
			comboBoxMode.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(1));

			comboBoxMainSpec.Items.Clear();
			comboBoxMainBar.Items.Clear();

			comboBoxMainHook.Items.Clear();
			comboBoxSecondHook.Items.Clear();

			comboBoxDistributionSpec.Items.Clear();
			comboBoxDistributionBar.Items.Clear();
			
			comboBoxDistributionHook.Items.Clear();

			// The diameter boxes and bar combos are disabled here and are filled only by
			// FillBarCombo.
			editBoxMainDiameter.Enabled = false;
			editBoxDistributionDiameter.Enabled = false;
			comboBoxMainBar.Enabled = false;
			comboBoxDistributionBar.Enabled = false;

			comboBoxMainBar.BackColor = System.Drawing.SystemColors.Window;
			comboBoxDistributionBar.BackColor = System.Drawing.SystemColors.Window;

			pictureBoxSpec.BackgroundImage = REX.DReinfWall.Resources.Images.Images.Spec1Bitmap();

			// The same category list feeds both spec combos, so both index lookups in SaveSettings
			// search the same list.
			System.Collections.ObjectModel.ReadOnlyCollection<RebarSpec> wallMaterialCol = settingsData.Units.GetCategories();

			comboBoxMainSpec.AddRebarSpecs(wallMaterialCol);
			comboBoxDistributionSpec.AddRebarSpecs(wallMaterialCol);

			// Distribution hooks come from the bent definitions; the main and second hooks share
			// the general definition list.
			System.Collections.ObjectModel.ReadOnlyCollection<RebarHook> layerCol = settingsData.Units.GetBentDefinitions();

			comboBoxDistributionHook.AddHooks(layerCol);

			layerCol = settingsData.Units.GetDefinitions();
			
			comboBoxMainHook.AddHooks(layerCol);
			comboBoxSecondHook.AddHooks(layerCol);
		}

		/// <summary>
		/// a is the category combo, b the bar combo it feeds, c the preferred bar and e the unit
		/// binder slot that shows the category diameter.
		/// </summary>
		private void FillBarCombo(ItemComboBox a, ItemComboBox b, BarParameters c, int e)
		{
			RebarSpec f = a.GetSelectedItem() as RebarSpec;

			// Clearing b sets its index to -1, which its handler ignores, so the cached bar
			// survives and can be passed back in as c.
			b.Items.Clear();

			// With no category selected, for example after SetGroupsEnabled(false), the bar combo
			// stays empty and the diameter box is not updated.
			if (f != null)
			{
				double diameter = 0;

				// When there are no categories, the diameter is shown as 0 and no bars are added.
				if (settingsData.Units.CategoryCount() > 0)
				{
					diameter = f.GetDiameter();

					b.AddBars(f.GetItems());
				}

				unitBinder.SetDisplayValueByIndex(e, diameter);

				if (c != null && b.Items.Count > 0)
					b.SelectItem(c);

				// Falls back to the first bar when c is null or leaves nothing selected.
				if (b.GetSelectedItem() == null && b.Items.Count > 0)
					b.SelectedIndex = 0;
			}
		}
		#endregion

		#region GUI Event Handlers
		/***************************************************************************/
		/************************** Enabling of the reinforcement groups ***********/
		private void SetGroupsEnabled(bool a)
		{
			FormControls2.SetControlsEnabled(groupBoxMainBars.Controls, a);
			FormControls2.SetControlsEnabled(groupBoxDistributionBars.Controls, a);

			// Re-enabling selects the cached objects again, which raises the handlers and refills
			// the bar combos; the mode is selected last so its dependent updates run after the
			// rest.
			if (a == true)
			{
				if (comboBoxMainSpec.Items.Count > 0)
					comboBoxMainSpec.SelectItem(mainRebarSpec);
				if (comboBoxMainHook.Items.Count > 0)
					comboBoxMainHook.SelectItem(mainHook);
				if (comboBoxSecondHook.Items.Count > 0)
					comboBoxSecondHook.SelectItem(secondHook);
				if (comboBoxDistributionSpec.Items.Count > 0)
					comboBoxDistributionSpec.SelectItem(distributionRebarSpec);
				if (comboBoxDistributionHook.Items.Count > 0)
					comboBoxDistributionHook.SelectItem(distributionHook);
				if (comboBoxMode.Items.Count > 0)
					comboBoxMode.SelectedIndex = modeIndex;
			}
			else
			{
				// Index -1 is ignored by every handler, so the cached fields and modeIndex keep
				// their values for restoring and saving.
				comboBoxMainSpec.SelectedIndex = -1;
				comboBoxMainHook.SelectedIndex = -1;
				comboBoxSecondHook.SelectedIndex = -1;
				comboBoxDistributionSpec.SelectedIndex = -1;
				comboBoxDistributionHook.SelectedIndex = -1;
				comboBoxMode.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// The second hook is available only in Failure mode, that is mode 1.
		/// </summary>
		private void UpdateSecondHookPanel()
		{
			bool isPosType2 = false;

			if (GetMode() == ResultState.Failure)
			{
				isPosType2 = true;
			}
			FormControls2.SetControlsEnabled(panelSecondHook.Controls, isPosType2);

			if (isPosType2)
			{
				if (comboBoxSecondHook.Items.Count > 0)
					comboBoxSecondHook.SelectItem(secondHook);
			}
			else
			{
				// Clearing the combo leaves secondHook as it was, so SaveSettings still writes it.
				comboBoxSecondHook.SelectedIndex = -1;
			}
		}

		private void UpdateSpecPicture()
		{
			// Any mode other than Success shows the second picture.
			if (GetMode() == ResultState.Success)
				pictureBoxSpec.BackgroundImage = REX.DReinfWall.Resources.Images.Images.Spec1Bitmap();
			else
				pictureBoxSpec.BackgroundImage = REX.DReinfWall.Resources.Images.Images.Spec2Bitmap();
		}

		private void checkBoxEnable_CheckedChanged(object a, EventArgs b)
		{
			SetGroupsEnabled(checkBoxEnable.Checked);
		}
		
		private void comboBoxMode_SelectedIndexChanged(object a, EventArgs b)
		{
			//save fields with current selections
			if (comboBoxMode.SelectedIndex >= 0)
			{
				// The -1 guard keeps modeIndex when the groups are disabled. The count range is
				// updated last, after the picture and hook panel.
				modeIndex = comboBoxMode.SelectedIndex;
				UpdateSecondHookPanel();
				UpdateSpecPicture();
				UpdateMainBarCountRange();
			}
		}

		private void comboBoxMainSpec_SelectedIndexChanged(object a, EventArgs b)
		{
			//save fields with current selections
			if (comboBoxMainSpec.SelectedIndex >= 0)
			{
				mainRebarSpec = comboBoxMainSpec.GetSelectedItem() as RebarSpec;
			}
			// Runs even when the index is -1; in that case FillBarCombo only empties the bar
			// combo.
			FillBarCombo(comboBoxMainSpec, comboBoxMainBar, mainBar, MainDiameterBox);
		}

		private void comboBoxMainHook_SelectedIndexChanged(object a, EventArgs b)
		{
			//save fields with current selections
			if (comboBoxMainHook.SelectedIndex >= 0)
			{
				mainHook = comboBoxMainHook.GetSelectedItem() as RebarHook;
			}
		}

		private void comboBoxSecondHook_SelectedIndexChanged(object a, EventArgs b)
		{
			//save fields with current selections
			if (comboBoxSecondHook.SelectedIndex >= 0)
			{
				secondHook = comboBoxSecondHook.GetSelectedItem() as RebarHook;
			}
		}
		private void comboBoxDistributionSpec_SelectedIndexChanged(object a, EventArgs b)
		{
			//save fields with current selections
			if (comboBoxDistributionSpec.SelectedIndex >= 0)
			{
				distributionRebarSpec = comboBoxDistributionSpec.GetSelectedItem() as RebarSpec;
			}
			FillBarCombo(comboBoxDistributionSpec, comboBoxDistributionBar, distributionBar, DistributionDiameterBox);
		}

		private void comboBoxDistributionHook_SelectedIndexChanged(object a, EventArgs b)
		{
			//save fields with current selections
			if (comboBoxDistributionHook.SelectedIndex >= 0)
			{
				distributionHook = comboBoxDistributionHook.GetSelectedItem() as RebarHook;
			}
		}

		private void comboBoxMainBar_SelectedIndexChanged(object a, EventArgs b)
		{
			//save fields with current selections
			if (comboBoxMainBar.SelectedIndex >= 0)
			{
				// Any selection, including the automatic first-item fallback in FillBarCombo,
				// becomes the cached main bar.
				mainBar = comboBoxMainBar.GetSelectedItem() as BarParameters;
			}
		}

		private void comboBoxDistributionBar_SelectedIndexChanged(object a, EventArgs b)
		{
			//save fields with current selections
			if (comboBoxDistributionBar.SelectedIndex >= 0)
			{
				distributionBar = comboBoxDistributionBar.GetSelectedItem() as BarParameters;
			}
		}
		#endregion		
	}
}
