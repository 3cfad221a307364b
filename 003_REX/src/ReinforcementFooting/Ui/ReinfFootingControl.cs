/*
 * Edits a footing's bottom reinforcement settings inside a REX extension dialog. LoadData reads
 * FootingReinforcementData from the host, sets up the spacing control and a seven-slot
 * EditBoxBinder with limits and values, fills the combos and restores the stored selections.
 * StoreValues writes the selections and edit values back. In between, the selection-changed
 * handlers keep the current choices in fields, so a combo that is blanked while its group is
 * disabled keeps its value. The layout combo, read together with the footing kind, decides the
 * picture, which of the main and secondary groups is disabled, and the BarStyle stored as Mode.
 */
using Autodesk.REX.Controls;
using Autodesk.REX.Controls.CREXEditbox;
using FootingReinforcement;
using ImageComboBoxes;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.DReinfFootingCont.Resources.Images;
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
namespace ReinforcementFooting.Ui
{
	internal class ReinfFootingControl : REXExtensionControl
	{
		/// <summary>
		/// Index into the layout image combo (comboBox2); it is the single input that
		/// GetDisplayMode, GetDisabledGroup and UpdatePicture branch on.
		/// </summary>
		private int selectedLayout;
		/// <summary>
		/// The current choices. They are kept apart from the combos because UpdateEnabledState sets
		/// SelectedIndex to -1 on a disabled group, and the handlers skip that index, so these
		/// fields keep the last real choice.
		/// </summary>
		private BarDiameterItem mainDiameter;
		private BarSpacingItem mainSpacing;
		private Angle mainAngle;
		private BarDiameterItem secondaryDiameter;
		private BarSpacingItem secondarySpacing;
		private Angle secondaryAngle;
		/// <summary>
		/// The chosen spacing item, either picked from the list or typed as a DowelCustomValue; it
		/// stays null until one is picked or typed, and StoreValues then leaves Spacing unchanged.
		/// </summary>
		private DowelCustomValue dowelValue;
		/// <summary>
		/// Set only by LoadData when the host product is the web app; comboBox1 then takes typed
		/// values through its EditBox instead of a list.
		/// </summary>
		private bool isTextBoxMode;
		private FootingReinforcementData reinforcementData;
		/// <summary>
		/// Slot map after LoadData: 0 is a scratch box that is never shown, 1 to 6 are editBox2 to
		/// editBox7. Slots 4 and 5 (editBox5, editBox6) show the bar diameters written by
		/// UpdateSpacings.
		/// </summary>
		private EditBoxBinder editBoxBinder;
		private System.ComponentModel.IContainer components;
		private PictureBox pictureBox1;
		private GroupBox groupBox1;
		private Label label3;
		private ImageList imageList1;
		private ImageList imageList2;
		private Label label5;
		private ImageComboBox comboBox2;
		private REXComboBox comboBox1;
		private GroupBox groupBox2;
		private Label label7;
		private Label label6;
		private Label label1;
		private Label label4;
		private Label label2;
		private Label label8;
		private EditBox editBox6;
		private EditBox editBox5;
		private EditBox editBox3;
		private EditBox editBox2;
		private DowelComboBox comboBox1_1;
		private DowelComboBox comboBox8;
		private DowelComboBox comboBox7;
		private DowelComboBox comboBox5;
		private Label label16;
		private Label label15;
		private Label label9;
		private Label label10;
		private Label label12;
		private Label label13;
		private Label label14;
		private DowelComboBox comboBox3;
		private DowelComboBox comboBox4;
		private Label label11;
		private Label label22;
		private Label label21;
		private Label label20;
		private Label label19;
		private Label label18;
		private Label label17;
		private EditBox editBox7;
		private EditBox editBox4;
		private ImageList imageList3;
		private Panel panel3;
		private GroupBox groupBox3;
		/// <summary>
		/// Right-aligns the text of comboBox1's inner edit box so typed spacing values line up like
		/// the other numeric fields.
		/// </summary>
		public ReinfFootingControl(REXExtension Ext) : base(Ext)
		{
			InitializeComponent();
			((TextBox)comboBox1.EditBox).TextAlign = HorizontalAlignment.Right;
		}
		public void OpenEditor()
		{
			DialogService.Open((ExtensionHost)ThisExtension, this);
		}
		/// <summary>
		/// Must run before StoreValues or any handler, since they use reinforcementData and
		/// editBoxBinder. The stored selections are copied into the fields before any combo is
		/// selected: selecting a diameter fires OnMainDiameterChanged or
		/// OnSecondaryDiameterChanged, which reads mainSpacing or secondarySpacing to reselect the
		/// spacing.
		/// </summary>
		public void LoadData()
		{
			ExtensionHost extensionHost = (ExtensionHost)ThisExtension;
			reinforcementData = extensionHost.GetReinforcementData();
			editBoxBinder = new EditBoxBinder(extensionHost, 7, extensionHost.ThisApplication.Context2.Product.Type);
			FootingReinforcementData.BottomRebar bottomRebar = reinforcementData.BottomRebarPart;
			// Web app: comboBox1 becomes a narrow free-text box, and its units and limits are
			// attached to the inner EditBox. Other products attach them to the combo itself.
			if (extensionHost.ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.REXInterfaceType_Webapp)
			{
				isTextBoxMode = true;
				comboBox1.TextBoxMode = true;
				comboBox1.Size = new Size(85, 21);
				ThisExtension.DFM.AddUnitObject(comboBox1.EditBox, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
				ThisExtension.DFM.SetBaseMaxValue(comboBox1.EditBox, true, bottomRebar.MaxSpacingLimit());
				ThisExtension.DFM.SetBaseMinValue(comboBox1.EditBox, true, bottomRebar.MinSpacingLimit());
			}
			else
			{
				comboBox1.TextBoxMode = false;
				comboBox1.Size = new Size(130, 21);
				ThisExtension.DFM.AddUnitObject(comboBox1, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
				ThisExtension.DFM.SetBaseMaxValue(comboBox1, true, bottomRebar.MaxSpacingLimit());
				ThisExtension.DFM.SetBaseMinValue(comboBox1, true, bottomRebar.MinSpacingLimit());
			}
			// Placeholder for slot 0 so that the real boxes sit at slots 1 to 6; it is never added
			// to the form.
			EditBox editBox = new EditBox();
			editBox.Name = "tmp1";
			editBoxBinder.RegisterEditBox(0, editBox);
			editBoxBinder.RegisterEditBox(1, editBox2);
			editBoxBinder.RegisterEditBox(2, editBox3);
			editBoxBinder.RegisterEditBox(3, editBox4);
			editBoxBinder.RegisterEditBox(4, editBox5);
			editBoxBinder.RegisterEditBox(5, editBox6);
			editBoxBinder.RegisterEditBox(6, editBox7);
			// Only slots 1, 2, 3 and 6 get limits and loaded values; slots 4 and 5 are display
			// boxes filled from the diameters.
			editBoxBinder.SetMaxValue(1, true, bottomRebar.MinDepthUpperLimit());
			editBoxBinder.SetMaxValue(2, true, bottomRebar.MaxDepthLimit());
			editBoxBinder.SetMaxValue(3, true, bottomRebar.MinCoverUpperLimit());
			editBoxBinder.SetMaxValue(6, true, bottomRebar.MaxCoverUpperLimit());
			editBoxBinder.SetMinValue(1, true, bottomRebar.MinDepthLowerLimit());
			editBoxBinder.SetMinValue(2, true, bottomRebar.MaxDepthLowerLimit());
			editBoxBinder.SetMinValue(3, true, bottomRebar.MinCoverLowerLimit());
			editBoxBinder.SetMinValue(6, true, bottomRebar.MaxCoverLowerLimit());
			if (isTextBoxMode)
			{
				ThisExtension.DFM.SetDataBase(comboBox1.EditBox, bottomRebar.Spacing);
			}
			else if (!reinforcementData.FillSpacingCombo(comboBox1, reinforcementData.Options.Spacings(), bottomRebar.AlternateItem))
			{
				ThisExtension.DFM.SetDataBase(comboBox1, bottomRebar.Spacing);
			}
			editBoxBinder.SetValue(1, bottomRebar.MinDepth);
			editBoxBinder.SetValue(2, bottomRebar.MaxDepth);
			editBoxBinder.SetValue(3, bottomRebar.MinCover);
			editBoxBinder.SetValue(6, bottomRebar.MaxCover);
			FillCombos();
			// An out-of-range stored layout index leaves selectedLayout as it was, which is 0 on a
			// first load.
			if (bottomRebar.BarSizeIndex < comboBox2.Items.Count && bottomRebar.BarSizeIndex >= 0)
			{
				selectedLayout = bottomRebar.BarSizeIndex;
			}
			mainDiameter = bottomRebar.SelectedBarSize;
			mainSpacing = bottomRebar.BarSizeItem;
			mainAngle = bottomRebar.SelectedAngle;
			secondaryDiameter = bottomRebar.SelectedSpacing;
			secondarySpacing = bottomRebar.SpacingItem;
			secondaryAngle = bottomRebar.SelectedLength;
			dowelValue = bottomRebar.AlternateItem;
			if (comboBox1_1.Items.Count > 0)
			{
				comboBox1_1.SelectItem(mainDiameter);
			}
			if (comboBox5.Items.Count > 0)
			{
				comboBox5.SelectItem(secondaryDiameter);
			}
			if (comboBox8.Items.Count > 0)
			{
				comboBox8.SelectItem(secondaryAngle);
			}
			if (comboBox4.Items.Count > 0)
			{
				comboBox4.SelectItem(mainAngle);
			}
			// FillCombos cleared comboBox2, so its index is -1 and this assignment counts as a
			// change. It fires OnLayoutChanged, which sets the picture and the enabled groups.
			if (comboBox2.Items.Count > 0)
			{
				comboBox2.SelectedIndex = selectedLayout;
			}
		}
		/// <summary>
		/// Does nothing before LoadData. Indexes are taken from the current fields, and the item
		/// objects and their display names are stored alongside them.
		/// </summary>
		public void StoreValues()
		{
			if (reinforcementData != null && editBoxBinder != null)
			{
				FootingReinforcementData.BottomRebar bottomRebar = reinforcementData.BottomRebarPart;
				bottomRebar.SpacingIndex = GetMainDiameterIndex();
				bottomRebar.LengthIndex = GetMainSpacingIndex();
				bottomRebar.StyleIndex = GetMainAngleIndex();
				bottomRebar.CountIndex = GetSecondaryDiameterIndex();
				bottomRebar.LayerCount = GetSecondarySpacingIndex();
				bottomRebar.SpacingCount = GetSecondaryAngleIndex();
				bottomRebar.BarSizeIndex = selectedLayout;
				// Text mode always reads the typed value. List mode copies dowelValue only when
				// one exists; otherwise Spacing keeps its previous value.
				if (isTextBoxMode)
				{
					bottomRebar.Spacing = ThisExtension.DFM.GetDataBase(comboBox1.EditBox);
				}
				else if (dowelValue != null)
				{
					bottomRebar.Spacing = dowelValue.Value;
				}
				bottomRebar.MinDepth = editBoxBinder.GetValue(1);
				bottomRebar.MaxDepth = editBoxBinder.GetValue(2);
				bottomRebar.MinCover = editBoxBinder.GetValue(3);
				bottomRebar.MaxCover = editBoxBinder.GetValue(6);
				bottomRebar.SelectedLength = secondaryAngle;
				bottomRebar.SelectedAngle = mainAngle;
				bottomRebar.SelectedSpacing = secondaryDiameter;
				bottomRebar.SelectedBarSize = mainDiameter;
				bottomRebar.SpacingItem = secondarySpacing;
				bottomRebar.BarSizeItem = mainSpacing;
				bottomRebar.BarSizeLabel = mainDiameter.GetName();
				bottomRebar.SpacingLabel = mainSpacing.GetMaterial().GetName();
				bottomRebar.LengthLabel = mainAngle.GetName();
				bottomRebar.StyleLabel = secondaryDiameter.GetName();
				bottomRebar.OptionsLabel = secondarySpacing.GetMaterial().GetName();
				bottomRebar.NoteLabel = secondaryAngle.GetName();
				bottomRebar.AlternateItem = dowelValue;
				bottomRebar.AlternateSpacing = GetDowelValueIndex();
				if (!isTextBoxMode && dowelValue != null)
				{
					bottomRebar.AlternateLabel = dowelValue.GetName();
				}
				bottomRebar.Mode = GetDisplayMode();
			}
		}
		/// <summary>
		/// Position of the chosen spacing within the chosen diameter's own spacing list, not within
		/// a global list.
		/// </summary>
		private int GetMainSpacingIndex()
		{
			return mainDiameter.IndexOfSpacing(mainSpacing);
		}
		private int GetSecondarySpacingIndex()
		{
			return secondaryDiameter.IndexOfSpacing(secondarySpacing);
		}
		private int GetMainAngleIndex()
		{
			return reinforcementData.Options.IndexOfAngle(mainAngle);
		}
		private int GetSecondaryAngleIndex()
		{
			return reinforcementData.Options.IndexOfAngle(secondaryAngle);
		}
		private int GetMainDiameterIndex()
		{
			return reinforcementData.Options.IndexOfBarSizeItem(mainDiameter);
		}
		private int GetSecondaryDiameterIndex()
		{
			return reinforcementData.Options.IndexOfBarSizeItem(secondaryDiameter);
		}
		private int GetDowelValueIndex()
		{
			return reinforcementData.Options.IndexOfSpacing(dowelValue);
		}
		/// <summary>
		/// Footing kinds 1 to 6 map layout 0, 1 and 2 to Length, Width and Both, and any other
		/// layout to Both. Other kinds have only two layouts: 0 gives Width and everything else
		/// gives Both. For example, kind 7 with layout 1 gives Both.
		/// </summary>
		public BarStyle GetDisplayMode()
		{
			ExtensionHost extensionHost = (ExtensionHost)ThisExtension;
			switch ((int)extensionHost.GetFootingKind())
			{
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
				if (selectedLayout == 0)
				{
					return BarStyle.Length;
				}
				if (selectedLayout == 1)
				{
					return BarStyle.Width;
				}
				if (selectedLayout == 2)
				{
					return BarStyle.Both;
				}
				break;
			default:
				if (selectedLayout == 0)
				{
					return BarStyle.Width;
				}
				return BarStyle.Both;
			}
			return BarStyle.Both;
		}
		/// <summary>
		/// Maps the display mode to an image number: Length is 1, Width is 2, and the enum member
		/// whose value is 0 is 3. Each footing kind picks its own bitmap. A kind not listed, or
		/// number 0, leaves the current image.
		/// </summary>
		private void UpdatePicture()
		{
			int num = 0;
			ExtensionHost extensionHost = (ExtensionHost)ThisExtension;
			FootingKind footingKind = extensionHost.GetFootingKind();
			if (GetDisplayMode() == BarStyle.Length)
			{
				num = 1;
			}
			if (GetDisplayMode() == BarStyle.Width)
			{
				num = 2;
			}
			if (GetDisplayMode() == 0)
			{
				num = 3;
			}
			switch (footingKind)
			{
			default:
				return;
			case FootingKind.Rectangular:
			case FootingKind.RectangularStepped:
				if (num == 1)
				{
					pictureBox1.BackgroundImage = Images.RectMain1Bitmap();
				}
				if (num == 2)
				{
					pictureBox1.BackgroundImage = Images.RectMain2Bitmap();
				}
				if (num == 3)
				{
					pictureBox1.BackgroundImage = Images.RectMain3Bitmap();
					return;
				}
				break;
			case FootingKind.RectangularWall:
				if (num == 1)
				{
					pictureBox1.BackgroundImage = Images.RectWallMain1Bitmap();
				}
				if (num == 2)
				{
					pictureBox1.BackgroundImage = Images.RectWallMain2Bitmap();
				}
				if (num == 3)
				{
					pictureBox1.BackgroundImage = Images.RectWallMain3Bitmap();
					return;
				}
				break;
			case FootingKind.DoubleRectangular:
			case FootingKind.DoubleRectangularStepped:
				if (num == 1)
				{
					pictureBox1.BackgroundImage = Images.DRectMain1Bitmap();
				}
				if (num == 2)
				{
					pictureBox1.BackgroundImage = Images.DRectMain2Bitmap();
				}
				if (num == 3)
				{
					pictureBox1.BackgroundImage = Images.DRectMain3Bitmap();
					return;
				}
				break;
			case FootingKind.DoubleRectangularWall:
				if (num == 1)
				{
					pictureBox1.BackgroundImage = Images.DRectWallMain1Bitmap();
				}
				if (num == 2)
				{
					pictureBox1.BackgroundImage = Images.DRectWallMain2Bitmap();
				}
				if (num == 3)
				{
					pictureBox1.BackgroundImage = Images.DRectWallMain3Bitmap();
					return;
				}
				break;
			case FootingKind.Trapezoidal:
			case FootingKind.TrapezoidalStepped:
				if (num == 1)
				{
					pictureBox1.BackgroundImage = Images.TrapMain1Bitmap();
				}
				if (num == 2)
				{
					pictureBox1.BackgroundImage = Images.TrapMain2Bitmap();
				}
				if (num == 3)
				{
					pictureBox1.BackgroundImage = Images.TrapMain3Bitmap();
					return;
				}
				break;
			case FootingKind.TrapezoidalWall:
				if (num == 1)
				{
					pictureBox1.BackgroundImage = Images.TrapWallMain1Bitmap();
				}
				if (num == 2)
				{
					pictureBox1.BackgroundImage = Images.TrapWallMain2Bitmap();
				}
				if (num == 3)
				{
					pictureBox1.BackgroundImage = Images.TrapWallMain3Bitmap();
				}
				break;
			}
		}
		/// <summary>
		/// Kinds 1 to 3 get three layout items from imageList1, kinds 4 to 6 get three from
		/// imageList2, and other kinds get two from imageList3. These counts match the layout
		/// values that GetDisplayMode and GetDisabledGroup expect.
		/// </summary>
		private void FillCombos()
		{
			ExtensionHost extensionHost = (ExtensionHost)ThisExtension;
			imageList1.Images.Clear();
			imageList2.Images.Clear();
			imageList3.Images.Clear();
			imageList1.Images.Add(Images.ComboStirr11Bitmap());
			imageList1.Images.Add(Images.ComboStirr21Bitmap());
			imageList1.Images.Add(Images.ComboStirr31Bitmap());
			imageList2.Images.Add(Images.ComboStirr12Bitmap());
			imageList2.Images.Add(Images.ComboStirr22Bitmap());
			imageList2.Images.Add(Images.ComboStirr32Bitmap());
			imageList3.Images.Add(Images.ComboStirr23Bitmap());
			imageList3.Images.Add(Images.ComboStirr33Bitmap());
			comboBox2.Items.Clear();
			switch ((int)extensionHost.GetFootingKind())
			{
			case 1:
			case 2:
			case 3:
				comboBox2.SetImageList(imageList1);
				for (int i = 0; i < imageList1.Images.Count; i++)
				{
					comboBox2.Items.Add(new ImageComboItem(i));
				}
				break;
			case 4:
			case 5:
			case 6:
				comboBox2.SetImageList(imageList2);
				for (int j = 0; j < imageList2.Images.Count; j++)
				{
					comboBox2.Items.Add(new ImageComboItem(j));
				}
				break;
			default:
				comboBox2.SetImageList(imageList3);
				for (int k = 0; k < imageList3.Images.Count; k++)
				{
					comboBox2.Items.Add(new ImageComboItem(k));
				}
				break;
			}
			comboBox1_1.Items.Clear();
			comboBox3.Items.Clear();
			comboBox4.Items.Clear();
			comboBox5.Items.Clear();
			comboBox7.Items.Clear();
			comboBox8.Items.Clear();
			// The two diameter boxes and the two spacing combos are made read-only here.
			// SetControlsEnabled later skips their Enabled flag, so they stay disabled.
			editBox5.Enabled = false;
			editBox6.Enabled = false;
			comboBox3.Enabled = false;
			comboBox7.Enabled = false;
			comboBox3.BackColor = SystemColors.Window;
			comboBox7.BackColor = SystemColors.Window;
			// Secondary angles (comboBox8) list every angle, while main angles (comboBox4) list
			// only FilteredAngles(). Both diameter combos share one bar-size collection.
			ReadOnlyCollection<Angle> readOnlyCollection = reinforcementData.Options.Angles();
			comboBox8.FillAngles(readOnlyCollection);
			readOnlyCollection = reinforcementData.Options.FilteredAngles();
			comboBox4.FillAngles(readOnlyCollection);
			ReadOnlyCollection<BarDiameterItem> readOnlyCollection2 = reinforcementData.Options.BarSizes();
			comboBox1_1.FillDiameters(readOnlyCollection2);
			comboBox5.FillDiameters(readOnlyCollection2);
		}
		/// <summary>
		/// With no selected diameter the spacing combo is left empty and the diameter box is not
		/// touched. Otherwise the diameter is written to binder slot `index`, or 0 when Options has
		/// no bar sizes, in which case no spacings are filled either. The previous spacing is
		/// reselected when it is present, with the first item as the fallback.
		/// </summary>
		private void UpdateSpacings(DowelComboBox diameterCombo, DowelComboBox spacingCombo, BarSpacingItem spacing, int index)
		{
			BarDiameterItem diameter = diameterCombo.GetSelectedItem() as BarDiameterItem;
			spacingCombo.Items.Clear();
			if (diameter != null)
			{
				double value = 0.0;
				if (reinforcementData.Options.BarSizeCount() > 0)
				{
					value = diameter.GetDiameter();
					spacingCombo.FillSpacings(diameter.GetSpacings());
				}
				editBoxBinder.SetValue(index, value);
				if (spacing != null && spacingCombo.Items.Count > 0)
				{
					spacingCombo.SelectItem(spacing);
				}
				if (spacingCombo.GetSelectedItem() == null && spacingCombo.Items.Count > 0)
				{
					spacingCombo.SelectedIndex = 0;
				}
			}
		}
		/// <summary>
		/// Walks the whole control tree. Edit boxes tagged "UC_SectionDiam" never change their
		/// Enabled flag; on enable they are only switched to show their value. Combos with any Tag
		/// (the "Material" spacing combos) change only their back colour. All other edit boxes and
		/// combos are enabled or disabled.
		/// </summary>
		private void SetControlsEnabled(Control.ControlCollection controls, bool enabled)
		{
			foreach (Control item in controls)
			{
				EditBox editBox = item as EditBox;
				if (editBox != null)
				{
					editBox.OnDisableAction = EditBox.EOnDisable.eClearValue;
					if (editBox.Tag.ToString() != "UC_SectionDiam")
					{
						editBox.Enabled = enabled;
					}
					else if (enabled)
					{
						editBox.OnDisableAction = EditBox.EOnDisable.eShowValue;
					}
				}
				Label label = item as Label;
				if (label != null)
				{
					if (enabled)
					{
						label.ForeColor = SystemColors.ControlText;
					}
					else
					{
						label.ForeColor = SystemColors.ControlDark;
					}
				}
				ComboBox comboBox = item as ComboBox;
				if (comboBox != null)
				{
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
				if (item.Controls.Count > 0)
				{
					SetControlsEnabled(item.Controls, enabled);
				}
			}
		}
		/// <summary>
		/// selectedLayout has to be updated before UpdatePicture and UpdateEnabledState, because
		/// both read it. The bars control is then refreshed so that it follows the new layout.
		/// </summary>
		private void OnLayoutChanged(object sender, EventArgs e)
		{
			ReinforcementBars.ReinforcementBarsControl barsControl = ((ExtensionHost)ThisExtension).GetBarsControl();
			selectedLayout = comboBox2.SelectedIndex;
			UpdatePicture();
			UpdateEnabledState();
			barsControl.RefreshForFootingType();
		}
		/// <summary>
		/// A blanked combo (index -1) keeps mainDiameter. UpdateSpacings still runs; with nothing
		/// selected it clears comboBox3.
		/// </summary>
		private void OnMainDiameterChanged(object sender, EventArgs e)
		{
			if (comboBox1_1.SelectedIndex >= 0)
			{
				mainDiameter = (comboBox1_1.GetSelectedItem() as BarDiameterItem);
			}
			UpdateSpacings(comboBox1_1, comboBox3, mainSpacing, 4);
		}
		private void OnMainAngleChanged(object sender, EventArgs e)
		{
			if (comboBox4.SelectedIndex >= 0)
			{
				mainAngle = (comboBox4.GetSelectedItem() as Angle);
			}
		}
		private void OnSecondaryDiameterChanged(object sender, EventArgs e)
		{
			if (comboBox5.SelectedIndex >= 0)
			{
				secondaryDiameter = (comboBox5.GetSelectedItem() as BarDiameterItem);
			}
			UpdateSpacings(comboBox5, comboBox7, secondarySpacing, 5);
		}
		private void OnSecondaryAngleChanged(object sender, EventArgs e)
		{
			if (comboBox8.SelectedIndex >= 0)
			{
				secondaryAngle = (comboBox8.GetSelectedItem() as Angle);
			}
		}
		private void OnMainSpacingChanged(object sender, EventArgs e)
		{
			if (comboBox3.SelectedIndex >= 0)
			{
				mainSpacing = (comboBox3.GetSelectedItem() as BarSpacingItem);
			}
		}
		private void OnSecondarySpacingChanged(object sender, EventArgs e)
		{
			if (comboBox7.SelectedIndex >= 0)
			{
				secondarySpacing = (comboBox7.GetSelectedItem() as BarSpacingItem);
			}
		}
		/// <summary>
		/// Depends on comboBox1's items being in the same order as Options.Spacings(), the list
		/// LoadData fills them from.
		/// </summary>
		private void OnDowelSelected(object sender, EventArgs e)
		{
			if (!comboBox1.TextBoxMode && comboBox1.SelectedIndex >= 0)
			{
				dowelValue = reinforcementData.Options.GetSpacing(comboBox1.SelectedIndex);
			}
		}
		/// <summary>
		/// A typed value must exceed 0.0001 to replace dowelValue; zero, empty or tiny input keeps
		/// the previous value. The new value is stored with an empty name.
		/// </summary>
		private void OnDowelTextChanged(object sender, EventArgs e)
		{
			if (isTextBoxMode)
			{
				double dataBase = ThisExtension.DFM.GetDataBase(comboBox1.EditBox);
				if (dataBase > 0.0001)
				{
					dowelValue = new DowelCustomValue("", ThisExtension.DFM.GetDataBase(comboBox1.EditBox));
				}
				return;
			}
			double dataBase2 = ThisExtension.DFM.GetDataBase(comboBox1);
			if (dataBase2 > 0.0001)
			{
				dowelValue = new DowelCustomValue("", ThisExtension.DFM.GetDataBase(comboBox1));
			}
		}
		/// <summary>
		/// Enables everything first, so that only the group chosen by GetDisabledGroup ends up
		/// disabled. The disabled group's combos are blanked and the active group's stored choices
		/// are reselected.
		/// </summary>
		private void UpdateEnabledState()
		{
			SetControlsEnabled(Controls, true);
			switch (GetDisabledGroup())
			{
			case 1:
				// Group 1 disables groupBox3, which holds the secondary diameter, spacing and
				// angle and editBox3. Group 2 disables groupBox2, which holds the main ones and
				// editBox2.
				SetControlsEnabled(groupBox3.Controls, false);
				comboBox5.SelectedIndex = -1;
				comboBox8.SelectedIndex = -1;
				if (comboBox1_1.Items.Count > 0)
				{
					comboBox1_1.SelectItem(mainDiameter);
				}
				if (comboBox4.Items.Count > 0)
				{
					comboBox4.SelectItem(mainAngle);
				}
				break;
			case 2:
				SetControlsEnabled(groupBox2.Controls, false);
				comboBox1_1.SelectedIndex = -1;
				comboBox4.SelectedIndex = -1;
				if (comboBox5.Items.Count > 0)
				{
					comboBox5.SelectItem(secondaryDiameter);
				}
				if (comboBox8.Items.Count > 0)
				{
					comboBox8.SelectItem(secondaryAngle);
				}
				break;
			default:
				if (comboBox1_1.Items.Count > 0)
				{
					comboBox1_1.SelectItem(mainDiameter);
				}
				if (comboBox5.Items.Count > 0)
				{
					comboBox5.SelectItem(secondaryDiameter);
				}
				if (comboBox8.Items.Count > 0)
				{
					comboBox8.SelectItem(secondaryAngle);
				}
				if (comboBox4.Items.Count > 0)
				{
					comboBox4.SelectItem(mainAngle);
				}
				break;
			}
		}
		/// <summary>
		/// Returns 0 when nothing is disabled, 1 to disable the secondary group and 2 to disable
		/// the main group. Kinds 1 to 6 give 1 for layout 0 and 2 for layout 2. Other kinds give 2
		/// for layout 1. For example, kind 2 with layout 1 gives 0.
		/// </summary>
		private int GetDisabledGroup()
		{
			int result = 0;
			ExtensionHost extensionHost = (ExtensionHost)ThisExtension;
			FootingKind footingKind = extensionHost.GetFootingKind();
			switch ((int)footingKind)
			{
			case 1:
			case 2:
			case 3:
				if (selectedLayout == 0)
				{
					result = 1;
				}
				if (selectedLayout == 2)
				{
					result = 2;
				}
				break;
			default:
				if ((int)footingKind > 3 && (int)footingKind <= 6)
				{
					if (selectedLayout == 0)
					{
						result = 1;
					}
					if (selectedLayout == 2)
					{
						result = 2;
					}
				}
				else
				{
					if (selectedLayout == 1)
					{
						result = 2;
					}
				}
				break;
			}
			return result;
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
		/// Builds three groups. groupBox1 holds the layout combo, the spacing combo comboBox1 and
		/// panel3 with editBox4 and editBox7; groupBox2 and groupBox3 hold the main and secondary
		/// inputs. It also wires every selection handler. comboBox1_1 is named "comboBox1" on the
		/// form, and comboBox1 is named "editBox1".
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ReinfFootingControl));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.editBox4 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.label22 = new System.Windows.Forms.Label();
			this.editBox7 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.label21 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.comboBox1 = new Autodesk.REX.Controls.REXComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBox2 = new ImageComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.editBox2 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.comboBox4 = new DowelComboBox();
			this.comboBox3 = new DowelComboBox();
			this.editBox5 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.comboBox1_1 = new DowelComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.comboBox5 = new DowelComboBox();
			this.editBox6 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.label6 = new System.Windows.Forms.Label();
			this.comboBox7 = new DowelComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox8 = new DowelComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.editBox3 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.imageList3 = new System.Windows.Forms.ImageList(this.components);
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			this.groupBox1.Controls.Add(this.panel3);
			this.groupBox1.Controls.Add(this.comboBox1);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.comboBox2);
			this.groupBox1.Controls.Add(this.label5);
			componentResourceManager.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.panel3.Controls.Add(this.editBox4);
			this.panel3.Controls.Add(this.label22);
			this.panel3.Controls.Add(this.editBox7);
			this.panel3.Controls.Add(this.label21);
			this.panel3.Controls.Add(this.label17);
			this.panel3.Controls.Add(this.label20);
			this.panel3.Controls.Add(this.label18);
			this.panel3.Controls.Add(this.label19);
			componentResourceManager.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";

            this.editBox4.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox4.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox4.CorrectValue = "";
            this.editBox4.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ctLength;
            this.editBox4.Epsilon = 0D;
            this.editBox4.InvalidCharacters = "";
            componentResourceManager.ApplyResources(this.editBox4, "editBox4");
            this.editBox4.Name = "editBox4";
            this.editBox4.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.eClearValue;
            this.editBox4.RangeMax = 0D;
            this.editBox4.RangeMin = 0D;
            this.editBox4.RememberCorrect = false;
            this.editBox4.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.eFixPoint;
            this.editBox4.RoundingIncrement = 0.01D;
            this.editBox4.Separator = ",";
            this.editBox4.Tag = "UC_SectionDim";

            componentResourceManager.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";

            this.editBox7.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox7.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox7.CorrectValue = "";
            this.editBox7.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ctLength;
            this.editBox7.Epsilon = 0D;
            this.editBox7.InvalidCharacters = "";
            componentResourceManager.ApplyResources(this.editBox7, "editBox7");
            this.editBox7.Name = "editBox7";
            this.editBox7.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.eClearValue;
            this.editBox7.RangeMax = 0D;
            this.editBox7.RangeMin = 0D;
            this.editBox7.RememberCorrect = false;
            this.editBox7.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.eFixPoint;
            this.editBox7.RoundingIncrement = 0.01D;
            this.editBox7.Separator = ",";
            this.editBox7.Tag = "UC_SectionDim";

            componentResourceManager.ApplyResources(this.label21, "label21");
			this.label21.Name = "label21";
			componentResourceManager.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			componentResourceManager.ApplyResources(this.label20, "label20");
			this.label20.Name = "label20";
			componentResourceManager.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			componentResourceManager.ApplyResources(this.label19, "label19");
			this.label19.Name = "label19";

            this.comboBox1.BackColor = System.Drawing.Color.LightCoral;
            this.comboBox1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.comboBox1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.comboBox1.Complex = false;
            this.comboBox1.ComplexSpaceSeparator = false;
            this.comboBox1.ComplexUnitOnEnd = false;
            this.comboBox1.CorrectValue = "";
            this.comboBox1.DataType = Autodesk.REX.Controls.Common.EControlType.ctLength;
            this.comboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox1.DropDownWidthLimit = 400;
            this.comboBox1.Epsilon = 0D;
            this.comboBox1.InvalidCharacters = "";
            componentResourceManager.ApplyResources(this.comboBox1, "editBox1");
            this.comboBox1.MaxTokens = 0;
            this.comboBox1.MinTokens = 0;
            this.comboBox1.Name = "editBox1";
            this.comboBox1.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.eShowValue;
            this.comboBox1.OriginalTextOnEnter = false;
            this.comboBox1.RangeMax = 0D;
            this.comboBox1.RangeMin = 0D;
            this.comboBox1.RememberCorrect = true;
            this.comboBox1.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.eFixPoint;
            this.comboBox1.RoundingIncrement = 0.01D;
            this.comboBox1.Separator = ",";
            this.comboBox1.Tag = "UC_SectionDim";
            this.comboBox1.TextBoxMode = false;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.OnDowelSelected);
            this.comboBox1.TextChanged += new System.EventHandler(this.OnDowelTextChanged);

            componentResourceManager.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";

            this.comboBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            componentResourceManager.ApplyResources(this.comboBox2, "comboBoxImage1");
            this.comboBox2.Name = "comboBoxImage1";
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.OnLayoutChanged);
            componentResourceManager.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			componentResourceManager.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.InitialImage = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			componentResourceManager.ApplyResources(this.imageList1, "imageList1");
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			componentResourceManager.ApplyResources(this.imageList2, "imageList2");
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.label16);
			this.groupBox2.Controls.Add(this.label15);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.label13);
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.editBox2);
			this.groupBox2.Controls.Add(this.comboBox4);
			this.groupBox2.Controls.Add(this.comboBox3);
			this.groupBox2.Controls.Add(this.editBox5);
			this.groupBox2.Controls.Add(this.comboBox1_1);
			componentResourceManager.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			componentResourceManager.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			componentResourceManager.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			componentResourceManager.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			componentResourceManager.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			componentResourceManager.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			componentResourceManager.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			componentResourceManager.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";

            this.editBox2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox2.CorrectValue = "";
            this.editBox2.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ctLength;
            this.editBox2.Epsilon = 0D;
            this.editBox2.InvalidCharacters = "";
            componentResourceManager.ApplyResources(this.editBox2, "editBox2");
            this.editBox2.Name = "editBox2";
            this.editBox2.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.eShowValue;
            this.editBox2.RangeMax = 0D;
            this.editBox2.RangeMin = 0D;
            this.editBox2.RememberCorrect = false;
            this.editBox2.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.eFixPoint;
            this.editBox2.RoundingIncrement = 0.01D;
            this.editBox2.Separator = ",";
            this.editBox2.Tag = "UC_SectionDim";

            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            componentResourceManager.ApplyResources(this.comboBox4, "comboBox4");
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.OnMainAngleChanged);

            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            componentResourceManager.ApplyResources(this.comboBox3, "comboBox3");
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Tag = "Material";
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.OnMainSpacingChanged);

            this.editBox5.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox5.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox5.CorrectValue = "";
            this.editBox5.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ctLength;
            componentResourceManager.ApplyResources(this.editBox5, "editBox5");
            this.editBox5.Epsilon = 0D;
            this.editBox5.InvalidCharacters = "";
            this.editBox5.Name = "editBox5";
            this.editBox5.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.eShowValue;
            this.editBox5.RangeMax = 0D;
            this.editBox5.RangeMin = 0D;
            this.editBox5.RememberCorrect = false;
            this.editBox5.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.eFixPoint;
            this.editBox5.RoundingIncrement = 0.01D;
            this.editBox5.Separator = ",";
            this.editBox5.Tag = "UC_SectionDiam";

            this.comboBox1_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1_1.FormattingEnabled = true;
            componentResourceManager.ApplyResources(this.comboBox1_1, "comboBox1");
            this.comboBox1_1.Name = "comboBox1";
            this.comboBox1_1.SelectedIndexChanged += new System.EventHandler(this.OnMainDiameterChanged);
            componentResourceManager.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			componentResourceManager.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox5.FormattingEnabled = true;
			componentResourceManager.ApplyResources(this.comboBox5, "comboBox5");
			this.comboBox5.Name = "comboBox5";
			this.comboBox5.SelectedIndexChanged += new System.EventHandler(this.OnSecondaryDiameterChanged);

            this.editBox6.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox6.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox6.CorrectValue = "";
            this.editBox6.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ctLength;
            componentResourceManager.ApplyResources(this.editBox6, "editBox6");
            this.editBox6.Epsilon = 0D;
            this.editBox6.InvalidCharacters = "";
            this.editBox6.Name = "editBox6";
            this.editBox6.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.eShowValue;
            this.editBox6.RangeMax = 0D;
            this.editBox6.RangeMin = 0D;
            this.editBox6.RememberCorrect = false;
            this.editBox6.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.eFixPoint;
            this.editBox6.RoundingIncrement = 0.01D;
            this.editBox6.Separator = ",";
            this.editBox6.Tag = "UC_SectionDiam";

            componentResourceManager.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox7.FormattingEnabled = true;
			componentResourceManager.ApplyResources(this.comboBox7, "comboBox7");
			this.comboBox7.Name = "comboBox7";
			this.comboBox7.Tag = "Material";
			this.comboBox7.SelectedIndexChanged += new System.EventHandler(this.OnSecondarySpacingChanged);
			componentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox8.FormattingEnabled = true;
			componentResourceManager.ApplyResources(this.comboBox8, "comboBox8");
			this.comboBox8.Name = "comboBox8";
			this.comboBox8.SelectedIndexChanged += new System.EventHandler(this.OnSecondaryAngleChanged);
			componentResourceManager.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";

            this.editBox3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox3.CorrectValue = "";
            this.editBox3.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ctLength;
            this.editBox3.Epsilon = 0D;
            this.editBox3.InvalidCharacters = "";
            componentResourceManager.ApplyResources(this.editBox3, "editBox3");
            this.editBox3.Name = "editBox3";
            this.editBox3.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.eShowValue;
            this.editBox3.RangeMax = 0D;
            this.editBox3.RangeMin = 0D;
            this.editBox3.RememberCorrect = false;
            this.editBox3.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.eFixPoint;
            this.editBox3.RoundingIncrement = 0.01D;
            this.editBox3.Separator = ",";
            this.editBox3.Tag = "UC_SectionDim";

            componentResourceManager.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			componentResourceManager.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			this.imageList3.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			componentResourceManager.ApplyResources(this.imageList3, "imageList3");
			this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.comboBox5);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.editBox6);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.comboBox7);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.comboBox8);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.editBox3);
			componentResourceManager.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			componentResourceManager.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.pictureBox1);
			base.Name = "UserControlReinfMain";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
