/*
 * Shows and edits the stirrup settings of a pile: the cover, primary and secondary bar and hook
 * choices, a bend angle, and a layout of one to three zones along the section length, each zone
 * with a length and a cover. LoadSettings must run first. It takes the shared data store from the
 * extension, maps edit boxes to slots 0–9 of a DimensionMapper, sets bounds, fills the lists and
 * restores saved selections. SaveSettings later writes the selections and slot values back to that
 * store. Change handlers keep the remembered index fields in step with the combo boxes, and zone
 * changes go through UpdateZones. UpdateZones runs with isUpdatingZones set, so OnDimensionChanged
 * ignores the mapper updates it makes. The public getters give other pages these values and return
 * 0 for zones that are not active.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;

using HostExtensions;
using SectionAddBar;
using SectionBars;
using PileModel;
using Covers;
using ControlRegistration;
using CustomControls;
using DataEntries;
using DimensionMapping;

namespace StirrupPlugin
{
	/// <summary>
	///  Page de saisie des cadres du pieu.
	///  Object "User Control"
	/// </summary>
	internal class StirrupControl : REXExtensionControl
	{
		/// <summary>
		/// Owns the components created in InitializeComponent, including both image lists, and is
		/// released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox comboBox5;
		private System.Windows.Forms.ComboBox comboBox4;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panel1;

		/// <summary>
		/// Section type selector; InitializeLists gives it a single image item, and
		/// OnSectionTypeChanged copies its index to sectionTypeIndex.
		/// </summary>
		private ImageComboBox comboBoxImage1;

		private System.Windows.Forms.GroupBox groupBox3;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox3;
		private System.Windows.Forms.Label label10;

		/// <summary>
		/// Selecteur du nombre de zones
		/// </summary>
		private ImageComboBox comboBoxImage2;

		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox6;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox5;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox4;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ImageList imageList2;

		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Cover input. It works either as a drop-down of covers (list mode) or, when TextBoxMode
		/// is set, as a plain numeric box reached through its EditBox property; LoadSettings
		/// chooses the mode from the host product.
		/// </summary>
		private Autodesk.REX.Controls.REXComboBox editBox1;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label2;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox8;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox7;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel4;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox2;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox9;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBox6;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editBox11;


		/// <summary>
		/// Dernière sélection du type de section
		/// </summary>
		private int sectionTypeIndex;

		/// <summary>
		/// Dernière sélection du nombre de zones
		/// </summary>
		private int zoneTypeIndex;

		/// <summary>
		/// Dernière sélection pour la première liste
		/// </summary>
		private int primaryBarIndex;

		/// <summary>
		/// Dernière sélection de l'angle pour la première liste
		/// </summary>
		private int hookIndex;

		/// <summary>
		/// Dernière sélection pour la seconde liste
		/// </summary>
		private int secondaryBarIndex;

		/// <summary>
		/// Dernière sélection de l'angle pour la seconde liste
		/// </summary>
		private int secondaryHookIndex;

		/// <summary>
		/// Enrobage sélectionné
		/// </summary>
		private CoverItem selectedCover;

		/// <summary>
		/// Reinforcement
		/// </summary>
		private PileData2 pileData;

		/// <summary>
		/// Gestionnaire de liste
		/// </summary>
		private DimensionMapper dimensionMapper;

		/// <summary>
		/// image pour une zone
		/// </summary>
		private System.Drawing.Image oneZoneImage;

		/// <summary>
		/// image pour deux zones
		/// </summary>
		private System.Drawing.Image twoZonesImage;

		/// <summary>
		/// image pour trois zones
		/// </summary>
		private System.Drawing.Image threeZonesImage;


		/// <summary>
		/// bool indiquant la mise a jour des zones
		/// </summary>
		private bool isUpdatingZones;

		/// <summary>
		/// Indique l'utilisation de la textbox
		/// </summary>
		private bool useTextBoxMode;

		static StirrupControl()
		{
		}

		/// <summary>
		/// Initialise une nouvelle instance de la classe StirrupControl
		/// </summary>
		/// <param name="Ext">Extension</param>
		public StirrupControl(REXExtension Ext) :
			base(Ext)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			((TextBox)editBox1.EditBox).TextAlign =
				  HorizontalAlignment.Right;

			// The three zone pictures are loaded once here, and UpdatePicture swaps pictureBox1's
			// background between them by zone count.
			oneZoneImage = REX.DReinfPile.Properties.Resources.CircZone1Bitmap();
			twoZonesImage = REX.DReinfPile.Properties.Resources.CircZone2Bitmap();
			threeZonesImage = REX.DReinfPile.Properties.Resources.CircZone3Bitmap();
		}

		#region Code généré par le Concepteur de composants

		/// <summary>
		/// Dispose of resources used by this instance.
		/// </summary>
		/// <param name="disposing">If this parameter is true, it is a consequence of calling Dispose; otherwise it is being called by the finalizer.</param>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer
			// path.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(
					typeof(StirrupControl));
			groupBox1 = new System.Windows.Forms.GroupBox();
			label9 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			label14 = new System.Windows.Forms.Label();
			editBox1 = new Autodesk.REX.Controls.REXComboBox();
			label30 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			label31 = new System.Windows.Forms.Label();
			comboBoxImage1 = new ImageComboBox();
			label32 = new System.Windows.Forms.Label();
			label16 = new System.Windows.Forms.Label();
			comboBox3 = new System.Windows.Forms.ComboBox();
			editBox11 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			label15 = new System.Windows.Forms.Label();
			label13 = new System.Windows.Forms.Label();
			comboBox2 = new System.Windows.Forms.ComboBox();
			comboBox1 = new System.Windows.Forms.ComboBox();
			label4 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
			comboBox5 = new System.Windows.Forms.ComboBox();
			comboBox4 = new System.Windows.Forms.ComboBox();
			checkBox1 = new System.Windows.Forms.CheckBox();
			groupBox2 = new System.Windows.Forms.GroupBox();
			panel1 = new System.Windows.Forms.Panel();
			comboBox6 = new System.Windows.Forms.ComboBox();
			label3 = new System.Windows.Forms.Label();
			editBox9 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			editBox2 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			groupBox3 = new System.Windows.Forms.GroupBox();
			panel4 = new System.Windows.Forms.Panel();
			label24 = new System.Windows.Forms.Label();
			label20 = new System.Windows.Forms.Label();
			label12 = new System.Windows.Forms.Label();
			label23 = new System.Windows.Forms.Label();
			editBox4 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			editBox3 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			label19 = new System.Windows.Forms.Label();
			label11 = new System.Windows.Forms.Label();
			panel3 = new System.Windows.Forms.Panel();
			label29 = new System.Windows.Forms.Label();
			label28 = new System.Windows.Forms.Label();
			label27 = new System.Windows.Forms.Label();
			label8 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			editBox8 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			editBox7 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			panel2 = new System.Windows.Forms.Panel();
			label26 = new System.Windows.Forms.Label();
			label25 = new System.Windows.Forms.Label();
			label22 = new System.Windows.Forms.Label();
			label21 = new System.Windows.Forms.Label();
			label18 = new System.Windows.Forms.Label();
			label17 = new System.Windows.Forms.Label();
			editBox6 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			editBox5 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			label10 = new System.Windows.Forms.Label();
			comboBoxImage2 = new ImageComboBox();
			imageList1 = new System.Windows.Forms.ImageList(this.components);
			imageList2 = new System.Windows.Forms.ImageList(this.components);
			pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.editBox1);
			this.groupBox1.Controls.Add(this.label30);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label31);
			this.groupBox1.Controls.Add(this.comboBoxImage1);
			this.groupBox1.Controls.Add(this.label32);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Controls.Add(this.comboBox3);
			this.groupBox1.Controls.Add(this.editBox11);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.comboBox2);
			this.groupBox1.Controls.Add(this.comboBox1);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// editBox1
			// 
			this.editBox1.BackColor = System.Drawing.Color.LightCoral;
			this.editBox1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBox1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editBox1.Complex = false;
			this.editBox1.ComplexSpaceSeparator = false;
			this.editBox1.ComplexUnitOnEnd = false;
			this.editBox1.CorrectValue = "";
			this.editBox1.DataType = Autodesk.REX.Controls.Common.EControlType.Text;
			this.editBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.editBox1.DropDownWidthLimit = 400;
			this.editBox1.Epsilon = 0;
			this.editBox1.InvalidCharacters = "";
			resources.ApplyResources(this.editBox1, "editBox1");
			this.editBox1.MaxTokens = 0;
			this.editBox1.MinTokens = 0;
			this.editBox1.Name = "editBox1";
			this.editBox1.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.Normal;
			this.editBox1.OriginalTextOnEnter = false;
			this.editBox1.RangeMax = 0;
			this.editBox1.RangeMin = 0;
			this.editBox1.RememberCorrect = true;
			this.editBox1.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.Nearest;
			this.editBox1.RoundingIncrement = 0.01;
			this.editBox1.Separator = ".";
			this.editBox1.Tag = "UC_SectionDim";

			this.editBox1.TextBoxMode = false;
			this.editBox1.SelectedIndexChanged += new System.EventHandler(this.OnCoverSelectedIndexChanged);
			this.editBox1.TextChanged += new System.EventHandler(this.OnCoverTextChanged);
			// 
			// label30
			// 
			resources.ApplyResources(this.label30, "label30");
			this.label30.Name = "label30";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label31
			// 
			resources.ApplyResources(this.label31, "label31");
			this.label31.Name = "label31";
			// 
			// comboBoxImage1
			// 
			this.comboBoxImage1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxImage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxImage1.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxImage1, "comboBoxImage1");
			this.comboBoxImage1.Name = "comboBoxImage1";
			this.comboBoxImage1.SelectedIndexChanged += new System.EventHandler(this.OnSectionTypeChanged);
			// 
			// label32
			// 
			resources.ApplyResources(this.label32, "label32");
			this.label32.Name = "label32";
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// comboBox3
			// 
			this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox3.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox3, "comboBox3");
			this.comboBox3.Name = "comboBox3";
			this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.OnHookChanged);
			// 
			// editBox11
			// 
			this.editBox11.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBox11.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editBox11.CorrectValue = "";
			this.editBox11.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Text;
			this.editBox11.Epsilon = 0;
			this.editBox11.InvalidCharacters = "";
			resources.ApplyResources(this.editBox11, "editBox11");
			this.editBox11.Name = "editBox11";
			this.editBox11.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Blank;
			this.editBox11.RangeMax = 0;
			this.editBox11.RangeMin = 0;
			this.editBox11.RememberCorrect = false;
			this.editBox11.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Nearest;
			this.editBox11.RoundingIncrement = 0.01;
			this.editBox11.Separator = ".";
			this.editBox11.Tag = "UC_Number";

			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// comboBox2
			// 
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox2, "comboBox2");
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Tag = "N";

			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox1, "comboBox1");
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.OnPrimaryBarChanged);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// comboBox5
			// 
			this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox5.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox5, "comboBox5");
			this.comboBox5.Name = "comboBox5";
			this.comboBox5.Tag = "N";

			// 
			// comboBox4
			// 
			this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox4.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox4, "comboBox4");
			this.comboBox4.Name = "comboBox4";
			this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.OnSecondaryBarChanged);
			// 
			// checkBox1
			// 
			resources.ApplyResources(this.checkBox1, "checkBox1");
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.OnSecondaryCheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.panel1);
			this.groupBox2.Controls.Add(this.checkBox1);
			this.groupBox2.Controls.Add(this.editBox9);
			this.groupBox2.Controls.Add(this.editBox2);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.comboBox6);
			this.panel1.Controls.Add(this.comboBox4);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.comboBox5);
			this.panel1.Controls.Add(this.label3);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// comboBox6
			// 
			this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox6.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox6, "comboBox6");
			this.comboBox6.Name = "comboBox6";
			this.comboBox6.SelectedIndexChanged += new System.EventHandler(this.OnSecondaryHookChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// editBox9
			// 
			this.editBox9.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBox9.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editBox9.CorrectValue = "";
			this.editBox9.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Text;
			this.editBox9.Epsilon = 0;
			this.editBox9.InvalidCharacters = "";
			resources.ApplyResources(this.editBox9, "editBox9");
			this.editBox9.Name = "editBox9";
			this.editBox9.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Blank;
			this.editBox9.RangeMax = 0;
			this.editBox9.RangeMin = 0;
			this.editBox9.RememberCorrect = false;
			this.editBox9.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Nearest;
			this.editBox9.RoundingIncrement = 0.01;
			this.editBox9.Separator = ".";
			this.editBox9.Tag = "UC_SectionDim";

			// 
			// editBox2
			// 
			this.editBox2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBox2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editBox2.CorrectValue = "";
			this.editBox2.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Text;
			this.editBox2.Epsilon = 0;
			this.editBox2.InvalidCharacters = "";
			resources.ApplyResources(this.editBox2, "editBox2");
			this.editBox2.Name = "editBox2";
			this.editBox2.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Blank;
			this.editBox2.RangeMax = 0;
			this.editBox2.RangeMin = 0;
			this.editBox2.RememberCorrect = false;
			this.editBox2.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Nearest;
			this.editBox2.RoundingIncrement = 0.01;
			this.editBox2.Separator = ".";
			this.editBox2.Tag = "UC_SectionDim";

			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.panel4);
			this.groupBox3.Controls.Add(this.panel3);
			this.groupBox3.Controls.Add(this.panel2);
			this.groupBox3.Controls.Add(this.label10);
			this.groupBox3.Controls.Add(this.comboBoxImage2);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.label24);
			this.panel4.Controls.Add(this.label20);
			this.panel4.Controls.Add(this.label12);
			this.panel4.Controls.Add(this.label23);
			this.panel4.Controls.Add(this.editBox4);
			this.panel4.Controls.Add(this.editBox3);
			this.panel4.Controls.Add(this.label19);
			this.panel4.Controls.Add(this.label11);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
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
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// label23
			// 
			resources.ApplyResources(this.label23, "label23");
			this.label23.Name = "label23";
			// 
			// editBox4
			// 
			this.editBox4.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBox4.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editBox4.CorrectValue = "";
			this.editBox4.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Text;
			this.editBox4.Epsilon = 0;
			this.editBox4.InvalidCharacters = "";
			resources.ApplyResources(this.editBox4, "editBox4");
			this.editBox4.Name = "editBox4";
			this.editBox4.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Blank;
			this.editBox4.RangeMax = 0;
			this.editBox4.RangeMin = 0;
			this.editBox4.RememberCorrect = false;
			this.editBox4.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Nearest;
			this.editBox4.RoundingIncrement = 0.01;
			this.editBox4.Separator = ".";
			this.editBox4.Tag = "UC_SectionDim";

			// 
			// editBox3
			// 
			this.editBox3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBox3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editBox3.CorrectValue = "";
			this.editBox3.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Text;
			this.editBox3.Epsilon = 0;
			this.editBox3.InvalidCharacters = "";
			resources.ApplyResources(this.editBox3, "editBox3");
			this.editBox3.Name = "editBox3";
			this.editBox3.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Blank;
			this.editBox3.RangeMax = 0;
			this.editBox3.RangeMin = 0;
			this.editBox3.RememberCorrect = false;
			this.editBox3.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Nearest;
			this.editBox3.RoundingIncrement = 0.01;
			this.editBox3.Separator = ".";
			this.editBox3.Tag = "UC_SectionDim";

			// 
			// label19
			// 
			resources.ApplyResources(this.label19, "label19");
			this.label19.Name = "label19";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.label29);
			this.panel3.Controls.Add(this.label28);
			this.panel3.Controls.Add(this.label27);
			this.panel3.Controls.Add(this.label8);
			this.panel3.Controls.Add(this.label6);
			this.panel3.Controls.Add(this.label2);
			this.panel3.Controls.Add(this.editBox8);
			this.panel3.Controls.Add(this.editBox7);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// label29
			// 
			resources.ApplyResources(this.label29, "label29");
			this.label29.Name = "label29";
			// 
			// label28
			// 
			resources.ApplyResources(this.label28, "label28");
			this.label28.Name = "label28";
			// 
			// label27
			// 
			resources.ApplyResources(this.label27, "label27");
			this.label27.Name = "label27";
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
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// editBox8
			// 
			this.editBox8.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBox8.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editBox8.CorrectValue = "";
			this.editBox8.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Text;
			this.editBox8.Epsilon = 0;
			this.editBox8.InvalidCharacters = "";
			resources.ApplyResources(this.editBox8, "editBox8");
			this.editBox8.Name = "editBox8";
			this.editBox8.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Blank;
			this.editBox8.RangeMax = 0;
			this.editBox8.RangeMin = 0;
			this.editBox8.RememberCorrect = false;
			this.editBox8.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Nearest;
			this.editBox8.RoundingIncrement = 0.01;
			this.editBox8.Separator = ".";
			this.editBox8.Tag = "UC_SectionDim";

			// 
			// editBox7
			// 
			this.editBox7.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBox7.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editBox7.CorrectValue = "";
			this.editBox7.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Text;
			this.editBox7.Epsilon = 0;
			this.editBox7.InvalidCharacters = "";
			resources.ApplyResources(this.editBox7, "editBox7");
			this.editBox7.Name = "editBox7";
			this.editBox7.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Blank;
			this.editBox7.RangeMax = 0;
			this.editBox7.RangeMin = 0;
			this.editBox7.RememberCorrect = false;
			this.editBox7.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Nearest;
			this.editBox7.RoundingIncrement = 0.01;
			this.editBox7.Separator = ".";
			this.editBox7.Tag = "UC_SectionDim";

			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label26);
			this.panel2.Controls.Add(this.label25);
			this.panel2.Controls.Add(this.label22);
			this.panel2.Controls.Add(this.label21);
			this.panel2.Controls.Add(this.label18);
			this.panel2.Controls.Add(this.label17);
			this.panel2.Controls.Add(this.editBox6);
			this.panel2.Controls.Add(this.editBox5);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// label26
			// 
			resources.ApplyResources(this.label26, "label26");
			this.label26.Name = "label26";
			// 
			// label25
			// 
			resources.ApplyResources(this.label25, "label25");
			this.label25.Name = "label25";
			// 
			// label22
			// 
			resources.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";
			// 
			// label21
			// 
			resources.ApplyResources(this.label21, "label21");
			this.label21.Name = "label21";
			// 
			// label18
			// 
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			// 
			// editBox6
			// 
			this.editBox6.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBox6.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editBox6.CorrectValue = "";
			this.editBox6.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Text;
			this.editBox6.Epsilon = 0;
			this.editBox6.InvalidCharacters = "";
			resources.ApplyResources(this.editBox6, "editBox6");
			this.editBox6.Name = "editBox6";
			this.editBox6.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Blank;
			this.editBox6.RangeMax = 0;
			this.editBox6.RangeMin = 0;
			this.editBox6.RememberCorrect = false;
			this.editBox6.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Nearest;
			this.editBox6.RoundingIncrement = 0.01;
			this.editBox6.Separator = ".";
			this.editBox6.Tag = "UC_SectionDim";

			// 
			// editBox5
			// 
			this.editBox5.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBox5.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editBox5.CorrectValue = "";
			this.editBox5.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Text;
			this.editBox5.Epsilon = 0;
			this.editBox5.InvalidCharacters = "";
			resources.ApplyResources(this.editBox5, "editBox5");
			this.editBox5.Name = "editBox5";
			this.editBox5.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Blank;
			this.editBox5.RangeMax = 0;
			this.editBox5.RangeMin = 0;
			this.editBox5.RememberCorrect = false;
			this.editBox5.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Nearest;
			this.editBox5.RoundingIncrement = 0.01;
			this.editBox5.Separator = ".";
			this.editBox5.Tag = "UC_SectionDim";

			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// comboBoxImage2
			// 
			this.comboBoxImage2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxImage2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxImage2.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxImage2, "comboBoxImage2");
			this.comboBoxImage2.Name = "comboBoxImage2";
			this.comboBoxImage2.SelectedIndexChanged += new System.EventHandler(this.OnZoneTypeChanged);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.imageList1, "imageList1");
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageList2
			// 
			this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.imageList2, "imageList2");
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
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
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Name = "UserControlStirr";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Enregistre la page auprès de l'extension.
		/// </summary>
		public void Register()
		{
			// The cast throws if ThisExtension is not a MainExtension; the same cast is used
			// throughout this page.
			ControlRegistry.Register((MainExtension)ThisExtension, this);
		}

		/// <summary>
		/// Cette methode permet d'initialiser l'interface graphique de la page
		/// </summary>
		public void LoadSettings()
		{
			MainExtension thisExt = (MainExtension)this.ThisExtension;

			// Every read and write on this page goes through this shared store, so changes are
			// visible to the other pages at once.
			pileData = thisExt.GetDataStore();

			// Ten slots, numbered 0 to 9, are filled below; the product type is passed along as
			// well.
			dimensionMapper = new DimensionMapper(thisExt,
				10,
				thisExt.ThisApplication.Context2.Product.Type);

			// These two pages are refreshed at the end of loading and whenever the cover text
			// changes.
			BarsUserControl summaryControl = thisExt.GetSummaryControl();
			AddBarControl resultsControl = thisExt.GetResultsControl();

			// Twice the smallest bar size is the lower bound for the three zone lengths (slots 3,
			// 5 and 7).
			double dimlB = 2 * pileData.MinBarSize;
			double dim_max = pileData.Geometry.SectL;
			// Takes the smaller rectangular side and halves it, giving the upper bound for the
			// cover; for example, SectB 0.4 and SectH 0.6 give 0.2.
			double dim_demi = pileData.Geometry.SectB < pileData.Geometry.SectH ? pileData.Geometry.SectB : pileData.Geometry.SectH;

			dim_demi /= 2;

			// Keeps the upper bound for zone lengths from falling below their lower bound.
			if (dim_max < dimlB)
				dim_max = dimlB;
			// si la section est circulaire on utilise le diamètre
			if (dim_demi == 0) dim_demi = pileData.Geometry.SectD / 4;

			// By this point dim_demi is half the smaller side or, when that side is zero, a
			// quarter of SectD; it is raised to at least MinBarSize.
			if (dim_demi < pileData.MinBarSize)
				dim_demi = pileData.MinBarSize;
			// A stored cover outside [MinBarSize, dim_demi] is replaced by twice MinBarSize; for
			// example, with MinBarSize 0.01, dim_demi 0.2 and Tolerance 0.5, it becomes 0.02.
			if (pileData.Tolerance < pileData.MinBarSize || pileData.Tolerance > dim_demi)
				pileData.Tolerance = pileData.MinBarSize * 2.0;
			dimensionMapper.AddControl(0, editBox2);

			// On utilise un second controle inactif pour remplir les vides
			Autodesk.REX.Controls.CREXEditbox.EditBox tmp1 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			tmp1.Name = "tmp1";
			// Slot 1 is filled by an edit box that never joins the form, so the slot numbers stay
			// continuous; nothing on this page reads slot 1.
			dimensionMapper.AddControl(1, tmp1);

			// For Civil 3D the cover is typed as a number, so units and bounds go on the inner
			// text box and not on the combo.
			if (thisExt.ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.ACADCivil3D)
			{
				useTextBoxMode = true;
				editBox1.TextBoxMode = true;
				ThisExtension.DFM.AddUnitObject(editBox1.EditBox, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
				ThisExtension.DFM.SetBaseMaxValue(editBox1.EditBox, true, dim_demi);
				ThisExtension.DFM.SetBaseMinValue(editBox1.EditBox, true, pileData.MinBarSize);
			}
			else
			{
				// For every other product the cover is picked from a list, and units and bounds go
				// on the combo itself.
				editBox1.TextBoxMode = false;
				ThisExtension.DFM.AddUnitObject(editBox1, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
				ThisExtension.DFM.SetBaseMaxValue(editBox1, true, dim_demi);
				ThisExtension.DFM.SetBaseMinValue(editBox1, true, pileData.MinBarSize);
			}

			// Slots come in pairs of cover and length: 2/3 is the first zone, 4/5 the second and
			// 6/7 the third; SaveSettings and UpdateZones rely on this pairing.
			dimensionMapper.AddControl(2, editBox3);
			dimensionMapper.AddControl(3, this.editBox4);

			// Second rectangle
			dimensionMapper.AddControl(4, editBox5);
			dimensionMapper.AddControl(5, editBox6);

			// Troisieme rectangle
			dimensionMapper.AddControl(6, editBox7);
			dimensionMapper.AddControl(7, editBox8);

			// Slot 8 holds the bend angle and slot 9 holds editBox9.
			dimensionMapper.AddControl(8, editBox11);
			dimensionMapper.AddControl(9, editBox9);

			// The bend angle is bounded to 0–50, and SaveSettings truncates it to an int.
			dimensionMapper.SetMinValue(8, true, 0);
			// valeur max arbitraire...
			dimensionMapper.SetMaxValue(8, true, 50);
			dimensionMapper.SetValue(8, pileData.BendAngle);

			// Each zone length is bounded to [dimlB, dim_max].
			dimensionMapper.SetMaxValue(3, true, dim_max);
			dimensionMapper.SetMaxValue(5, true, dim_max);
			dimensionMapper.SetMaxValue(7, true, dim_max);

			dimensionMapper.SetMinValue(3, true, dimlB);
			dimensionMapper.SetMinValue(5, true, dimlB);
			dimensionMapper.SetMinValue(7, true, dimlB);

			// In text-box mode the stored cover is written straight in; in list mode it is written
			// as a raw value only when FillCoverList returns false.
			if (useTextBoxMode)
			{
				ThisExtension.DFM.SetDataBase(editBox1.EditBox, pileData.Tolerance);
			}
			else if (!pileData.FillCoverList(editBox1, pileData.CollectionData.Covers(), pileData.SelectedCover))
			{
				ThisExtension.DFM.SetDataBase(editBox1, pileData.Tolerance);
			}

			// The lists must be filled before the index checks below, which compare against
			// Items.Count.
			InitializeLists();

			// Recuperation des valeurs par defaut
			primaryBarIndex = pileData.FindItemIndex(pileData.MainBarName, comboBox1);
			// Names are tried first; when a name is not found (-1), the stored fallback index is
			// used, SpacingMode for the primary bar and BarIndex for the secondary bar.
			secondaryBarIndex = pileData.FindItemIndex(pileData.SecondaryBarName, comboBox4);

			primaryBarIndex = -1 == primaryBarIndex ? pileData.SpacingMode : primaryBarIndex;
			secondaryBarIndex = -1 == secondaryBarIndex ? pileData.BarIndex : secondaryBarIndex;

			// Section type and zone count come from LayerCount and DistributionType.
			sectionTypeIndex = pileData.LayerCount;
			zoneTypeIndex = pileData.DistributionType;

			// Any index outside a list is reset to 0; for example, a stored zone index of 5 with
			// three zone items becomes 0.
			if (primaryBarIndex >= comboBox1.Items.Count || primaryBarIndex < 0)
				primaryBarIndex = 0;
			if (secondaryBarIndex >= comboBox4.Items.Count || secondaryBarIndex < 0)
				secondaryBarIndex = 0;
			if (sectionTypeIndex >= comboBoxImage1.Items.Count || sectionTypeIndex < 0)
				sectionTypeIndex = 0;
			if (zoneTypeIndex >= comboBoxImage2.Items.Count || zoneTypeIndex < 0)
				zoneTypeIndex = 0;

			// Each list starts at -1 after being cleared, so these assignments fire the change
			// handlers: comboBox1 refills comboBox2, and comboBoxImage2 runs UpdatePicture and
			// UpdateZones.
			comboBox1.SelectedIndex = primaryBarIndex;
			comboBox4.SelectedIndex = secondaryBarIndex;
			comboBoxImage1.SelectedIndex = sectionTypeIndex;
			comboBoxImage2.SelectedIndex = zoneTypeIndex;

			// Hook lists are filled after sectionTypeIndex is set, because FillHookList uses it to
			// filter angles; the stored name and fallback index are passed in.
			FillHookList(comboBox3, ref hookIndex,
					  ref pileData.StirrupName, ref pileData.GroupCount);

			FillHookList(comboBox6, ref secondaryHookIndex,
					  ref pileData.ShapeName, ref pileData.SelectedIndex);

			// This fires OnSecondaryCheckedChanged only when the value differs from the designer
			// default of checked.
			checkBox1.Checked = pileData.IsClosed;

			selectedCover = pileData.SelectedCover;

			summaryControl.ValidateValues();
			resultsControl.UpdateDimensions();
			// The dimension handlers are attached last, so the SetValue calls made during loading
			// do not reach them.
			dimensionMapper.ValueChanged += new DimensionMapper.ValueChangedHandler(OnDimensionChanged);
			dimensionMapper.ValueValidated += new DimensionMapper.ValueValidatedHandler(OnDimensionValidated);
		}


		/// <summary>
		/// Enregistre les valeurs de la page dans le reinforcement.
		/// </summary>
		public void SaveSettings()
		{
			// Both the index and the shown text are saved for each list, matching LoadSettings,
			// which tries the name first and the index second.
			pileData.SpacingMode = primaryBarIndex;
			pileData.MainBarName = comboBox1.Text;

			// The primary hook is saved in GroupCount/StirrupName and the secondary hook in
			// SelectedIndex/ShapeName, the same pairs passed to FillHookList.
			pileData.GroupCount = hookIndex;
			pileData.StirrupName = comboBox3.Text;

			pileData.BarIndex = secondaryBarIndex;
			pileData.SecondaryBarName = comboBox4.Text;

			pileData.SelectedIndex = secondaryHookIndex;
			pileData.ShapeName = comboBox6.Text;

			//Enregistrement du type de la section
			pileData.LayerCount = sectionTypeIndex;

			//Enregistrement du nombre de zones
			pileData.DistributionType = zoneTypeIndex;

			// The cover comes from the text box in text-box mode, or from selectedCover otherwise;
			// when neither applies, Tolerance keeps its previous value.
			if (useTextBoxMode)
			{
				pileData.Tolerance = ThisExtension.DFM.GetDataBase(editBox1.EditBox);
			}
			else if (selectedCover != null)
			{
				pileData.Tolerance = selectedCover.Distance;
			}

			// Slot to store mapping: 2 TopCover, 3 SpacingZ, 4 BottomCover, 5 SpacingY, 6
			// SideCover, 7 SpacingX; these are the same fields UpdateZones reads when it rebuilds
			// the zones.
			pileData.TopCover = dimensionMapper.GetValue(2);
			pileData.SpacingZ = dimensionMapper.GetValue(3);

			pileData.BottomCover = dimensionMapper.GetValue(4);
			pileData.SpacingY = dimensionMapper.GetValue(5);

			pileData.SideCover = dimensionMapper.GetValue(6);
			pileData.SpacingX = dimensionMapper.GetValue(7);

			// The cast truncates; for example, 12.7 is saved as 12.
			pileData.BendAngle = (int)dimensionMapper.GetValue(8);

			// The same checkbox sets both IsClosed and ShowDimensions.
			pileData.IsClosed = checkBox1.Checked;
			pileData.ShowDimensions = checkBox1.Checked;
			pileData.SelectedCover = selectedCover;
			pileData.CoverIndex = GetCoverIndex();
			// A cover name is saved only in list mode with a cover selected.
			if (!useTextBoxMode && selectedCover != null)
			{
				pileData.CoverName = selectedCover.GetName();
			}

		}

		#region attributs

		/// <summary>
		/// Renvoi la dimension de l'enrobage.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public double GetSectionDimension()
		{
			double sectionDimension;

			// Three sources are checked in order: the text box in text-box mode, then the selected
			// cover's distance, then the combo's own numeric value.
			if (editBox1.TextBoxMode)
			{
				sectionDimension = ThisExtension.DFM.GetDataBase(editBox1.EditBox);
			}
			else if (selectedCover != null)
			{
				sectionDimension = selectedCover.Distance;
			}
			else
			{
				sectionDimension = ThisExtension.DFM.GetDataBase(editBox1);
			}


			return sectionDimension;
		}

		/// <returns>Int32</returns>
		[System.Runtime.CompilerServices.SpecialName]
		private int GetCoverIndex()
		{
			// Looks up selectedCover's position in the shared collection for SaveSettings.
			return pileData.CollectionData.IndexOf(selectedCover);
		}


		/// <returns>Int32</returns>
		[System.Runtime.CompilerServices.SpecialName]
		public int GetPrimaryIndex()
		{
			// A negative remembered index is reported as 0.
			if (primaryBarIndex >= 0)
				return primaryBarIndex;

			return 0;
		}

		/// <returns>Double</returns>
		[System.Runtime.CompilerServices.SpecialName]
		public double GetWeight()
		{
			return pileData.Weight;
		}

		/// <returns>Int32</returns>
		[System.Runtime.CompilerServices.SpecialName]
		public int GetHookIndex()
		{
			// Matches the selected hook name against the whole reinforcement collection, so the
			// result is a collection position and not the combo index, which may be filtered; for
			// example, if the combo shows the second reinforcement first, this returns 1.
			if (comboBox3.SelectedItem != null)
			{
				for (int i = 0, n = pileData.CollectionData.ReinforcementCount(); i < n; i++)
				{
					if (pileData.CollectionData.GetReinforcement(i).GetName() == comboBox3.SelectedItem.ToString())
					{
						return i;
					}
				}
			}
			// Returns -1 when nothing is selected or no name matches.
			return -1;
		}

		/// <returns>Int32</returns>
		[System.Runtime.CompilerServices.SpecialName]
		public int GetSecondaryIndex()
		{
			// A negative remembered index is reported as 0, as in GetPrimaryIndex.
			if (secondaryBarIndex >= 0) return secondaryBarIndex;
			return 0;
		}

		/// <summary>
		///  enrobage superieur.
		/// </summary>
		/// <returns>Double</returns>
		[System.Runtime.CompilerServices.SpecialName]
		public double GetDimension2()
		{
			// Returns 0 before LoadSettings has created the mapper.
			if (dimensionMapper != null)
				return dimensionMapper.GetValue(2);

			return 0;
		}

		/// <returns>Double</returns>
		[System.Runtime.CompilerServices.SpecialName]
		public double GetDimension4()
		{
			// The second zone counts only when there are two or three zones (zoneTypeIndex 1 or
			// 2).
			if (dimensionMapper != null && zoneTypeIndex != 0)
				return dimensionMapper.GetValue(4);

			return 0;
		}

		/// <returns>Double</returns>
		[System.Runtime.CompilerServices.SpecialName]
		public double GetDimension6()
		{
			// The third zone counts only when there are three zones (zoneTypeIndex 2).
			if (dimensionMapper != null && zoneTypeIndex == 2)
				return dimensionMapper.GetValue(6);

			return 0;
		}

		/// <returns>Double</returns>
		[System.Runtime.CompilerServices.SpecialName]
		public double GetDimension3()
		{
			// The first zone length is always reported once the mapper exists.
			if (dimensionMapper != null)
				return dimensionMapper.GetValue(3);

			return 0;
		}

		/// <returns>Double</returns>
		[System.Runtime.CompilerServices.SpecialName]
		public double GetDimension5()
		{
			if (dimensionMapper != null && zoneTypeIndex != 0)
				return dimensionMapper.GetValue(5);

			return 0;
		}

		/// <returns>Double</returns>
		[System.Runtime.CompilerServices.SpecialName]
		public double GetDimension7()
		{
			if (dimensionMapper != null && zoneTypeIndex == 2)
				return dimensionMapper.GetValue(7);

			return 0;
		}

		/// <returns>Boolean</returns>
		[System.Runtime.CompilerServices.SpecialName]
		public bool IsSecondChecked()
		{
			return checkBox1.Checked;
		}
		#endregion


		/// <summary>
		/// Remplit les listes d'images et de barres.
		/// </summary>
		private void InitializeLists()
		{
			// Everything is cleared first, so a repeated LoadSettings does not add duplicate
			// images or items.
			imageList1.Images.Clear();
			imageList2.Images.Clear();

			// One section image and three zone images; each ImageComboItem(n) below shows image n
			// of its list.
			imageList1.Images.Add(REX.DReinfPile.Properties.Resources.ComboStirr1Bitmap());
			imageList2.Images.Add(REX.DReinfPile.Properties.Resources.ComboZone1Bitmap());
			imageList2.Images.Add(REX.DReinfPile.Properties.Resources.ComboZone2Bitmap());
			imageList2.Images.Add(REX.DReinfPile.Properties.Resources.ComboZone3Bitmap());

			comboBoxImage1.Items.Clear();
			comboBoxImage2.Items.Clear();

			comboBoxImage1.SetImageList(imageList1);
			comboBoxImage2.SetImageList(imageList2);

			//ajout des items dans les selecteurs d'image

			comboBoxImage1.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));
			comboBoxImage2.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));
			comboBoxImage2.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(1));
			comboBoxImage2.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(2));

			comboBox1.Items.Clear();
			comboBox3.Items.Clear();
			comboBox4.Items.Clear();
			comboBox6.Items.Clear();

			// comboBox2 and comboBox5 only display values. Their "N" tag makes SetControlsEnabled
			// recolor them without enabling them.
			comboBox2.Enabled = false;
			comboBox5.Enabled = false;
			comboBox2.BackColor = SystemColors.Window;
			comboBox5.BackColor = SystemColors.Window;

			// Both bar lists get the same entry names in collection order, so a combo index is
			// also a data entry index; FillSubList relies on this.
			for (int i = 0; i < pileData.CollectionData.DataEntryCount(); i++)
			{
				comboBox1.Items.Add(pileData.CollectionData.GetDataEntry(i).GetName());
				comboBox4.Items.Add(pileData.CollectionData.GetDataEntry(i).GetName());
			}

			return;
		}

		private void UpdateExtension()
		{
			MainExtension extension = (MainExtension)this.ThisExtension;
		}

		/// <summary>
		/// Remplit la liste secondaire avec les valeurs de l'élément choisi.
		/// </summary>
		/// <param name="list"></param>
		/// <param name="subList"></param>
		/// <param name="index"></param>
		private void FillSubList(ComboBox list, ComboBox subList, int index)
		{
			// The selected index of the parent list is used directly as the data entry index.
			int i = -1;
			i = list.SelectedIndex;
			// The sub-list is cleared even when nothing is selected, so it ends up empty when the
			// parent list is cleared to -1.
			subList.Items.Clear();

			// Si on a choisi le diamètre dans la liste
			if (i >= 0)
			{
				if (pileData.CollectionData.DataEntryCount() > 0)
				{
					DataEntry entry = pileData.CollectionData.GetDataEntry(i);

					entry.GetUnitValue();
					for (int j = 0; j < entry.GetItemCount(); j++)
					{
						// Lists the definition name of each item of the chosen entry.
						subList.Items.Add(entry.GetItem(j).GetDefinition().GetName());
					}
				}

				// The requested index falls back to 0 when out of range; for example,
				// OnSecondaryBarChanged asks for 8, which is kept only if there are more than 8
				// items.
				if (index < 0 || index >= subList.Items.Count)
					index = 0;
				if (subList.Items.Count > 0)
					subList.SelectedIndex = index;
			}
		}

		/// <summary>
		/// Turns the secondary bar panel on or off. When on, it restores the remembered selections;
		/// when off, it clears them.
		/// </summary>
		private void UpdateSecondaryState()
		{
			// les enfant du panel sont des controles
			bool choice = checkBox1.Checked;
			SetControlsEnabled(panel1.Controls, choice);

			if (choice)
			{
				comboBox4.SelectedIndex = secondaryBarIndex;
				comboBox6.SelectedIndex = secondaryHookIndex;
			}
			else
			{
				// les combo boxes ne sont pas sélectionnées
				comboBox4.SelectedIndex = -1;
				// Clearing comboBox4 fires OnSecondaryBarChanged, which keeps secondaryBarIndex
				// because of its >= 0 guard but empties comboBox5 through FillSubList; this lets
				// the remembered choice come back when the box is checked again.
				comboBox6.SelectedIndex = -1;
			}
		}

		/// <param name="enabled"></param>
		/// <param name="keepSelection"></param>
		public void SetEnabled(bool enabled, bool keepSelection)
		{
			// Disabling never changes selections, and with keepSelection set, re-enabling leaves
			// them as they are too.
			checkBox1.Enabled = enabled;

			SetControlsEnabled(panel1.Controls, enabled);

			if (enabled && !keepSelection)
			{
				UpdateSecondaryState();
			}
		}

		/// <param name="controls"></param>
		/// <param name="enabled"></param>
		private void SetControlsEnabled(System.Windows.Forms.Control.ControlCollection controls, bool enabled)
		{
			// Walks the controls recursively and treats edit boxes, labels and combo boxes in
			// different ways.
			Autodesk.REX.Controls.CREXEditbox.EditBox editBox;
			System.Windows.Forms.Label label;
			ComboBox comboBox;

			foreach (System.Windows.Forms.Control control in controls)
			{
				editBox = control as Autodesk.REX.Controls.CREXEditbox.EditBox;

				if (editBox != null)
				{
					// Edit boxes are blanked while disabled. Those tagged "UC_SectionDiam" are
					// never enabled or disabled here; they only switch to showing their original
					// value when enabled.
					editBox.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Blank;

					if (editBox.Tag.ToString() != "UC_SectionDiam")
					{
						editBox.Enabled = enabled;
					}
					else if (enabled)
					{
						editBox.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Original;
					}
				}

				label = control as System.Windows.Forms.Label;

				if (label != null)
				{
					// Labels are never disabled; they are only greyed or restored.
					if (enabled)
					{
						label.ForeColor = SystemColors.ControlText;
					}
					else
					{
						label.ForeColor = System.Drawing.SystemColors.ControlDark;
					}
				}

				comboBox = control as ComboBox;

				if (comboBox != null)
				{
					// A tagged combo only changes color and keeps whatever Enabled state it
					// already had, while an untagged combo has Enabled toggled as well.
					if (comboBox.Tag != null)
					{
						if (enabled)
						{
							comboBox.BackColor = SystemColors.Window;
						}
						else
						{
							comboBox.BackColor = SystemColors.Control;
						}
					}
					else if (enabled)
					{
						comboBox.Enabled = enabled;
						comboBox.BackColor = SystemColors.Window;
					}
					else
					{
						comboBox.Enabled = enabled;
						comboBox.BackColor = SystemColors.Control;
					}
				}

				// Recurses into nested containers such as panels.
				if (control.Controls.Count > 0)
				{
					SetControlsEnabled(control.Controls, enabled);
				}
			}

			return;
		}

		/// <summary>
		/// Remplit la liste des crochets.
		/// </summary>
		/// <param name="comboBox"></param>
		/// <param name="index"></param>
		/// <param name="name"></param>
		/// <param name="defaultIndex"></param>
		private void FillHookList(ComboBox comboBox, ref int index, ref string name, ref int defaultIndex)
		{
			// Falls back to the first item when no preferred angle is found.
			int preferredIndex = 0;
			comboBox.Items.Clear();
			// on ne garde que les angles compris entre PI/2 et PI
			if (sectionTypeIndex != 3)
			{
				// Unless the section type is 3, only angles from π/2 to π are kept, with a 1e-5
				// tolerance at each end.
				double minAngle = Math.PI / 2;
				double maxAngle = Math.PI;
				// The item at 3π/4 is preferred; for example, angles of 90°, 135° and 180° give
				// three items and a preferred index of 1.
				double preferredAngle = 3 * Math.PI / 4;
				for (int i = 0; i < pileData.CollectionData.ReinforcementCount(); i++)
				{
					double angle = pileData.CollectionData.GetReinforcement(i).GetAngle();
					if (minAngle < angle && angle < maxAngle || (Math.Abs(minAngle - angle) < 0.00001 || Math.Abs(maxAngle - angle) < 0.00001))
					{
						comboBox.Items.Add(pileData.CollectionData.GetReinforcement(i).GetName());
						if (Math.Abs(preferredAngle - angle) < 0.00001)
						{
							preferredIndex = comboBox.Items.Count - 1;
						}
					}
				}
			}

			// If the filter leaves nothing, the whole collection is listed.
			if (comboBox.Items.Count == 0)
			{
				for (int i = 0; i < pileData.CollectionData.ReinforcementCount(); i++)
				{
					comboBox.Items.Add(pileData.CollectionData.GetReinforcement(i).GetName());
				}
			}
			// The choice order is the stored name, then the stored fallback index, then the
			// preferred angle, and finally the result is clamped to the last item.
			index = pileData.FindItemIndex(name, comboBox);

			index = -1 == index ? defaultIndex : index;
			if (index < 0)
				index = preferredIndex;

			if (index >= comboBox.Items.Count)
				index = comboBox.Items.Count - 1;

			// This fires the hook change handler, which stores the index.
			comboBox.SelectedIndex = index;
		}

		/// <param name="sender"></param>
		/// <param name="index"></param>
		/// <param name="text"></param>
		private void OnDimensionChanged(object sender, int index, string text)
		{
			// Updates made by UpdateZones are ignored here.
			if (isUpdatingZones)
				return;
			double dimL = pileData.Geometry.SectL;
			int choice = index;
			switch (choice)
			{
				case 3:
				case 7:
					// When the first or third zone length changes, each one's maximum becomes
					// SectL minus the other, and the middle length takes the remainder. For three
					// zones with SectL 9, first 3 and third 2, the maxima are 7 and 6 and the
					// middle is 4. With two zones GetDimension7 is 0, so the middle is SectL minus
					// the first.
					dimensionMapper.SetMaxValue(3, true, dimL - GetDimension7());
					dimensionMapper.SetMaxValue(7, true, dimL - GetDimension3());

					dimL -= GetDimension3();
					dimL -= GetDimension7();

					dimensionMapper.SetValue(5, dimL);
					break;
				case 5:
					dimensionMapper.SetValue(3, dimL);
					break;
				case 4:
				case 6:
					break;
			}
		}

		/// <param name="sender"></param>
		/// <param name="index"></param>
		private void OnDimensionValidated(object sender, int index)
		{
			// When the first or third zone length is validated, the middle zone is recomputed as
			// what is left of SectL, and both outer lengths are written back.
			double dimL = pileData.Geometry.SectL;
			int choice = index;
			switch (choice)
			{
				case 3:
				case 7:

					dimL = pileData.Geometry.SectL;
					// retirer les valeurs des longueurs gauche et droite
					dimL -= GetDimension3();
					dimL -= GetDimension7();

					dimensionMapper.SetValue(5, dimL);
					dimensionMapper.SetValue(3, GetDimension3());
					dimensionMapper.SetValue(7, GetDimension7());
					break;
			}
		}

		private void OnSectionTypeChanged(object sender, System.EventArgs e)
		{
			// Only stores the index; the hook lists are not refilled here.
			sectionTypeIndex = comboBoxImage1.SelectedIndex;
		}

		private void OnZoneTypeChanged(object sender, System.EventArgs e)
		{
			// The index is stored before UpdatePicture and UpdateZones run, because both depend on
			// the current zone count.
			zoneTypeIndex = comboBoxImage2.SelectedIndex;

			UpdatePicture();

			// Set around UpdateZones so its mapper writes do not re-enter OnDimensionChanged.
			isUpdatingZones = true;

			UpdateZones(zoneTypeIndex);

			isUpdatingZones = false;
		}

		private void OnPrimaryBarChanged(object sender, System.EventArgs e)
		{
			// A cleared list (-1) does not overwrite the remembered index.
			if (comboBox1.SelectedIndex >= 0)
				primaryBarIndex = comboBox1.SelectedIndex;

			// The detail list is refilled from the new entry with its first item selected.
			FillSubList(comboBox1, comboBox2, 0);
			RefreshPreview();
		}

		private void OnHookChanged(object sender, System.EventArgs e)
		{
			// A cleared list does not overwrite the remembered hook index.
			if (comboBox3.SelectedIndex >= 0)
				hookIndex = comboBox3.SelectedIndex;
		}

		private void OnSecondaryBarChanged(object sender, System.EventArgs e)
		{
			if (comboBox4.SelectedIndex >= 0)
				secondaryBarIndex = comboBox4.SelectedIndex;

			// Asks for sub-item 8 and falls back to 0 when that is out of range.
			FillSubList(comboBox4, comboBox5, 8);
		}

		private void OnSecondaryHookChanged(object sender, System.EventArgs e)
		{
			// A cleared list does not overwrite the remembered secondary hook index.
			if (comboBox6.SelectedIndex >= 0)
				secondaryHookIndex = comboBox6.SelectedIndex;
		}

		private void OnSecondaryCheckedChanged(object sender, System.EventArgs e)
		{
			UpdateSecondaryState();

			UpdateExtension();
		}

		private void OnOptionChanged(object sender, System.EventArgs e)
		{
			UpdateSecondaryState();

			UpdateExtension();
		}

		private void OnCoverSelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// Ignored in text-box mode or with no selection; otherwise the cover at the same index
			// in the collection is taken.
			if (!editBox1.TextBoxMode && editBox1.SelectedIndex >= 0)
			{
				selectedCover = pileData.CollectionData.GetCover(editBox1.SelectedIndex);
			}
		}

		/// <summary>
		/// Text changes refresh the summary and results pages every time. They replace
		/// selectedCover only when a value above 0.0001 is entered.
		/// </summary>
		private void OnCoverTextChanged(System.Object sender, System.EventArgs e)
		{
			BarsUserControl summaryControl = ((MainExtension)ThisExtension).GetSummaryControl();
			AddBarControl resultsControl = ((MainExtension)ThisExtension).GetResultsControl();
			double value;
			if (useTextBoxMode)
			{
				value = ThisExtension.DFM.GetDataBase(editBox1.EditBox);
				if (value > 0.0001)
				{
					// Builds an unnamed cover holding the typed value.
					selectedCover = new CoverItem("", ThisExtension.DFM.GetDataBase(editBox1.EditBox));
				}
			}
			else
			{
				value = ThisExtension.DFM.GetDataBase(editBox1);
				if (value > 0.0001)
				{
					// In list mode the combo's own numeric value becomes an unnamed cover.
					selectedCover = new CoverItem("", ThisExtension.DFM.GetDataBase(editBox1));
				}
			}


			summaryControl.ValidateValues();
			resultsControl.UpdateDimensions();
			RefreshPreview();
		}

		/// <summary>
		/// Met à jour l'image selon le nombre de zones.
		/// </summary>
		private void UpdatePicture()
		{
			// Every index other than 0 and 1, including -1, shows the three-zone picture.
			int zoneIndex = comboBoxImage2.SelectedIndex;
			switch (zoneIndex)
			{
				case 0:
					pictureBox1.BackgroundImage = oneZoneImage;
					break;
				case 1:
					pictureBox1.BackgroundImage = twoZonesImage;
					break;
				default:
					pictureBox1.BackgroundImage = threeZonesImage;
					break;
			}
		}

		/// <summary>
		/// Met à jour les longueurs et bornes selon le nombre de zones.
		/// </summary>
		/// <param name="zoneType"></param>
		private void UpdateZones(int zoneType)
		{
			// Rebuilds zone lengths, cover bounds and panel states for the chosen count. IsEnabled
			// is cleared at the end, so later visits to two or three zones recompute the default
			// lengths.
			double dimL = pileData.Geometry.SectL;

			label19.Text = "1";
			label20.Text = "1";
			label21.Text = "n";
			label22.Text = "n";

			double secondMax = 0;
			double firstMax = 0;
			double thirdMax = 0;

			switch (zoneType)
			{
				/* deux zones */
				case 1:
					// When IsEnabled is false, the length is split in two; for example, SectL 8
					// gives 4 and 4.
					if (!this.pileData.IsEnabled)
					{
						// calcul des valeurs par defaut
						pileData.SpacingZ = dimL / 2;
						pileData.SpacingY = dimL - pileData.SpacingZ;
					}

					// Each cover may be at most half of its zone length, but never less than
					// MinBarSize; with lengths of 4, the covers may be up to 2.
					secondMax = pileData.SpacingY / 2;
					firstMax = pileData.SpacingZ / 2;

					if (secondMax < pileData.MinBarSize)
						secondMax = pileData.MinBarSize;

					if (firstMax < pileData.MinBarSize)
						firstMax = pileData.MinBarSize;

					// A cover outside [MinBarSize, zone length] is reset to a default (MaxBarSize
					// or EdgeDistance), and then raised to MinBarSize if that default is smaller.
					if (pileData.BottomCover < pileData.MinBarSize ||
						pileData.BottomCover > pileData.SpacingY)
					{
						pileData.BottomCover = pileData.MaxBarSize;
					}

					if (pileData.TopCover < pileData.MinBarSize ||
						pileData.TopCover > pileData.SpacingZ)
					{
						pileData.TopCover = pileData.EdgeDistance;
					}

					if (pileData.BottomCover < pileData.MinBarSize)
					{
						pileData.BottomCover = pileData.MinBarSize;
					}
					if (pileData.TopCover < pileData.MinBarSize)
					{
						pileData.TopCover = pileData.MinBarSize;
					}

					dimensionMapper.SetMaxValue(2, true, firstMax);
					dimensionMapper.SetMaxValue(4, true, secondMax);

					dimensionMapper.SetMinValue(2, true, pileData.MinBarSize);
					dimensionMapper.SetMinValue(4, true, pileData.MinBarSize);

					dimensionMapper.SetValue(3, pileData.SpacingZ);
					dimensionMapper.SetValue(5, pileData.SpacingY);


					dimensionMapper.SetValue(2, pileData.TopCover);
					dimensionMapper.SetValue(4, pileData.BottomCover);

					// The third zone panel is switched off, and the second zone length stays
					// visible but locked, because OnDimensionChanged derives it.
					SetControlsEnabled(panel2.Controls, true);
					SetControlsEnabled(panel3.Controls, false);
					SetControlsEnabled(panel4.Controls, true);
					editBox6.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Original;
					editBox6.Enabled = false;

					break;
				/* trois zones */
				case 2:
					// Outer lengths outside [MinBarSize, SectL) are first reset to a third of
					// SectL; when IsEnabled is false, all three are reset, so SectL 9 gives 3, 3
					// and 3.
					if (pileData.SpacingZ < pileData.MinBarSize ||
						pileData.SpacingZ >= pileData.Geometry.SectL)
					{
						pileData.SpacingZ = pileData.Geometry.SectL * (1 / 3.0);
					}

					if (pileData.SpacingX < pileData.MinBarSize ||
						pileData.SpacingX >= pileData.Geometry.SectL)
					{
						pileData.SpacingX = pileData.Geometry.SectL * (1 / 3.0);
					}

					if (!this.pileData.IsEnabled)
					{
						// calcul des valeurs par defaut pour les trois valeurs
						pileData.SpacingZ = dimL / 3;
						pileData.SpacingX = dimL / 3;
						pileData.SpacingY = dimL - pileData.SpacingZ - pileData.SpacingX;
					}

					// With three zones each cover may be at most a third of its zone length; for
					// example, a length of 3 allows a cover up to 1.
					secondMax = pileData.SpacingY / 3;
					firstMax = pileData.SpacingZ / 3;
					thirdMax = pileData.SpacingX / 3;

					// les bornes des boites d'edition
					if (secondMax < pileData.MinBarSize)
						secondMax = pileData.MinBarSize;

					if (firstMax < pileData.MinBarSize)
						firstMax = pileData.MinBarSize;

					if (thirdMax < pileData.MinBarSize)
						thirdMax = pileData.MinBarSize;


					// les valeurs par defaut
					if (pileData.BottomCover < pileData.MinBarSize ||
						pileData.BottomCover > pileData.SpacingY)
					{
						pileData.BottomCover = pileData.MaxBarSize;
					}

					if (pileData.TopCover < pileData.MinBarSize ||
						pileData.TopCover > pileData.SpacingZ)
					{
						pileData.TopCover = pileData.EdgeDistance;
					}

					// The side cover falls back to CoverOffset when it lies outside [MinBarSize,
					// SpacingX].
					if (pileData.SideCover < pileData.MinBarSize ||
						pileData.SideCover > pileData.SpacingX)
					{
						pileData.SideCover = pileData.CoverOffset;
					}

					// les valeurs minimales
					if (pileData.BottomCover < pileData.MinBarSize)
					{
						pileData.BottomCover = pileData.MinBarSize;
					}

					if (pileData.TopCover < pileData.MinBarSize)
					{
						pileData.TopCover = pileData.MinBarSize;
					}

					if (pileData.SideCover < pileData.MinBarSize)
					{
						pileData.SideCover = pileData.MinBarSize;
					}

					dimensionMapper.SetMaxValue(2, true, firstMax);
					dimensionMapper.SetMaxValue(4, true, secondMax);
					dimensionMapper.SetMaxValue(6, true, thirdMax);

					dimensionMapper.SetMinValue(2, true, pileData.MinBarSize);
					dimensionMapper.SetMinValue(4, true, pileData.MinBarSize);
					dimensionMapper.SetMinValue(6, true, pileData.MinBarSize);

					dimensionMapper.SetValue(3, pileData.SpacingZ);
					dimensionMapper.SetValue(5, pileData.SpacingY);
					dimensionMapper.SetValue(7, pileData.SpacingX);


					dimensionMapper.SetValue(2, pileData.TopCover);
					dimensionMapper.SetValue(4, pileData.BottomCover);
					dimensionMapper.SetValue(6, pileData.SideCover);

					// All three panels are active, and the middle length is again locked because
					// it is derived.
					SetControlsEnabled(panel2.Controls, true);
					SetControlsEnabled(panel3.Controls, true);
					SetControlsEnabled(panel4.Controls, true);
					editBox6.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Original;
					editBox6.Enabled = false;

					break;
				default:
					// With one zone, which is also the case for any unexpected index, the zone
					// spans the whole section, so its length is always SectL and its cover may be
					// up to half of it.
					pileData.SpacingZ = dimL;
					firstMax = pileData.SpacingZ / 2;

					if (firstMax < pileData.MinBarSize)
						firstMax = pileData.MinBarSize;

					if (pileData.TopCover < pileData.MinBarSize ||
						pileData.TopCover > pileData.SpacingZ)
					{
						pileData.TopCover = pileData.EdgeDistance;
					}

					if (pileData.TopCover < pileData.MinBarSize)
					{
						pileData.TopCover = pileData.MinBarSize;
					}

					dimensionMapper.SetMaxValue(2, true, firstMax);

					dimensionMapper.SetMinValue(2, true, pileData.MinBarSize);

					dimensionMapper.SetValue(2, pileData.TopCover);

					dimensionMapper.SetValue(3, pileData.SpacingZ);

					// Pour une zone
					SetControlsEnabled(panel2.Controls, false);
					SetControlsEnabled(panel3.Controls, false);
					SetControlsEnabled(panel4.Controls, true);
					editBox4.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.Original;
					editBox4.Enabled = false;

					// The count labels are swapped so the single zone shows "n" where the
					// multi-zone layouts show "1".
					label19.Text = "n";
					label20.Text = "n";
					label21.Text = "1";
					label22.Text = "1";

					break;
			}

			// on recalcule des bornes à chaque fois que l'on passe par la méthode
			pileData.IsEnabled = false;
		}

		private void RefreshPreview()
		{
		}
	}
}
