/*
 * Edits the geometry of a spread footing in a WinForms page: the plan sizes of the bottom and top
 * blocks, the column shape, size and offsets, the heights, an optional steel column, and the
 * element's identification and placement. LoadModel copies the shared SpreadFootingData into the
 * edit boxes through the DFM, which converts units and enforces min/max limits. CommitInputs and
 * the Read* methods convert the values back into the stored model. While LoadModel runs, the
 * modelLoaded and handlersEnabled flags are false, so the combo and DFM handlers do nothing.
 * Round, rectangular and trapezoid variants of some boxes sit on top of each other, and the
 * selected shapes decide which of them is visible. A shape change is written to the data and then
 * pushed to the other reinforcement pages that exist.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.REX.Controls;
using Autodesk.REX.Controls.Common;
using ImageComboLib;
using REX.Common;
using REX.Common.Engine.Controls;
using static REX.Common.REXUnits;
using REX.DReinfFootingSpread;
using REX.DReinfFootingSpread.Resources.Images;
using SpreadFootingRebar;
namespace FootingSpreadUi
{
	/// <summary>
	/// Page control hosted by the REX extension; it holds the footing and column types picked in
	/// the UI separately from the data until a Read method writes them back.
	/// </summary>
	internal class FootingGeometryControl : REXExtensionControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox picFooting;
		private System.Windows.Forms.GroupBox grpIdentification;
		private System.Windows.Forms.NumericUpDown numElementCount;
		private System.Windows.Forms.CheckBox chkAddElement;
		private Autodesk.REX.Controls.REXEditBox editElementName;
		private System.Windows.Forms.Label lblElementCount;
		private System.Windows.Forms.Label lblElementName;
		private System.Windows.Forms.GroupBox grpDescription;
		private REX.Common.Engine.Controls.REXIndexLabel rilAxisY;
		private Autodesk.REX.Controls.REXEditBox editAxisY;
		private Autodesk.REX.Controls.REXEditBox editAxisX;
		private REX.Common.Engine.Controls.REXIndexLabel rilLevel;
		private Autodesk.REX.Controls.REXEditBox editLevel;
		private System.Windows.Forms.GroupBox grpGeometry;
		private System.Windows.Forms.Label lblColumn;
		private ImageComboLib.ImageComboBox cboimgColumnShape;
		private System.Windows.Forms.Label lblFoot;
		private ImageComboLib.ImageComboBox cboimgFootShape;
		private Autodesk.REX.Controls.REXEditBox editGeomB;
		private Autodesk.REX.Controls.REXEditBox editGeomYf;
		private Autodesk.REX.Controls.REXEditBox editGeomBf;
		private Autodesk.REX.Controls.REXEditBox editGeomYcRect;
		private Autodesk.REX.Controls.REXEditBox editGeomColB;
		private Autodesk.REX.Controls.REXEditBox editGeomA;
		private Autodesk.REX.Controls.REXEditBox editGeomXf;
		private Autodesk.REX.Controls.REXEditBox editGeomAf;
		private Autodesk.REX.Controls.REXEditBox editGeomXcRect;
		private Autodesk.REX.Controls.REXEditBox editGeomColA;
		private Autodesk.REX.Controls.REXEditBox editGeomHtc;
		private Autodesk.REX.Controls.REXEditBox editGeomHfRect;
		private Autodesk.REX.Controls.REXEditBox editGeomHRect;
		private REX.Common.Engine.Controls.REXIndexLabel rilGeomA;
		private REX.Common.Engine.Controls.REXIndexLabel rilGeomBf;
		private REX.Common.Engine.Controls.REXIndexLabel rilGeomAf;
		private REX.Common.Engine.Controls.REXIndexLabel rilGeomB;
		private REX.Common.Engine.Controls.REXIndexLabel rilGeomYf;
		private REX.Common.Engine.Controls.REXIndexLabel rilGeomXf;
		private REX.Common.Engine.Controls.REXIndexLabel rilGeomXc;
		private REX.Common.Engine.Controls.REXIndexLabel rilGeomColA;
		private REX.Common.Engine.Controls.REXIndexLabel rilGeomYc;
		private REX.Common.Engine.Controls.REXIndexLabel rilGeomColB;
		private REX.Common.Engine.Controls.REXIndexLabel rilGeomHtc;
		private REX.Common.Engine.Controls.REXIndexLabel rilGeomHf;
		private REX.Common.Engine.Controls.REXIndexLabel rilGeomH;
		private System.Windows.Forms.GroupBox grpSteelColumn;
		private REX.Common.Engine.Controls.REXIndexLabel rilSteelColH;
		private Autodesk.REX.Controls.REXEditBox editGeomColHs;
		private System.Windows.Forms.CheckBox chkSteelColumn;
		private REX.Common.Engine.Controls.REXIndexLabel rilAxisX;
		private System.Windows.Forms.Button btnSteelColumn;
		private System.Windows.Forms.ComboBox cboSteelColumn;
		private System.Windows.Forms.ImageList imglistFootType;
		private System.Windows.Forms.ImageList imglistColumnType;
		private REX.Common.Engine.Controls.REXIndexLabel rilGeomColD;
		private Autodesk.REX.Controls.REXEditBox editGeomColD;
		private Autodesk.REX.Controls.REXEditBox editGeomYcRound;
		private Autodesk.REX.Controls.REXEditBox editGeomXcRound;
		private Autodesk.REX.Controls.REXEditBox editGeomHfTrap;
		private Autodesk.REX.Controls.REXEditBox editGeomHTrap;
		/// <summary>
		/// Lower limit for sizes that must be strictly positive; offsets and heights that may be
		/// zero get 0.0 instead in FillControls.
		/// </summary>
		private double minDimension = 0.001;
		/// <summary>
		/// Both flags are false for the whole of LoadModel, and IsLoading treats either one being
		/// false as loading; the change notifiers test only modelLoaded.
		/// </summary>
		private bool modelLoaded;
		private bool handlersEnabled;
		private FootingSpreadReinforcement.FootingSpreadExtension extension;
		private SpreadFootingData data;
		private DataFieldManager dfm;
		/// <summary>
		/// Current UI selection; it reaches data.FootingGeometry only through ReadFooting or
		/// ReadColumn.
		/// </summary>
		private TypeFooting footingType;
		private TypeColumn columnType;
		/// <summary>
		/// True when the run context is "ASDFormwork"; in that case the steel column group stays
		/// disabled and the extension layout is not rebuilt on shape changes.
		/// </summary>
		private bool isFormworkContext;
		/// <summary>
		/// InitializeComponent must run first, because the location copies below read positions
		/// that it applies from resources. Each round or trapezoid variant (and the diameter label)
		/// is moved onto its rectangular counterpart, so UpdateControlStates only has to switch
		/// visibility. The DFM subscription lets validated edits refresh the dependent limits.
		/// </summary>
		public FootingGeometryControl(REXExtension Ext) : base(Ext)
		{
			modelLoaded = false;
			handlersEnabled = false;
			InitializeComponent();
			isFormworkContext = ThisApplication.GetExtension().ExtensionContext.Control.RunContext == "ASDFormwork";
			extension = (FootingSpreadReinforcement.FootingSpreadExtension)ThisExtension;
			data = extension.ExtensionData();
			dfm = ThisExtension.DFM;
			dfm.ControlUnitObjectOk += Dfm_ControlUnitObjectOk;
			rilGeomColD.Location = rilGeomColA.Location;
			editGeomColD.Location = editGeomColA.Location;
			editGeomXcRound.Location = editGeomXcRect.Location;
			editGeomYcRound.Location = editGeomYcRect.Location;
			editGeomHTrap.Location = editGeomHRect.Location;
			editGeomHfTrap.Location = editGeomHfRect.Location;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout: sizes, positions and texts come from the resource file, dimension boxes
		/// carry the "UC_SectionDim" tag, and numeric boxes start with a LightCoral background. The
		/// rilAxisX label is looked up under the resource key "rexIndexLabel1" and also takes that
		/// name.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FootingGeometryControl));
			this.picFooting = new System.Windows.Forms.PictureBox();
			this.grpIdentification = new System.Windows.Forms.GroupBox();
			this.numElementCount = new System.Windows.Forms.NumericUpDown();
			this.chkAddElement = new System.Windows.Forms.CheckBox();
			this.editElementName = new Autodesk.REX.Controls.REXEditBox();
			this.lblElementCount = new System.Windows.Forms.Label();
			this.lblElementName = new System.Windows.Forms.Label();
			this.grpDescription = new System.Windows.Forms.GroupBox();
			this.rilAxisY = new REX.Common.Engine.Controls.REXIndexLabel();
			this.editAxisY = new Autodesk.REX.Controls.REXEditBox();
			this.rilAxisX = new REX.Common.Engine.Controls.REXIndexLabel();
			this.editAxisX = new Autodesk.REX.Controls.REXEditBox();
			this.rilLevel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.editLevel = new Autodesk.REX.Controls.REXEditBox();
			this.grpGeometry = new System.Windows.Forms.GroupBox();
			this.editGeomHfTrap = new Autodesk.REX.Controls.REXEditBox();
			this.editGeomHTrap = new Autodesk.REX.Controls.REXEditBox();
			this.editGeomYcRound = new Autodesk.REX.Controls.REXEditBox();
			this.editGeomXcRound = new Autodesk.REX.Controls.REXEditBox();
			this.rilGeomColD = new REX.Common.Engine.Controls.REXIndexLabel();
			this.editGeomColD = new Autodesk.REX.Controls.REXEditBox();
			this.rilGeomHtc = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilGeomHf = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilGeomH = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilGeomColB = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilGeomColA = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilGeomYc = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilGeomXc = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilGeomYf = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilGeomXf = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilGeomBf = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilGeomAf = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilGeomB = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilGeomA = new REX.Common.Engine.Controls.REXIndexLabel();
			this.editGeomB = new Autodesk.REX.Controls.REXEditBox();
			this.editGeomYf = new Autodesk.REX.Controls.REXEditBox();
			this.editGeomBf = new Autodesk.REX.Controls.REXEditBox();
			this.editGeomYcRect = new Autodesk.REX.Controls.REXEditBox();
			this.editGeomColB = new Autodesk.REX.Controls.REXEditBox();
			this.editGeomA = new Autodesk.REX.Controls.REXEditBox();
			this.editGeomXf = new Autodesk.REX.Controls.REXEditBox();
			this.editGeomAf = new Autodesk.REX.Controls.REXEditBox();
			this.editGeomXcRect = new Autodesk.REX.Controls.REXEditBox();
			this.editGeomColA = new Autodesk.REX.Controls.REXEditBox();
			this.editGeomHtc = new Autodesk.REX.Controls.REXEditBox();
			this.editGeomHfRect = new Autodesk.REX.Controls.REXEditBox();
			this.editGeomHRect = new Autodesk.REX.Controls.REXEditBox();
			this.lblColumn = new System.Windows.Forms.Label();
			this.cboimgColumnShape = new ImageComboLib.ImageComboBox();
			this.lblFoot = new System.Windows.Forms.Label();
			this.cboimgFootShape = new ImageComboLib.ImageComboBox();
			this.grpSteelColumn = new System.Windows.Forms.GroupBox();
			this.btnSteelColumn = new System.Windows.Forms.Button();
			this.cboSteelColumn = new System.Windows.Forms.ComboBox();
			this.rilSteelColH = new REX.Common.Engine.Controls.REXIndexLabel();
			this.editGeomColHs = new Autodesk.REX.Controls.REXEditBox();
			this.chkSteelColumn = new System.Windows.Forms.CheckBox();
			this.imglistFootType = new System.Windows.Forms.ImageList(this.components);
			this.imglistColumnType = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)this.picFooting).BeginInit();
			this.grpIdentification.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.numElementCount).BeginInit();
			this.grpDescription.SuspendLayout();
			this.grpGeometry.SuspendLayout();
			this.grpSteelColumn.SuspendLayout();
			base.SuspendLayout();
			this.picFooting.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.picFooting, "picFooting");
			this.picFooting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picFooting.InitialImage = null;
			this.picFooting.Name = "picFooting";
			this.picFooting.TabStop = false;
			this.grpIdentification.Controls.Add(this.numElementCount);
			this.grpIdentification.Controls.Add(this.chkAddElement);
			this.grpIdentification.Controls.Add(this.editElementName);
			this.grpIdentification.Controls.Add(this.lblElementCount);
			this.grpIdentification.Controls.Add(this.lblElementName);
			resources.ApplyResources(this.grpIdentification, "grpIdentification");
			this.grpIdentification.Name = "grpIdentification";
			this.grpIdentification.TabStop = false;
			resources.ApplyResources(this.numElementCount, "numElementCount");
			this.numElementCount.Name = "numElementCount";
			resources.ApplyResources(this.chkAddElement, "chkAddElement");
			this.chkAddElement.Name = "chkAddElement";
			this.chkAddElement.UseVisualStyleBackColor = true;
			this.editElementName.BackColor = System.Drawing.SystemColors.Window;
			this.editElementName.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editElementName.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editElementName.Complex = false;
			this.editElementName.ComplexSeparator = ",";
			this.editElementName.ComplexSpaceSeparator = false;
			this.editElementName.ComplexUnitOnEnd = false;
			this.editElementName.CorrectValue = "";
			this.editElementName.DataType = Autodesk.REX.Controls.Common.EControlType.STRING;
			this.editElementName.Epsilon = 0.0;
			this.editElementName.InvalidCharacters = "";
			resources.ApplyResources(this.editElementName, "editElementName");
			this.editElementName.MaxTokens = 0;
			this.editElementName.MinTokens = 0;
			this.editElementName.Name = "editElementName";
			this.editElementName.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editElementName.OriginalTextOnEnter = false;
			this.editElementName.RangeMax = 0.0;
			this.editElementName.RangeMin = 0.0;
			this.editElementName.RememberCorrect = false;
			this.editElementName.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editElementName.RoundingIncrement = 1E-08;
			this.editElementName.Separator = ".";
			resources.ApplyResources(this.lblElementCount, "lblElementCount");
			this.lblElementCount.Name = "lblElementCount";
			resources.ApplyResources(this.lblElementName, "lblElementName");
			this.lblElementName.Name = "lblElementName";
			this.lblElementName.UseWaitCursor = true;
			this.grpDescription.Controls.Add(this.rilAxisY);
			this.grpDescription.Controls.Add(this.editAxisY);
			this.grpDescription.Controls.Add(this.rilAxisX);
			this.grpDescription.Controls.Add(this.editAxisX);
			this.grpDescription.Controls.Add(this.rilLevel);
			this.grpDescription.Controls.Add(this.editLevel);
			resources.ApplyResources(this.grpDescription, "grpDescription");
			this.grpDescription.Name = "grpDescription";
			this.grpDescription.TabStop = false;
			resources.ApplyResources(this.rilAxisY, "rilAxisY");
			this.rilAxisY.IndexCoeff = 0.9;
			this.rilAxisY.LeftAlign = false;
			this.rilAxisY.Name = "rilAxisY";
			this.editAxisY.BackColor = System.Drawing.Color.LightCoral;
			this.editAxisY.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editAxisY.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editAxisY.Complex = false;
			this.editAxisY.ComplexSeparator = ",";
			this.editAxisY.ComplexSpaceSeparator = false;
			this.editAxisY.ComplexUnitOnEnd = false;
			this.editAxisY.CorrectValue = "";
			this.editAxisY.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editAxisY.Epsilon = 0.0;
			this.editAxisY.InvalidCharacters = "";
			resources.ApplyResources(this.editAxisY, "editAxisY");
			this.editAxisY.MaxTokens = 0;
			this.editAxisY.MinTokens = 0;
			this.editAxisY.Name = "editAxisY";
			this.editAxisY.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editAxisY.OriginalTextOnEnter = false;
			this.editAxisY.RangeMax = 0.0;
			this.editAxisY.RangeMin = 0.0;
			this.editAxisY.RememberCorrect = false;
			this.editAxisY.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editAxisY.RoundingIncrement = 0.01;
			this.editAxisY.Separator = ".";
			this.editAxisY.Tag = "";
			resources.ApplyResources(this.rilAxisX, "rexIndexLabel1");
			this.rilAxisX.IndexCoeff = 0.9;
			this.rilAxisX.LeftAlign = false;
			this.rilAxisX.Name = "rexIndexLabel1";
			this.editAxisX.BackColor = System.Drawing.Color.LightCoral;
			this.editAxisX.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editAxisX.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editAxisX.Complex = false;
			this.editAxisX.ComplexSeparator = ",";
			this.editAxisX.ComplexSpaceSeparator = false;
			this.editAxisX.ComplexUnitOnEnd = false;
			this.editAxisX.CorrectValue = "";
			this.editAxisX.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editAxisX.Epsilon = 0.0;
			this.editAxisX.InvalidCharacters = "";
			resources.ApplyResources(this.editAxisX, "editAxisX");
			this.editAxisX.MaxTokens = 0;
			this.editAxisX.MinTokens = 0;
			this.editAxisX.Name = "editAxisX";
			this.editAxisX.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editAxisX.OriginalTextOnEnter = false;
			this.editAxisX.RangeMax = 0.0;
			this.editAxisX.RangeMin = 0.0;
			this.editAxisX.RememberCorrect = false;
			this.editAxisX.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editAxisX.RoundingIncrement = 0.01;
			this.editAxisX.Separator = ".";
			this.editAxisX.Tag = "";
			resources.ApplyResources(this.rilLevel, "rilLevel");
			this.rilLevel.IndexCoeff = 0.9;
			this.rilLevel.LeftAlign = false;
			this.rilLevel.Name = "rilLevel";
			this.editLevel.BackColor = System.Drawing.Color.LightCoral;
			this.editLevel.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editLevel.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editLevel.Complex = false;
			this.editLevel.ComplexSeparator = ",";
			this.editLevel.ComplexSpaceSeparator = false;
			this.editLevel.ComplexUnitOnEnd = false;
			this.editLevel.CorrectValue = "";
			this.editLevel.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editLevel.Epsilon = 0.0;
			this.editLevel.InvalidCharacters = "";
			resources.ApplyResources(this.editLevel, "editLevel");
			this.editLevel.MaxTokens = 0;
			this.editLevel.MinTokens = 0;
			this.editLevel.Name = "editLevel";
			this.editLevel.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editLevel.OriginalTextOnEnter = false;
			this.editLevel.RangeMax = 0.0;
			this.editLevel.RangeMin = 0.0;
			this.editLevel.RememberCorrect = false;
			this.editLevel.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editLevel.RoundingIncrement = 0.01;
			this.editLevel.Separator = ".";
			this.editLevel.Tag = "UC_SectionDim";
			this.grpGeometry.Controls.Add(this.editGeomHfTrap);
			this.grpGeometry.Controls.Add(this.editGeomHTrap);
			this.grpGeometry.Controls.Add(this.editGeomYcRound);
			this.grpGeometry.Controls.Add(this.editGeomXcRound);
			this.grpGeometry.Controls.Add(this.rilGeomColD);
			this.grpGeometry.Controls.Add(this.editGeomColD);
			this.grpGeometry.Controls.Add(this.rilGeomHtc);
			this.grpGeometry.Controls.Add(this.rilGeomHf);
			this.grpGeometry.Controls.Add(this.rilGeomH);
			this.grpGeometry.Controls.Add(this.rilGeomColB);
			this.grpGeometry.Controls.Add(this.rilGeomColA);
			this.grpGeometry.Controls.Add(this.rilGeomYc);
			this.grpGeometry.Controls.Add(this.rilGeomXc);
			this.grpGeometry.Controls.Add(this.rilGeomYf);
			this.grpGeometry.Controls.Add(this.rilGeomXf);
			this.grpGeometry.Controls.Add(this.rilGeomBf);
			this.grpGeometry.Controls.Add(this.rilGeomAf);
			this.grpGeometry.Controls.Add(this.rilGeomB);
			this.grpGeometry.Controls.Add(this.rilGeomA);
			this.grpGeometry.Controls.Add(this.editGeomB);
			this.grpGeometry.Controls.Add(this.editGeomYf);
			this.grpGeometry.Controls.Add(this.editGeomBf);
			this.grpGeometry.Controls.Add(this.editGeomYcRect);
			this.grpGeometry.Controls.Add(this.editGeomColB);
			this.grpGeometry.Controls.Add(this.editGeomA);
			this.grpGeometry.Controls.Add(this.editGeomXf);
			this.grpGeometry.Controls.Add(this.editGeomAf);
			this.grpGeometry.Controls.Add(this.editGeomXcRect);
			this.grpGeometry.Controls.Add(this.editGeomColA);
			this.grpGeometry.Controls.Add(this.editGeomHtc);
			this.grpGeometry.Controls.Add(this.editGeomHfRect);
			this.grpGeometry.Controls.Add(this.editGeomHRect);
			this.grpGeometry.Controls.Add(this.lblColumn);
			this.grpGeometry.Controls.Add(this.cboimgColumnShape);
			this.grpGeometry.Controls.Add(this.lblFoot);
			this.grpGeometry.Controls.Add(this.cboimgFootShape);
			resources.ApplyResources(this.grpGeometry, "grpGeometry");
			this.grpGeometry.Name = "grpGeometry";
			this.grpGeometry.TabStop = false;
			this.editGeomHfTrap.BackColor = System.Drawing.Color.LightCoral;
			this.editGeomHfTrap.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editGeomHfTrap.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editGeomHfTrap.Complex = false;
			this.editGeomHfTrap.ComplexSeparator = ",";
			this.editGeomHfTrap.ComplexSpaceSeparator = false;
			this.editGeomHfTrap.ComplexUnitOnEnd = false;
			this.editGeomHfTrap.CorrectValue = "";
			this.editGeomHfTrap.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editGeomHfTrap.Epsilon = 0.0;
			this.editGeomHfTrap.InvalidCharacters = "";
			resources.ApplyResources(this.editGeomHfTrap, "editGeomHfTrap");
			this.editGeomHfTrap.MaxTokens = 0;
			this.editGeomHfTrap.MinTokens = 0;
			this.editGeomHfTrap.Name = "editGeomHfTrap";
			this.editGeomHfTrap.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editGeomHfTrap.OriginalTextOnEnter = false;
			this.editGeomHfTrap.RangeMax = 0.0;
			this.editGeomHfTrap.RangeMin = 0.0;
			this.editGeomHfTrap.RememberCorrect = false;
			this.editGeomHfTrap.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editGeomHfTrap.RoundingIncrement = 0.01;
			this.editGeomHfTrap.Separator = ".";
			this.editGeomHfTrap.Tag = "UC_SectionDim";
			this.editGeomHTrap.BackColor = System.Drawing.Color.LightCoral;
			this.editGeomHTrap.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editGeomHTrap.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editGeomHTrap.Complex = false;
			this.editGeomHTrap.ComplexSeparator = ",";
			this.editGeomHTrap.ComplexSpaceSeparator = false;
			this.editGeomHTrap.ComplexUnitOnEnd = false;
			this.editGeomHTrap.CorrectValue = "";
			this.editGeomHTrap.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editGeomHTrap.Epsilon = 0.0;
			this.editGeomHTrap.InvalidCharacters = "";
			resources.ApplyResources(this.editGeomHTrap, "editGeomHTrap");
			this.editGeomHTrap.MaxTokens = 0;
			this.editGeomHTrap.MinTokens = 0;
			this.editGeomHTrap.Name = "editGeomHTrap";
			this.editGeomHTrap.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editGeomHTrap.OriginalTextOnEnter = false;
			this.editGeomHTrap.RangeMax = 0.0;
			this.editGeomHTrap.RangeMin = 0.0;
			this.editGeomHTrap.RememberCorrect = false;
			this.editGeomHTrap.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editGeomHTrap.RoundingIncrement = 0.01;
			this.editGeomHTrap.Separator = ".";
			this.editGeomHTrap.Tag = "UC_SectionDim";
			this.editGeomYcRound.BackColor = System.Drawing.Color.LightCoral;
			this.editGeomYcRound.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editGeomYcRound.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editGeomYcRound.Complex = false;
			this.editGeomYcRound.ComplexSeparator = ",";
			this.editGeomYcRound.ComplexSpaceSeparator = false;
			this.editGeomYcRound.ComplexUnitOnEnd = false;
			this.editGeomYcRound.CorrectValue = "";
			this.editGeomYcRound.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editGeomYcRound.Epsilon = 0.0;
			this.editGeomYcRound.InvalidCharacters = "";
			resources.ApplyResources(this.editGeomYcRound, "editGeomYcRound");
			this.editGeomYcRound.MaxTokens = 0;
			this.editGeomYcRound.MinTokens = 0;
			this.editGeomYcRound.Name = "editGeomYcRound";
			this.editGeomYcRound.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editGeomYcRound.OriginalTextOnEnter = false;
			this.editGeomYcRound.RangeMax = 0.0;
			this.editGeomYcRound.RangeMin = 0.0;
			this.editGeomYcRound.RememberCorrect = false;
			this.editGeomYcRound.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editGeomYcRound.RoundingIncrement = 0.01;
			this.editGeomYcRound.Separator = ".";
			this.editGeomYcRound.Tag = "UC_SectionDim";
			this.editGeomXcRound.BackColor = System.Drawing.Color.LightCoral;
			this.editGeomXcRound.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editGeomXcRound.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editGeomXcRound.Complex = false;
			this.editGeomXcRound.ComplexSeparator = ",";
			this.editGeomXcRound.ComplexSpaceSeparator = false;
			this.editGeomXcRound.ComplexUnitOnEnd = false;
			this.editGeomXcRound.CorrectValue = "";
			this.editGeomXcRound.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editGeomXcRound.Epsilon = 0.0;
			this.editGeomXcRound.InvalidCharacters = "";
			resources.ApplyResources(this.editGeomXcRound, "editGeomXcRound");
			this.editGeomXcRound.MaxTokens = 0;
			this.editGeomXcRound.MinTokens = 0;
			this.editGeomXcRound.Name = "editGeomXcRound";
			this.editGeomXcRound.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editGeomXcRound.OriginalTextOnEnter = false;
			this.editGeomXcRound.RangeMax = 0.0;
			this.editGeomXcRound.RangeMin = 0.0;
			this.editGeomXcRound.RememberCorrect = false;
			this.editGeomXcRound.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editGeomXcRound.RoundingIncrement = 0.01;
			this.editGeomXcRound.Separator = ".";
			this.editGeomXcRound.Tag = "UC_SectionDim";
			resources.ApplyResources(this.rilGeomColD, "rilGeomColD");
			this.rilGeomColD.IndexCoeff = 0.9;
			this.rilGeomColD.LeftAlign = false;
			this.rilGeomColD.Name = "rilGeomColD";
			this.editGeomColD.BackColor = System.Drawing.Color.LightCoral;
			this.editGeomColD.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editGeomColD.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editGeomColD.Complex = false;
			this.editGeomColD.ComplexSeparator = ",";
			this.editGeomColD.ComplexSpaceSeparator = false;
			this.editGeomColD.ComplexUnitOnEnd = false;
			this.editGeomColD.CorrectValue = "";
			this.editGeomColD.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editGeomColD.Epsilon = 0.0;
			this.editGeomColD.InvalidCharacters = "";
			resources.ApplyResources(this.editGeomColD, "editGeomColD");
			this.editGeomColD.MaxTokens = 0;
			this.editGeomColD.MinTokens = 0;
			this.editGeomColD.Name = "editGeomColD";
			this.editGeomColD.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editGeomColD.OriginalTextOnEnter = false;
			this.editGeomColD.RangeMax = 0.0;
			this.editGeomColD.RangeMin = 0.0;
			this.editGeomColD.RememberCorrect = false;
			this.editGeomColD.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editGeomColD.RoundingIncrement = 0.01;
			this.editGeomColD.Separator = ".";
			this.editGeomColD.Tag = "UC_SectionDim";
			resources.ApplyResources(this.rilGeomHtc, "rilGeomHtc");
			this.rilGeomHtc.IndexCoeff = 0.9;
			this.rilGeomHtc.LeftAlign = false;
			this.rilGeomHtc.Name = "rilGeomHtc";
			resources.ApplyResources(this.rilGeomHf, "rilGeomHf");
			this.rilGeomHf.IndexCoeff = 0.9;
			this.rilGeomHf.LeftAlign = false;
			this.rilGeomHf.Name = "rilGeomHf";
			resources.ApplyResources(this.rilGeomH, "rilGeomH");
			this.rilGeomH.IndexCoeff = 0.9;
			this.rilGeomH.LeftAlign = false;
			this.rilGeomH.Name = "rilGeomH";
			resources.ApplyResources(this.rilGeomColB, "rilGeomColB");
			this.rilGeomColB.IndexCoeff = 0.9;
			this.rilGeomColB.LeftAlign = false;
			this.rilGeomColB.Name = "rilGeomColB";
			resources.ApplyResources(this.rilGeomColA, "rilGeomColA");
			this.rilGeomColA.IndexCoeff = 0.9;
			this.rilGeomColA.LeftAlign = false;
			this.rilGeomColA.Name = "rilGeomColA";
			resources.ApplyResources(this.rilGeomYc, "rilGeomYc");
			this.rilGeomYc.IndexCoeff = 0.9;
			this.rilGeomYc.LeftAlign = false;
			this.rilGeomYc.Name = "rilGeomYc";
			resources.ApplyResources(this.rilGeomXc, "rilGeomXc");
			this.rilGeomXc.IndexCoeff = 0.9;
			this.rilGeomXc.LeftAlign = false;
			this.rilGeomXc.Name = "rilGeomXc";
			resources.ApplyResources(this.rilGeomYf, "rilGeomYf");
			this.rilGeomYf.IndexCoeff = 0.9;
			this.rilGeomYf.LeftAlign = false;
			this.rilGeomYf.Name = "rilGeomYf";
			resources.ApplyResources(this.rilGeomXf, "rilGeomXf");
			this.rilGeomXf.IndexCoeff = 0.9;
			this.rilGeomXf.LeftAlign = false;
			this.rilGeomXf.Name = "rilGeomXf";
			resources.ApplyResources(this.rilGeomBf, "rilGeomBf");
			this.rilGeomBf.IndexCoeff = 0.9;
			this.rilGeomBf.LeftAlign = false;
			this.rilGeomBf.Name = "rilGeomBf";
			resources.ApplyResources(this.rilGeomAf, "rilGeomAf");
			this.rilGeomAf.IndexCoeff = 0.9;
			this.rilGeomAf.LeftAlign = false;
			this.rilGeomAf.Name = "rilGeomAf";
			resources.ApplyResources(this.rilGeomB, "rilGeomB");
			this.rilGeomB.IndexCoeff = 0.9;
			this.rilGeomB.LeftAlign = false;
			this.rilGeomB.Name = "rilGeomB";
			resources.ApplyResources(this.rilGeomA, "rilGeomA");
			this.rilGeomA.IndexCoeff = 0.9;
			this.rilGeomA.LeftAlign = false;
			this.rilGeomA.Name = "rilGeomA";
			this.editGeomB.BackColor = System.Drawing.Color.LightCoral;
			this.editGeomB.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editGeomB.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editGeomB.Complex = false;
			this.editGeomB.ComplexSeparator = ",";
			this.editGeomB.ComplexSpaceSeparator = false;
			this.editGeomB.ComplexUnitOnEnd = false;
			this.editGeomB.CorrectValue = "";
			this.editGeomB.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editGeomB.Epsilon = 0.0;
			this.editGeomB.InvalidCharacters = "";
			resources.ApplyResources(this.editGeomB, "editGeomB");
			this.editGeomB.MaxTokens = 0;
			this.editGeomB.MinTokens = 0;
			this.editGeomB.Name = "editGeomB";
			this.editGeomB.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editGeomB.OriginalTextOnEnter = false;
			this.editGeomB.RangeMax = 0.0;
			this.editGeomB.RangeMin = 0.0;
			this.editGeomB.RememberCorrect = false;
			this.editGeomB.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editGeomB.RoundingIncrement = 0.01;
			this.editGeomB.Separator = ".";
			this.editGeomB.Tag = "UC_SectionDim";
			this.editGeomYf.BackColor = System.Drawing.Color.LightCoral;
			this.editGeomYf.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editGeomYf.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editGeomYf.Complex = false;
			this.editGeomYf.ComplexSeparator = ",";
			this.editGeomYf.ComplexSpaceSeparator = false;
			this.editGeomYf.ComplexUnitOnEnd = false;
			this.editGeomYf.CorrectValue = "";
			this.editGeomYf.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editGeomYf.Epsilon = 0.0;
			this.editGeomYf.InvalidCharacters = "";
			resources.ApplyResources(this.editGeomYf, "editGeomYf");
			this.editGeomYf.MaxTokens = 0;
			this.editGeomYf.MinTokens = 0;
			this.editGeomYf.Name = "editGeomYf";
			this.editGeomYf.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editGeomYf.OriginalTextOnEnter = false;
			this.editGeomYf.RangeMax = 0.0;
			this.editGeomYf.RangeMin = 0.0;
			this.editGeomYf.RememberCorrect = false;
			this.editGeomYf.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editGeomYf.RoundingIncrement = 0.01;
			this.editGeomYf.Separator = ".";
			this.editGeomYf.Tag = "UC_SectionDim";
			this.editGeomBf.BackColor = System.Drawing.Color.LightCoral;
			this.editGeomBf.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editGeomBf.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editGeomBf.Complex = false;
			this.editGeomBf.ComplexSeparator = ",";
			this.editGeomBf.ComplexSpaceSeparator = false;
			this.editGeomBf.ComplexUnitOnEnd = false;
			this.editGeomBf.CorrectValue = "";
			this.editGeomBf.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editGeomBf.Epsilon = 0.0;
			this.editGeomBf.InvalidCharacters = "";
			resources.ApplyResources(this.editGeomBf, "editGeomBf");
			this.editGeomBf.MaxTokens = 0;
			this.editGeomBf.MinTokens = 0;
			this.editGeomBf.Name = "editGeomBf";
			this.editGeomBf.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editGeomBf.OriginalTextOnEnter = false;
			this.editGeomBf.RangeMax = 0.0;
			this.editGeomBf.RangeMin = 0.0;
			this.editGeomBf.RememberCorrect = false;
			this.editGeomBf.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editGeomBf.RoundingIncrement = 0.01;
			this.editGeomBf.Separator = ".";
			this.editGeomBf.Tag = "UC_SectionDim";
			this.editGeomYcRect.BackColor = System.Drawing.Color.LightCoral;
			this.editGeomYcRect.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editGeomYcRect.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editGeomYcRect.Complex = false;
			this.editGeomYcRect.ComplexSeparator = ",";
			this.editGeomYcRect.ComplexSpaceSeparator = false;
			this.editGeomYcRect.ComplexUnitOnEnd = false;
			this.editGeomYcRect.CorrectValue = "";
			this.editGeomYcRect.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editGeomYcRect.Epsilon = 0.0;
			this.editGeomYcRect.InvalidCharacters = "";
			resources.ApplyResources(this.editGeomYcRect, "editGeomYcRect");
			this.editGeomYcRect.MaxTokens = 0;
			this.editGeomYcRect.MinTokens = 0;
			this.editGeomYcRect.Name = "editGeomYcRect";
			this.editGeomYcRect.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editGeomYcRect.OriginalTextOnEnter = false;
			this.editGeomYcRect.RangeMax = 0.0;
			this.editGeomYcRect.RangeMin = 0.0;
			this.editGeomYcRect.RememberCorrect = false;
			this.editGeomYcRect.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editGeomYcRect.RoundingIncrement = 0.01;
			this.editGeomYcRect.Separator = ".";
			this.editGeomYcRect.Tag = "UC_SectionDim";
			this.editGeomColB.BackColor = System.Drawing.Color.LightCoral;
			this.editGeomColB.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editGeomColB.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editGeomColB.Complex = false;
			this.editGeomColB.ComplexSeparator = ",";
			this.editGeomColB.ComplexSpaceSeparator = false;
			this.editGeomColB.ComplexUnitOnEnd = false;
			this.editGeomColB.CorrectValue = "";
			this.editGeomColB.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editGeomColB.Epsilon = 0.0;
			this.editGeomColB.InvalidCharacters = "";
			resources.ApplyResources(this.editGeomColB, "editGeomColB");
			this.editGeomColB.MaxTokens = 0;
			this.editGeomColB.MinTokens = 0;
			this.editGeomColB.Name = "editGeomColB";
			this.editGeomColB.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editGeomColB.OriginalTextOnEnter = false;
			this.editGeomColB.RangeMax = 0.0;
			this.editGeomColB.RangeMin = 0.0;
			this.editGeomColB.RememberCorrect = false;
			this.editGeomColB.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editGeomColB.RoundingIncrement = 0.01;
			this.editGeomColB.Separator = ".";
			this.editGeomColB.Tag = "UC_SectionDim";
			this.editGeomA.BackColor = System.Drawing.Color.LightCoral;
			this.editGeomA.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editGeomA.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editGeomA.Complex = false;
			this.editGeomA.ComplexSeparator = ",";
			this.editGeomA.ComplexSpaceSeparator = false;
			this.editGeomA.ComplexUnitOnEnd = false;
			this.editGeomA.CorrectValue = "";
			this.editGeomA.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editGeomA.Epsilon = 0.0;
			this.editGeomA.InvalidCharacters = "";
			resources.ApplyResources(this.editGeomA, "editGeomA");
			this.editGeomA.MaxTokens = 0;
			this.editGeomA.MinTokens = 0;
			this.editGeomA.Name = "editGeomA";
			this.editGeomA.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editGeomA.OriginalTextOnEnter = false;
			this.editGeomA.RangeMax = 0.0;
			this.editGeomA.RangeMin = 0.0;
			this.editGeomA.RememberCorrect = false;
			this.editGeomA.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editGeomA.RoundingIncrement = 0.01;
			this.editGeomA.Separator = ".";
			this.editGeomA.Tag = "UC_SectionDim";
			this.editGeomXf.BackColor = System.Drawing.Color.LightCoral;
			this.editGeomXf.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editGeomXf.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editGeomXf.Complex = false;
			this.editGeomXf.ComplexSeparator = ",";
			this.editGeomXf.ComplexSpaceSeparator = false;
			this.editGeomXf.ComplexUnitOnEnd = false;
			this.editGeomXf.CorrectValue = "";
			this.editGeomXf.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editGeomXf.Epsilon = 0.0;
			this.editGeomXf.InvalidCharacters = "";
			resources.ApplyResources(this.editGeomXf, "editGeomXf");
			this.editGeomXf.MaxTokens = 0;
			this.editGeomXf.MinTokens = 0;
			this.editGeomXf.Name = "editGeomXf";
			this.editGeomXf.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editGeomXf.OriginalTextOnEnter = false;
			this.editGeomXf.RangeMax = 0.0;
			this.editGeomXf.RangeMin = 0.0;
			this.editGeomXf.RememberCorrect = false;
			this.editGeomXf.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editGeomXf.RoundingIncrement = 0.01;
			this.editGeomXf.Separator = ".";
			this.editGeomXf.Tag = "UC_SectionDim";
			this.editGeomAf.BackColor = System.Drawing.Color.LightCoral;
			this.editGeomAf.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editGeomAf.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editGeomAf.Complex = false;
			this.editGeomAf.ComplexSeparator = ",";
			this.editGeomAf.ComplexSpaceSeparator = false;
			this.editGeomAf.ComplexUnitOnEnd = false;
			this.editGeomAf.CorrectValue = "";
			this.editGeomAf.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editGeomAf.Epsilon = 0.0;
			this.editGeomAf.InvalidCharacters = "";
			resources.ApplyResources(this.editGeomAf, "editGeomAf");
			this.editGeomAf.MaxTokens = 0;
			this.editGeomAf.MinTokens = 0;
			this.editGeomAf.Name = "editGeomAf";
			this.editGeomAf.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editGeomAf.OriginalTextOnEnter = false;
			this.editGeomAf.RangeMax = 0.0;
			this.editGeomAf.RangeMin = 0.0;
			this.editGeomAf.RememberCorrect = false;
			this.editGeomAf.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editGeomAf.RoundingIncrement = 0.01;
			this.editGeomAf.Separator = ".";
			this.editGeomAf.Tag = "UC_SectionDim";
			this.editGeomXcRect.BackColor = System.Drawing.Color.LightCoral;
			this.editGeomXcRect.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editGeomXcRect.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editGeomXcRect.Complex = false;
			this.editGeomXcRect.ComplexSeparator = ",";
			this.editGeomXcRect.ComplexSpaceSeparator = false;
			this.editGeomXcRect.ComplexUnitOnEnd = false;
			this.editGeomXcRect.CorrectValue = "";
			this.editGeomXcRect.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editGeomXcRect.Epsilon = 0.0;
			this.editGeomXcRect.InvalidCharacters = "";
			resources.ApplyResources(this.editGeomXcRect, "editGeomXcRect");
			this.editGeomXcRect.MaxTokens = 0;
			this.editGeomXcRect.MinTokens = 0;
			this.editGeomXcRect.Name = "editGeomXcRect";
			this.editGeomXcRect.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editGeomXcRect.OriginalTextOnEnter = false;
			this.editGeomXcRect.RangeMax = 0.0;
			this.editGeomXcRect.RangeMin = 0.0;
			this.editGeomXcRect.RememberCorrect = false;
			this.editGeomXcRect.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editGeomXcRect.RoundingIncrement = 0.01;
			this.editGeomXcRect.Separator = ".";
			this.editGeomXcRect.Tag = "UC_SectionDim";
			this.editGeomColA.BackColor = System.Drawing.Color.LightCoral;
			this.editGeomColA.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editGeomColA.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editGeomColA.Complex = false;
			this.editGeomColA.ComplexSeparator = ",";
			this.editGeomColA.ComplexSpaceSeparator = false;
			this.editGeomColA.ComplexUnitOnEnd = false;
			this.editGeomColA.CorrectValue = "";
			this.editGeomColA.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editGeomColA.Epsilon = 0.0;
			this.editGeomColA.InvalidCharacters = "";
			resources.ApplyResources(this.editGeomColA, "editGeomColA");
			this.editGeomColA.MaxTokens = 0;
			this.editGeomColA.MinTokens = 0;
			this.editGeomColA.Name = "editGeomColA";
			this.editGeomColA.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editGeomColA.OriginalTextOnEnter = false;
			this.editGeomColA.RangeMax = 0.0;
			this.editGeomColA.RangeMin = 0.0;
			this.editGeomColA.RememberCorrect = false;
			this.editGeomColA.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editGeomColA.RoundingIncrement = 0.01;
			this.editGeomColA.Separator = ".";
			this.editGeomColA.Tag = "UC_SectionDim";
			this.editGeomHtc.BackColor = System.Drawing.Color.LightCoral;
			this.editGeomHtc.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editGeomHtc.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editGeomHtc.Complex = false;
			this.editGeomHtc.ComplexSeparator = ",";
			this.editGeomHtc.ComplexSpaceSeparator = false;
			this.editGeomHtc.ComplexUnitOnEnd = false;
			this.editGeomHtc.CorrectValue = "";
			this.editGeomHtc.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editGeomHtc.Epsilon = 0.0;
			this.editGeomHtc.InvalidCharacters = "";
			resources.ApplyResources(this.editGeomHtc, "editGeomHtc");
			this.editGeomHtc.MaxTokens = 0;
			this.editGeomHtc.MinTokens = 0;
			this.editGeomHtc.Name = "editGeomHtc";
			this.editGeomHtc.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editGeomHtc.OriginalTextOnEnter = false;
			this.editGeomHtc.RangeMax = 0.0;
			this.editGeomHtc.RangeMin = 0.0;
			this.editGeomHtc.RememberCorrect = false;
			this.editGeomHtc.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editGeomHtc.RoundingIncrement = 0.01;
			this.editGeomHtc.Separator = ".";
			this.editGeomHtc.Tag = "UC_SectionDim";
			this.editGeomHfRect.BackColor = System.Drawing.Color.LightCoral;
			this.editGeomHfRect.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editGeomHfRect.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editGeomHfRect.Complex = false;
			this.editGeomHfRect.ComplexSeparator = ",";
			this.editGeomHfRect.ComplexSpaceSeparator = false;
			this.editGeomHfRect.ComplexUnitOnEnd = false;
			this.editGeomHfRect.CorrectValue = "";
			this.editGeomHfRect.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editGeomHfRect.Epsilon = 0.0;
			this.editGeomHfRect.InvalidCharacters = "";
			resources.ApplyResources(this.editGeomHfRect, "editGeomHfRect");
			this.editGeomHfRect.MaxTokens = 0;
			this.editGeomHfRect.MinTokens = 0;
			this.editGeomHfRect.Name = "editGeomHfRect";
			this.editGeomHfRect.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editGeomHfRect.OriginalTextOnEnter = false;
			this.editGeomHfRect.RangeMax = 0.0;
			this.editGeomHfRect.RangeMin = 0.0;
			this.editGeomHfRect.RememberCorrect = false;
			this.editGeomHfRect.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editGeomHfRect.RoundingIncrement = 0.01;
			this.editGeomHfRect.Separator = ".";
			this.editGeomHfRect.Tag = "UC_SectionDim";
			this.editGeomHRect.BackColor = System.Drawing.Color.LightCoral;
			this.editGeomHRect.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editGeomHRect.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editGeomHRect.Complex = false;
			this.editGeomHRect.ComplexSeparator = ",";
			this.editGeomHRect.ComplexSpaceSeparator = false;
			this.editGeomHRect.ComplexUnitOnEnd = false;
			this.editGeomHRect.CorrectValue = "";
			this.editGeomHRect.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editGeomHRect.Epsilon = 0.0;
			this.editGeomHRect.InvalidCharacters = "";
			resources.ApplyResources(this.editGeomHRect, "editGeomHRect");
			this.editGeomHRect.MaxTokens = 0;
			this.editGeomHRect.MinTokens = 0;
			this.editGeomHRect.Name = "editGeomHRect";
			this.editGeomHRect.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editGeomHRect.OriginalTextOnEnter = false;
			this.editGeomHRect.RangeMax = 0.0;
			this.editGeomHRect.RangeMin = 0.0;
			this.editGeomHRect.RememberCorrect = false;
			this.editGeomHRect.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editGeomHRect.RoundingIncrement = 0.01;
			this.editGeomHRect.Separator = ".";
			this.editGeomHRect.Tag = "UC_SectionDim";
			resources.ApplyResources(this.lblColumn, "lblColumn");
			this.lblColumn.Name = "lblColumn";
			this.cboimgColumnShape.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboimgColumnShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboimgColumnShape.FormattingEnabled = true;
			resources.ApplyResources(this.cboimgColumnShape, "cboimgColumnShape");
			this.cboimgColumnShape.Name = "cboimgColumnShape";
			this.cboimgColumnShape.SelectedIndexChanged += cboimgColumnShape_SelectedIndexChanged;
			resources.ApplyResources(this.lblFoot, "lblFoot");
			this.lblFoot.Name = "lblFoot";
			this.cboimgFootShape.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboimgFootShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboimgFootShape.FormattingEnabled = true;
			resources.ApplyResources(this.cboimgFootShape, "cboimgFootShape");
			this.cboimgFootShape.Name = "cboimgFootShape";
			this.cboimgFootShape.SelectedIndexChanged += cboimgFootShape_SelectedIndexChanged;
			this.grpSteelColumn.Controls.Add(this.btnSteelColumn);
			this.grpSteelColumn.Controls.Add(this.cboSteelColumn);
			this.grpSteelColumn.Controls.Add(this.rilSteelColH);
			this.grpSteelColumn.Controls.Add(this.editGeomColHs);
			this.grpSteelColumn.Controls.Add(this.chkSteelColumn);
			resources.ApplyResources(this.grpSteelColumn, "grpSteelColumn");
			this.grpSteelColumn.Name = "grpSteelColumn";
			this.grpSteelColumn.TabStop = false;
			resources.ApplyResources(this.btnSteelColumn, "btnSteelColumn");
			this.btnSteelColumn.Name = "btnSteelColumn";
			this.btnSteelColumn.UseVisualStyleBackColor = true;
			this.btnSteelColumn.Click += btnSteelColumn_Click;
			this.cboSteelColumn.FormattingEnabled = true;
			resources.ApplyResources(this.cboSteelColumn, "cboSteelColumn");
			this.cboSteelColumn.Name = "cboSteelColumn";
			resources.ApplyResources(this.rilSteelColH, "rilSteelColH");
			this.rilSteelColH.IndexCoeff = 0.9;
			this.rilSteelColH.LeftAlign = false;
			this.rilSteelColH.Name = "rilSteelColH";
			this.editGeomColHs.BackColor = System.Drawing.Color.LightCoral;
			this.editGeomColHs.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editGeomColHs.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editGeomColHs.Complex = false;
			this.editGeomColHs.ComplexSeparator = ",";
			this.editGeomColHs.ComplexSpaceSeparator = false;
			this.editGeomColHs.ComplexUnitOnEnd = false;
			this.editGeomColHs.CorrectValue = "";
			this.editGeomColHs.DataType = Autodesk.REX.Controls.Common.EControlType.REAL;
			this.editGeomColHs.Epsilon = 0.0;
			this.editGeomColHs.InvalidCharacters = "";
			resources.ApplyResources(this.editGeomColHs, "editGeomColHs");
			this.editGeomColHs.MaxTokens = 0;
			this.editGeomColHs.MinTokens = 0;
			this.editGeomColHs.Name = "editGeomColHs";
			this.editGeomColHs.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.TAG_IN_TOOLTIP;
			this.editGeomColHs.OriginalTextOnEnter = false;
			this.editGeomColHs.RangeMax = 0.0;
			this.editGeomColHs.RangeMin = 0.0;
			this.editGeomColHs.RememberCorrect = false;
			this.editGeomColHs.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.MM_D3;
			this.editGeomColHs.RoundingIncrement = 0.01;
			this.editGeomColHs.Separator = ".";
			this.editGeomColHs.Tag = "UC_SectionDim";
			resources.ApplyResources(this.chkSteelColumn, "chkSteelColumn");
			this.chkSteelColumn.Name = "chkSteelColumn";
			this.chkSteelColumn.UseVisualStyleBackColor = true;
			this.imglistFootType.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			resources.ApplyResources(this.imglistFootType, "imglistFootType");
			this.imglistFootType.TransparentColor = System.Drawing.Color.Transparent;
			this.imglistColumnType.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			resources.ApplyResources(this.imglistColumnType, "imglistColumnType");
			this.imglistColumnType.TransparentColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.grpSteelColumn);
			base.Controls.Add(this.grpGeometry);
			base.Controls.Add(this.grpDescription);
			base.Controls.Add(this.grpIdentification);
			base.Controls.Add(this.picFooting);
			base.Name = "UserControlGeomAsd";
			((System.ComponentModel.ISupportInitialize)this.picFooting).EndInit();
			this.grpIdentification.ResumeLayout(false);
			this.grpIdentification.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.numElementCount).EndInit();
			this.grpDescription.ResumeLayout(false);
			this.grpDescription.PerformLayout();
			this.grpGeometry.ResumeLayout(false);
			this.grpGeometry.PerformLayout();
			this.grpSteelColumn.ResumeLayout(false);
			this.grpSteelColumn.PerformLayout();
			base.ResumeLayout(false);
		}
		/// <summary>
		/// The order matters: FillControls registers units, values and limits; FillShapeCombos must
		/// fill the items before SetShapes assigns SelectedIndex. The SelectedIndexChanged events
		/// raised meanwhile return early because both flags are still false.
		/// </summary>
		public void LoadModel()
		{
			modelLoaded = false;
			handlersEnabled = false;
			FillControls();
			FillShapeCombos();
			SetShapes(data.FootingGeometry.typeFooting, data.FootingGeometry.typeColumn);
			modelLoaded = true;
			handlersEnabled = true;
		}
		/// <summary>
		/// Hands this page and the extension to the shared editor dispatcher.
		/// </summary>
		public void ShowEditor()
		{
			Editors.Dispatcher.Show(extension, this);
		}
		/// <summary>
		/// Writes every input back into the data. The element count is cast from the decimal of the
		/// up-down control, the level goes through base units, and the axis names are stored as
		/// text.
		/// </summary>
		public void CommitInputs()
		{
			data.Ident.Name = dfm.GetDataText(editElementName);
			data.Ident.Count = (int)numElementCount.Value;
			data.Ident.AddElement = chkAddElement.Checked;
			ReadFooting();
			ReadColumn();
			ReadSteelColumn();
			data.FootingGeometry.BottomLevel = dfm.GetDataBase(editLevel);
			data.FootingGeometry.AxisX = dfm.GetDataText(editAxisX);
			data.FootingGeometry.AxisY = dfm.GetDataText(editAxisY);
		}
		/// <summary>
		/// RegisterUnitObjects must come before any SetData call so that the DFM knows each box's
		/// unit. Each minimum is set before its value is loaded.
		/// </summary>
		private void FillControls()
		{
			RegisterUnitObjects();
			dfm.SetDataText(editElementName, data.Ident.Name);
			numElementCount.Minimum = 1m;
			numElementCount.Maximum = 1000m;
			numElementCount.Value = data.Ident.Count;
			chkAddElement.Checked = data.Ident.AddElement;
			dfm.SetBaseMinValue(editGeomA, flag: true, minDimension);
			dfm.SetDataBase(editGeomA, data.FootingGeometry.L_Bottom);
			dfm.SetBaseMinValue(editGeomB, flag: true, minDimension);
			dfm.SetDataBase(editGeomB, data.FootingGeometry.B_Bottom);
			dfm.SetBaseMinValue(editGeomAf, flag: true, minDimension);
			dfm.SetDataBase(editGeomAf, data.FootingGeometry.L_Top);
			dfm.SetBaseMinValue(editGeomBf, flag: true, minDimension);
			dfm.SetDataBase(editGeomBf, data.FootingGeometry.B_Top);
			dfm.SetBaseMinValue(editGeomXf, flag: true, 0.0);
			dfm.SetBaseMinValue(editGeomYf, flag: true, 0.0);
			dfm.SetBaseMinValue(editGeomXcRect, flag: true, 0.0);
			dfm.SetBaseMinValue(editGeomXcRound, flag: true, 0.0);
			dfm.SetBaseMinValue(editGeomYcRect, flag: true, 0.0);
			dfm.SetBaseMinValue(editGeomYcRound, flag: true, 0.0);
			// For a circular column the column width is the diameter 2·Rad. The rectangular offset
			// boxes are filled with values that keep the column centre in place. Example: Xt=0.3,
			// Rad=0.2, L_Column=0.5 gives XcRect=0.3-(0.25-0.2)=0.25, and both 0.25+0.25 and
			// 0.3+0.2 put the centre at 0.5.
			if (data.FootingGeometry.typeColumn == TypeColumn.CIRCLE)
			{
				// The gap box is derived as Xt + width + Xc - L_Top, and ReadFooting inverts it.
				// Example: Xt=0.3, width=0.4, Xc=0.3, L_Top=1.0 gives Xf=0.0.
				dfm.SetDataBase(editGeomXf, data.FootingGeometry.Xt + 2.0 * data.FootingGeometry.Rad + data.FootingGeometry.Xc - data.FootingGeometry.L_Top);
				dfm.SetDataBase(editGeomYf, data.FootingGeometry.Yt + 2.0 * data.FootingGeometry.Rad + data.FootingGeometry.Yc - data.FootingGeometry.B_Top);
				dfm.SetDataBase(editGeomXcRect, data.FootingGeometry.Xt - (0.5 * data.FootingGeometry.L_Column - data.FootingGeometry.Rad));
				dfm.SetDataBase(editGeomXcRound, data.FootingGeometry.Xt);
				dfm.SetDataBase(editGeomYcRect, data.FootingGeometry.Yt - (0.5 * data.FootingGeometry.B_Column - data.FootingGeometry.Rad));
				dfm.SetDataBase(editGeomYcRound, data.FootingGeometry.Yt);
			}
			else
			{
				// Rectangular or other column: the width is L_Column, and the round offset boxes
				// get Xt + 0.5·L_Column - Rad, so the centre is kept if the user switches to a
				// circle.
				dfm.SetDataBase(editGeomXf, data.FootingGeometry.Xt + data.FootingGeometry.L_Column + data.FootingGeometry.Xc - data.FootingGeometry.L_Top);
				dfm.SetDataBase(editGeomYf, data.FootingGeometry.Yt + data.FootingGeometry.B_Column + data.FootingGeometry.Yc - data.FootingGeometry.B_Top);
				dfm.SetDataBase(editGeomXcRect, data.FootingGeometry.Xt);
				dfm.SetDataBase(editGeomXcRound, data.FootingGeometry.Xt + (0.5 * data.FootingGeometry.L_Column - data.FootingGeometry.Rad));
				dfm.SetDataBase(editGeomYcRect, data.FootingGeometry.Yt);
				dfm.SetDataBase(editGeomYcRound, data.FootingGeometry.Yt + (0.5 * data.FootingGeometry.B_Column - data.FootingGeometry.Rad));
			}
			dfm.SetBaseMinValue(editGeomColA, flag: true, minDimension);
			dfm.SetDataBase(editGeomColA, data.FootingGeometry.L_Column);
			dfm.SetBaseMinValue(editGeomColB, flag: true, minDimension);
			dfm.SetDataBase(editGeomColB, data.FootingGeometry.B_Column);
			dfm.SetBaseMinValue(editGeomColD, flag: true, minDimension);
			// The box shows the diameter; ReadColumn halves it back into Rad.
			dfm.SetDataBase(editGeomColD, 2.0 * data.FootingGeometry.Rad);
			dfm.SetBaseMinValue(editGeomHRect, flag: true, minDimension);
			dfm.SetDataBase(editGeomHRect, data.FootingGeometry.Hadd);
			dfm.SetBaseMinValue(editGeomHfRect, flag: true, 0.0);
			// The box shows the part of H above Hadd. Example: H=0.8 and Hadd=0.5 display 0.3, and
			// ReadFooting adds the two boxes back to 0.8.
			dfm.SetDataBase(editGeomHfRect, data.FootingGeometry.H - data.FootingGeometry.Hadd);
			dfm.SetBaseMinValue(editGeomHTrap, flag: true, minDimension);
			dfm.SetDataBase(editGeomHTrap, data.FootingGeometry.HaddTrap);
			dfm.SetBaseMinValue(editGeomHfTrap, flag: true, 0.0);
			dfm.SetDataBase(editGeomHfTrap, data.FootingGeometry.HTrap - data.FootingGeometry.HaddTrap);
			dfm.SetBaseMinValue(editGeomHtc, flag: true, 0.0);
			dfm.SetDataBase(editGeomHtc, data.FootingGeometry.Htc);
			dfm.SetBaseMinValue(editGeomColHs, flag: true, 0.0);
			dfm.SetDataBase(editGeomColHs, data.FootingGeometry.Hs);
			// The maximum limits read the values of other boxes, so they can only be computed
			// after every dimension above has been loaded.
			UpdateAllLimits();
			dfm.SetDataBase(editLevel, data.FootingGeometry.BottomLevel);
			dfm.SetDataText(editAxisX, data.FootingGeometry.AxisX);
			dfm.SetDataText(editAxisY, data.FootingGeometry.AxisY);
			chkSteelColumn.Checked = data.FootingGeometry.DrawSteelColumn;
			// The stored section name is placed in the combo text before FillSteelProfiles, which
			// passes that text along to choose the selected index.
			cboSteelColumn.Text = data.FootingGeometry.SteelSection;
			FillSteelProfiles();
		}
		/// <summary>
		/// Plan dimensions use the section-dimension unit and heights use the structure-dimension
		/// unit. The name, axes and level are registered without a unit category.
		/// </summary>
		private void RegisterUnitObjects()
		{
			dfm.AddUnitObject(editElementName);
			dfm.AddUnitObject(editGeomA, EnumUnits.Dimensions_SectionDim, 1);
			dfm.AddUnitObject(editGeomB, EnumUnits.Dimensions_SectionDim, 1);
			dfm.AddUnitObject(editGeomAf, EnumUnits.Dimensions_SectionDim, 1);
			dfm.AddUnitObject(editGeomBf, EnumUnits.Dimensions_SectionDim, 1);
			dfm.AddUnitObject(editGeomColA, EnumUnits.Dimensions_SectionDim, 1);
			dfm.AddUnitObject(editGeomColB, EnumUnits.Dimensions_SectionDim, 1);
			dfm.AddUnitObject(editGeomColD, EnumUnits.Dimensions_SectionDim, 1);
			dfm.AddUnitObject(editGeomXcRect, EnumUnits.Dimensions_SectionDim, 1);
			dfm.AddUnitObject(editGeomXcRound, EnumUnits.Dimensions_SectionDim, 1);
			dfm.AddUnitObject(editGeomXf, EnumUnits.Dimensions_SectionDim, 1);
			dfm.AddUnitObject(editGeomYcRect, EnumUnits.Dimensions_SectionDim, 1);
			dfm.AddUnitObject(editGeomYcRound, EnumUnits.Dimensions_SectionDim, 1);
			dfm.AddUnitObject(editGeomYf, EnumUnits.Dimensions_SectionDim, 1);
			dfm.AddUnitObject(editGeomHRect, EnumUnits.Dimensions_StructureDim, 1);
			dfm.AddUnitObject(editGeomHfRect, EnumUnits.Dimensions_StructureDim, 1);
			dfm.AddUnitObject(editGeomHTrap, EnumUnits.Dimensions_StructureDim, 1);
			dfm.AddUnitObject(editGeomHfTrap, EnumUnits.Dimensions_StructureDim, 1);
			dfm.AddUnitObject(editGeomHtc, EnumUnits.Dimensions_StructureDim, 1);
			dfm.AddUnitObject(editGeomColHs, EnumUnits.Dimensions_StructureDim, 1);
			dfm.AddUnitObject(editAxisX);
			dfm.AddUnitObject(editAxisY);
			dfm.AddUnitObject(editLevel);
		}
		/// <summary>
		/// Each combo item's index is the index of its image, so the order of the Add calls defines
		/// the mapping used by SelectFootingShape, SelectColumnShape and the two handlers: footing
		/// 0=T_SECTION, 1=TRAPEZOID; column 0=RECTANGLE, 1=CIRCLE, 2=OTHER.
		/// </summary>
		private void FillShapeCombos()
		{
			imglistFootType.Images.Clear();
			imglistFootType.Images.Add(Images.FootTSection);
			imglistFootType.Images.Add(Images.FootTrapezoid);
			cboimgFootShape.SetImageList(imglistFootType);
			cboimgFootShape.Items.Clear();
			for (int i = 0; i < cboimgFootShape.GetImageList().Images.Count; i++)
			{
				cboimgFootShape.Items.Add(new ImageComboItem(i));
			}
			imglistColumnType.Images.Clear();
			imglistColumnType.Images.Add(Images.FootColumnRect);
			imglistColumnType.Images.Add(Images.FootColumnRound);
			imglistColumnType.Images.Add(Images.FootColumnSteel);
			cboimgColumnShape.SetImageList(imglistColumnType);
			cboimgColumnShape.Items.Clear();
			for (int j = 0; j < cboimgColumnShape.GetImageList().Images.Count; j++)
			{
				cboimgColumnShape.Items.Add(new ImageComboItem(j));
			}
		}
		/// <summary>
		/// Used both at load time and from the combo handlers. It stores the types, then syncs the
		/// combos, the visible boxes, the picture and, outside the formwork context, the extension
		/// layout.
		/// </summary>
		private void SetShapes(TypeFooting footing, TypeColumn column)
		{
			footingType = footing;
			columnType = column;
			SelectFootingShape();
			SelectColumnShape();
			UpdateControlStates();
			UpdatePicture();
			if (!isFormworkContext)
			{
				UpdateLayout();
			}
		}
		/// <summary>
		/// Runs only once the stirrups page exists. The layout item "L3" is hidden for a trapezoid
		/// footing and shown otherwise, and then the layout is set up again.
		/// </summary>
		private void UpdateLayout()
		{
			if (extension.StirrupsPage() == null)
			{
				return;
			}
			REXLayoutItem layoutItem = extension.Layout.GetItem("L3");
			if (layoutItem != null)
			{
				layoutItem.Visible = (footingType != TypeFooting.TRAPEZOID);
			}
			extension.Layout.Setup();
		}
		/// <summary>
		/// Picks one of six sketches, by column type first and then by footing type. RECTANGLE and
		/// any unlisted column type use the default branch.
		/// </summary>
		private void UpdatePicture()
		{
			switch (columnType)
			{
			case TypeColumn.CIRCLE:
				if (footingType == TypeFooting.TRAPEZOID)
				{
					picFooting.Image = Images.GeomCirc3Asd;
				}
				else
				{
					picFooting.Image = Images.GeomCirc1Asd;
				}
				break;
			case TypeColumn.OTHER:
				if (footingType == TypeFooting.TRAPEZOID)
				{
					picFooting.Image = Images.GeomSteel3Asd;
				}
				else
				{
					picFooting.Image = Images.GeomSteel1Asd;
				}
				break;
			default:
				if (footingType == TypeFooting.TRAPEZOID)
				{
					picFooting.Image = Images.GeomRect3Asd;
				}
				else
				{
					picFooting.Image = Images.GeomRect1Asd;
				}
				break;
			}
		}
		/// <summary>
		/// Any footing type other than T_SECTION maps to index 1.
		/// </summary>
		private void SelectFootingShape()
		{
			int selectedIndex = 0;
			if (footingType == TypeFooting.T_SECTION)
			{
				selectedIndex = 0;
			}
			else
			{
				selectedIndex = 1;
			}
			cboimgFootShape.SelectedIndex = selectedIndex;
		}
		/// <summary>
		/// RECTANGLE maps to 0 and CIRCLE to 1; every other column type maps to the steel entry at
		/// 2.
		/// </summary>
		private void SelectColumnShape()
		{
			int selectedIndex = 0;
			switch (columnType)
			{
			case TypeColumn.RECTANGLE:
				selectedIndex = 0;
				break;
			case TypeColumn.CIRCLE:
				selectedIndex = 1;
				break;
			default:
				selectedIndex = 2;
				break;
			}
			cboimgColumnShape.SelectedIndex = selectedIndex;
		}
		/// <summary>
		/// Circle shows the diameter and the round offset boxes; rectangle shows A/B and the
		/// rectangular offset boxes. OTHER hides all column size and offset boxes, including the
		/// Xc/Yc labels that the two offset variants share. The first show value equals isCircle,
		/// because the two flags exclude each other.
		/// </summary>
		private void UpdateControlStates()
		{
			bool isCircle = columnType == TypeColumn.CIRCLE;
			bool isOther = columnType == TypeColumn.OTHER;
			bool show = isCircle && !isOther;
			rilGeomColD.Visible = show;
			editGeomColD.Visible = show;
			rilGeomColD.Enabled = show;
			editGeomColD.Enabled = show;
			editGeomXcRound.Visible = show;
			editGeomXcRound.Enabled = show;
			editGeomYcRound.Visible = show;
			editGeomYcRound.Enabled = show;
			show = (!isCircle && !isOther);
			rilGeomColA.Visible = show;
			editGeomColA.Visible = show;
			rilGeomColA.Enabled = show;
			editGeomColA.Enabled = show;
			rilGeomColB.Visible = show;
			editGeomColB.Visible = show;
			rilGeomColB.Enabled = show;
			editGeomColB.Enabled = show;
			rilGeomXc.Visible = !isOther;
			editGeomXcRect.Visible = show;
			rilGeomXc.Enabled = !isOther;
			editGeomXcRect.Enabled = show;
			rilGeomYc.Visible = !isOther;
			editGeomYcRect.Visible = show;
			rilGeomYc.Enabled = !isOther;
			editGeomYcRect.Enabled = show;
			// The steel column inputs are usable only for the OTHER column type and outside the
			// formwork context.
			grpSteelColumn.Enabled = (isOther && !isFormworkContext);
			// T_SECTION shows the rectangular height pair; any other footing type shows the
			// trapezoid pair in the same place.
			show = (footingType == TypeFooting.T_SECTION);
			editGeomHRect.Visible = show;
			editGeomHfRect.Visible = show;
			editGeomHRect.Enabled = show;
			editGeomHfRect.Enabled = show;
			editGeomHTrap.Visible = !show;
			editGeomHfTrap.Visible = !show;
			editGeomHTrap.Enabled = !show;
			editGeomHfTrap.Enabled = !show;
		}
		/// <summary>
		/// The offsets are taken from the variant that matches the column type. A non-circular
		/// column, OTHER included, reads the rectangular boxes even while they are hidden. Xc = Af
		/// + Xf - Xt - width, for example 1.0+0.0-0.3-0.4 = 0.3, which is the inverse of
		/// FillControls. Both height pairs are written whatever the footing type.
		/// </summary>
		private void ReadFooting()
		{
			data.FootingGeometry.typeFooting = footingType;
			data.FootingGeometry.L_Bottom = dfm.GetDataBase(editGeomA);
			data.FootingGeometry.B_Bottom = dfm.GetDataBase(editGeomB);
			data.FootingGeometry.L_Top = dfm.GetDataBase(editGeomAf);
			data.FootingGeometry.B_Top = dfm.GetDataBase(editGeomBf);
			data.FootingGeometry.Xt = ((columnType != TypeColumn.CIRCLE) ? dfm.GetDataBase(editGeomXcRect) : dfm.GetDataBase(editGeomXcRound));
			data.FootingGeometry.Yt = ((columnType != TypeColumn.CIRCLE) ? dfm.GetDataBase(editGeomYcRect) : dfm.GetDataBase(editGeomYcRound));
			data.FootingGeometry.Xc = dfm.GetDataBase(editGeomAf) + dfm.GetDataBase(editGeomXf) - ((columnType != TypeColumn.CIRCLE) ? dfm.GetDataBase(editGeomXcRect) : dfm.GetDataBase(editGeomXcRound)) - ((columnType != TypeColumn.CIRCLE) ? dfm.GetDataBase(editGeomColA) : dfm.GetDataBase(editGeomColD));
			data.FootingGeometry.Yc = dfm.GetDataBase(editGeomBf) + dfm.GetDataBase(editGeomYf) - ((columnType != TypeColumn.CIRCLE) ? dfm.GetDataBase(editGeomYcRect) : dfm.GetDataBase(editGeomYcRound)) - ((columnType != TypeColumn.CIRCLE) ? dfm.GetDataBase(editGeomColB) : dfm.GetDataBase(editGeomColD));
			data.FootingGeometry.Hadd = dfm.GetDataBase(editGeomHRect);
			data.FootingGeometry.H = dfm.GetDataBase(editGeomHRect) + dfm.GetDataBase(editGeomHfRect);
			data.FootingGeometry.HaddTrap = dfm.GetDataBase(editGeomHTrap);
			data.FootingGeometry.HTrap = dfm.GetDataBase(editGeomHTrap) + dfm.GetDataBase(editGeomHfTrap);
			data.FootingGeometry.Htc = dfm.GetDataBase(editGeomHtc);
		}
		/// <summary>
		/// All three column dimensions are stored whatever the type, so a switch back to an earlier
		/// shape keeps its last sizes.
		/// </summary>
		private void ReadColumn()
		{
			data.FootingGeometry.typeColumn = columnType;
			data.FootingGeometry.L_Column = dfm.GetDataBase(editGeomColA);
			data.FootingGeometry.B_Column = dfm.GetDataBase(editGeomColB);
			data.FootingGeometry.Rad = 0.5 * dfm.GetDataBase(editGeomColD);
		}
		private void ReadSteelColumn()
		{
			data.FootingGeometry.Hs = dfm.GetDataBase(editGeomColHs);
			data.FootingGeometry.DrawSteelColumn = chkSteelColumn.Checked;
			data.FootingGeometry.SteelSection = cboSteelColumn.Text;
		}
		/// <summary>
		/// True from the start of LoadModel until it completes.
		/// </summary>
		private bool IsLoading()
		{
			return !modelLoaded || !handlersEnabled;
		}
		/// <summary>
		/// Writes the column to the data before notifying the dependent pages. A page accessor that
		/// returns null means that page is not created yet and is skipped.
		/// </summary>
		private void OnColumnChanged()
		{
			if (modelLoaded)
			{
				ReadColumn();
				if (extension.StirrupsPage() != null)
				{
					extension.StirrupsPage().OnLayoutChanged();
				}
				if (extension.TopBarsPage() != null)
				{
					extension.TopBarsPage().OnModelChanged();
				}
				if (extension.DowelsPage() != null)
				{
					extension.DowelsPage().UpdateColumn();
				}
				if (extension.BottomBarsPage() != null)
				{
					extension.BottomBarsPage().ResetShape();
				}
			}
		}
		/// <summary>
		/// Same pattern as OnColumnChanged, but it writes the footing data and calls each page's
		/// footing-related refresh.
		/// </summary>
		private void OnFootingChanged()
		{
			if (modelLoaded)
			{
				ReadFooting();
				if (extension.StirrupsPage() != null)
				{
					extension.StirrupsPage().OnDimensionsChanged();
				}
				if (extension.TopBarsPage() != null)
				{
					extension.TopBarsPage().OnDataChanged();
				}
				if (extension.DowelsPage() != null)
				{
					extension.DowelsPage().UpdateFooting();
				}
				if (extension.BottomBarsPage() != null)
				{
					extension.BottomBarsPage().RequestPreviewUpdate();
				}
			}
		}
		/// <summary>
		/// After the dialog closes, the combo is refilled so that it reflects the current profile
		/// list and text.
		/// </summary>
		private void SelectSteelProfile()
		{
			((FootingSpreadAddIn.FootingSpreadExtension)extension.Calculation()).ShowSteelProfilesDialog();
			FillSteelProfiles();
		}
		private void FillSteelProfiles()
		{
			// The calculation object fills the combo and returns the index that matches the given
			// text, and that index is then selected.
			int index = ((FootingSpreadAddIn.FootingSpreadExtension)extension.Calculation()).FillSteelProfileCombo(cboSteelColumn, cboSteelColumn.Text);
			cboSteelColumn.SelectedIndex = index;
		}
		/// <summary>
		/// Called by the DFM for a value it has accepted. The cast assumes that the unit object is
		/// a REXEditBox. During loading the limits are skipped, because FillControls recomputes
		/// them all at once.
		/// </summary>
		private void Dfm_ControlUnitObjectOk(IUnitObject unitObject)
		{
			if (!IsLoading())
			{
				REXEditBox editBox = (REXEditBox)unitObject;
				UpdateLimits(editBox.Name);
			}
		}
		/// <summary>
		/// Index 0 selects T_SECTION and 1 selects TRAPEZOID while the column type is kept. The
		/// footing data is then written and the pages are notified.
		/// </summary>
		private void cboimgFootShape_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (IsLoading())
			{
				return;
			}
			switch (cboimgFootShape.SelectedIndex)
			{
			case 0:
				SetShapes(TypeFooting.T_SECTION, columnType);
				break;
			case 1:
				SetShapes(TypeFooting.TRAPEZOID, columnType);
				break;
			}
			OnFootingChanged();
		}
		/// <summary>
		/// The index maps to RECTANGLE, CIRCLE or OTHER while the footing type is kept. The column
		/// data is then written and the pages are notified.
		/// </summary>
		private void cboimgColumnShape_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (IsLoading())
			{
				return;
			}
			switch (cboimgColumnShape.SelectedIndex)
			{
			case 0:
				SetShapes(footingType, TypeColumn.RECTANGLE);
				break;
			case 1:
				SetShapes(footingType, TypeColumn.CIRCLE);
				break;
			case 2:
				SetShapes(footingType, TypeColumn.OTHER);
				break;
			}
			OnColumnChanged();
		}
		private void btnSteelColumn_Click(object sender, EventArgs e)
		{
			SelectSteelProfile();
		}
		/// <summary>
		/// Runs UpdateLimits once for each box that other limits depend on. Xf comes after Af and
		/// Bf, so it recomputes the offset maxima with the final values.
		/// </summary>
		private void UpdateAllLimits()
		{
			UpdateLimits(editGeomA.Name);
			UpdateLimits(editGeomB.Name);
			UpdateLimits(editGeomAf.Name);
			UpdateLimits(editGeomBf.Name);
			UpdateLimits(editGeomXf.Name);
			UpdateLimits(editGeomYf.Name);
			UpdateLimits(editGeomColA.Name);
			UpdateLimits(editGeomColB.Name);
			UpdateLimits(editGeomColD.Name);
		}
		/// <summary>
		/// Refreshes the limits that depend on the named box, using the current values of the
		/// boxes. Rules: Af ≤ A, Xf ≤ A - Af, column width ≤ Af, diameter ≤ min(Af, Bf), and Xf ≤
		/// offset ≤ Af + Xf - width. Example: A=2.0, Af=1.0, Xf=0.2, ColA=0.4 gives a maximum for
		/// Xf of 1.0 and an XcRect range of [0.2, 0.8]. A name that matches none of the branches
		/// changes nothing.
		/// </summary>
		private void UpdateLimits(string name)
		{
			if (name == editGeomA.Name)
			{
				dfm.SetBaseMaxValue(editGeomAf, flag: true, dfm.GetDataBase(editGeomA));
				dfm.SetBaseMaxValue(editGeomXf, flag: true, dfm.GetDataBase(editGeomA) - dfm.GetDataBase(editGeomAf));
			}
			else if (name == editGeomB.Name)
			{
				dfm.SetBaseMaxValue(editGeomBf, flag: true, dfm.GetDataBase(editGeomB));
				dfm.SetBaseMaxValue(editGeomYf, flag: true, dfm.GetDataBase(editGeomB) - dfm.GetDataBase(editGeomBf));
			}
			else if (name == editGeomAf.Name)
			{
				dfm.SetBaseMaxValue(editGeomXf, flag: true, dfm.GetDataBase(editGeomA) - dfm.GetDataBase(editGeomAf));
				dfm.SetBaseMaxValue(editGeomColA, flag: true, dfm.GetDataBase(editGeomAf));
				dfm.SetBaseMaxValue(editGeomColD, flag: true, System.Math.Min(dfm.GetDataBase(editGeomAf), dfm.GetDataBase(editGeomBf)));
				dfm.SetBaseMaxValue(editGeomXcRect, flag: true, dfm.GetDataBase(editGeomAf) + dfm.GetDataBase(editGeomXf) - dfm.GetDataBase(editGeomColA));
				dfm.SetBaseMaxValue(editGeomXcRound, flag: true, dfm.GetDataBase(editGeomAf) + dfm.GetDataBase(editGeomXf) - dfm.GetDataBase(editGeomColD));
			}
			else if (name == editGeomBf.Name)
			{
				dfm.SetBaseMaxValue(editGeomYf, flag: true, dfm.GetDataBase(editGeomB) - dfm.GetDataBase(editGeomBf));
				dfm.SetBaseMaxValue(editGeomColB, flag: true, dfm.GetDataBase(editGeomBf));
				dfm.SetBaseMaxValue(editGeomColD, flag: true, System.Math.Min(dfm.GetDataBase(editGeomAf), dfm.GetDataBase(editGeomBf)));
				dfm.SetBaseMaxValue(editGeomYcRect, flag: true, dfm.GetDataBase(editGeomBf) + dfm.GetDataBase(editGeomYf) - dfm.GetDataBase(editGeomColB));
				dfm.SetBaseMaxValue(editGeomYcRound, flag: true, dfm.GetDataBase(editGeomBf) + dfm.GetDataBase(editGeomYf) - dfm.GetDataBase(editGeomColD));
			}
			else if (name == editGeomXf.Name)
			{
				// The offset minimum follows Xf; FillControls starts it at 0.0, and it is raised
				// only here.
				dfm.SetBaseMinValue(editGeomXcRect, flag: true, dfm.GetDataBase(editGeomXf));
				dfm.SetBaseMinValue(editGeomXcRound, flag: true, dfm.GetDataBase(editGeomXf));
				dfm.SetBaseMaxValue(editGeomXcRect, flag: true, dfm.GetDataBase(editGeomAf) + dfm.GetDataBase(editGeomXf) - dfm.GetDataBase(editGeomColA));
				dfm.SetBaseMaxValue(editGeomXcRound, flag: true, dfm.GetDataBase(editGeomAf) + dfm.GetDataBase(editGeomXf) - dfm.GetDataBase(editGeomColD));
			}
			else if (name == editGeomYf.Name)
			{
				dfm.SetBaseMinValue(editGeomYcRect, flag: true, dfm.GetDataBase(editGeomYf));
				dfm.SetBaseMinValue(editGeomYcRound, flag: true, dfm.GetDataBase(editGeomYf));
				dfm.SetBaseMaxValue(editGeomYcRect, flag: true, dfm.GetDataBase(editGeomBf) + dfm.GetDataBase(editGeomYf) - dfm.GetDataBase(editGeomColB));
				dfm.SetBaseMaxValue(editGeomYcRound, flag: true, dfm.GetDataBase(editGeomBf) + dfm.GetDataBase(editGeomYf) - dfm.GetDataBase(editGeomColD));
			}
			else if (name == editGeomColA.Name)
			{
				dfm.SetBaseMaxValue(editGeomXcRect, flag: true, dfm.GetDataBase(editGeomAf) + dfm.GetDataBase(editGeomXf) - dfm.GetDataBase(editGeomColA));
			}
			else if (name == editGeomColB.Name)
			{
				dfm.SetBaseMaxValue(editGeomYcRect, flag: true, dfm.GetDataBase(editGeomBf) + dfm.GetDataBase(editGeomYf) - dfm.GetDataBase(editGeomColB));
			}
			else if (name == editGeomColD.Name)
			{
				dfm.SetBaseMaxValue(editGeomXcRound, flag: true, dfm.GetDataBase(editGeomAf) + dfm.GetDataBase(editGeomXf) - dfm.GetDataBase(editGeomColD));
				dfm.SetBaseMaxValue(editGeomYcRound, flag: true, dfm.GetDataBase(editGeomBf) + dfm.GetDataBase(editGeomYf) - dfm.GetDataBase(editGeomColD));
			}
		}
	}
}
