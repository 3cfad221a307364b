/*
 * A WinForms control that edits a column's identification, section shape and dimensions, heights,
 * bottom level and axis labels, all kept in the extension's shared RebarColumnData. The
 * constructor takes the data object and subscribes to DFM's ControlUnitObjectOk event.
 * InitializeControl then fills the shape combo, selects the stored shape, enables the fields that
 * shape uses, registers and loads the edit boxes, and sets isInitialized last. Until that flag is
 * set, every change handler returns early, so loading values never writes back into the data or
 * calls other controls. After that, shape and height edits go into the data at once and are passed
 * on to the stirrup and bar controls, while WriteToModel copies every edit box, the count and the
 * checkbox in one pass.
 */
using Autodesk.REX.Controls;
using Autodesk.REX.Controls.Common;
using ImageComboControls;
using RebarColumn2;
using REX.Common;
using REX.Common.Components;
using REX.Common.Engine.Controls;
using REX.Common.Geometry;
using static REX.Common.REXUnits;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ColumnSectionEditor
{
	internal class SectionGeometryControl : REXExtensionControl
	{
		/// <summary>
		/// Becomes true only at the end of InitializeControl. The combo handler, OnUnitObjectOk,
		/// ApplySectionType and ApplyHeights all test it, so events raised while values are being
		/// loaded are ignored.
		/// </summary>
		private bool isInitialized;

		private ColumnCore.ColumnExtension extension;

		/// <summary>
		/// The shared data object. Other controls reached through extension read it, and this
		/// control writes to it both live and in WriteToModel.
		/// </summary>
		private RebarColumnData data;

		/// <summary>
		/// The shape currently chosen. It decides which fields are enabled, which picture shows and
		/// which limits apply, and it reaches data only through ApplySectionType.
		/// </summary>
		private REXSectionType sectionType;

		private IContainer components;

		private REXEditBox editHeightBeam;

		private REXIndexLabel rilHeightBeam;

		private REXIndexLabel rilHeightSlab;

		private GroupBox grpIdentification;

		private REXEditBox editElementName;

		private Label lblElementCount;

		private Label lblElementName;

		private REXEditBox editHeightSlab;

		private REXIndexLabel rilHeightColumn;

		private REXIndexLabel rilSectionL1;

		private REXEditBox editSectionL1;

		private REXIndexLabel rilSectionL2;

		private REXEditBox editSectionL2;

		private REXIndexLabel rilSectionH1;

		private REXEditBox editSectionH1;

		private REXEditBox editSectionDiameter;

		private REXEditBox editHeightColumn;

		private REXEditBox editSectionH;

		private REXEditBox editSectionB;

		private GroupBox grpDimensions;

		private PictureBox picGeometry;

		private CheckBox chkAddElement;

		private ImageComboBox cboimgSectionType;

		private Label lblSectionType;

		private REXIndexLabel rilSectionB;

		private REXIndexLabel rilSectionH;

		private REXIndexLabel rilSectionDiameter;

		private ImageList imglistSectionType;

		private NumericUpDown numElementCount;

		private GroupBox grpDescription;

		private REXEditBox editAxisY;

		private REXIndexLabel rilAxisX;

		private REXEditBox editAxisX;

		private REXIndexLabel rilLevel;

		private REXEditBox editLevel;

		private REXIndexLabel rilAxisY;

		/// <summary>
		/// Lower bound for most dimensions. It is also the gap taken off derived maxima, so H =
		/// 0.50 gives H1 a maximum of 0.499.
		/// </summary>
		private double minDimension = 0.001;

		public SectionGeometryControl(REXExtension Ext)
			: base(Ext)
		{
			isInitialized = false;
			InitializeComponent();
			extension = (ColumnCore.ColumnExtension)base.ThisExtension;
			data = extension.ColumnData;
			// The handler casts each unit object to REXEditBox and dispatches on its Name.
			ThisExtension.DFM.ControlUnitObjectOk += OnUnitObjectOk;
		}

		public void BindExtension()
		{
			CdEVHovD2nNfZwFDS7.ControlRegistry.khX2YU9Px(extension, this);
		}

		/// <summary>
		/// The order matters. Images must be in the combo before an index is selected, and
		/// sectionType must be read before selecting and enabling. isInitialized is set last, so
		/// the SelectedIndexChanged raised by SelectSectionTypeItem is ignored.
		/// </summary>
		public void InitializeControl()
		{
			FillSectionTypeImages();
			sectionType = GetSectionType();
			SelectSectionTypeItem();
			UpdateControlsState();
			InitializeUnitObjects();
			isInitialized = true;
		}

		private REXSectionType GetSectionType()
		{
			// A stored value outside the four handled types makes SelectSectionTypeItem choose
			// index 0 and leaves UpdatePicture's image unchanged.
			return (REXSectionType)data.Section.SectType;
		}

		/// <summary>
		/// Diameter is halved into Radius, so 0.40 becomes 0.20. The section type is not written
		/// here, because ApplySectionType writes it when the combo changes.
		/// </summary>
		public void WriteToModel()
		{
			data.Identity.Name = ThisExtension.DFM.GetDataText(editElementName);
			data.Identity.Count = (int)numElementCount.Value;
			data.Identity.AddElement = chkAddElement.Checked;
			data.Section.Width = ThisExtension.DFM.GetDataBase(editSectionB);
			data.Section.Depth = ThisExtension.DFM.GetDataBase(editSectionH);
			data.Section.UpperHeight = ThisExtension.DFM.GetDataBase(editSectionH1);
			data.Section.LeftLength = ThisExtension.DFM.GetDataBase(editSectionL1);
			data.Section.RightLength = ThisExtension.DFM.GetDataBase(editSectionL2);
			data.Section.Radius = 0.5 * ThisExtension.DFM.GetDataBase(editSectionDiameter);
			data.Section.Height = ThisExtension.DFM.GetDataBase(editHeightColumn);
			data.Section.H_beam = ThisExtension.DFM.GetDataBase(editHeightBeam);
			data.Section.H_slab = ThisExtension.DFM.GetDataBase(editHeightSlab);
			data.Section.BottomLevel = ThisExtension.DFM.GetDataBase(editLevel);
			data.Section.AxisX = ThisExtension.DFM.GetDataText(editAxisX);
			data.Section.AxisY = ThisExtension.DFM.GetDataText(editAxisY);
		}

		/// <summary>
		/// The indexes must match the image order in FillSectionTypeImages and the reverse mapping
		/// in cboimgSectionType_SelectedIndexChanged.
		/// </summary>
		private void SelectSectionTypeItem()
		{
			int selectedIndex = 0;
			switch (sectionType)
			{
			case REXSectionType.SectionRect:
				selectedIndex = 0;
				break;
			case REXSectionType.SectionRoundHollow:
				selectedIndex = 1;
				break;
			case REXSectionType.SectionPerpendTubB:
				selectedIndex = 2;
				break;
			case REXSectionType.SectionHPerpendTubB:
				selectedIndex = 3;
				break;
			}
			cboimgSectionType.SelectedIndex = selectedIndex;
		}

		/// <summary>
		/// Every box is registered with DFM before any Set call addresses it. Section dimensions
		/// and column height get minDimension as their minimum, while beam and slab heights allow
		/// 0. The diameter gets no minimum.
		/// </summary>
		private void InitializeUnitObjects()
		{
			ThisExtension.DFM.AddUnitObject(editElementName);
			ThisExtension.DFM.AddUnitObject(editSectionB, EnumUnits.Dimensions_SectionDim, 1);
			ThisExtension.DFM.AddUnitObject(editSectionH, EnumUnits.Dimensions_SectionDim, 1);
			ThisExtension.DFM.AddUnitObject(editSectionH1, EnumUnits.Dimensions_SectionDim, 1);
			ThisExtension.DFM.AddUnitObject(editSectionL1, EnumUnits.Dimensions_SectionDim, 1);
			ThisExtension.DFM.AddUnitObject(editSectionL2, EnumUnits.Dimensions_SectionDim, 1);
			ThisExtension.DFM.AddUnitObject(editSectionDiameter, EnumUnits.Dimensions_SectionDiam, 1);
			ThisExtension.DFM.AddUnitObject(editHeightColumn, EnumUnits.Dimensions_StructureDim, 1);
			ThisExtension.DFM.AddUnitObject(editHeightBeam, EnumUnits.Dimensions_StructureDim, 1);
			ThisExtension.DFM.AddUnitObject(editHeightSlab, EnumUnits.Dimensions_StructureDim, 1);
			ThisExtension.DFM.AddUnitObject(editLevel);
			ThisExtension.DFM.AddUnitObject(editAxisX);
			ThisExtension.DFM.AddUnitObject(editAxisY);
			ThisExtension.DFM.SetDataText(editElementName, data.Identity.Name);
			ThisExtension.DFM.SetBaseMinValue(editSectionB, true, minDimension);
			ThisExtension.DFM.SetDataBase(editSectionB, data.Section.Width);
			ThisExtension.DFM.SetBaseMinValue(editSectionH, true, minDimension);
			ThisExtension.DFM.SetDataBase(editSectionH, data.Section.Depth);
			ThisExtension.DFM.SetBaseMinValue(editSectionH1, true, minDimension);
			ThisExtension.DFM.SetDataBase(editSectionH1, data.Section.UpperHeight);
			ThisExtension.DFM.SetBaseMinValue(editSectionL1, true, minDimension);
			ThisExtension.DFM.SetDataBase(editSectionL1, data.Section.LeftLength);
			ThisExtension.DFM.SetBaseMinValue(editSectionL2, true, minDimension);
			ThisExtension.DFM.SetDataBase(editSectionL2, data.Section.RightLength);
			// Doubles the stored radius, the mirror of the halving in WriteToModel.
			ThisExtension.DFM.SetDataBase(editSectionDiameter, 2.0 * data.Section.Radius);
			ThisExtension.DFM.SetBaseMinValue(editHeightColumn, true, minDimension);
			ThisExtension.DFM.SetDataBase(editHeightColumn, data.Section.Height);
			ThisExtension.DFM.SetBaseMinValue(editHeightBeam, true, 0.0);
			ThisExtension.DFM.SetDataBase(editHeightBeam, data.Section.H_beam);
			ThisExtension.DFM.SetBaseMinValue(editHeightSlab, true, 0.0);
			ThisExtension.DFM.SetDataBase(editHeightSlab, data.Section.H_slab);
			ThisExtension.DFM.SetDataBase(editLevel, data.Section.BottomLevel);
			ThisExtension.DFM.SetDataText(editAxisX, data.Section.AxisX);
			ThisExtension.DFM.SetDataText(editAxisY, data.Section.AxisY);
			// NumericUpDown throws ArgumentOutOfRangeException when Value is outside Minimum and
			// Maximum, so a stored Count outside 1 to 1000 fails here.
			numElementCount.Minimum = 1m;
			numElementCount.Maximum = 1000m;
			numElementCount.Value = data.Identity.Count;
			chkAddElement.Checked = data.Identity.AddElement;
		}

		/// <summary>
		/// Clearing both lists first means repeated calls don't add duplicates. One ImageComboItem
		/// is added per image, holding that image's index.
		/// </summary>
		private void FillSectionTypeImages()
		{
			imglistSectionType.Images.Clear();
			imglistSectionType.Images.Add(REX.DReinfColumn.Resources.Images.Images.ComboSectionRectangularBitmap);
			imglistSectionType.Images.Add(REX.DReinfColumn.Resources.Images.Images.ComboSectionRoundBitmap);
			imglistSectionType.Images.Add(REX.DReinfColumn.Resources.Images.Images.ComboSectionLBitmap);
			imglistSectionType.Images.Add(REX.DReinfColumn.Resources.Images.Images.ComboSectionTBitmap);
			cboimgSectionType.Items.Clear();
			cboimgSectionType.SetImageList(imglistSectionType);
			for (int i = 0; i < cboimgSectionType.GetImageList().Images.Count; i++)
			{
				cboimgSectionType.Items.Add(new ImageComboItem(i));
			}
		}

		/// <summary>
		/// B and H serve every shape except SectionRoundHollow, which uses the diameter instead. H1
		/// and L1 serve both PerpendTubB types, and L2 only SectionHPerpendTubB. Disabled boxes
		/// keep their values, and WriteToModel still reads them.
		/// </summary>
		private void UpdateControlsState()
		{
			bool flag = sectionType != REXSectionType.SectionRoundHollow;
			rilSectionB.Enabled = flag;
			editSectionB.Enabled = flag;
			rilSectionH.Enabled = flag;
			editSectionH.Enabled = flag;
			rilSectionDiameter.Enabled = !flag;
			editSectionDiameter.Enabled = !flag;
			flag = sectionType == REXSectionType.SectionPerpendTubB || sectionType == REXSectionType.SectionHPerpendTubB;
			rilSectionH1.Enabled = flag;
			editSectionH1.Enabled = flag;
			rilSectionL1.Enabled = flag;
			editSectionL1.Enabled = flag;
			flag = sectionType == REXSectionType.SectionHPerpendTubB;
			rilSectionL2.Enabled = flag;
			editSectionL2.Enabled = flag;
			UpdatePicture();
		}

		private void UpdatePicture()
		{
			switch (sectionType)
			{
			case REXSectionType.SectionRect:
				picGeometry.BackgroundImage = REX.DReinfColumn.Resources.Images.Images.ColumnRectBitmap;
				break;
			case REXSectionType.SectionRoundHollow:
				picGeometry.BackgroundImage = REX.DReinfColumn.Resources.Images.Images.ColumnCircBitmap;
				break;
			case REXSectionType.SectionPerpendTubB:
				picGeometry.BackgroundImage = REX.DReinfColumn.Resources.Images.Images.ColumnLShapeBitmap;
				break;
			case REXSectionType.SectionHPerpendTubB:
				picGeometry.BackgroundImage = REX.DReinfColumn.Resources.Images.Images.ColumnTShapeBitmap;
				break;
			}
		}

		/// <summary>
		/// Recomputes the maximum of each dependent box except the one named by changedName. An
		/// empty name recomputes them all.
		/// </summary>
		private void UpdateSectionLimits(string changedName)
		{
			if (sectionType == REXSectionType.SectionPerpendTubB || sectionType == REXSectionType.SectionHPerpendTubB)
			{
				if (changedName != editSectionH1.Name)
				{
					// Keeps H1 below H by minDimension.
					ThisExtension.DFM.SetBaseMaxValue(editSectionH1, true, ThisExtension.DFM.GetDataBase(editSectionH) - minDimension);
				}
			}
			if (sectionType == REXSectionType.SectionPerpendTubB)
			{
				if (changedName != editSectionL1.Name)
				{
					ThisExtension.DFM.SetBaseMaxValue(editSectionL1, true, ThisExtension.DFM.GetDataBase(editSectionB) - minDimension);
				}
				if (changedName != editSectionL2.Name)
				{
					ThisExtension.DFM.SetBaseMaxValue(editSectionL2, false, ThisExtension.DFM.GetDataBase(editSectionB) - minDimension);
				}
			}
			else if (sectionType == REXSectionType.SectionHPerpendTubB)
			{
				if (changedName != editSectionL1.Name)
				{
					// Keeps L1 + L2 below B. For example, B = 0.60 and L2 = 0.20 give L1 a maximum
					// of 0.60 − 0.20 − 0.001 = 0.399.
					ThisExtension.DFM.SetBaseMaxValue(editSectionL1, true, ThisExtension.DFM.GetDataBase(editSectionB) - ThisExtension.DFM.GetDataBase(editSectionL2) - minDimension);
				}
				if (changedName != editSectionL2.Name)
				{
					ThisExtension.DFM.SetBaseMaxValue(editSectionL2, true, ThisExtension.DFM.GetDataBase(editSectionB) - ThisExtension.DFM.GetDataBase(editSectionL1) - minDimension);
				}
			}
			else
			{
				// Rectangular and round shapes still get L1 and L2 maxima derived from B.
				if (changedName != editSectionL1.Name)
				{
					ThisExtension.DFM.SetBaseMaxValue(editSectionL1, false, ThisExtension.DFM.GetDataBase(editSectionB) - minDimension);
				}
				if (changedName != editSectionL2.Name)
				{
					ThisExtension.DFM.SetBaseMaxValue(editSectionL2, false, ThisExtension.DFM.GetDataBase(editSectionB) - minDimension);
				}
			}
		}

		private void UpdateHeightLimits()
		{
			UpdateHeightLimits("");
		}

		/// <summary>
		/// The beam height is capped at the column height unless the beam box itself was just
		/// edited. The slab height is always capped at the beam height. For example, column 3.00
		/// and beam 0.50 allow a beam up to 3.00 and a slab up to 0.50. The literal must equal
		/// editHeightBeam.Name.
		/// </summary>
		private void UpdateHeightLimits(string changedName)
		{
			if (!(changedName == "editHeightBeam"))
			{
				ThisExtension.DFM.SetBaseMaxValue(editHeightBeam, true, ThisExtension.DFM.GetDataBase(editHeightColumn));
			}
			ThisExtension.DFM.SetBaseMaxValue(editHeightSlab, true, ThisExtension.DFM.GetDataBase(editHeightBeam));
		}

		/// <summary>
		/// The data is updated before the stirrup and bar controls are called. The null checks let
		/// this run before those controls exist.
		/// </summary>
		private void ApplySectionType()
		{
			if (isInitialized)
			{
				data.Section.SectType = (int)sectionType;
				if (extension.StirrupControl != null)
				{
					extension.StirrupControl.RefreshStirrupTypes();
				}
				if (extension.BarsControl != null)
				{
					extension.BarsControl.NycVAypmO();
				}
			}
		}

		/// <summary>
		/// Heights go into data immediately, not only in WriteToModel, so the stirrup control can
		/// update its height from the slab.
		/// </summary>
		private void ApplyHeights()
		{
			if (isInitialized)
			{
				data.Section.Height = ThisExtension.DFM.GetDataBase(editHeightColumn);
				data.Section.H_beam = ThisExtension.DFM.GetDataBase(editHeightBeam);
				data.Section.H_slab = ThisExtension.DFM.GetDataBase(editHeightSlab);
				if (extension.StirrupControl != null)
				{
					extension.StirrupControl.UpdateHeightFromSlab();
				}
			}
		}

		/// <summary>
		/// Only seven box names are handled. Commits in the name, count, axis, level, slab and
		/// diameter fields do nothing here.
		/// </summary>
		private void OnUnitObjectOk(IUnitObject unitObject)
		{
			if (!isInitialized)
			{
				return;
			}
			REXEditBox rEXEditBox = (REXEditBox)unitObject;
			if (rEXEditBox.Name == editHeightColumn.Name)
			{
				OnColumnHeightChanged();
			}
			else if (rEXEditBox.Name == editHeightBeam.Name)
			{
				OnBeamHeightChanged();
			}
			else if (rEXEditBox.Name == editSectionB.Name)
			{
				UpdateSectionLimits(editSectionB.Name);
			}
			else if (rEXEditBox.Name == editSectionH.Name)
			{
				UpdateSectionLimits(editSectionH.Name);
			}
			else if (rEXEditBox.Name == editSectionH1.Name)
			{
				UpdateSectionLimits(editSectionH1.Name);
			}
			else if (rEXEditBox.Name == editSectionL1.Name)
			{
				UpdateSectionLimits(editSectionL1.Name);
			}
			else if (rEXEditBox.Name == editSectionL2.Name)
			{
				UpdateSectionLimits(editSectionL2.Name);
			}
		}

		/// <summary>
		/// Limits are recomputed before the heights are applied.
		/// </summary>
		private void OnColumnHeightChanged()
		{
			UpdateHeightLimits();
			ApplyHeights();
		}

		private void OnBeamHeightChanged()
		{
			UpdateHeightLimits("editHeightBeam");
			ApplyHeights();
		}

		/// <summary>
		/// Any other index, such as -1, leaves sectionType unchanged, but the fields, picture and
		/// limits are still refreshed. UpdateSectionLimits("") recomputes every maximum for the new
		/// shape.
		/// </summary>
		private void cboimgSectionType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!isInitialized)
			{
				return;
			}
			switch (cboimgSectionType.SelectedIndex)
			{
			case 0:
				sectionType = REXSectionType.SectionRect;
				break;
			case 1:
				sectionType = REXSectionType.SectionRoundHollow;
				break;
			case 2:
				sectionType = REXSectionType.SectionPerpendTubB;
				break;
			case 3:
				sectionType = REXSectionType.SectionHPerpendTubB;
				break;
			}
			UpdateControlsState();
			UpdateSectionLimits("");
			ApplySectionType();
		}

		/// <summary>
		/// components holds imglistSectionType.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The Name given to each box here is what OnUnitObjectOk and UpdateHeightLimits compare
		/// against, so renaming a box stops its dispatch.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SectionGeometryControl));
			editHeightBeam = new REXEditBox();
			rilHeightBeam = new REXIndexLabel();
			rilHeightSlab = new REXIndexLabel();
			grpIdentification = new GroupBox();
			numElementCount = new NumericUpDown();
			chkAddElement = new CheckBox();
			editElementName = new REXEditBox();
			lblElementCount = new Label();
			lblElementName = new Label();
			editHeightSlab = new REXEditBox();
			rilHeightColumn = new REXIndexLabel();
			rilSectionL1 = new REXIndexLabel();
			editSectionL1 = new REXEditBox();
			rilSectionL2 = new REXIndexLabel();
			editSectionL2 = new REXEditBox();
			rilSectionH1 = new REXIndexLabel();
			editSectionH1 = new REXEditBox();
			editSectionDiameter = new REXEditBox();
			editHeightColumn = new REXEditBox();
			editSectionH = new REXEditBox();
			editSectionB = new REXEditBox();
			grpDimensions = new GroupBox();
			rilSectionDiameter = new REXIndexLabel();
			rilSectionH = new REXIndexLabel();
			rilSectionB = new REXIndexLabel();
			lblSectionType = new Label();
			cboimgSectionType = new ImageComboBox();
			picGeometry = new PictureBox();
			imglistSectionType = new ImageList(components);
			grpDescription = new GroupBox();
			rilAxisY = new REXIndexLabel();
			editAxisY = new REXEditBox();
			rilAxisX = new REXIndexLabel();
			editAxisX = new REXEditBox();
			rilLevel = new REXIndexLabel();
			editLevel = new REXEditBox();
			grpIdentification.SuspendLayout();
			((ISupportInitialize)numElementCount).BeginInit();
			grpDimensions.SuspendLayout();
			((ISupportInitialize)picGeometry).BeginInit();
			grpDescription.SuspendLayout();
			SuspendLayout();
			editHeightBeam.BackColor = Color.LightCoral;
			editHeightBeam.ColorBackgroundDisabled = SystemColors.Control;
			editHeightBeam.ColorBackgroundStandard = SystemColors.Window;
			editHeightBeam.Complex = false;
			editHeightBeam.ComplexSeparator = ",";
			editHeightBeam.ComplexSpaceSeparator = false;
			editHeightBeam.ComplexUnitOnEnd = false;
			editHeightBeam.CorrectValue = "";
			editHeightBeam.DataType = EControlType.Coord;
			editHeightBeam.Epsilon = 0.0;
			editHeightBeam.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editHeightBeam, "editHeightBeam");
			editHeightBeam.MaxTokens = 0;
			editHeightBeam.MinTokens = 0;
			editHeightBeam.Name = "editHeightBeam";
			editHeightBeam.OnDisableAction = EOnDisable.eOnDisableKeepValue;
			editHeightBeam.OriginalTextOnEnter = false;
			editHeightBeam.RangeMax = 0.0;
			editHeightBeam.RangeMin = 0.0;
			editHeightBeam.RememberCorrect = false;
			editHeightBeam.RoundingFractional = EFractialRound.RoundToIncrement;
			editHeightBeam.RoundingIncrement = 0.01;
			editHeightBeam.Separator = ".";
			editHeightBeam.Tag = "UC_StructureDim";
			componentResourceManager.ApplyResources(rilHeightBeam, "rilHeightBeam");
			rilHeightBeam.IndexCoeff = 0.9;
			rilHeightBeam.LeftAlign = false;
			rilHeightBeam.Name = "rilHeightBeam";
			componentResourceManager.ApplyResources(rilHeightSlab, "rilHeightSlab");
			rilHeightSlab.IndexCoeff = 0.9;
			rilHeightSlab.LeftAlign = false;
			rilHeightSlab.Name = "rilHeightSlab";
			grpIdentification.Controls.Add(numElementCount);
			grpIdentification.Controls.Add(chkAddElement);
			grpIdentification.Controls.Add(editElementName);
			grpIdentification.Controls.Add(lblElementCount);
			grpIdentification.Controls.Add(lblElementName);
			componentResourceManager.ApplyResources(grpIdentification, "grpIdentification");
			grpIdentification.Name = "grpIdentification";
			grpIdentification.TabStop = false;
			componentResourceManager.ApplyResources(numElementCount, "numElementCount");
			numElementCount.Name = "numElementCount";
			componentResourceManager.ApplyResources(chkAddElement, "chkAddElement");
			chkAddElement.Name = "chkAddElement";
			chkAddElement.UseVisualStyleBackColor = true;
			editElementName.BackColor = SystemColors.Window;
			editElementName.ColorBackgroundDisabled = SystemColors.Control;
			editElementName.ColorBackgroundStandard = SystemColors.Window;
			editElementName.Complex = false;
			editElementName.ComplexSeparator = ",";
			editElementName.ComplexSpaceSeparator = false;
			editElementName.ComplexUnitOnEnd = false;
			editElementName.CorrectValue = "";
			editElementName.DataType = EControlType.Text;
			editElementName.Epsilon = 0.0;
			editElementName.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editElementName, "editElementName");
			editElementName.MaxTokens = 0;
			editElementName.MinTokens = 0;
			editElementName.Name = "editElementName";
			editElementName.OnDisableAction = EOnDisable.eOnDisableKeepValue;
			editElementName.OriginalTextOnEnter = false;
			editElementName.RangeMax = 0.0;
			editElementName.RangeMin = 0.0;
			editElementName.RememberCorrect = false;
			editElementName.RoundingFractional = EFractialRound.RoundToIncrement;
			editElementName.RoundingIncrement = 1E-08;
			editElementName.Separator = ".";
			componentResourceManager.ApplyResources(lblElementCount, "lblElementCount");
			lblElementCount.Name = "lblElementCount";
			componentResourceManager.ApplyResources(lblElementName, "lblElementName");
			lblElementName.Name = "lblElementName";
			lblElementName.UseWaitCursor = true;
			editHeightSlab.BackColor = Color.LightCoral;
			editHeightSlab.ColorBackgroundDisabled = SystemColors.Control;
			editHeightSlab.ColorBackgroundStandard = SystemColors.Window;
			editHeightSlab.Complex = false;
			editHeightSlab.ComplexSeparator = ",";
			editHeightSlab.ComplexSpaceSeparator = false;
			editHeightSlab.ComplexUnitOnEnd = false;
			editHeightSlab.CorrectValue = "";
			editHeightSlab.DataType = EControlType.Coord;
			editHeightSlab.Epsilon = 0.0;
			editHeightSlab.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editHeightSlab, "editHeightSlab");
			editHeightSlab.MaxTokens = 0;
			editHeightSlab.MinTokens = 0;
			editHeightSlab.Name = "editHeightSlab";
			editHeightSlab.OnDisableAction = EOnDisable.eOnDisableKeepValue;
			editHeightSlab.OriginalTextOnEnter = false;
			editHeightSlab.RangeMax = 0.0;
			editHeightSlab.RangeMin = 0.0;
			editHeightSlab.RememberCorrect = false;
			editHeightSlab.RoundingFractional = EFractialRound.RoundToIncrement;
			editHeightSlab.RoundingIncrement = 0.01;
			editHeightSlab.Separator = ".";
			editHeightSlab.Tag = "UC_StructureDim";
			componentResourceManager.ApplyResources(rilHeightColumn, "rilHeightColumn");
			rilHeightColumn.IndexCoeff = 0.9;
			rilHeightColumn.LeftAlign = false;
			rilHeightColumn.Name = "rilHeightColumn";
			componentResourceManager.ApplyResources(rilSectionL1, "rilSectionL1");
			rilSectionL1.IndexCoeff = 0.9;
			rilSectionL1.LeftAlign = false;
			rilSectionL1.Name = "rilSectionL1";
			editSectionL1.BackColor = Color.LightCoral;
			editSectionL1.ColorBackgroundDisabled = SystemColors.Control;
			editSectionL1.ColorBackgroundStandard = SystemColors.Window;
			editSectionL1.Complex = false;
			editSectionL1.ComplexSeparator = ",";
			editSectionL1.ComplexSpaceSeparator = false;
			editSectionL1.ComplexUnitOnEnd = false;
			editSectionL1.CorrectValue = "";
			editSectionL1.DataType = EControlType.Coord;
			editSectionL1.Epsilon = 0.0;
			editSectionL1.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editSectionL1, "editSectionL1");
			editSectionL1.MaxTokens = 0;
			editSectionL1.MinTokens = 0;
			editSectionL1.Name = "editSectionL1";
			editSectionL1.OnDisableAction = EOnDisable.eOnDisableKeepValue;
			editSectionL1.OriginalTextOnEnter = false;
			editSectionL1.RangeMax = 0.0;
			editSectionL1.RangeMin = 0.0;
			editSectionL1.RememberCorrect = false;
			editSectionL1.RoundingFractional = EFractialRound.RoundToIncrement;
			editSectionL1.RoundingIncrement = 0.01;
			editSectionL1.Separator = ".";
			editSectionL1.Tag = "UC_SectionDim";
			componentResourceManager.ApplyResources(rilSectionL2, "rilSectionL2");
			rilSectionL2.IndexCoeff = 0.9;
			rilSectionL2.LeftAlign = false;
			rilSectionL2.Name = "rilSectionL2";
			editSectionL2.BackColor = Color.LightCoral;
			editSectionL2.ColorBackgroundDisabled = SystemColors.Control;
			editSectionL2.ColorBackgroundStandard = SystemColors.Window;
			editSectionL2.Complex = false;
			editSectionL2.ComplexSeparator = ",";
			editSectionL2.ComplexSpaceSeparator = false;
			editSectionL2.ComplexUnitOnEnd = false;
			editSectionL2.CorrectValue = "";
			editSectionL2.DataType = EControlType.Coord;
			editSectionL2.Epsilon = 0.0;
			editSectionL2.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editSectionL2, "editSectionL2");
			editSectionL2.MaxTokens = 0;
			editSectionL2.MinTokens = 0;
			editSectionL2.Name = "editSectionL2";
			editSectionL2.OnDisableAction = EOnDisable.eOnDisableKeepValue;
			editSectionL2.OriginalTextOnEnter = false;
			editSectionL2.RangeMax = 0.0;
			editSectionL2.RangeMin = 0.0;
			editSectionL2.RememberCorrect = false;
			editSectionL2.RoundingFractional = EFractialRound.RoundToIncrement;
			editSectionL2.RoundingIncrement = 0.01;
			editSectionL2.Separator = ".";
			editSectionL2.Tag = "UC_SectionDim";
			componentResourceManager.ApplyResources(rilSectionH1, "rilSectionH1");
			rilSectionH1.IndexCoeff = 0.9;
			rilSectionH1.LeftAlign = false;
			rilSectionH1.Name = "rilSectionH1";
			editSectionH1.BackColor = Color.LightCoral;
			editSectionH1.ColorBackgroundDisabled = SystemColors.Control;
			editSectionH1.ColorBackgroundStandard = SystemColors.Window;
			editSectionH1.Complex = false;
			editSectionH1.ComplexSeparator = ",";
			editSectionH1.ComplexSpaceSeparator = false;
			editSectionH1.ComplexUnitOnEnd = false;
			editSectionH1.CorrectValue = "";
			editSectionH1.DataType = EControlType.Coord;
			editSectionH1.Epsilon = 0.0;
			editSectionH1.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editSectionH1, "editSectionH1");
			editSectionH1.MaxTokens = 0;
			editSectionH1.MinTokens = 0;
			editSectionH1.Name = "editSectionH1";
			editSectionH1.OnDisableAction = EOnDisable.eOnDisableKeepValue;
			editSectionH1.OriginalTextOnEnter = false;
			editSectionH1.RangeMax = 0.0;
			editSectionH1.RangeMin = 0.0;
			editSectionH1.RememberCorrect = false;
			editSectionH1.RoundingFractional = EFractialRound.RoundToIncrement;
			editSectionH1.RoundingIncrement = 0.01;
			editSectionH1.Separator = ".";
			editSectionH1.Tag = "UC_SectionDim";
			editSectionDiameter.BackColor = Color.LightCoral;
			editSectionDiameter.ColorBackgroundDisabled = SystemColors.Control;
			editSectionDiameter.ColorBackgroundStandard = SystemColors.Window;
			editSectionDiameter.Complex = false;
			editSectionDiameter.ComplexSeparator = ",";
			editSectionDiameter.ComplexSpaceSeparator = false;
			editSectionDiameter.ComplexUnitOnEnd = false;
			editSectionDiameter.CorrectValue = "";
			editSectionDiameter.DataType = EControlType.Coord;
			editSectionDiameter.Epsilon = 0.0;
			editSectionDiameter.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editSectionDiameter, "editSectionDiameter");
			editSectionDiameter.MaxTokens = 0;
			editSectionDiameter.MinTokens = 0;
			editSectionDiameter.Name = "editSectionDiameter";
			editSectionDiameter.OnDisableAction = EOnDisable.eOnDisableKeepValue;
			editSectionDiameter.OriginalTextOnEnter = false;
			editSectionDiameter.RangeMax = 0.0;
			editSectionDiameter.RangeMin = 0.0;
			editSectionDiameter.RememberCorrect = false;
			editSectionDiameter.RoundingFractional = EFractialRound.RoundToIncrement;
			editSectionDiameter.RoundingIncrement = 0.01;
			editSectionDiameter.Separator = ".";
			editSectionDiameter.Tag = "UC_SectionDim";
			editHeightColumn.BackColor = Color.LightCoral;
			editHeightColumn.ColorBackgroundDisabled = SystemColors.Control;
			editHeightColumn.ColorBackgroundStandard = SystemColors.Window;
			editHeightColumn.Complex = false;
			editHeightColumn.ComplexSeparator = ",";
			editHeightColumn.ComplexSpaceSeparator = false;
			editHeightColumn.ComplexUnitOnEnd = false;
			editHeightColumn.CorrectValue = "";
			editHeightColumn.DataType = EControlType.Coord;
			editHeightColumn.Epsilon = 0.0;
			editHeightColumn.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editHeightColumn, "editHeightColumn");
			editHeightColumn.MaxTokens = 0;
			editHeightColumn.MinTokens = 0;
			editHeightColumn.Name = "editHeightColumn";
			editHeightColumn.OnDisableAction = EOnDisable.eOnDisableKeepValue;
			editHeightColumn.OriginalTextOnEnter = false;
			editHeightColumn.RangeMax = 0.0;
			editHeightColumn.RangeMin = 0.0;
			editHeightColumn.RememberCorrect = false;
			editHeightColumn.RoundingFractional = EFractialRound.RoundToIncrement;
			editHeightColumn.RoundingIncrement = 0.01;
			editHeightColumn.Separator = ".";
			editHeightColumn.Tag = "UC_StructureDim";
			editSectionH.BackColor = Color.LightCoral;
			editSectionH.ColorBackgroundDisabled = SystemColors.Control;
			editSectionH.ColorBackgroundStandard = SystemColors.Window;
			editSectionH.Complex = false;
			editSectionH.ComplexSeparator = ",";
			editSectionH.ComplexSpaceSeparator = false;
			editSectionH.ComplexUnitOnEnd = false;
			editSectionH.CorrectValue = "";
			editSectionH.DataType = EControlType.Coord;
			editSectionH.Epsilon = 0.0;
			editSectionH.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editSectionH, "editSectionH");
			editSectionH.MaxTokens = 0;
			editSectionH.MinTokens = 0;
			editSectionH.Name = "editSectionH";
			editSectionH.OnDisableAction = EOnDisable.eOnDisableKeepValue;
			editSectionH.OriginalTextOnEnter = false;
			editSectionH.RangeMax = 0.0;
			editSectionH.RangeMin = 0.0;
			editSectionH.RememberCorrect = false;
			editSectionH.RoundingFractional = EFractialRound.RoundToIncrement;
			editSectionH.RoundingIncrement = 0.01;
			editSectionH.Separator = ".";
			editSectionH.Tag = "UC_SectionDim";
			editSectionB.BackColor = Color.LightCoral;
			editSectionB.ColorBackgroundDisabled = SystemColors.Control;
			editSectionB.ColorBackgroundStandard = SystemColors.Window;
			editSectionB.Complex = false;
			editSectionB.ComplexSeparator = ",";
			editSectionB.ComplexSpaceSeparator = false;
			editSectionB.ComplexUnitOnEnd = false;
			editSectionB.CorrectValue = "";
			editSectionB.DataType = EControlType.Coord;
			editSectionB.Epsilon = 0.0;
			editSectionB.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editSectionB, "editSectionB");
			editSectionB.MaxTokens = 0;
			editSectionB.MinTokens = 0;
			editSectionB.Name = "editSectionB";
			editSectionB.OnDisableAction = EOnDisable.eOnDisableKeepValue;
			editSectionB.OriginalTextOnEnter = false;
			editSectionB.RangeMax = 0.0;
			editSectionB.RangeMin = 0.0;
			editSectionB.RememberCorrect = false;
			editSectionB.RoundingFractional = EFractialRound.RoundToIncrement;
			editSectionB.RoundingIncrement = 0.01;
			editSectionB.Separator = ".";
			editSectionB.Tag = "UC_SectionDim";
			grpDimensions.Controls.Add(rilSectionDiameter);
			grpDimensions.Controls.Add(rilSectionH);
			grpDimensions.Controls.Add(rilSectionB);
			grpDimensions.Controls.Add(lblSectionType);
			grpDimensions.Controls.Add(cboimgSectionType);
			grpDimensions.Controls.Add(rilHeightBeam);
			grpDimensions.Controls.Add(editHeightBeam);
			grpDimensions.Controls.Add(rilHeightSlab);
			grpDimensions.Controls.Add(editHeightSlab);
			grpDimensions.Controls.Add(rilHeightColumn);
			grpDimensions.Controls.Add(rilSectionL1);
			grpDimensions.Controls.Add(editSectionL1);
			grpDimensions.Controls.Add(rilSectionL2);
			grpDimensions.Controls.Add(editSectionL2);
			grpDimensions.Controls.Add(rilSectionH1);
			grpDimensions.Controls.Add(editSectionH1);
			grpDimensions.Controls.Add(editSectionDiameter);
			grpDimensions.Controls.Add(editHeightColumn);
			grpDimensions.Controls.Add(editSectionH);
			grpDimensions.Controls.Add(editSectionB);
			componentResourceManager.ApplyResources(grpDimensions, "grpDimensions");
			grpDimensions.Name = "grpDimensions";
			grpDimensions.TabStop = false;
			rilSectionDiameter.IndexCoeff = 0.9;
			rilSectionDiameter.LeftAlign = false;
			componentResourceManager.ApplyResources(rilSectionDiameter, "rilSectionDiameter");
			rilSectionDiameter.Name = "rilSectionDiameter";
			rilSectionH.IndexCoeff = 0.9;
			rilSectionH.LeftAlign = false;
			componentResourceManager.ApplyResources(rilSectionH, "rilSectionH");
			rilSectionH.Name = "rilSectionH";
			rilSectionB.IndexCoeff = 0.9;
			rilSectionB.LeftAlign = false;
			componentResourceManager.ApplyResources(rilSectionB, "rilSectionB");
			rilSectionB.Name = "rilSectionB";
			componentResourceManager.ApplyResources(lblSectionType, "lblSectionType");
			lblSectionType.Name = "lblSectionType";
			cboimgSectionType.DrawMode = DrawMode.OwnerDrawFixed;
			cboimgSectionType.DropDownStyle = ComboBoxStyle.DropDownList;
			cboimgSectionType.FormattingEnabled = true;
			componentResourceManager.ApplyResources(cboimgSectionType, "cboimgSectionType");
			cboimgSectionType.Name = "cboimgSectionType";
			cboimgSectionType.SelectedIndexChanged += cboimgSectionType_SelectedIndexChanged;
			picGeometry.BackColor = Color.White;
			componentResourceManager.ApplyResources(picGeometry, "picGeometry");
			picGeometry.BorderStyle = BorderStyle.FixedSingle;
			picGeometry.InitialImage = null;
			picGeometry.Name = "picGeometry";
			picGeometry.TabStop = false;
			imglistSectionType.ColorDepth = ColorDepth.Depth24Bit;
			componentResourceManager.ApplyResources(imglistSectionType, "imglistSectionType");
			imglistSectionType.TransparentColor = Color.Transparent;
			grpDescription.Controls.Add(rilAxisY);
			grpDescription.Controls.Add(editAxisY);
			grpDescription.Controls.Add(rilAxisX);
			grpDescription.Controls.Add(editAxisX);
			grpDescription.Controls.Add(rilLevel);
			grpDescription.Controls.Add(editLevel);
			componentResourceManager.ApplyResources(grpDescription, "grpDescription");
			grpDescription.Name = "grpDescription";
			grpDescription.TabStop = false;
			rilAxisY.IndexCoeff = 0.9;
			rilAxisY.LeftAlign = false;
			componentResourceManager.ApplyResources(rilAxisY, "rilAxisY");
			rilAxisY.Name = "rilAxisY";
			editAxisY.BackColor = Color.LightCoral;
			editAxisY.ColorBackgroundDisabled = SystemColors.Control;
			editAxisY.ColorBackgroundStandard = SystemColors.Window;
			editAxisY.Complex = false;
			editAxisY.ComplexSeparator = ",";
			editAxisY.ComplexSpaceSeparator = false;
			editAxisY.ComplexUnitOnEnd = false;
			editAxisY.CorrectValue = "";
			editAxisY.DataType = EControlType.Coord;
			editAxisY.Epsilon = 0.0;
			editAxisY.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editAxisY, "editAxisY");
			editAxisY.MaxTokens = 0;
			editAxisY.MinTokens = 0;
			editAxisY.Name = "editAxisY";
			editAxisY.OnDisableAction = EOnDisable.eOnDisableKeepValue;
			editAxisY.OriginalTextOnEnter = false;
			editAxisY.RangeMax = 0.0;
			editAxisY.RangeMin = 0.0;
			editAxisY.RememberCorrect = false;
			editAxisY.RoundingFractional = EFractialRound.RoundToIncrement;
			editAxisY.RoundingIncrement = 0.01;
			editAxisY.Separator = ".";
			editAxisY.Tag = "";
			rilAxisX.IndexCoeff = 0.9;
			rilAxisX.LeftAlign = false;
			componentResourceManager.ApplyResources(rilAxisX, "rilAxisX");
			rilAxisX.Name = "rilAxisX";
			editAxisX.BackColor = Color.LightCoral;
			editAxisX.ColorBackgroundDisabled = SystemColors.Control;
			editAxisX.ColorBackgroundStandard = SystemColors.Window;
			editAxisX.Complex = false;
			editAxisX.ComplexSeparator = ",";
			editAxisX.ComplexSpaceSeparator = false;
			editAxisX.ComplexUnitOnEnd = false;
			editAxisX.CorrectValue = "";
			editAxisX.DataType = EControlType.Coord;
			editAxisX.Epsilon = 0.0;
			editAxisX.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editAxisX, "editAxisX");
			editAxisX.MaxTokens = 0;
			editAxisX.MinTokens = 0;
			editAxisX.Name = "editAxisX";
			editAxisX.OnDisableAction = EOnDisable.eOnDisableKeepValue;
			editAxisX.OriginalTextOnEnter = false;
			editAxisX.RangeMax = 0.0;
			editAxisX.RangeMin = 0.0;
			editAxisX.RememberCorrect = false;
			editAxisX.RoundingFractional = EFractialRound.RoundToIncrement;
			editAxisX.RoundingIncrement = 0.01;
			editAxisX.Separator = ".";
			editAxisX.Tag = "";
			rilLevel.IndexCoeff = 0.9;
			rilLevel.LeftAlign = false;
			componentResourceManager.ApplyResources(rilLevel, "rilLevel");
			rilLevel.Name = "rilLevel";
			editLevel.BackColor = Color.LightCoral;
			editLevel.ColorBackgroundDisabled = SystemColors.Control;
			editLevel.ColorBackgroundStandard = SystemColors.Window;
			editLevel.Complex = false;
			editLevel.ComplexSeparator = ",";
			editLevel.ComplexSpaceSeparator = false;
			editLevel.ComplexUnitOnEnd = false;
			editLevel.CorrectValue = "";
			editLevel.DataType = EControlType.Coord;
			editLevel.Epsilon = 0.0;
			editLevel.InvalidCharacters = "";
			componentResourceManager.ApplyResources(editLevel, "editLevel");
			editLevel.MaxTokens = 0;
			editLevel.MinTokens = 0;
			editLevel.Name = "editLevel";
			editLevel.OnDisableAction = EOnDisable.eOnDisableKeepValue;
			editLevel.OriginalTextOnEnter = false;
			editLevel.RangeMax = 0.0;
			editLevel.RangeMin = 0.0;
			editLevel.RememberCorrect = false;
			editLevel.RoundingFractional = EFractialRound.RoundToIncrement;
			editLevel.RoundingIncrement = 0.01;
			editLevel.Separator = ".";
			editLevel.Tag = "UC_SectionDim";
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(grpDescription);
			Controls.Add(grpIdentification);
			Controls.Add(grpDimensions);
			Controls.Add(picGeometry);
			Name = "UserControlGeomASD";
			grpIdentification.ResumeLayout(false);
			grpIdentification.PerformLayout();
			((ISupportInitialize)numElementCount).EndInit();
			grpDimensions.ResumeLayout(false);
			grpDimensions.PerformLayout();
			((ISupportInitialize)picGeometry).EndInit();
			grpDescription.ResumeLayout(false);
			grpDescription.PerformLayout();
			ResumeLayout(false);
		}
	}
}
