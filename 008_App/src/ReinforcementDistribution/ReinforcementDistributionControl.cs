/*
 * Lets the user pick a bar group, a material and a spacing for six distribution-bar regions of a
 * retaining wall, and moves those choices between the controls and the wall data. LoadFromDocument
 * must run first, because it is the only place that sets the wall data and the binding helper the
 * other methods read. It binds the six spacing edit boxes, fills the bar-group combos from the
 * catalog and selects the stored bars, with UpdatingPanel raised so the change handlers stay
 * silent. After that, each selection change stores the chosen index and shows that group's steel
 * name in the paired material combo. SaveToDocument writes indices, names, material texts and
 * spacings back, and the accessor methods hand out range-checked indices and the current spacings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using REX.Common;
using Autodesk.REX.Controls.CREXEditbox;
using Drawing.Styles;

namespace ReinforcementDistribution
{
	/// <summary>
	/// Summary description for UserControlRnf3.
	/// </summary>
	internal class ReinforcementDistributionControl : REXExtensionControl
	{
		/// <summary>
		/// Released in Dispose only when not null.
		/// </summary>
		private IContainer components;
		private System.Windows.Forms.PictureBox picRnfDist;
		private System.Windows.Forms.GroupBox grpRnfDistShelf;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.Label lblRnfDistShelfSpacing;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editRnfDistShelfSpacing;
		private System.Windows.Forms.Label lblRnfDistShelfMat;
		private System.Windows.Forms.Label lblRnfDistShelf;
		private System.Windows.Forms.ComboBox cboRnfDistShelfMat;
		private System.Windows.Forms.ComboBox cboRnfDistShelf;
		private System.Windows.Forms.GroupBox grpRnfDistDistanceBar;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Label lblRnfDistDistanceBarSpacing;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editRnfDistDistanceBarSpacing;
		private System.Windows.Forms.Label lblRnfDistDistanceBarMat;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.ComboBox cboRnfDistDistanceBarMat;
		private System.Windows.Forms.ComboBox cboRnfDistDistanceBar;
		private System.Windows.Forms.GroupBox grpRnfDistKey;
		private System.Windows.Forms.PictureBox picBall4;
		private System.Windows.Forms.Label lblRnfDistKeySpacing;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editRnfDistKeySpacing;
		private System.Windows.Forms.Label lblRnfDistKeyMat;
		private System.Windows.Forms.Label lblRnfDistKey;
		private System.Windows.Forms.ComboBox cboRnfDistKeyMat;
		private System.Windows.Forms.ComboBox cboRnfDistKey;
		private System.Windows.Forms.GroupBox grpRnfDistFoot;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Label lblRnfDistFootSpacing;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editRnfDistFootSpacing;
		private System.Windows.Forms.Label lblRnfDistFootMat;
		private System.Windows.Forms.Label lblRnfDistFoot;
		private System.Windows.Forms.ComboBox cboRnfDistFootMat;
		private System.Windows.Forms.ComboBox cboRnfDistFoot;
		private System.Windows.Forms.GroupBox grpRnfDistWallRight;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label lblRnfDistWallRightSpacing;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editRnfDistWallRightSpacing;
		private System.Windows.Forms.Label lblRnfDistWallRightMat;
		private System.Windows.Forms.Label lblRnfDistWallRight;
		private System.Windows.Forms.ComboBox cboRnfDistWallRightMat;
		private System.Windows.Forms.ComboBox cboRnfDistWallRight;
		private System.Windows.Forms.GroupBox grpRnfDistWallLeft;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblRnfDistWallLeftSpacing;
		private Autodesk.REX.Controls.CREXEditbox.EditBox editRnfDistWallLeftSpacing;
		private System.Windows.Forms.Label lblRnfDistWallLeftMat;
		private System.Windows.Forms.Label lblRnfDistWallLeft;
		private System.Windows.Forms.ComboBox cboRnfDistWallLeftMat;
		private System.Windows.Forms.ComboBox cboRnfDistWallLeft;
		private System.Windows.Forms.Label lblRnfDistWallLeftSpacingSub;
		private System.Windows.Forms.Label lblRnfDistWallLeftSpacingEq;
		private System.Windows.Forms.Label lblRnfDistShelfSpacingEq;
		private System.Windows.Forms.Label lblRnfDistShelfSpacingSub;
		private System.Windows.Forms.Label lblRnfDistDistanceBarSpacingEq;
		private System.Windows.Forms.Label lblRnfDistDistanceBarSpacingSub;
		private System.Windows.Forms.Label lblRnfDistWallRightSpacingEq;
		private System.Windows.Forms.Label lblRnfDistWallRightSpacingSub;
		private System.Windows.Forms.Label lblRnfDistKeySpacingEq;
		private System.Windows.Forms.Label lblRnfDistKeySpacingSub;
		private System.Windows.Forms.Label lblRnfDistFootSpacingEq;
		private System.Windows.Forms.Label lblRnfDistFootSpacingSub;

		/// <summary>
		/// True while LoadFromDocument runs, so the SelectedIndexChanged handlers ignore the
		/// selection changes it makes itself.
		/// </summary>
		private bool UpdatingPanel;
		/// <summary>
		/// The owning extension cast to its concrete type in the constructor; every path to wall
		/// data, the catalog and the other panels goes through it.
		/// </summary>
		private RetainingWallExtension MyExtension;
		/// <summary>
		/// Wall data read in LoadFromDocument; stays null until then, and SaveToDocument checks it
		/// before writing.
		/// </summary>
		private WallData myRnfWData;
		/// <summary>
		/// Converts between the six spacing edit boxes and stored values, and holds their minimum
		/// and maximum limits; created anew on each load.
		/// </summary>
		private BindingHelper myDataExchange;

		//unterscheiden in rechter und linker Wand
		private int MyWallLeftIndex;
		/// <summary>
		/// Right wall bar group; written to BarIndex2 on save, just as the left wall index goes to
		/// BarIndex1.
		/// </summary>
		private int MyWallRightIndex;

		/// <summary>
		/// Selected bar-group positions for foot, key, distance bar and shelf, saved as BarIndex3
		/// to BarIndex6. Because fill_boxes adds catalog groups in order, a combo position is also
		/// a catalog bar-group index; -1 means nothing is selected.
		/// </summary>
		private int MyFootWallIndex;
		private int MyKeyWallIndex;
		private int MyDistanceBarWallIndex;
		private int MyShelfWallIndex;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required constructor for supporting the Windows Form Designer
		/// </summary>
		public ReinforcementDistributionControl( REXExtension Ext ) : base( Ext )
		{
			// The cast happens before InitializeComponent, so MyExtension is already set if
			// anything during setup uses it.
			MyExtension = (RetainingWallExtension)ThisExtension;
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( Boolean disposing )
		{
			// The base Dispose runs in every case, even when there is nothing of this control's
			// own to release.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReinforcementDistributionControl));
			this.picRnfDist = new System.Windows.Forms.PictureBox();
			this.grpRnfDistShelf = new System.Windows.Forms.GroupBox();
			this.lblRnfDistShelfSpacingEq = new System.Windows.Forms.Label();
			this.lblRnfDistShelfSpacingSub = new System.Windows.Forms.Label();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.lblRnfDistShelfSpacing = new System.Windows.Forms.Label();
			this.editRnfDistShelfSpacing = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.lblRnfDistShelfMat = new System.Windows.Forms.Label();
			this.lblRnfDistShelf = new System.Windows.Forms.Label();
			this.cboRnfDistShelfMat = new System.Windows.Forms.ComboBox();
			this.cboRnfDistShelf = new System.Windows.Forms.ComboBox();
			this.grpRnfDistDistanceBar = new System.Windows.Forms.GroupBox();
			this.lblRnfDistDistanceBarSpacingEq = new System.Windows.Forms.Label();
			this.lblRnfDistDistanceBarSpacingSub = new System.Windows.Forms.Label();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.lblRnfDistDistanceBarSpacing = new System.Windows.Forms.Label();
			this.editRnfDistDistanceBarSpacing = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.lblRnfDistDistanceBarMat = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.cboRnfDistDistanceBarMat = new System.Windows.Forms.ComboBox();
			this.cboRnfDistDistanceBar = new System.Windows.Forms.ComboBox();
			this.grpRnfDistKey = new System.Windows.Forms.GroupBox();
			this.lblRnfDistKeySpacingEq = new System.Windows.Forms.Label();
			this.lblRnfDistKeySpacingSub = new System.Windows.Forms.Label();
			this.picBall4 = new System.Windows.Forms.PictureBox();
			this.lblRnfDistKeySpacing = new System.Windows.Forms.Label();
			this.editRnfDistKeySpacing = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.lblRnfDistKeyMat = new System.Windows.Forms.Label();
			this.lblRnfDistKey = new System.Windows.Forms.Label();
			this.cboRnfDistKeyMat = new System.Windows.Forms.ComboBox();
			this.cboRnfDistKey = new System.Windows.Forms.ComboBox();
			this.grpRnfDistFoot = new System.Windows.Forms.GroupBox();
			this.lblRnfDistFootSpacingEq = new System.Windows.Forms.Label();
			this.lblRnfDistFootSpacingSub = new System.Windows.Forms.Label();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.lblRnfDistFootSpacing = new System.Windows.Forms.Label();
			this.editRnfDistFootSpacing = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.lblRnfDistFootMat = new System.Windows.Forms.Label();
			this.lblRnfDistFoot = new System.Windows.Forms.Label();
			this.cboRnfDistFootMat = new System.Windows.Forms.ComboBox();
			this.cboRnfDistFoot = new System.Windows.Forms.ComboBox();
			this.grpRnfDistWallRight = new System.Windows.Forms.GroupBox();
			this.lblRnfDistWallRightSpacingEq = new System.Windows.Forms.Label();
			this.lblRnfDistWallRightSpacingSub = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.lblRnfDistWallRightSpacing = new System.Windows.Forms.Label();
			this.editRnfDistWallRightSpacing = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.lblRnfDistWallRightMat = new System.Windows.Forms.Label();
			this.lblRnfDistWallRight = new System.Windows.Forms.Label();
			this.cboRnfDistWallRightMat = new System.Windows.Forms.ComboBox();
			this.cboRnfDistWallRight = new System.Windows.Forms.ComboBox();
			this.grpRnfDistWallLeft = new System.Windows.Forms.GroupBox();
			this.lblRnfDistWallLeftSpacingEq = new System.Windows.Forms.Label();
			this.lblRnfDistWallLeftSpacingSub = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblRnfDistWallLeftSpacing = new System.Windows.Forms.Label();
			this.editRnfDistWallLeftSpacing = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.lblRnfDistWallLeftMat = new System.Windows.Forms.Label();
			this.lblRnfDistWallLeft = new System.Windows.Forms.Label();
			this.cboRnfDistWallLeftMat = new System.Windows.Forms.ComboBox();
			this.cboRnfDistWallLeft = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.picRnfDist)).BeginInit();
			this.grpRnfDistShelf.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			this.grpRnfDistDistanceBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.grpRnfDistKey.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBall4)).BeginInit();
			this.grpRnfDistFoot.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.grpRnfDistWallRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.grpRnfDistWallLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// picRnfDist
			// 
			this.picRnfDist.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.picRnfDist, "picRnfDist");
			this.picRnfDist.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picRnfDist.InitialImage = REX.DReinfRetainingWall.Resources.Images.Images.RwReinfHorColor();
			this.picRnfDist.Name = "picRnfDist";
			this.picRnfDist.TabStop = false;
			// 
			// grpRnfDistShelf
			// 
			this.grpRnfDistShelf.Controls.Add(this.lblRnfDistShelfSpacingEq);
			this.grpRnfDistShelf.Controls.Add(this.lblRnfDistShelfSpacingSub);
			this.grpRnfDistShelf.Controls.Add(this.pictureBox5);
			this.grpRnfDistShelf.Controls.Add(this.lblRnfDistShelfSpacing);
			this.grpRnfDistShelf.Controls.Add(this.editRnfDistShelfSpacing);
			this.grpRnfDistShelf.Controls.Add(this.cboRnfDistShelfMat);
			this.grpRnfDistShelf.Controls.Add(this.cboRnfDistShelf);
			this.grpRnfDistShelf.Controls.Add(this.lblRnfDistShelf);
			this.grpRnfDistShelf.Controls.Add(this.lblRnfDistShelfMat);
			resources.ApplyResources(this.grpRnfDistShelf, "grpRnfDistShelf");
			this.grpRnfDistShelf.Name = "grpRnfDistShelf";
			this.grpRnfDistShelf.TabStop = false;
			// 
			// lblRnfDistShelfSpacingEq
			// 
			resources.ApplyResources(this.lblRnfDistShelfSpacingEq, "lblRnfDistShelfSpacingEq");
			this.lblRnfDistShelfSpacingEq.Name = "lblRnfDistShelfSpacingEq";
			// 
			// lblRnfDistShelfSpacingSub
			// 
			resources.ApplyResources(this.lblRnfDistShelfSpacingSub, "lblRnfDistShelfSpacingSub");
			this.lblRnfDistShelfSpacingSub.BackColor = System.Drawing.Color.Transparent;
			this.lblRnfDistShelfSpacingSub.Name = "lblRnfDistShelfSpacingSub";
			// 
			// pictureBox5
			// 
			this.pictureBox5.Image = REX.DReinfRetainingWall.Resources.Images.Images.RwBallGreen();
			resources.ApplyResources(this.pictureBox5, "pictureBox5");
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.TabStop = false;
			// 
			// lblRnfDistShelfSpacing
			// 
			resources.ApplyResources(this.lblRnfDistShelfSpacing, "lblRnfDistShelfSpacing");
			this.lblRnfDistShelfSpacing.Name = "lblRnfDistShelfSpacing";
			this.lblRnfDistShelfSpacing.Tag = "editBox13";
			// 
			// editRnfDistShelfSpacing
			// 
			this.editRnfDistShelfSpacing.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editRnfDistShelfSpacing.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editRnfDistShelfSpacing.CorrectValue = "";
			this.editRnfDistShelfSpacing.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.EControlTypeDouble;
			this.editRnfDistShelfSpacing.Epsilon = 0;
			this.editRnfDistShelfSpacing.InvalidCharacters = "";
			resources.ApplyResources(this.editRnfDistShelfSpacing, "editRnfDistShelfSpacing");
			this.editRnfDistShelfSpacing.Name = "editRnfDistShelfSpacing";
			this.editRnfDistShelfSpacing.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.EODStandard;
			this.editRnfDistShelfSpacing.RangeMax = 0;
			this.editRnfDistShelfSpacing.RangeMin = 0;
			this.editRnfDistShelfSpacing.RememberCorrect = false;
			this.editRnfDistShelfSpacing.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_8;
			this.editRnfDistShelfSpacing.RoundingIncrement = 0.01;
			this.editRnfDistShelfSpacing.Separator = ".";
			this.editRnfDistShelfSpacing.Tag = "UC_SectionDim";
			// 
			// lblRnfDistShelfMat
			// 
			resources.ApplyResources(this.lblRnfDistShelfMat, "lblRnfDistShelfMat");
			this.lblRnfDistShelfMat.Name = "lblRnfDistShelfMat";
			// 
			// lblRnfDistShelf
			// 
			resources.ApplyResources(this.lblRnfDistShelf, "lblRnfDistShelf");
			this.lblRnfDistShelf.Name = "lblRnfDistShelf";
			// 
			// cboRnfDistShelfMat
			// 
			this.cboRnfDistShelfMat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRnfDistShelfMat.FormattingEnabled = true;
			resources.ApplyResources(this.cboRnfDistShelfMat, "cboRnfDistShelfMat");
			this.cboRnfDistShelfMat.Name = "cboRnfDistShelfMat";
			this.cboRnfDistShelfMat.Tag = "Material";
			// 
			// cboRnfDistShelf
			// 
			this.cboRnfDistShelf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRnfDistShelf.FormattingEnabled = true;
			resources.ApplyResources(this.cboRnfDistShelf, "cboRnfDistShelf");
			this.cboRnfDistShelf.Name = "cboRnfDistShelf";
			this.cboRnfDistShelf.SelectedIndexChanged += new System.EventHandler(this.cboRnfDistShelf_SelectedIndexChanged);
			// 
			// grpRnfDistDistanceBar
			// 
			this.grpRnfDistDistanceBar.BackColor = System.Drawing.Color.Transparent;
			this.grpRnfDistDistanceBar.Controls.Add(this.lblRnfDistDistanceBarSpacingEq);
			this.grpRnfDistDistanceBar.Controls.Add(this.lblRnfDistDistanceBarSpacingSub);
			this.grpRnfDistDistanceBar.Controls.Add(this.pictureBox4);
			this.grpRnfDistDistanceBar.Controls.Add(this.lblRnfDistDistanceBarSpacing);
			this.grpRnfDistDistanceBar.Controls.Add(this.editRnfDistDistanceBarSpacing);
			this.grpRnfDistDistanceBar.Controls.Add(this.cboRnfDistDistanceBarMat);
			this.grpRnfDistDistanceBar.Controls.Add(this.cboRnfDistDistanceBar);
			this.grpRnfDistDistanceBar.Controls.Add(this.lblRnfDistDistanceBarMat);
			this.grpRnfDistDistanceBar.Controls.Add(this.label24);
			resources.ApplyResources(this.grpRnfDistDistanceBar, "grpRnfDistDistanceBar");
			this.grpRnfDistDistanceBar.Name = "grpRnfDistDistanceBar";
			this.grpRnfDistDistanceBar.TabStop = false;
			// 
			// lblRnfDistDistanceBarSpacingEq
			// 
			resources.ApplyResources(this.lblRnfDistDistanceBarSpacingEq, "lblRnfDistDistanceBarSpacingEq");
			this.lblRnfDistDistanceBarSpacingEq.Name = "lblRnfDistDistanceBarSpacingEq";
			// 
			// lblRnfDistDistanceBarSpacingSub
			// 
			resources.ApplyResources(this.lblRnfDistDistanceBarSpacingSub, "lblRnfDistDistanceBarSpacingSub");
			this.lblRnfDistDistanceBarSpacingSub.BackColor = System.Drawing.Color.Transparent;
			this.lblRnfDistDistanceBarSpacingSub.Name = "lblRnfDistDistanceBarSpacingSub";
			// 
			// pictureBox4
			// 
			this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox4.Image = REX.DReinfRetainingWall.Resources.Images.Images.RwBallRed();
			resources.ApplyResources(this.pictureBox4, "pictureBox4");
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.TabStop = false;
			// 
			// lblRnfDistDistanceBarSpacing
			// 
			resources.ApplyResources(this.lblRnfDistDistanceBarSpacing, "lblRnfDistDistanceBarSpacing");
			this.lblRnfDistDistanceBarSpacing.Name = "lblRnfDistDistanceBarSpacing";
			this.lblRnfDistDistanceBarSpacing.Tag = "editBox13";
			// 
			// editRnfDistDistanceBarSpacing
			// 
			this.editRnfDistDistanceBarSpacing.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editRnfDistDistanceBarSpacing.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editRnfDistDistanceBarSpacing.CorrectValue = "";
			this.editRnfDistDistanceBarSpacing.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.EControlTypeDouble;
			this.editRnfDistDistanceBarSpacing.Epsilon = 0;
			this.editRnfDistDistanceBarSpacing.InvalidCharacters = "";
			resources.ApplyResources(this.editRnfDistDistanceBarSpacing, "editRnfDistDistanceBarSpacing");
			this.editRnfDistDistanceBarSpacing.Name = "editRnfDistDistanceBarSpacing";
			this.editRnfDistDistanceBarSpacing.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.EODStandard;
			this.editRnfDistDistanceBarSpacing.RangeMax = 0;
			this.editRnfDistDistanceBarSpacing.RangeMin = 0;
			this.editRnfDistDistanceBarSpacing.RememberCorrect = false;
			this.editRnfDistDistanceBarSpacing.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_8;
			this.editRnfDistDistanceBarSpacing.RoundingIncrement = 0.01;
			this.editRnfDistDistanceBarSpacing.Separator = ".";
			this.editRnfDistDistanceBarSpacing.Tag = "UC_SectionDim";
			// 
			// lblRnfDistDistanceBarMat
			// 
			resources.ApplyResources(this.lblRnfDistDistanceBarMat, "lblRnfDistDistanceBarMat");
			this.lblRnfDistDistanceBarMat.Name = "lblRnfDistDistanceBarMat";
			// 
			// label24
			// 
			resources.ApplyResources(this.label24, "label24");
			this.label24.Name = "label24";
			// 
			// cboRnfDistDistanceBarMat
			// 
			this.cboRnfDistDistanceBarMat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRnfDistDistanceBarMat.FormattingEnabled = true;
			resources.ApplyResources(this.cboRnfDistDistanceBarMat, "cboRnfDistDistanceBarMat");
			this.cboRnfDistDistanceBarMat.Name = "cboRnfDistDistanceBarMat";
			this.cboRnfDistDistanceBarMat.Tag = "Material";
			// 
			// cboRnfDistDistanceBar
			// 
			this.cboRnfDistDistanceBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRnfDistDistanceBar.FormattingEnabled = true;
			resources.ApplyResources(this.cboRnfDistDistanceBar, "cboRnfDistDistanceBar");
			this.cboRnfDistDistanceBar.Name = "cboRnfDistDistanceBar";
			this.cboRnfDistDistanceBar.SelectedIndexChanged += new System.EventHandler(this.cboRnfDistDistanceBar_SelectedIndexChanged);
			// 
			// grpRnfDistKey
			// 
			this.grpRnfDistKey.Controls.Add(this.lblRnfDistKeySpacingEq);
			this.grpRnfDistKey.Controls.Add(this.lblRnfDistKeySpacingSub);
			this.grpRnfDistKey.Controls.Add(this.picBall4);
			this.grpRnfDistKey.Controls.Add(this.lblRnfDistKeySpacing);
			this.grpRnfDistKey.Controls.Add(this.editRnfDistKeySpacing);
			this.grpRnfDistKey.Controls.Add(this.cboRnfDistKeyMat);
			this.grpRnfDistKey.Controls.Add(this.cboRnfDistKey);
			this.grpRnfDistKey.Controls.Add(this.lblRnfDistKey);
			this.grpRnfDistKey.Controls.Add(this.lblRnfDistKeyMat);
			resources.ApplyResources(this.grpRnfDistKey, "grpRnfDistKey");
			this.grpRnfDistKey.Name = "grpRnfDistKey";
			this.grpRnfDistKey.TabStop = false;
			// 
			// lblRnfDistKeySpacingEq
			// 
			resources.ApplyResources(this.lblRnfDistKeySpacingEq, "lblRnfDistKeySpacingEq");
			this.lblRnfDistKeySpacingEq.Name = "lblRnfDistKeySpacingEq";
			// 
			// lblRnfDistKeySpacingSub
			// 
			resources.ApplyResources(this.lblRnfDistKeySpacingSub, "lblRnfDistKeySpacingSub");
			this.lblRnfDistKeySpacingSub.BackColor = System.Drawing.Color.Transparent;
			this.lblRnfDistKeySpacingSub.Name = "lblRnfDistKeySpacingSub";
			// 
			// picBall4
			// 
			this.picBall4.Image = REX.DReinfRetainingWall.Resources.Images.Images.RwBallRed();
			resources.ApplyResources(this.picBall4, "picBall4");
			this.picBall4.Name = "picBall4";
			this.picBall4.TabStop = false;
			// 
			// lblRnfDistKeySpacing
			// 
			resources.ApplyResources(this.lblRnfDistKeySpacing, "lblRnfDistKeySpacing");
			this.lblRnfDistKeySpacing.Name = "lblRnfDistKeySpacing";
			this.lblRnfDistKeySpacing.Tag = "editBox13";
			// 
			// editRnfDistKeySpacing
			// 
			this.editRnfDistKeySpacing.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editRnfDistKeySpacing.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editRnfDistKeySpacing.CorrectValue = "";
			this.editRnfDistKeySpacing.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.EControlTypeDouble;
			this.editRnfDistKeySpacing.Epsilon = 0;
			this.editRnfDistKeySpacing.InvalidCharacters = "";
			resources.ApplyResources(this.editRnfDistKeySpacing, "editRnfDistKeySpacing");
			this.editRnfDistKeySpacing.Name = "editRnfDistKeySpacing";
			this.editRnfDistKeySpacing.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.EODStandard;
			this.editRnfDistKeySpacing.RangeMax = 0;
			this.editRnfDistKeySpacing.RangeMin = 0;
			this.editRnfDistKeySpacing.RememberCorrect = false;
			this.editRnfDistKeySpacing.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_8;
			this.editRnfDistKeySpacing.RoundingIncrement = 0.01;
			this.editRnfDistKeySpacing.Separator = ".";
			this.editRnfDistKeySpacing.Tag = "UC_SectionDim";
			// 
			// lblRnfDistKeyMat
			// 
			resources.ApplyResources(this.lblRnfDistKeyMat, "lblRnfDistKeyMat");
			this.lblRnfDistKeyMat.Name = "lblRnfDistKeyMat";
			// 
			// lblRnfDistKey
			// 
			resources.ApplyResources(this.lblRnfDistKey, "lblRnfDistKey");
			this.lblRnfDistKey.Name = "lblRnfDistKey";
			// 
			// cboRnfDistKeyMat
			// 
			this.cboRnfDistKeyMat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRnfDistKeyMat.FormattingEnabled = true;
			resources.ApplyResources(this.cboRnfDistKeyMat, "cboRnfDistKeyMat");
			this.cboRnfDistKeyMat.Name = "cboRnfDistKeyMat";
			this.cboRnfDistKeyMat.Tag = "Material";
			// 
			// cboRnfDistKey
			// 
			this.cboRnfDistKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRnfDistKey.FormattingEnabled = true;
			resources.ApplyResources(this.cboRnfDistKey, "cboRnfDistKey");
			this.cboRnfDistKey.Name = "cboRnfDistKey";
			this.cboRnfDistKey.SelectedIndexChanged += new System.EventHandler(this.cboRnfDistKey_SelectedIndexChanged);
			// 
			// grpRnfDistFoot
			// 
			this.grpRnfDistFoot.Controls.Add(this.lblRnfDistFootSpacingEq);
			this.grpRnfDistFoot.Controls.Add(this.lblRnfDistFootSpacingSub);
			this.grpRnfDistFoot.Controls.Add(this.pictureBox3);
			this.grpRnfDistFoot.Controls.Add(this.lblRnfDistFootSpacing);
			this.grpRnfDistFoot.Controls.Add(this.editRnfDistFootSpacing);
			this.grpRnfDistFoot.Controls.Add(this.cboRnfDistFootMat);
			this.grpRnfDistFoot.Controls.Add(this.cboRnfDistFoot);
			this.grpRnfDistFoot.Controls.Add(this.lblRnfDistFoot);
			this.grpRnfDistFoot.Controls.Add(this.lblRnfDistFootMat);
			resources.ApplyResources(this.grpRnfDistFoot, "grpRnfDistFoot");
			this.grpRnfDistFoot.Name = "grpRnfDistFoot";
			this.grpRnfDistFoot.TabStop = false;
			// 
			// lblRnfDistFootSpacingEq
			// 
			resources.ApplyResources(this.lblRnfDistFootSpacingEq, "lblRnfDistFootSpacingEq");
			this.lblRnfDistFootSpacingEq.Name = "lblRnfDistFootSpacingEq";
			// 
			// lblRnfDistFootSpacingSub
			// 
			resources.ApplyResources(this.lblRnfDistFootSpacingSub, "lblRnfDistFootSpacingSub");
			this.lblRnfDistFootSpacingSub.BackColor = System.Drawing.Color.Transparent;
			this.lblRnfDistFootSpacingSub.Name = "lblRnfDistFootSpacingSub";
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = REX.DReinfRetainingWall.Resources.Images.Images.RwBallGreen();
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			// 
			// lblRnfDistFootSpacing
			// 
			resources.ApplyResources(this.lblRnfDistFootSpacing, "lblRnfDistFootSpacing");
			this.lblRnfDistFootSpacing.Name = "lblRnfDistFootSpacing";
			this.lblRnfDistFootSpacing.Tag = "editBox13";
			// 
			// editRnfDistFootSpacing
			// 
			this.editRnfDistFootSpacing.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editRnfDistFootSpacing.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editRnfDistFootSpacing.CorrectValue = "";
			this.editRnfDistFootSpacing.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.EControlTypeDouble;
			this.editRnfDistFootSpacing.Epsilon = 0;
			this.editRnfDistFootSpacing.InvalidCharacters = "";
			resources.ApplyResources(this.editRnfDistFootSpacing, "editRnfDistFootSpacing");
			this.editRnfDistFootSpacing.Name = "editRnfDistFootSpacing";
			this.editRnfDistFootSpacing.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.EODStandard;
			this.editRnfDistFootSpacing.RangeMax = 0;
			this.editRnfDistFootSpacing.RangeMin = 0;
			this.editRnfDistFootSpacing.RememberCorrect = false;
			this.editRnfDistFootSpacing.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_8;
			this.editRnfDistFootSpacing.RoundingIncrement = 0.01;
			this.editRnfDistFootSpacing.Separator = ".";
			this.editRnfDistFootSpacing.Tag = "UC_SectionDim";
			// 
			// lblRnfDistFootMat
			// 
			resources.ApplyResources(this.lblRnfDistFootMat, "lblRnfDistFootMat");
			this.lblRnfDistFootMat.Name = "lblRnfDistFootMat";
			// 
			// lblRnfDistFoot
			// 
			resources.ApplyResources(this.lblRnfDistFoot, "lblRnfDistFoot");
			this.lblRnfDistFoot.Name = "lblRnfDistFoot";
			// 
			// cboRnfDistFootMat
			// 
			this.cboRnfDistFootMat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRnfDistFootMat.FormattingEnabled = true;
			resources.ApplyResources(this.cboRnfDistFootMat, "cboRnfDistFootMat");
			this.cboRnfDistFootMat.Name = "cboRnfDistFootMat";
			this.cboRnfDistFootMat.Tag = "Material";
			// 
			// cboRnfDistFoot
			// 
			this.cboRnfDistFoot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRnfDistFoot.FormattingEnabled = true;
			resources.ApplyResources(this.cboRnfDistFoot, "cboRnfDistFoot");
			this.cboRnfDistFoot.Name = "cboRnfDistFoot";
			this.cboRnfDistFoot.SelectedIndexChanged += new System.EventHandler(this.cboRnfDistFoot_SelectedIndexChanged);
			// 
			// grpRnfDistWallRight
			// 
			this.grpRnfDistWallRight.Controls.Add(this.lblRnfDistWallRightSpacingEq);
			this.grpRnfDistWallRight.Controls.Add(this.lblRnfDistWallRightSpacingSub);
			this.grpRnfDistWallRight.Controls.Add(this.pictureBox2);
			this.grpRnfDistWallRight.Controls.Add(this.lblRnfDistWallRightSpacing);
			this.grpRnfDistWallRight.Controls.Add(this.editRnfDistWallRightSpacing);
			this.grpRnfDistWallRight.Controls.Add(this.cboRnfDistWallRightMat);
			this.grpRnfDistWallRight.Controls.Add(this.cboRnfDistWallRight);
			this.grpRnfDistWallRight.Controls.Add(this.lblRnfDistWallRight);
			this.grpRnfDistWallRight.Controls.Add(this.lblRnfDistWallRightMat);
			resources.ApplyResources(this.grpRnfDistWallRight, "grpRnfDistWallRight");
			this.grpRnfDistWallRight.Name = "grpRnfDistWallRight";
			this.grpRnfDistWallRight.TabStop = false;
			// 
			// lblRnfDistWallRightSpacingEq
			// 
			resources.ApplyResources(this.lblRnfDistWallRightSpacingEq, "lblRnfDistWallRightSpacingEq");
			this.lblRnfDistWallRightSpacingEq.Name = "lblRnfDistWallRightSpacingEq";
			// 
			// lblRnfDistWallRightSpacingSub
			// 
			resources.ApplyResources(this.lblRnfDistWallRightSpacingSub, "lblRnfDistWallRightSpacingSub");
			this.lblRnfDistWallRightSpacingSub.BackColor = System.Drawing.Color.Transparent;
			this.lblRnfDistWallRightSpacingSub.Name = "lblRnfDistWallRightSpacingSub";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = REX.DReinfRetainingWall.Resources.Images.Images.RwBallBlue();
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// lblRnfDistWallRightSpacing
			// 
			resources.ApplyResources(this.lblRnfDistWallRightSpacing, "lblRnfDistWallRightSpacing");
			this.lblRnfDistWallRightSpacing.Name = "lblRnfDistWallRightSpacing";
			this.lblRnfDistWallRightSpacing.Tag = "editBox13";
			// 
			// editRnfDistWallRightSpacing
			// 
			this.editRnfDistWallRightSpacing.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editRnfDistWallRightSpacing.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editRnfDistWallRightSpacing.CorrectValue = "";
			this.editRnfDistWallRightSpacing.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.EControlTypeDouble;
			this.editRnfDistWallRightSpacing.Epsilon = 0;
			this.editRnfDistWallRightSpacing.InvalidCharacters = "";
			resources.ApplyResources(this.editRnfDistWallRightSpacing, "editRnfDistWallRightSpacing");
			this.editRnfDistWallRightSpacing.Name = "editRnfDistWallRightSpacing";
			this.editRnfDistWallRightSpacing.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.EODStandard;
			this.editRnfDistWallRightSpacing.RangeMax = 0;
			this.editRnfDistWallRightSpacing.RangeMin = 0;
			this.editRnfDistWallRightSpacing.RememberCorrect = false;
			this.editRnfDistWallRightSpacing.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_8;
			this.editRnfDistWallRightSpacing.RoundingIncrement = 0.01;
			this.editRnfDistWallRightSpacing.Separator = ".";
			this.editRnfDistWallRightSpacing.Tag = "UC_SectionDim";
			// 
			// lblRnfDistWallRightMat
			// 
			resources.ApplyResources(this.lblRnfDistWallRightMat, "lblRnfDistWallRightMat");
			this.lblRnfDistWallRightMat.Name = "lblRnfDistWallRightMat";
			// 
			// lblRnfDistWallRight
			// 
			resources.ApplyResources(this.lblRnfDistWallRight, "lblRnfDistWallRight");
			this.lblRnfDistWallRight.Name = "lblRnfDistWallRight";
			// 
			// cboRnfDistWallRightMat
			// 
			this.cboRnfDistWallRightMat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRnfDistWallRightMat.FormattingEnabled = true;
			resources.ApplyResources(this.cboRnfDistWallRightMat, "cboRnfDistWallRightMat");
			this.cboRnfDistWallRightMat.Name = "cboRnfDistWallRightMat";
			this.cboRnfDistWallRightMat.Tag = "Material";
			// 
			// cboRnfDistWallRight
			// 
			this.cboRnfDistWallRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRnfDistWallRight.FormattingEnabled = true;
			resources.ApplyResources(this.cboRnfDistWallRight, "cboRnfDistWallRight");
			this.cboRnfDistWallRight.Name = "cboRnfDistWallRight";
			this.cboRnfDistWallRight.SelectedIndexChanged += new System.EventHandler(this.cboRnfDistWallRight_SelectedIndexChanged);
			// 
			// grpRnfDistWallLeft
			// 
			this.grpRnfDistWallLeft.Controls.Add(this.lblRnfDistWallLeftSpacingEq);
			this.grpRnfDistWallLeft.Controls.Add(this.lblRnfDistWallLeftSpacingSub);
			this.grpRnfDistWallLeft.Controls.Add(this.pictureBox1);
			this.grpRnfDistWallLeft.Controls.Add(this.lblRnfDistWallLeftSpacing);
			this.grpRnfDistWallLeft.Controls.Add(this.editRnfDistWallLeftSpacing);
			this.grpRnfDistWallLeft.Controls.Add(this.cboRnfDistWallLeftMat);
			this.grpRnfDistWallLeft.Controls.Add(this.cboRnfDistWallLeft);
			this.grpRnfDistWallLeft.Controls.Add(this.lblRnfDistWallLeft);
			this.grpRnfDistWallLeft.Controls.Add(this.lblRnfDistWallLeftMat);
			resources.ApplyResources(this.grpRnfDistWallLeft, "grpRnfDistWallLeft");
			this.grpRnfDistWallLeft.Name = "grpRnfDistWallLeft";
			this.grpRnfDistWallLeft.TabStop = false;
			// 
			// lblRnfDistWallLeftSpacingEq
			// 
			resources.ApplyResources(this.lblRnfDistWallLeftSpacingEq, "lblRnfDistWallLeftSpacingEq");
			this.lblRnfDistWallLeftSpacingEq.Name = "lblRnfDistWallLeftSpacingEq";
			// 
			// lblRnfDistWallLeftSpacingSub
			// 
			resources.ApplyResources(this.lblRnfDistWallLeftSpacingSub, "lblRnfDistWallLeftSpacingSub");
			this.lblRnfDistWallLeftSpacingSub.BackColor = System.Drawing.Color.Transparent;
			this.lblRnfDistWallLeftSpacingSub.Name = "lblRnfDistWallLeftSpacingSub";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// lblRnfDistWallLeftSpacing
			// 
			resources.ApplyResources(this.lblRnfDistWallLeftSpacing, "lblRnfDistWallLeftSpacing");
			this.lblRnfDistWallLeftSpacing.BackColor = System.Drawing.Color.Transparent;
			this.lblRnfDistWallLeftSpacing.Name = "lblRnfDistWallLeftSpacing";
			this.lblRnfDistWallLeftSpacing.Tag = "editBox13";
			// 
			// editRnfDistWallLeftSpacing
			// 
			this.editRnfDistWallLeftSpacing.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editRnfDistWallLeftSpacing.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editRnfDistWallLeftSpacing.CorrectValue = "";
			this.editRnfDistWallLeftSpacing.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.EControlTypeDouble;
			this.editRnfDistWallLeftSpacing.Epsilon = 0;
			this.editRnfDistWallLeftSpacing.InvalidCharacters = "";
			resources.ApplyResources(this.editRnfDistWallLeftSpacing, "editRnfDistWallLeftSpacing");
			this.editRnfDistWallLeftSpacing.Name = "editRnfDistWallLeftSpacing";
			this.editRnfDistWallLeftSpacing.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.EODStandard;
			this.editRnfDistWallLeftSpacing.RangeMax = 0;
			this.editRnfDistWallLeftSpacing.RangeMin = 0;
			this.editRnfDistWallLeftSpacing.RememberCorrect = false;
			this.editRnfDistWallLeftSpacing.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.FR_8;
			this.editRnfDistWallLeftSpacing.RoundingIncrement = 0.01;
			this.editRnfDistWallLeftSpacing.Separator = ".";
			this.editRnfDistWallLeftSpacing.Tag = "UC_SectionDim";
			// 
			// lblRnfDistWallLeftMat
			// 
			resources.ApplyResources(this.lblRnfDistWallLeftMat, "lblRnfDistWallLeftMat");
			this.lblRnfDistWallLeftMat.Name = "lblRnfDistWallLeftMat";
			// 
			// lblRnfDistWallLeft
			// 
			resources.ApplyResources(this.lblRnfDistWallLeft, "lblRnfDistWallLeft");
			this.lblRnfDistWallLeft.Name = "lblRnfDistWallLeft";
			// 
			// cboRnfDistWallLeftMat
			// 
			this.cboRnfDistWallLeftMat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRnfDistWallLeftMat.FormattingEnabled = true;
			resources.ApplyResources(this.cboRnfDistWallLeftMat, "cboRnfDistWallLeftMat");
			this.cboRnfDistWallLeftMat.Name = "cboRnfDistWallLeftMat";
			this.cboRnfDistWallLeftMat.Tag = "Material";
			// 
			// cboRnfDistWallLeft
			// 
			this.cboRnfDistWallLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRnfDistWallLeft.FormattingEnabled = true;
			resources.ApplyResources(this.cboRnfDistWallLeft, "cboRnfDistWallLeft");
			this.cboRnfDistWallLeft.Name = "cboRnfDistWallLeft";
			this.cboRnfDistWallLeft.SelectedIndexChanged += new System.EventHandler(this.cboRnfDistWallLeft_SelectedIndexChanged);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpRnfDistShelf);
			this.Controls.Add(this.grpRnfDistDistanceBar);
			this.Controls.Add(this.grpRnfDistKey);
			this.Controls.Add(this.grpRnfDistFoot);
			this.Controls.Add(this.grpRnfDistWallRight);
			this.Controls.Add(this.grpRnfDistWallLeft);
			this.Controls.Add(this.picRnfDist);
			this.Name = "UserControlRnf3";
			((System.ComponentModel.ISupportInitialize)(this.picRnfDist)).EndInit();
			this.grpRnfDistShelf.ResumeLayout(false);
			this.grpRnfDistShelf.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			this.grpRnfDistDistanceBar.ResumeLayout(false);
			this.grpRnfDistDistanceBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.grpRnfDistKey.ResumeLayout(false);
			this.grpRnfDistKey.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBall4)).EndInit();
			this.grpRnfDistFoot.ResumeLayout(false);
			this.grpRnfDistFoot.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.grpRnfDistWallRight.ResumeLayout(false);
			this.grpRnfDistWallRight.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.grpRnfDistWallLeft.ResumeLayout(false);
			this.grpRnfDistWallLeft.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			
		}
		#endregion

		#endregion

		/// <summary>
		/// Refreshes control texts, group enabling and spacing limits for data that is already
		/// loaded. It needs LoadFromDocument to have run, since UpdateEverything reads myRnfWData
		/// and UpdateSEditBoxes reads myDataExchange.
		/// </summary>
		public void RegisterAndRefresh()
		{
			ControlStateHelper.ControlHelper.UpdateUserControlTexts(MyExtension, this);
			UpdateEverything();
			UpdateSEditBoxes();
		}


		public  void LoadFromDocument()
		{
			// Raised before any combo is cleared or selected, so the handlers cannot overwrite the
			// index fields with the temporary states that fill_boxes creates.
			UpdatingPanel = true;
			myRnfWData = MyExtension.Data();
			// Sized for six boxes, with ids 0 to 5 given below; the product type is passed along
			// with the extension.
			myDataExchange = new BindingHelper(MyExtension, 6, MyExtension.ThisApplication.Context2.Product.Type);
			myDataExchange.Register(0, editRnfDistWallLeftSpacing);
			myDataExchange.Register(1, editRnfDistWallRightSpacing);
			myDataExchange.Register(2, editRnfDistFootSpacing);
			myDataExchange.Register(3, editRnfDistKeySpacing);
			myDataExchange.Register(4, editRnfDistDistanceBarSpacing);
			myDataExchange.Register(5, editRnfDistShelfSpacing);

			// Spacing1 to Spacing6 match the ids 0 to 5 in the same order, so left wall, right
			// wall, foot, key, distance bar and shelf.
			myDataExchange.SetValue(editRnfDistWallLeftSpacing, myRnfWData.DistributionBars.Spacing1);
			myDataExchange.SetValue(editRnfDistWallRightSpacing, myRnfWData.DistributionBars.Spacing2);
			myDataExchange.SetValue(editRnfDistFootSpacing, myRnfWData.DistributionBars.Spacing3);
			myDataExchange.SetValue(editRnfDistKeySpacing, myRnfWData.DistributionBars.Spacing4);
			myDataExchange.SetValue(editRnfDistDistanceBarSpacing, myRnfWData.DistributionBars.Spacing5);
			myDataExchange.SetValue(editRnfDistShelfSpacing, myRnfWData.DistributionBars.Spacing6);
			
			
			// The combos must be filled before the lookups below, because FindComboIndex searches
			// a combo's items by name.
			fill_boxes();
			UpdateEverything();
			
			MyWallLeftIndex = myRnfWData.FindComboIndex(myRnfWData.DistributionBars.BarName1, cboRnfDistWallLeft);
			MyWallRightIndex = myRnfWData.FindComboIndex(myRnfWData.DistributionBars.BarName2, cboRnfDistWallRight);
			MyFootWallIndex = myRnfWData.FindComboIndex(myRnfWData.DistributionBars.BarName3, cboRnfDistFoot);
			MyKeyWallIndex = myRnfWData.FindComboIndex(myRnfWData.DistributionBars.BarName4, cboRnfDistKey);
			MyDistanceBarWallIndex = myRnfWData.FindComboIndex(myRnfWData.DistributionBars.BarName5, cboRnfDistDistanceBar);
			MyShelfWallIndex = myRnfWData.FindComboIndex(myRnfWData.DistributionBars.BarName6, cboRnfDistShelf);

			// A result of -1 means the name was not found, and the saved index is used instead,
			// or 0 when it lies outside the bar groups.
			MyWallLeftIndex = (MyWallLeftIndex == -1) ? myRnfWData.GetBarGroupIndex(myRnfWData.DistributionBars.BarName1, myRnfWData.DistributionBars.BarIndex1) : MyWallLeftIndex;
			MyWallRightIndex = (MyWallRightIndex == -1) ? myRnfWData.GetBarGroupIndex(myRnfWData.DistributionBars.BarName2, myRnfWData.DistributionBars.BarIndex2) : MyWallRightIndex;
			MyFootWallIndex = (MyFootWallIndex == -1) ? myRnfWData.GetBarGroupIndex(myRnfWData.DistributionBars.BarName3, myRnfWData.DistributionBars.BarIndex3) : MyFootWallIndex;
			MyKeyWallIndex = (MyKeyWallIndex == -1) ? myRnfWData.GetBarGroupIndex(myRnfWData.DistributionBars.BarName4, myRnfWData.DistributionBars.BarIndex4) : MyKeyWallIndex;
			MyDistanceBarWallIndex = (MyDistanceBarWallIndex == -1) ? myRnfWData.GetBarGroupIndex(myRnfWData.DistributionBars.BarName5, myRnfWData.DistributionBars.BarIndex5) : MyDistanceBarWallIndex;
			MyShelfWallIndex = (MyShelfWallIndex == -1) ? myRnfWData.GetBarGroupIndex(myRnfWData.DistributionBars.BarName6, myRnfWData.DistributionBars.BarIndex6) : MyShelfWallIndex;

			// Selecting an item raises SelectedIndexChanged, but the handlers return early here,
			// so the index fields keep the values just computed.
			cboRnfDistWallLeft.SelectedIndex = MyWallLeftIndex;
			cboRnfDistWallRight.SelectedIndex = MyWallRightIndex;
			cboRnfDistFoot.SelectedIndex = MyFootWallIndex;
			cboRnfDistKey.SelectedIndex = MyKeyWallIndex;
			cboRnfDistDistanceBar.SelectedIndex = MyDistanceBarWallIndex;
			cboRnfDistShelf.SelectedIndex = MyShelfWallIndex;
			
			
			// Material combos are disabled here only for the RE product type. They are filled
			// here in every product, since the handlers stay silent while UpdatingPanel is true.
			if(( MyExtension.ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.REXInterfaceTypeRE))
			{
				cboRnfDistWallLeftMat.Enabled = false;
				cboRnfDistWallRightMat.Enabled = false;
				cboRnfDistFootMat.Enabled = false;
				cboRnfDistKeyMat.Enabled = false;
				cboRnfDistDistanceBarMat.Enabled = false;
				cboRnfDistShelfMat.Enabled = false;
			}
			// Called directly because the handlers were silent; each material combo ends up
			// holding only the steel name of the selected group.
			UpdateMaterialinCombo(cboRnfDistWallLeft, cboRnfDistWallLeftMat);
			UpdateMaterialinCombo(cboRnfDistWallRight, cboRnfDistWallRightMat);
			UpdateMaterialinCombo(cboRnfDistFoot, cboRnfDistFootMat);
			UpdateMaterialinCombo(cboRnfDistKey, cboRnfDistKeyMat);
			UpdateMaterialinCombo(cboRnfDistDistanceBar, cboRnfDistDistanceBarMat);
			UpdateMaterialinCombo(cboRnfDistShelf, cboRnfDistShelfMat);

			// Spacing limits depend on the bar diameters, so they are set only after the
			// selections are made.
			UpdateSEditBoxes();
			UpdatingPanel = false;
		}
		/// <summary>
		/// Does nothing before LoadFromDocument, since both fields are null until then.
		/// </summary>
		public void SaveToDocument()
		{
			if ((myRnfWData != null) && (myDataExchange != null))
			{
				// The index fields are stored as they stand; a -1 from an empty combo would be
				// saved as -1.
				myRnfWData.DistributionBars.BarIndex1 = MyWallLeftIndex;
				myRnfWData.DistributionBars.BarIndex2 = MyWallRightIndex;
				myRnfWData.DistributionBars.BarIndex3 = MyFootWallIndex;
				myRnfWData.DistributionBars.BarIndex4 = MyKeyWallIndex;
				myRnfWData.DistributionBars.BarIndex5 = MyDistanceBarWallIndex;
				myRnfWData.DistributionBars.BarIndex6 = MyShelfWallIndex;
				
				// Names come from the combo text, so a later load can find the same group by name
				// even if the catalog order has changed.
				myRnfWData.DistributionBars.BarName1 = cboRnfDistWallLeft.Text;
				myRnfWData.DistributionBars.BarName2 = cboRnfDistWallRight.Text;
				myRnfWData.DistributionBars.BarName3 = cboRnfDistFoot.Text;
				myRnfWData.DistributionBars.BarName4 = cboRnfDistKey.Text;
				myRnfWData.DistributionBars.BarName5 = cboRnfDistDistanceBar.Text;
				myRnfWData.DistributionBars.BarName6 = cboRnfDistShelf.Text;
				// Labels are the displayed steel names; an empty material combo gives an empty
				// label.
				myRnfWData.DistributionBars.BarLabel1 = cboRnfDistWallLeftMat.Text;
				myRnfWData.DistributionBars.BarLabel2 = cboRnfDistWallRightMat.Text;
				myRnfWData.DistributionBars.BarLabel3 = cboRnfDistFootMat.Text;
				myRnfWData.DistributionBars.BarLabel4 = cboRnfDistKeyMat.Text;
				myRnfWData.DistributionBars.BarLabel5 = cboRnfDistDistanceBarMat.Text;
				myRnfWData.DistributionBars.BarLabel6 = cboRnfDistShelfMat.Text;

				// Spacings are read back through the binding helper, the same path
				// LoadFromDocument used to set them.
				myRnfWData.DistributionBars.Spacing1 = myDataExchange.GetValue(editRnfDistWallLeftSpacing);
				myRnfWData.DistributionBars.Spacing2 = myDataExchange.GetValue(editRnfDistWallRightSpacing);
				myRnfWData.DistributionBars.Spacing3 = myDataExchange.GetValue(editRnfDistFootSpacing);
				myRnfWData.DistributionBars.Spacing4 = myDataExchange.GetValue(editRnfDistKeySpacing);
				myRnfWData.DistributionBars.Spacing5 = myDataExchange.GetValue(editRnfDistDistanceBarSpacing);
				myRnfWData.DistributionBars.Spacing6 = myDataExchange.GetValue(editRnfDistShelfSpacing);
			}
		}


		#region Index Properties

		/// <summary>
		/// Returns the left wall bar-group index if it lies inside the catalog, and 0 otherwise.
		/// With 5 groups, an index of 5 or -1 gives 0, and an index of 3 gives 3. Without wall data
		/// or a catalog it also gives 0.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName] public int LeftWallMaterialIndex()
		{
			return (((myRnfWData != null) && (myRnfWData.Catalog != null)) && (MyWallLeftIndex >= 0) && (MyWallLeftIndex < myRnfWData.Catalog.BarGroupCount())) ? MyWallLeftIndex : 0;
		}

		/// <summary>
		/// Gives 0 before LoadFromDocument has created the binding helper, and otherwise the box's
		/// current value.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName] public double LeftWallSpacing()
		{
			return (myDataExchange != null) ? myDataExchange.GetValue(editRnfDistWallLeftSpacing) : 0;
		}

		/// <summary>
		/// Uses the same range check as LeftWallMaterialIndex, here on the right wall index.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName] public int RightWallMaterialIndex()
		{
			return (((myRnfWData != null) && (myRnfWData.Catalog != null)) && (MyWallRightIndex >= 0) && (MyWallRightIndex < myRnfWData.Catalog.BarGroupCount())) ? MyWallRightIndex : 0;
		}

		[System.Runtime.CompilerServices.SpecialName] public double RightWallSpacing()
		{
			return (myDataExchange != null) ? myDataExchange.GetValue(editRnfDistWallRightSpacing) : 0;
		}

		/// <summary>
		/// Uses the same range check, here on the foot index; 0 is also the result for an
		/// out-of-range index.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName] public int FootMaterialIndex()
		{
			return (((myRnfWData != null) && (myRnfWData.Catalog != null)) && (MyFootWallIndex >= 0) && (MyFootWallIndex < myRnfWData.Catalog.BarGroupCount())) ? MyFootWallIndex : 0;
		}
		[System.Runtime.CompilerServices.SpecialName] public double FootSpacing()
		{
			return (myDataExchange != null) ? myDataExchange.GetValue(editRnfDistFootSpacing) : 0;
		}

		/// <summary>
		/// Uses the same range check, here on the key index.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName] public int KeyMaterialIndex()
		{
			return (((myRnfWData != null) && (myRnfWData.Catalog != null)) && (MyKeyWallIndex >= 0) && (MyKeyWallIndex < myRnfWData.Catalog.BarGroupCount())) ? MyKeyWallIndex : 0;
		}

		[System.Runtime.CompilerServices.SpecialName] public double KeySpacing()
		{
			return (myDataExchange != null) ? myDataExchange.GetValue(editRnfDistKeySpacing) : 0;
		}

		/// <summary>
		/// Uses the same range check, here on the distance bar index.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName] public int DistanceBarMaterialIndex()
		{
			return (((myRnfWData != null) && (myRnfWData.Catalog != null)) && (MyDistanceBarWallIndex >= 0) && (MyDistanceBarWallIndex < myRnfWData.Catalog.BarGroupCount())) ? MyDistanceBarWallIndex : 0;
		}

		[System.Runtime.CompilerServices.SpecialName] public double DistanceBarSpacing()
		{
			return (myDataExchange != null) ? myDataExchange.GetValue(editRnfDistDistanceBarSpacing) : 0;
		}

		/// <summary>
		/// Uses the same range check, here on the shelf index.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName] public int ShelfIndex()
		{
			return (((myRnfWData != null) && (myRnfWData.Catalog != null)) && (MyShelfWallIndex >= 0) && (MyShelfWallIndex < myRnfWData.Catalog.BarGroupCount())) ? MyShelfWallIndex : 0;
		}

		[System.Runtime.CompilerServices.SpecialName] public double ShelfSpacing()
		{
			return (myDataExchange != null) ? myDataExchange.GetValue(editRnfDistShelfSpacing) : 0;
		}		

		#endregion

		/// <summary>
		/// Rebuilds all twelve combos. Existing items are dropped before catalog names are added,
		/// so calling it again does not add duplicates.
		/// </summary>
		private void fill_boxes()
		{
			cboRnfDistWallLeft.Items.Clear();
			cboRnfDistWallRight.Items.Clear();
			cboRnfDistFoot.Items.Clear();
			cboRnfDistKey.Items.Clear();
			cboRnfDistDistanceBar.Items.Clear();
			cboRnfDistShelf.Items.Clear();
					
			cboRnfDistWallLeftMat.Items.Clear();
			cboRnfDistWallRightMat.Items.Clear();
			cboRnfDistFootMat.Items.Clear();
			cboRnfDistKeyMat.Items.Clear();
			cboRnfDistDistanceBarMat.Items.Clear();
			cboRnfDistShelfMat.Items.Clear();


			// Material combos start disabled here; UpdateEverything later sets them to match their
			// group box.
			cboRnfDistWallLeftMat.Enabled = false;
			cboRnfDistWallRightMat.Enabled = false;
			cboRnfDistFootMat.Enabled = false;
			cboRnfDistKeyMat.Enabled = false;
			cboRnfDistDistanceBarMat.Enabled = false;
			cboRnfDistShelfMat.Enabled = false;

			cboRnfDistWallLeftMat.BackColor = SystemColors.Window; 
			cboRnfDistWallRightMat.BackColor = SystemColors.Window;
			cboRnfDistFootMat.BackColor = SystemColors.Window;
			cboRnfDistKeyMat.BackColor = SystemColors.Window;
			cboRnfDistDistanceBarMat.BackColor = SystemColors.Window;
			cboRnfDistShelfMat.BackColor = SystemColors.Window;

			// With no catalog the six bar combos stay empty, so their SelectedIndex stays -1 and
			// get_dim falls back to the saved index.
			if (myRnfWData.Catalog != null)
			{
				// The same names go into every combo in catalog order, which keeps combo positions
				// equal to catalog indices for all six.
				for (int i = 0; i < myRnfWData.Catalog.BarGroupCount(); i++)
				{
					string sText = myRnfWData.Catalog.GetBarGroup(i).GetName();
					cboRnfDistWallLeft.Items.Add(sText);
					cboRnfDistWallRight.Items.Add(sText);
					cboRnfDistFoot.Items.Add(sText);
					cboRnfDistKey.Items.Add(sText);
					cboRnfDistDistanceBar.Items.Add(sText);
					cboRnfDistShelf.Items.Add(sText);
				}
			}
		}

		/// <summary>
		/// Sets each group's controls from the current state of the wall and the other panels. Key
		/// follows the drainage flag, shelf needs at least one shelf, distance bar follows the
		/// loads panel, and the left wall is always enabled.
		/// </summary>
		private void UpdateEverything()
		{
			UpdateControlsInGroupBox(this.grpRnfDistKey.Controls, myRnfWData.WallGeometry.Wall.HasDrainage); 
			UpdateControlsInGroupBox(this.grpRnfDistShelf.Controls, (MyExtension.SummaryPanel().ShelfCount() > 0)); 
			UpdateControlsInGroupBox(grpRnfDistDistanceBar.Controls, MyExtension.LoadsPanel().DistBarEnabled());
			UpdateControlsInGroupBox(grpRnfDistWallLeft.Controls, true);
			// The right wall group is disabled whenever the loads panel reports bar and fabric
			// checked.
			if (!MyExtension.LoadsPanel().BarAndFabricChecked())
			{
				UpdateControlsInGroupBox(this.grpRnfDistWallRight.Controls, true);
			}else
			{
				UpdateControlsInGroupBox(this.grpRnfDistWallRight.Controls, false);
			}
			// Runs after the group updates because UpdateControlsInGroupBox has just enabled the
			// material combos along with everything else. For the RE product they are then turned
			// off again.
			if(( MyExtension.ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.REXInterfaceTypeRE))
			{
				cboRnfDistWallLeftMat.Enabled = false;
				cboRnfDistWallRightMat.Enabled = false;
				cboRnfDistFootMat.Enabled = false;
				cboRnfDistKeyMat.Enabled = false;
				cboRnfDistDistanceBarMat.Enabled = false;
				cboRnfDistShelfMat.Enabled = false;
			}
		}

		/// <summary>
		/// Sets each spacing's minimum to twice the bar diameter, so a 12 bar gives a minimum of
		/// 24. The maximum comes from a wall geometry value chosen for each box.
		/// </summary>
		private void UpdateSEditBoxes()
		{
			// The saved BarIndex from the wall data is passed as the fallback. The index fields
			// are not used here, so get_dim uses it only when the combo shows no text.
			double leftDiameter = get_dim(cboRnfDistWallLeft, myRnfWData.DistributionBars.BarIndex1);
			myDataExchange.SetMinimum(editRnfDistWallLeftSpacing, true, 2 * leftDiameter);
			myDataExchange.SetMaximum(editRnfDistWallLeftSpacing, true, myRnfWData.WallGeometry.Wall.Density);

			double rightDiameter = get_dim(cboRnfDistWallRight, myRnfWData.DistributionBars.BarIndex2);
			myDataExchange.SetMinimum(editRnfDistWallRightSpacing, true, 2 * rightDiameter);
			myDataExchange.SetMaximum(editRnfDistWallRightSpacing, true, myRnfWData.WallGeometry.Wall.UnitWeight);
			
			double distanceBarDiameter = get_dim(cboRnfDistDistanceBar, myRnfWData.DistributionBars.BarIndex5);
			myDataExchange.SetMinimum(editRnfDistDistanceBarSpacing, true, 2 * distanceBarDiameter);
			myDataExchange.SetMaximum(editRnfDistDistanceBarSpacing, true, myRnfWData.WallGeometry.Wall.Angle);

			double shelfDiameter = get_dim(cboRnfDistShelf, myRnfWData.DistributionBars.BarIndex6);
			myDataExchange.SetMinimum(editRnfDistShelfSpacing, true, 2 * shelfDiameter);
			// Taking the larger of the offset and twice the diameter keeps this maximum at or
			// above the minimum. With an offset of 10 and a diameter of 12, both limits are 24.
			myDataExchange.SetMaximum(editRnfDistShelfSpacing, true, System.Math.Max(myRnfWData.WallGeometry.Options.Offset, 2*shelfDiameter));

			double footDiameter = get_dim(cboRnfDistFoot, myRnfWData.DistributionBars.BarIndex3);
			myDataExchange.SetMinimum(editRnfDistFootSpacing, true, 2 * footDiameter);
			myDataExchange.SetMaximum(editRnfDistFootSpacing, true, myRnfWData.WallGeometry.Wall.Width);

			double keyDiameter = get_dim(cboRnfDistKey, myRnfWData.DistributionBars.BarIndex4);
			myDataExchange.SetMinimum(editRnfDistKeySpacing, true, 2 * keyDiameter);
			// The largest of four wall values; the minimum is not folded in here, unlike for the
			// shelf.
			myDataExchange.SetMaximum(editRnfDistKeySpacing, true, System.Math.Max(
				System.Math.Max(myRnfWData.WallGeometry.Wall.LoadX, myRnfWData.WallGeometry.Wall.LoadY),
				System.Math.Max(myRnfWData.WallGeometry.Wall.LoadZ, myRnfWData.WallGeometry.Wall.MomentX)));
		}

		/// <summary>
		/// Returns the diameter of the bar group selected in the combo if it shows text. Otherwise
		/// it uses the given index if it lies inside the catalog, and otherwise 0, which makes the
		/// minimum spacing 0.
		/// </summary>
		private double get_dim(System.Windows.Forms.ComboBox cboIndex, int WallIndex)
		{
			if (cboIndex.Text != "")
			{
				// Non-empty text means an item is selected, so SelectedIndex is a valid catalog
				// position under the fill_boxes ordering.
				return MyExtension.Data().Catalog.GetBarGroup(cboIndex.SelectedIndex).GetDiameter();
			}

			if ((WallIndex > -1) && (WallIndex < MyExtension.Data().Catalog.BarGroupCount()))
			{
				return MyExtension.Data().Catalog.GetBarGroup(WallIndex).GetDiameter();
			}

			return 0;
		}

		/// <summary>
		/// Walks the control tree depth first and sets Enabled to false on each EditBox it meets,
		/// including ones inside nested containers.
		/// </summary>
		private void RecEnableEditBox(System.Windows.Forms.Control.ControlCollection ControlList)
		{
			foreach ( System.Windows.Forms.Control Control in ControlList )
			{
				Autodesk.REX.Controls.CREXEditbox.EditBox editBox = Control as Autodesk.REX.Controls.CREXEditbox.EditBox;
				if ( editBox != null )
				{
					editBox.Enabled = false;
				}

				if ( Control.Controls.Count > 0 )
				{
					RecEnableEditBox(Control.Controls); 
				}
			}
		}
		
		/// <summary>
		/// For each Panel at any depth, disables all of that panel's direct controls as soon as one
		/// of its direct EditBox children reads 0. The recursion below still descends into every
		/// control, Panels included.
		/// </summary>
		private void RecHideEmptySubcontrol(System.Windows.Forms.Control.ControlCollection ControlList)
		{
			foreach ( System.Windows.Forms.Control Control in ControlList )
			{
				System.Windows.Forms.Panel p = Control as System.Windows.Forms.Panel;
				if ( p != null )
				{
					foreach ( System.Windows.Forms.Control sc in p.Controls )
					{
						Autodesk.REX.Controls.CREXEditbox.EditBox eb = sc as Autodesk.REX.Controls.CREXEditbox.EditBox;
						if ( eb != null && eb.GetValue() == 0)
						{
							ControlStateHelper.ControlHelper.SetControlsEnabled(p.Controls, false);
						}
					}
				}

				if ( Control.Controls.Count > 0 )
				{
					RecHideEmptySubcontrol(Control.Controls); 
				}
			}
		}

		/// <summary>
		/// Only leaf controls are changed. Group boxes and panels are entered recursively, but
		/// their own Visible and Enabled are left as they are, so labels, pictures, combos and edit
		/// boxes all take pbEnable.
		/// </summary>
		private void UpdateControlsInGroupBox(System.Windows.Forms.Control.ControlCollection ControlList, bool pbEnable)
		{
			foreach (System.Windows.Forms.Control Control in ControlList )
			{
				System.Windows.Forms.GroupBox groupBox = Control as System.Windows.Forms.GroupBox;
				System.Windows.Forms.Panel panel = Control as System.Windows.Forms.Panel;
				if ( groupBox != null )
				{
					if ( groupBox.Controls.Count > 0 )
						UpdateControlsInGroupBox(groupBox.Controls, pbEnable); 
				}
				else if ( panel != null )
				{
					if ( panel.Controls.Count > 0 )
						UpdateControlsInGroupBox(panel.Controls, pbEnable); 
				}
				else
				{
					// Leaf controls are always made visible, whatever the flag; a disabled group
					// still shows its controls.
					Control.Visible = true;
					Control.Enabled = pbEnable;
				}
			}
		}
		#region EventHandler SelectedIndexChanged

		/// <summary>
		/// Only user changes are handled: the new position is stored for SaveToDocument and the
		/// accessors, and the material combo is refreshed. The spacing limits are not recalculated
		/// here.
		/// </summary>
		private void cboRnfDistWallLeft_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( !UpdatingPanel )
			{
				MyWallLeftIndex = cboRnfDistWallLeft.SelectedIndex;
				UpdateMaterialinCombo(cboRnfDistWallLeft, cboRnfDistWallLeftMat);
				
			}

		}

		/// <summary>
		/// Same pattern as the left wall handler, for the right wall combo and MyWallRightIndex.
		/// </summary>
		private void cboRnfDistWallRight_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( !UpdatingPanel )
			{
				MyWallRightIndex = cboRnfDistWallRight.SelectedIndex;
				UpdateMaterialinCombo(cboRnfDistWallRight, cboRnfDistWallRightMat);
			}

		}
		
		/// <summary>
		/// Same pattern, for the distance bar combo and MyDistanceBarWallIndex.
		/// </summary>
		private void cboRnfDistDistanceBar_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( !UpdatingPanel )
			{
				MyDistanceBarWallIndex = cboRnfDistDistanceBar.SelectedIndex;
				UpdateMaterialinCombo(cboRnfDistDistanceBar, cboRnfDistDistanceBarMat);
			}

		}
		
		/// <summary>
		/// Same pattern, for the shelf combo and MyShelfWallIndex.
		/// </summary>
		private void cboRnfDistShelf_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( !UpdatingPanel )
			{
				MyShelfWallIndex = cboRnfDistShelf.SelectedIndex;
				UpdateMaterialinCombo(cboRnfDistShelf, cboRnfDistShelfMat);
			}

		}
		
	
		
		/// <summary>
		/// Same pattern, for the foot combo and MyFootWallIndex.
		/// </summary>
		private void cboRnfDistFoot_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( !UpdatingPanel )
			{
				MyFootWallIndex = cboRnfDistFoot.SelectedIndex;
				UpdateMaterialinCombo(cboRnfDistFoot, cboRnfDistFootMat);
			}
			
		}

		/// <summary>
		/// Same pattern, for the key combo and MyKeyWallIndex.
		/// </summary>
		private void cboRnfDistKey_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( !UpdatingPanel )
			{
				MyKeyWallIndex = cboRnfDistKey.SelectedIndex;
				UpdateMaterialinCombo(cboRnfDistKey, cboRnfDistKeyMat);
			}

		}

		

		#endregion

		/// <summary>
		/// Replaces the material combo's contents with one entry, the steel name from end 0 of the
		/// selected bar group, and selects it. With no selection the child is left empty.
		/// </summary>
		private void UpdateMaterialinCombo(System.Windows.Forms.ComboBox mainCombo, System.Windows.Forms.ComboBox ChildCombo)
		{


			int MatWallIndexLeft = mainCombo.SelectedIndex;
			ChildCombo.Items.Clear();

			if (MatWallIndexLeft >= 0)
			{
				String mat = "";
				// With an empty catalog a single empty entry is still added and selected, so the
				// saved label becomes an empty string.
				if(myRnfWData.Catalog.BarGroupCount() > 0)
				{
					BarGroup wall = myRnfWData.Catalog.GetBarGroup(MatWallIndexLeft);
					wall.GetDiameter();
					mat = wall.GetEnd(0).GetSteel().GetName();
				}
				ChildCombo.Items.Add(mat);
				// Selecting item 0 makes the combo's Text the steel name, which SaveToDocument
				// stores as the bar label.
				ChildCombo.SelectedIndex = 0;
			}
		}
		
	}
}
