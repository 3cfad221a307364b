/*
 * Edits the main vertical reinforcement of a retaining wall: three bar groups, each with a
 * catalogue bar, a spacing and two length fields, plus a bar-only or bar-and-mesh choice, one of
 * three layouts, an optional hooked front bar and a cover value. LoadSettings copies the
 * extension's WallData into the controls while m_Initializing mutes the change handlers, and
 * StoreSettings writes the controls back. RegisterWithExtension and the public getters assume
 * LoadSettings has already run. Each change of layout, bar kind or hook option runs
 * UpdateControls, which re-enables all three groups, recomputes field limits in EnableResources,
 * greys the fields the layout does not use and swaps the preview picture. The bar combos list
 * catalogue bar groups in catalogue order, so a combo index also serves as a catalogue index.
 */
namespace RetainingWallRebar
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Autodesk.REX.Controls;
	using Autodesk.REX.Controls.CREXEditbox;
	using REX.Common;
	using CoverSpecs;
	using Drawing.Styles;
	using ImageComboBoxes;
	using ControlStateHelper;

	internal class RebarSettingsControl : REXExtensionControl
	{
		/// <summary>
		/// True only while LoadSettings runs. Every change handler checks it, so the programmatic
		/// control updates made during loading do not overwrite the stored bar indices, the cover
		/// or the layout.
		/// </summary>
		private bool m_Initializing;
		/// <summary>
		/// Set when the host product is REXInterfaceTypeREXAnalysis. The cover control then works
		/// as a numeric edit box instead of a catalogue combo, and the cover is read and written
		/// through its EditBox part.
		/// </summary>
		private bool m_isCoverControlToFill;
		private RetainingWallExtension m_REXExtension;
		/// <summary>
		/// Cover the user chose or typed. It is null until LoadSettings copies SelectedCover, and
		/// OnCoverSelectedIndexChanged or OnCoverTextChanged replace it afterwards.
		/// </summary>
		private CoverSpec m_currMaterial;
		private WallData m_Data;
		/// <summary>
		/// Created in LoadSettings with 11 slots: a placeholder in slot 0 and the ten edit boxes in
		/// slots 1 to 10. The numeric getters return 0 while it is still null.
		/// </summary>
		private BindingHelper m_Helper;
		/// <summary>
		/// Catalogue bar-group indices of the three bar combos. OnBar1Changed to OnBar3Changed keep
		/// them in step with the combos, StoreSettings writes them to WallData, and -1 means no
		/// selection.
		/// </summary>
		private int m_iIndBar1;
		private int m_iIndBar2;
		private int m_iIndBar3;
		/// <summary>
		/// Last type-combo index recorded by OnTypeChanged.
		/// </summary>
		private int m_iCurrTypeCombo;

		#region Construction
		public RebarSettingsControl(REXExtension Ext) : base (Ext)
		{
			// The cast throws InvalidCastException if the control is built for an extension of any
			// other type, so every later use of m_REXExtension can rely on its
			// RetainingWallExtension members.
			m_REXExtension = (RetainingWallExtension)ThisExtension;
			InitializeComponent();
			((TextBox)m_cboRnfVer.EditBox).TextAlign = HorizontalAlignment.Right;
		}
		#endregion // Construction

		#region Methods
		/// <summary>
		/// Needs LoadSettings first, because UpdateControls goes through EnableResources, which
		/// dereferences m_Data and m_Helper. It re-applies the control texts, then rebuilds field
		/// states from what the radios, type combo and hook checkbox currently show.
		/// </summary>
		public void RegisterWithExtension()
		{
			ControlHelper.UpdateUserControlTexts(m_REXExtension, this);
			// !rdoBar.Checked means bar and mesh. The type combo index 0 to 2 becomes layout 1 to
			// 3.
			UpdateControls(!this.rdoBar.Checked, this.m_cboimgRnfVerType.SelectedIndex + 1, this.chkRnfVerDistBar.Checked);
		}

		public void LoadSettings()
		{
			// Raised before any control is touched and cleared only at the end. If a step below
			// throws, it stays true and every handler stays muted.
			m_Initializing = true;
			// In the base product both radios are hidden, so the bar kind can only come from the
			// stored UseAlternateLayout.
			if (m_REXExtension.ThisApplication.Context2.Product.Type ==
				Autodesk.REX.Common.REXInterfaceType.REXInterfaceTypeBaseRex)
			{
				rdoBarAndFabric.Visible = false;
				rdoBar.Visible = false;
			}
			m_Data = m_REXExtension.Data();
			m_Helper = new BindingHelper((REXExtension)m_REXExtension, 11, m_REXExtension.ThisApplication.Context2.Product.Type);
			// This placeholder is never added to the control tree. It only fills slot 0 so the
			// real boxes sit in slots 1 to 10.
			EditBox tempEditBox = new EditBox();
			tempEditBox.Name = "tmp1";
			m_Helper.Register(0, tempEditBox);

			// Inizializzazione controlli
			// RnfVerCover
			if (m_REXExtension.ThisApplication.Context2.Product.Type ==
				Autodesk.REX.Common.REXInterfaceType.REXInterfaceTypeREXAnalysis)
			{
				// Analysis product: the cover is a free number. Units are attached to the EditBox
				// part here and to the combo itself otherwise, so later GetDataBase and
				// SetDataBase calls must target the same object, as m_isCoverControlToFill
				// decides.
				m_isCoverControlToFill = true;
				m_cboRnfVer.TextBoxMode = true;
				((Control)m_cboRnfVer).Size = new Size(85, 21);
				ThisExtension.DFM.AddUnitObject(m_cboRnfVer.EditBox, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
			}
			else
			{
				m_cboRnfVer.TextBoxMode = false;
				((Control)m_cboRnfVer).Size = new Size(127, 21);
				ThisExtension.DFM.AddUnitObject(m_cboRnfVer, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
			}

			// Slot numbers are fixed by this order, one per edit box. The getters below address
			// the boxes by control, not by slot.
			m_Helper.Register(1, editRnfVerBar1Spacing);
			m_Helper.Register(2, editRnfVerBar1Dim);
			m_Helper.Register(3, editRnfVerBar1Anchorage);
			m_Helper.Register(4, editRnfVerDistBarAnchorage);
			m_Helper.Register(5, editRnfVerBar2Spacing);
			m_Helper.Register(6, editRnfVerBar2Anchorage);
			m_Helper.Register(7, editRnfVerBar2Dim);
			m_Helper.Register(8, editRnfVerBar3Spacing);
			m_Helper.Register(9, editRnfVerBar3Anchorage);
			m_Helper.Register(10, editRnfVerBar3Dim);

			// Text mode gets the raw stored cover. Combo mode first tries FillCoverCombo with the
			// catalogue covers and the stored selection, and writes the raw stored cover into the
			// combo only when FillCoverCombo returns false.
			if (m_isCoverControlToFill)
			{
				ThisExtension.DFM.SetDataBase(m_cboRnfVer.EditBox, m_Data.MainBars.Cover);
			}
			else if (!m_Data.FillCoverCombo(m_cboRnfVer, 
				m_Data.Catalog.GetCovers(), m_Data.MainBars.SelectedCover))
			{
				ThisExtension.DFM.SetDataBase(m_cboRnfVer, 
					m_Data.MainBars.Cover);
			}

			// Each box is paired with the same MainBars field that StoreSettings reads it back
			// into, so values round-trip. The Anchorage boxes carry the Length fields and the Dim
			// boxes carry the Anchorage fields.
			m_Helper.SetValue(editRnfVerBar1Spacing, m_Data.MainBars.FrontSpacing);
			m_Helper.SetValue(editRnfVerBar1Anchorage, m_Data.MainBars.FrontLength);
			m_Helper.SetValue(editRnfVerBar1Dim, m_Data.MainBars.FrontAnchorage);
			m_Helper.SetValue(editRnfVerDistBarAnchorage, m_Data.MainBars.FrontHookLength);
			m_Helper.SetValue(editRnfVerBar2Spacing, m_Data.MainBars.BackSpacing);
			m_Helper.SetValue(editRnfVerBar2Anchorage, m_Data.MainBars.BackLength);
			m_Helper.SetValue(editRnfVerBar2Dim, m_Data.MainBars.BackAnchorage);
			m_Helper.SetValue(editRnfVerBar3Spacing, m_Data.MainBars.HeelSpacing);
			m_Helper.SetValue(editRnfVerBar3Anchorage, m_Data.MainBars.HeelLength);
			m_Helper.SetValue(editRnfVerBar3Dim, m_Data.MainBars.HeelAnchorage);
			// The stored flag means "bar and mesh", so the bar-only radio gets its negation and the
			// bar-and-mesh radio the flag itself.
			rdoBar.Checked = !m_Data.MainBars.UseAlternateLayout;
			rdoBarAndFabric.Checked = m_Data.MainBars.UseAlternateLayout;
			chkRnfVerDistBar.Checked = m_Data.MainBars.FrontHooked;
			// Runs after the values are set so it sees the loaded numbers. A panel whose edit box
			// was loaded as exactly 0 starts disabled.
			DisableEmptyPanels(this.Controls);
			// Must come before FillCombos, because the type combo gets one item per image. With
			// empty image lists it would have no items and the index set below would be out of
			// range.
			LoadImageLists();
			FillCombos();
			// Runs before the bar combos get a selection. GetBarDiameter therefore finds empty
			// combo text and falls back to the stored FrontBarIndex, BackBarIndex and
			// HeelBarIndex.
			UpdateControls(m_Data.MainBars.UseAlternateLayout, m_Data.MainBars.LayoutType, m_Data.MainBars.FrontHooked);
			// LayoutType 1 to 3 maps to index 0 to 2; for example, 2 selects index 1. FillCombos
			// had reset the combo to 0, and OnTypeChanged stays muted here.
			m_cboimgRnfVerType.SelectedIndex = m_Data.MainBars.LayoutType - 1;

			// Indici Bar1
			m_iIndBar1 = m_Data.FindComboIndex(m_Data.MainBars.FrontBarName, m_cboRnfVerBar1);
			// Indici Bar2
			m_iIndBar2 = m_Data.FindComboIndex(m_Data.MainBars.BackBarName, m_cboRnfVerBar2);
			// Indici Bar3
			m_iIndBar3 = m_Data.FindComboIndex(m_Data.MainBars.HeelBarName, m_cboRnfVerBar3);

			// A bar name not found in its combo falls back to GetBarGroupIndex with the stored
			// index. The result may still be -1, which leaves that combo without a selection.
			m_iIndBar1 = -1 == m_iIndBar1 ? m_Data.GetBarGroupIndex(m_Data.MainBars.FrontBarName, m_Data.MainBars.FrontBarIndex) :
				m_iIndBar1;
			m_iIndBar2 = -1 == m_iIndBar2 ? m_Data.GetBarGroupIndex(m_Data.MainBars.BackBarName, m_Data.MainBars.BackBarIndex) :
				m_iIndBar2;
			m_iIndBar3 = -1 == m_iIndBar3 ? m_Data.GetBarGroupIndex(m_Data.MainBars.HeelBarName, m_Data.MainBars.HeelBarIndex) :
				m_iIndBar3;

			// Setting SelectedIndex raises OnBar1Changed to OnBar3Changed, but they are muted.
			// That is why the indices are assigned to the fields directly above.
			m_cboRnfVerBar1.SelectedIndex = m_iIndBar1;
			m_cboRnfVerBar2.SelectedIndex = m_iIndBar2;
			m_cboRnfVerBar3.SelectedIndex = m_iIndBar3;

			if (m_REXExtension.ThisApplication.Context2.Product.Type ==
				Autodesk.REX.Common.REXInterfaceType.REXInterfaceTypeBaseRex)
			{
				m_cboDiamRnfVerBar1Mat.Enabled = false;
				m_cboDiamRnfVerBar2Mat.Enabled = false;
				m_cboDiamRnfVerBar3Mat.Enabled = false;
			}
			// In the base product the material combos are read-only. In every product they are
			// filled here from the selected bar, since the change handlers are muted while loading.
			UpdateMaterialCombo(m_cboRnfVerBar1, m_cboDiamRnfVerBar1Mat);
			UpdateMaterialCombo(m_cboRnfVerBar2, m_cboDiamRnfVerBar2Mat);
			UpdateMaterialCombo(m_cboRnfVerBar3, m_cboDiamRnfVerBar3Mat);

			// Without this, a StoreSettings call with no cover edit would write a null
			// SelectedCover and, in combo mode, leave Cover unchanged.
			m_currMaterial = m_Data.MainBars.SelectedCover;

			m_Initializing = false;
		}

		/// <summary>
		/// Does nothing until LoadSettings has set m_Data and m_Helper. Otherwise it copies every
		/// control back into MainBars, mirroring the field pairing used in LoadSettings.
		/// </summary>
		public void StoreSettings()
		{
			if (m_Data != null && m_Helper != null)
			{
				// Inverse of the load: bar-only checked stores false, bar and mesh stores true.
				m_Data.MainBars.UseAlternateLayout = !rdoBar.Checked;
				m_Data.MainBars.FrontHooked = chkRnfVerDistBar.Checked;
				m_Data.MainBars.FrontBarIndex = m_iIndBar1;
				m_Data.MainBars.BackBarIndex = m_iIndBar2;
				m_Data.MainBars.HeelBarIndex = m_iIndBar3;
				// Bar names come from the combo text and labels from the single-item material
				// combos. With no selection both are empty strings.
				m_Data.MainBars.FrontBarName = m_cboRnfVerBar1.Text;
				m_Data.MainBars.BackBarName = m_cboRnfVerBar2.Text;
				m_Data.MainBars.HeelBarName = m_cboRnfVerBar3.Text;
				m_Data.MainBars.FrontBarLabel = m_cboDiamRnfVerBar1Mat.Text;
				m_Data.MainBars.BackBarLabel = m_cboDiamRnfVerBar2Mat.Text;
				m_Data.MainBars.HeelBarLabel = m_cboDiamRnfVerBar3Mat.Text;
				// Index to layout number; for example, index 2 stores layout 3. A type combo with
				// no selection would store 0.
				m_Data.MainBars.LayoutType =
					m_cboimgRnfVerType.SelectedIndex + 1;
				// Text mode reads the typed value. Combo mode uses the current cover's Distance,
				// and when m_currMaterial is null the previous Cover value is kept.
				if (m_isCoverControlToFill)
				{
					m_Data.MainBars.Cover = 
						ThisExtension.DFM.GetDataBase(m_cboRnfVer.EditBox);
				}
				else if (m_currMaterial != null)
				{
					m_Data.MainBars.Cover = m_currMaterial.Distance;
				}

				m_Data.MainBars.FrontSpacing = m_Helper.GetValue(editRnfVerBar1Spacing);
				m_Data.MainBars.FrontAnchorage = m_Helper.GetValue(editRnfVerBar1Dim);
				m_Data.MainBars.FrontLength = m_Helper.GetValue(editRnfVerBar1Anchorage);
				m_Data.MainBars.FrontHookLength = m_Helper.GetValue(editRnfVerDistBarAnchorage);
				m_Data.MainBars.BackSpacing = m_Helper.GetValue(editRnfVerBar2Spacing);
				m_Data.MainBars.BackLength = m_Helper.GetValue(editRnfVerBar2Anchorage);
				m_Data.MainBars.BackAnchorage = m_Helper.GetValue(editRnfVerBar2Dim);
				m_Data.MainBars.HeelSpacing = m_Helper.GetValue(editRnfVerBar3Spacing);
				m_Data.MainBars.HeelLength = m_Helper.GetValue(editRnfVerBar3Anchorage);
				m_Data.MainBars.HeelAnchorage = m_Helper.GetValue(editRnfVerBar3Dim);

				m_Data.MainBars.SelectedCover = m_currMaterial;
				// CoverIndex is the catalogue position of m_currMaterial as GetCoverKey reports
				// it.
				m_Data.MainBars.CoverIndex = GetCoverKey();

				// CoverName is only refreshed in combo mode and only when a cover is set.
				if (!m_isCoverControlToFill && null != m_currMaterial)
				{
					m_Data.MainBars.CoverName = m_currMaterial.Value();
				}
			}
		}

		/// <summary>
		/// Live state of the bar-and-mesh radio, read directly from the control.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public bool BarAndFabricChecked()
		{
			return rdoBarAndFabric.Checked;
		}

		/// <summary>
		/// True when the wall is reinforced with bars alone, so the fabric inputs have no use.
		/// </summary>
		public bool ZyhwmLJpD()
		{
			// Negates rdoBarAndFabric rather than reading rdoBar, so it is always the exact
			// opposite of BarAndFabricChecked.
			return !rdoBarAndFabric.Checked;
		}

		/// <summary>
		/// Returns the cover value. Text mode reads the edit box, combo mode prefers the chosen
		/// cover's Distance, and the combo's own value is the last fallback. EnableResources uses
		/// the result as the cover in every limit.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public double CurrentBarDiameter()
		{
			if (m_cboRnfVer.TextBoxMode)
			{
				return ThisExtension.DFM.GetDataBase(m_cboRnfVer.EditBox);
			}
			else if (null != m_currMaterial)
			{
				return m_currMaterial.Distance;
			}

			return ThisExtension.DFM.GetDataBase(m_cboRnfVer);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int SelectedBar1Index()
		{
			// Out-of-range or missing data gives 0. For example, -1, or 5 with 5 bar groups in the
			// catalogue, both return 0.
			if (m_Data != null && m_Data.Catalog != null &&
				m_iIndBar1 >= 0 && m_iIndBar1 < m_Data.Catalog.BarGroupCount())
			{
				return m_iIndBar1;
			}

			return 0;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public double Bar1Spacing()
		{
			// Reads the live box value, which may differ from WallData until StoreSettings runs.
			// Returns 0.0 before LoadSettings.
			if (m_Helper != null)
			{
				return m_Helper.GetValue(editRnfVerBar1Spacing);
			}

			return default(double);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public double Bar1Anchorage()
		{
			// This box holds MainBars.FrontLength, not FrontAnchorage.
			if (m_Helper != null)
			{
				return m_Helper.GetValue(editRnfVerBar1Anchorage);
			}

			return default(double);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public double Bar1Dim()
		{
			// This box holds MainBars.FrontAnchorage.
			if (m_Helper != null)
			{
				return m_Helper.GetValue(editRnfVerBar1Dim);
			}

			return default(double);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool DistBarEnabled()
		{
			// False whenever the checkbox is disabled. UpdateControls disables it for bar-only
			// layouts 2 and 3, so it returns false there even if the box is ticked.
			return chkRnfVerDistBar.Checked && chkRnfVerDistBar.Enabled; 
		}

		[System.Runtime.CompilerServices.SpecialName]
		public double DistBarAnchorage()
		{
			if (m_Helper != null)
			{
				return m_Helper.GetValue(editRnfVerDistBarAnchorage);
			}

			return default(double);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int SelectedBar2Index()
		{
			// Same clamping as SelectedBar1Index, against the back bar index.
			if (m_Data != null && m_Data.Catalog != null &&
				m_iIndBar2 >= 0 && m_iIndBar2 < m_Data.Catalog.BarGroupCount())
			{
				return m_iIndBar2;
			}
				
			return 0;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public double Bar2Spacing()
		{
			if (m_Helper != null)
			{
				return m_Helper.GetValue(editRnfVerBar2Spacing);
			}

			return default(double);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public double Bar2Anchorage()
		{
			// This box holds MainBars.BackLength.
			if (m_Helper != null)
			{
				return m_Helper.GetValue(editRnfVerBar2Anchorage);
			}

			return default(double);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public double Bar2Dim()
		{
			// This box holds MainBars.BackAnchorage.
			if (m_Helper != null)
			{
				return m_Helper.GetValue(editRnfVerBar2Dim);
			}

			return default(double);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int SelectedBar3Index()
		{
			// Same clamping as SelectedBar1Index, against the heel bar index.
			if (m_Data != null && m_Data.Catalog != null &&
				m_iIndBar3 >= 0 && m_iIndBar3 < m_Data.Catalog.BarGroupCount())
			{
				return m_iIndBar3;
			}
				
			return 0;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public double Bar3Spacing()
		{
			if (m_Helper != null)
			{
				return m_Helper.GetValue(editRnfVerBar3Spacing);
			}

			return default(double);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public double Bar3Anchorage()
		{
			// This box holds MainBars.HeelLength.
			if (m_Helper != null)
			{
				return m_Helper.GetValue(editRnfVerBar3Anchorage);
			}

			return default(double);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public double Bar3Dim()
		{
			// This box holds MainBars.HeelAnchorage.
			if (m_Helper != null)
			{
				return m_Helper.GetValue(editRnfVerBar3Dim);
			}

			return default(double);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int BarTypeNumber()
		{
			// Layout number 1 to 3 from the combo index 0 to 2.
			return m_cboimgRnfVerType.SelectedIndex + 1;
		}

		/// <summary>
		/// Ricava la chiave del materiale selezionato dall'utente
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private int GetCoverKey()
		{
			// Needs m_Data and its Catalog to be set. m_currMaterial is passed as it stands,
			// including null.
			return m_Data.Catalog.IndexOfCover(m_currMaterial);
		}

		private void FillCombos()
		{
			// Must be empty first, because ChangeComboBoxImageListOfbBarAndFabric only appends
			// items.
			m_cboimgRnfVerType.Items.Clear();

			//modifico la combobox del tipo di armatura
			ChangeComboBoxImageListOfbBarAndFabric(m_Data.MainBars.UseAlternateLayout);

			m_cboRnfVerBar1.Items.Clear();
			m_cboRnfVerBar2.Items.Clear();
			m_cboRnfVerBar3.Items.Clear();
			m_cboDiamRnfVerBar1Mat.Items.Clear();
			m_cboDiamRnfVerBar2Mat.Items.Clear();
			m_cboDiamRnfVerBar3Mat.Items.Clear();

			// The material combos are disabled in every product. They only display the steel of
			// the chosen bar and are filled by UpdateMaterialCombo.
			m_cboDiamRnfVerBar1Mat.Enabled = false;
			m_cboDiamRnfVerBar2Mat.Enabled = false;
			m_cboDiamRnfVerBar3Mat.Enabled = false;

			m_cboDiamRnfVerBar1Mat.BackColor = SystemColors.Window;
			m_cboDiamRnfVerBar2Mat.BackColor = SystemColors.Window;
			m_cboDiamRnfVerBar3Mat.BackColor = SystemColors.Window;

			// A null catalogue leaves all three bar combos empty. Otherwise each combo gets the
			// same names in catalogue order, which lets combo indices be used as catalogue indices
			// in GetBarDiameter and UpdateMaterialCombo.
			if (null != m_Data.Catalog)
			{
				for (int i = 0; i < m_Data.Catalog.BarGroupCount(); i++)
				{
					string name = m_Data.Catalog.GetBarGroup(i).GetName();
					m_cboRnfVerBar1.Items.Add(name);
					m_cboRnfVerBar2.Items.Add(name);
					m_cboRnfVerBar3.Items.Add(name);
				}
			}
		}

		private void LoadImageLists()
		{
			// Image order fixes the layout numbers: image i is type combo item i, which is layout
			// i+1. The same order must hold for the picture chosen in UpdatePicture.
			ilstBarType.Images.Clear();
			ilstBarType.Images.Add(global::REX.DReinfRetainingWall.Resources.Images.Images.RwReinf01());
			ilstBarType.Images.Add(global::REX.DReinfRetainingWall.Resources.Images.Images.RwReinf02());
			ilstBarType.Images.Add(global::REX.DReinfRetainingWall.Resources.Images.Images.RwReinf03());

			ilstBarAndFabricType.Images.Clear();
			ilstBarAndFabricType.Images.Add(global::REX.DReinfRetainingWall.Resources.Images.Images.RwReinfFabric01());
			ilstBarAndFabricType.Images.Add(global::REX.DReinfRetainingWall.Resources.Images.Images.RwReinfFabric02());
			ilstBarAndFabricType.Images.Add(global::REX.DReinfRetainingWall.Resources.Images.Images.RwReinfFabric03());
		}

		/// <summary>
		/// gBar true means bar and mesh, and iType is the layout 1 to 3. An iType outside 1 to 3
		/// matches no case, leaving every field enabled and the picture unchanged.
		/// </summary>
		private void UpdateControls(bool gBar, int iType, bool bDistBar)
		{
			// Each call starts from a clean state. Without this, fields disabled for the previous
			// layout would stay disabled after switching.
			ResetGroups();

			ControlCollection tempCtrlColl = new ControlCollection(this);
			tempCtrlColl.Clear();

			// Limits are recomputed before greying, using the current bar selections and cover.
			EnableResources(gBar, iType, bDistBar);

			if (!gBar)
			{
				switch (iType)
				{
				// Bar-only layout 1 greys the same four fields that EnableResources gives no
				// bounds for this layout: front Dim, back Anchorage and Dim, and heel Dim.
				case 1:
					SetControlState(lblRnfVerBar2Anchorage, false);
					SetControlState(lblRnfVerBar2AnchorageSub, false);
					SetControlState(lblRnfVerBar2AnchorageEq, false);
					SetControlState(editRnfVerBar2Anchorage, false);
					SetControlState(lblRnfVerBar1Dim, false);
					SetControlState(lblRnfVerBar1DimSub, false);
					SetControlState(lblRnfVerBar1DimEq, false);
					SetControlState(editRnfVerBar1Dim, false);
					SetControlState(lblRnfVerBar2Dim, false);
					SetControlState(lblRnfVerBar2DimSub, false);
					SetControlState(lblRnfVerBar2DimEq, false);
					SetControlState(editRnfVerBar2Dim, false);
					SetControlState(lblRnfVerBar3Dim, false);
					SetControlState(lblRnfVerBar3DimSub, false);
					SetControlState(lblRnfVerBar3DimEq, false);
					SetControlState(editRnfVerBar3Dim, false);
					chkRnfVerDistBar.Enabled = true;
					break;
				// Bar-only layout 2 has no front bar, so the whole front group and the hook option
				// are off.
				case 2:
					SetControlState(lblRnfVerBar2Dim, false);
					SetControlState(lblRnfVerBar2DimSub, false);
					SetControlState(lblRnfVerBar2DimEq, false);
					SetControlState(editRnfVerBar2Dim, false);
					ControlHelper.SetControlsEnabled(grpRnfVerBar1.Controls, false);
					chkRnfVerDistBar.Enabled = false;
					break;
				// Bar-only layout 3 also drops the front group, plus the back and heel anchorage
				// and the heel Dim.
				case 3:
					ControlHelper.SetControlsEnabled(grpRnfVerBar1.Controls, false);
					SetControlState(lblRnfVerBar2Anchorage, false);
					SetControlState(lblRnfVerBar2AnchorageSub, false);
					SetControlState(lblRnfVerBar2AnchorageEq, false);
					SetControlState(editRnfVerBar2Anchorage, false);
					SetControlState(lblRnfVerBar3Anchorage, false);
					SetControlState(lblRnfVerBar3AnchorageSub, false);
					SetControlState(lblRnfVerBar3AnchorageEq, false);
					SetControlState(editRnfVerBar3Anchorage, false);
					SetControlState(lblRnfVerBar3Dim, false);
					SetControlState(lblRnfVerBar3DimSub, false);
					SetControlState(lblRnfVerBar3DimEq, false);
					SetControlState(editRnfVerBar3Dim, false);
					chkRnfVerDistBar.Enabled = false;
					break;
				}
			}
			else
			{
				switch (iType)
				{
				// Mesh layout 1 greys the front, back and heel anchorage and the back Dim, again
				// matching the fields EnableResources leaves unbounded.
				case 1:
					SetControlState(lblRnfVerBar1Anchorage, false);
					SetControlState(lblRnfVerBar1AnchorageSub, false);
					SetControlState(lblRnfVerBar1AnchorageEq, false);
					SetControlState(editRnfVerBar1Anchorage, false);
					SetControlState(lblRnfVerBar2Anchorage, false);
					SetControlState(lblRnfVerBar2AnchorageSub, false);
					SetControlState(lblRnfVerBar2AnchorageEq, false);
					SetControlState(editRnfVerBar2Anchorage, false);
					SetControlState(lblRnfVerBar2Dim, false);
					SetControlState(lblRnfVerBar2DimSub, false);
					SetControlState(lblRnfVerBar2DimEq, false);
					SetControlState(editRnfVerBar2Dim, false);
					SetControlState(lblRnfVerBar3Anchorage, false);
					SetControlState(lblRnfVerBar3AnchorageSub, false);
					SetControlState(lblRnfVerBar3AnchorageEq, false);
					SetControlState(editRnfVerBar3Anchorage, false);
					chkRnfVerDistBar.Enabled = true;
					break;
				// Mesh layout 2 turns off the whole heel group and the back anchorage.
				case 2:
					ControlHelper.SetControlsEnabled(grpRnfVerBar3.Controls, false);
					SetControlState(lblRnfVerBar2Anchorage, false);
					SetControlState(lblRnfVerBar2AnchorageSub, false);
					SetControlState(lblRnfVerBar2AnchorageEq, false);
					SetControlState(editRnfVerBar2Anchorage, false);
					chkRnfVerDistBar.Enabled = true;
					break;
				case 3:
					SetControlState(lblRnfVerBar2Anchorage, false);
					SetControlState(lblRnfVerBar2AnchorageSub, false);
					SetControlState(lblRnfVerBar2AnchorageEq, false);
					SetControlState(editRnfVerBar2Anchorage, false);
					SetControlState(lblRnfVerBar2Dim, false);
					SetControlState(lblRnfVerBar2DimSub, false);
					SetControlState(lblRnfVerBar2DimEq, false);
					SetControlState(editRnfVerBar2Dim, false);
					chkRnfVerDistBar.Enabled = true;
					break;
				}

				// Only in the mesh branch do the hook-length label and box follow the checkbox's
				// enabled state. ValidateControlsEnabled then narrows them further.
				lblRnfVerDistBarAnchorage.Enabled = chkRnfVerDistBar.Enabled;
				editRnfVerDistBarAnchorage.Enabled = chkRnfVerDistBar.Enabled;
			}

			UpdatePicture(gBar, iType, bDistBar);
			// Runs after the switch, so an unchecked or disabled hook checkbox greys the
			// hook-length controls whatever the layout set.
			ValidateControlsEnabled(chkRnfVerDistBar.Checked);
			Refresh();
		}

		private void ResetGroups()
		{
			// Makes every control in the three groups visible and enabled again.
			ControlHelper.SetControlsVisible(grpRnfVerBar1.Controls, true);
			ControlHelper.SetControlsEnabled(grpRnfVerBar1.Controls, true);
			ControlHelper.SetControlsVisible(grpRnfVerBar2.Controls, true);
			ControlHelper.SetControlsEnabled(grpRnfVerBar2.Controls, true);
			ControlHelper.SetControlsVisible(grpRnfVerBar3.Controls, true);
			ControlHelper.SetControlsEnabled(grpRnfVerBar3.Controls, true);
		}

		private void SetMaterialsPanelEnabled(bool enabled)
		{
			// Toggles the extension's materials panel as a whole.
			m_REXExtension.MaterialsPanel().Enabled = enabled;
		}

		/// <summary>
		/// Modifica l'immagine nella pictureBox in base alla tipologia di armatura
		/// </summary>
		private void UpdatePicture(bool gBar, int iType, bool bDistBar)
		{
			// Mesh layouts each have hooked and unhooked pictures, while bar-only layouts have
			// them only for layout 1. For example, (false, 2, false) shows RwReinf02Big regardless
			// of the hook.
			if (!gBar)
			{
				switch (iType)
				{
				case 1:
					if (!bDistBar)
					{
						picRnfVer.BackgroundImage = global::REX.DReinfRetainingWall.Resources.Images.Images.RwReinf01BigNoBar();
					}
					else
					{
						picRnfVer.BackgroundImage = global::REX.DReinfRetainingWall.Resources.Images.Images.RwReinf01Big();
					}
					break;
				case 2:
					picRnfVer.BackgroundImage = global::REX.DReinfRetainingWall.Resources.Images.Images.RwReinf02Big();
					break;
				case 3:
					picRnfVer.BackgroundImage = global::REX.DReinfRetainingWall.Resources.Images.Images.RwReinf03Big();
					break;
				}
			}
			else
			{
				switch (iType)
				{
				case 1:
					if (!bDistBar)
					{
						picRnfVer.BackgroundImage = global::REX.DReinfRetainingWall.Resources.Images.Images.RwReinfFab1NoBar();
					}
					else
					{
						picRnfVer.BackgroundImage = global::REX.DReinfRetainingWall.Resources.Images.Images.RwReinfFab1();
					}
					break;
				case 2:
					if (!bDistBar)
					{
						picRnfVer.BackgroundImage = global::REX.DReinfRetainingWall.Resources.Images.Images.RwReinfFab2NoBar();
					}
					else
					{
						picRnfVer.BackgroundImage = global::REX.DReinfRetainingWall.Resources.Images.Images.RwReinfFab2();
					}
					break;
				case 3:
					if (!bDistBar)
					{
						picRnfVer.BackgroundImage = global::REX.DReinfRetainingWall.Resources.Images.Images.RwReinfFab3NoBar();
					}
					else
					{
						picRnfVer.BackgroundImage = global::REX.DReinfRetainingWall.Resources.Images.Images.RwReinfFab3();
					}
					break;
				}
			}
		}

		private void ChangeComboBoxImageListOfbBarAndFabric(bool barAndFabric)
		{
			// Appends one item per image, then selects item 0. Outside loading that selection
			// change can reach OnTypeChanged.
			if (!barAndFabric)
			{
				m_cboimgRnfVerType.SetImageList(ilstBarType);
				for (int i = 0; i < ilstBarType.Images.Count; i++)
				{
					m_cboimgRnfVerType.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(i));
				}
			}
			else
			{
				m_cboimgRnfVerType.SetImageList(ilstBarAndFabricType);
				for (int i = 0; i < ilstBarAndFabricType.Images.Count; i++)
				{
					m_cboimgRnfVerType.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(i));
				}
			}
			m_cboimgRnfVerType.SelectedIndex = 0;
		}

		private void DisableEmptyPanels(System.Windows.Forms.Control.ControlCollection ctrls)
		{
			// Walks the whole control tree. Any Panel holding an EditBox whose value is exactly 0
			// has all its controls disabled, while group boxes are only searched, never disabled.
			// For example, a box holding 0.001 keeps its panel enabled.
			foreach (Control ctrl in ctrls)
			{
				System.Windows.Forms.Panel tempPanel = ctrl as System.Windows.Forms.Panel;
				if (null != tempPanel)
				{
					foreach (Control panelCtrl in tempPanel.Controls)
					{
						EditBox tempTextBox = panelCtrl as EditBox;
						if (null != tempTextBox)
						{
							if ((tempTextBox.GetValue() == 0))
							{
								ControlHelper.SetControlsEnabled(tempPanel.Controls, false);
							}
						}
					}
				}

				if (ctrl.Controls.Count > 0)
				{
					DisableEmptyPanels(ctrl.Controls);
				}
			}
		}

		/// <summary>
		/// Abilita/Disabilita i controlli di interfaccia
		/// </summary>
		private void EnableResources(bool bBarfew, int iType, bool dDistfew)
		{
			// Diameters come from the combo selection or, failing that, from the stored catalogue
			// index. A bar with neither contributes 0.
			double[] diameters = new double[3];
			diameters[0] = GetBarDiameter(m_cboRnfVerBar1, m_Data.MainBars.FrontBarIndex);
			diameters[1] = GetBarDiameter(m_cboRnfVerBar2, m_Data.MainBars.BackBarIndex);
			diameters[2] = GetBarDiameter(m_cboRnfVerBar3, m_Data.MainBars.HeelBarIndex);

			// Cover bounds come from MainBars and are applied to whichever object carries the
			// units in the current cover mode.
			if (m_isCoverControlToFill)
			{
				ThisExtension.DFM.SetBaseMaxValue(m_cboRnfVer.EditBox, 
					true, m_REXExtension.Data().MainBars.GetMaxCover());
				ThisExtension.DFM.SetBaseMinValue(m_cboRnfVer.EditBox,
					true, m_REXExtension.Data().MainBars.GetMinCover());
			}
			else
			{
				ThisExtension.DFM.SetBaseMaxValue(m_cboRnfVer,
					true, m_REXExtension.Data().MainBars.GetMaxCover());
				ThisExtension.DFM.SetBaseMinValue(m_cboRnfVer,
					true, m_REXExtension.Data().MainBars.GetMinCover());
			}

			double[] count;
			double extraDiam1 = 0.0;
			// With drainage, the bar group at ReportPanel's key index widens the heel position.
			if (m_Data.WallGeometry.Wall.HasDrainage)
			{
				extraDiam1 = m_REXExtension.Data().Catalog.GetBarGroup(
					m_REXExtension.ReportPanel().GetKeyIndex()).GetDiameter();
			}

			double extraDiam2 = 0.0;
			// With at least one shelf, the bar group at ReportPanel's shelf index widens the back
			// position.
			if (m_REXExtension.SummaryPanel().ShelfCount() > 0)
			{
				extraDiam2 = m_REXExtension.Data().Catalog.GetBarGroup(
					m_REXExtension.ReportPanel().GetShelfIndex()).GetDiameter();
			}

			double totalDiam = 0.0;
			double freeLength = 0.0;
			double cover = CurrentBarDiameter();
			// Every spacing limit below uses freeLength = TopOffset - 2 * cover - totalDiam as its
			// maximum and totalDiam as its minimum.
			double heightBnd = m_Data.WallGeometry.Wall.TopOffset;

			if (!bBarfew)
			{
				switch (iType)
				{
				// Worked example: diameters 12, 16 and 20, no drainage, a shelf bar of 14. Then
				// count = 12, max(16, 12, 14) = 16 and max(20, 0) = 20, so totalDiam = 48. With
				// TopOffset 500 and cover 30, freeLength = 500 - 60 - 48 = 392.
				case 1:
					count = new double[3];
					count[0] = diameters[0];
					count[1] = Math.Max(diameters[1], Math.Max(diameters[0], extraDiam2));
					count[2] = Math.Max(diameters[2], extraDiam1);
					totalDiam = count[0] + count[1] + count[2];
					freeLength = heightBnd - 2 * cover - totalDiam;

					m_Helper.SetMinimum(editRnfVerBar1Spacing, true, totalDiam);
					m_Helper.SetMaximum(editRnfVerBar1Spacing, true, freeLength);

					m_Helper.SetMinimum(editRnfVerBar1Anchorage, true, 0);
					m_Helper.SetMaximum(editRnfVerBar1Anchorage, true,
						m_Data.WallGeometry.Wall.Friction - 2 * cover);

					m_Helper.SetMinimum(editRnfVerBar1Dim, false, 0);
					m_Helper.SetMaximum(editRnfVerBar1Dim, false, 0);

					m_Helper.SetMinimum(editRnfVerDistBarAnchorage, true, 0);
					// The hook-length maximum is a whole count of front-bar diameters, truncated
					// by the int cast. For example, min(330, 270) / 12 = 22.5 becomes 22.
					m_Helper.SetMaximum(editRnfVerDistBarAnchorage, true,
						(int)(Math.Min(m_Data.WallGeometry.Wall.Density - cover,
						m_Data.WallGeometry.Wall.UnitWeight - cover) / diameters[0]));

					m_Helper.SetMinimum(editRnfVerBar2Spacing, true, totalDiam);
					m_Helper.SetMaximum(editRnfVerBar2Spacing, true, freeLength);

					// Each false and 0 pair belongs to a field this layout does not use.
					m_Helper.SetMinimum(editRnfVerBar2Anchorage, false, 0);
					m_Helper.SetMaximum(editRnfVerBar2Anchorage, false, 0);

					m_Helper.SetMinimum(editRnfVerBar2Dim, false, 0);
					m_Helper.SetMaximum(editRnfVerBar2Dim, false, 0);

					m_Helper.SetMinimum(editRnfVerBar3Spacing, true, totalDiam);
					m_Helper.SetMaximum(editRnfVerBar3Spacing, true, freeLength);

					m_Helper.SetMinimum(editRnfVerBar3Anchorage, true, 0);
					m_Helper.SetMaximum(editRnfVerBar3Anchorage, true,
						m_Data.WallGeometry.Wall.Cohesion - 2 * cover);

					m_Helper.SetMinimum(editRnfVerBar3Dim, false, 0);
					m_Helper.SetMaximum(editRnfVerBar3Dim, false, 0);
					break;
				case 2:
					// Bar-only layout 2 sets no front-bar limits. Here only the back and heel
					// positions and their extra bars count toward totalDiam.
					count = new double[2];
					count[0] = Math.Max(diameters[1], extraDiam2);
					count[1] = Math.Max(diameters[2], extraDiam1);
					totalDiam = count[0] + count[1];
					freeLength = heightBnd - 2 * cover - totalDiam;

					m_Helper.SetMinimum(editRnfVerBar2Spacing, true, totalDiam);
					m_Helper.SetMaximum(editRnfVerBar2Spacing, true, freeLength);

					m_Helper.SetMinimum(editRnfVerBar2Anchorage, true, 0);
					m_Helper.SetMaximum(editRnfVerBar2Anchorage, true,
						m_Data.WallGeometry.Wall.Width - 2 * cover);

					m_Helper.SetMinimum(editRnfVerBar2Dim, false, 0);
					m_Helper.SetMaximum(editRnfVerBar2Dim, false, 0);

					m_Helper.SetMinimum(editRnfVerBar3Spacing, true, totalDiam);
					m_Helper.SetMaximum(editRnfVerBar3Spacing, true, freeLength);

					m_Helper.SetMinimum(editRnfVerBar3Anchorage, true, 0);
					m_Helper.SetMaximum(editRnfVerBar3Anchorage, true,
						m_Data.WallGeometry.Wall.Cohesion - 2 * cover);

					m_Helper.SetMinimum(editRnfVerBar3Dim, true, 0);
					m_Helper.SetMaximum(editRnfVerBar3Dim, true,
						m_Data.WallGeometry.Wall.Density - cover);
					break;
				case 3:
					// Bar-only layout 3 counts the back and heel bars plus the larger of the two
					// extra bars.
					count = new double[3];
					count[0] = diameters[1];
					count[1] = diameters[2];
					count[2] = Math.Max(extraDiam2, extraDiam1);
					totalDiam = count[0] + count[1] + count[2];
					freeLength = heightBnd - 2 * cover - totalDiam;

					m_Helper.SetMinimum(editRnfVerBar2Spacing, true, totalDiam);
					m_Helper.SetMaximum(editRnfVerBar2Spacing, true, freeLength);

					m_Helper.SetMinimum(editRnfVerBar2Anchorage, false, 0);
					m_Helper.SetMaximum(editRnfVerBar2Anchorage, false, 0);

					m_Helper.SetMinimum(editRnfVerBar2Dim, true, 0);
					m_Helper.SetMaximum(editRnfVerBar2Dim, true,
						m_Data.WallGeometry.Wall.UnitWeight - cover);

					m_Helper.SetMinimum(editRnfVerBar3Spacing, true, totalDiam);
					m_Helper.SetMaximum(editRnfVerBar3Spacing, true, freeLength);

					m_Helper.SetMinimum(editRnfVerBar3Anchorage, false, 0);
					m_Helper.SetMaximum(editRnfVerBar3Anchorage, false, 0);

					m_Helper.SetMinimum(editRnfVerBar3Dim, false, 0);
					m_Helper.SetMaximum(editRnfVerBar3Dim, false, 0);
					break;
				}
			}
			else
			{
				switch (iType)
				{
				case 1:
					// Mesh layout 1 subtracts 2 * cover, not a single cover, inside the
					// hook-length maximum.
					count = new double[3];
					count[0] = diameters[0];
					count[1] = Math.Max(diameters[1], Math.Max(diameters[0], extraDiam2));
					count[2] = Math.Max(diameters[2], extraDiam1);
					totalDiam = count[0] + count[1] + count[2];
					freeLength = heightBnd - 2 * cover - totalDiam;

					m_Helper.SetMinimum(editRnfVerBar1Spacing, true, totalDiam);
					m_Helper.SetMaximum(editRnfVerBar1Spacing, true, freeLength);

					m_Helper.SetMinimum(editRnfVerBar1Anchorage, false, 0);
					m_Helper.SetMaximum(editRnfVerBar1Anchorage, false, 0);

					m_Helper.SetMinimum(editRnfVerBar1Dim, true, 0);
					m_Helper.SetMaximum(editRnfVerBar1Dim, true,
						m_Data.WallGeometry.Wall.Density - cover);

					m_Helper.SetMinimum(editRnfVerDistBarAnchorage, true, 0);
					m_Helper.SetMaximum(editRnfVerDistBarAnchorage, true,
						(int)(Math.Min(m_Data.WallGeometry.Wall.Density - 2 * cover,
						m_Data.WallGeometry.Wall.UnitWeight - 2 * cover) / diameters[0]));

					m_Helper.SetMinimum(editRnfVerBar2Spacing, true, totalDiam);
					m_Helper.SetMaximum(editRnfVerBar2Spacing, true, freeLength);

					m_Helper.SetMinimum(editRnfVerBar2Anchorage, false, 0);
					m_Helper.SetMaximum(editRnfVerBar2Anchorage, false, 0);

					m_Helper.SetMinimum(editRnfVerBar2Dim, false, 0);
					m_Helper.SetMaximum(editRnfVerBar2Dim, false, 0);

					m_Helper.SetMinimum(editRnfVerBar3Spacing, true, totalDiam);
					m_Helper.SetMaximum(editRnfVerBar3Spacing, true, freeLength);

					m_Helper.SetMinimum(editRnfVerBar3Anchorage, false, 0);
					m_Helper.SetMaximum(editRnfVerBar3Anchorage, false, 0);

					m_Helper.SetMinimum(editRnfVerBar3Dim, true, 0);
					m_Helper.SetMaximum(editRnfVerBar3Dim, true,
						m_Data.WallGeometry.Wall.UnitWeight - cover);
					break;
				case 2:
					// Mesh layout 2 sets no heel limits. The third count position takes the
					// largest of the front bar and both extra bars.
					count = new double[3];
					count[0] = diameters[0];
					count[1] = diameters[1];
					count[2] = Math.Max(diameters[0], Math.Max(extraDiam1, extraDiam2));
					totalDiam = count[0] + count[1] + count[2];
					freeLength = heightBnd - 2 * cover - totalDiam;

					m_Helper.SetMinimum(editRnfVerBar1Spacing, true, totalDiam);
					m_Helper.SetMaximum(editRnfVerBar1Spacing, true, freeLength);

					m_Helper.SetMinimum(editRnfVerBar1Anchorage, false, 0);
					m_Helper.SetMaximum(editRnfVerBar1Anchorage, false, 0);

					m_Helper.SetMinimum(editRnfVerBar1Dim, true, 0);
					m_Helper.SetMaximum(editRnfVerBar1Dim, true,
						m_Data.WallGeometry.Wall.Density - cover);

					m_Helper.SetMinimum(editRnfVerDistBarAnchorage, true, 0);
					m_Helper.SetMaximum(editRnfVerDistBarAnchorage, true,
						(int)(Math.Min(m_Data.WallGeometry.Wall.Density - cover,
						m_Data.WallGeometry.Wall.UnitWeight - cover) / diameters[0]));

					m_Helper.SetMinimum(editRnfVerBar2Spacing, true, totalDiam);
					m_Helper.SetMaximum(editRnfVerBar2Spacing, true, freeLength);

					m_Helper.SetMinimum(editRnfVerBar2Anchorage, false, 0);
					m_Helper.SetMaximum(editRnfVerBar2Anchorage, false, 0);

					m_Helper.SetMinimum(editRnfVerBar2Dim, true, 0);
					m_Helper.SetMaximum(editRnfVerBar2Dim, true,
						m_Data.WallGeometry.Wall.UnitWeight - cover);
					break;
				case 3:
					// Mesh layout 3 gives bounds to every front and heel field and leaves only the
					// back Anchorage and Dim unbounded.
					count = new double[3];
					count[0] = diameters[0];
					count[1] = Math.Max(diameters[1], Math.Max(diameters[0], extraDiam2));
					count[2] = Math.Max(diameters[2], extraDiam1);
					totalDiam = count[0] + count[1] + count[2];
					freeLength = heightBnd - 2 * cover - totalDiam;

					m_Helper.SetMinimum(editRnfVerBar1Spacing, true, totalDiam);
					m_Helper.SetMaximum(editRnfVerBar1Spacing, true, freeLength);

					m_Helper.SetMinimum(editRnfVerBar1Anchorage, true, 0);
					m_Helper.SetMaximum(editRnfVerBar1Anchorage, true,
						m_Data.WallGeometry.Wall.Friction - 2 * cover);

					m_Helper.SetMinimum(editRnfVerBar1Dim, true, 0);
					m_Helper.SetMaximum(editRnfVerBar1Dim, true,
						m_Data.WallGeometry.Wall.Density - cover);

					m_Helper.SetMinimum(editRnfVerDistBarAnchorage, true, 0);
					m_Helper.SetMaximum(editRnfVerDistBarAnchorage, true,
						(int)(Math.Min(m_Data.WallGeometry.Wall.Density - cover,
						m_Data.WallGeometry.Wall.UnitWeight - cover) / diameters[0]));

					m_Helper.SetMinimum(editRnfVerBar2Spacing, true, totalDiam);
					m_Helper.SetMaximum(editRnfVerBar2Spacing, true, freeLength);

					m_Helper.SetMinimum(editRnfVerBar2Anchorage, false, 0);
					m_Helper.SetMaximum(editRnfVerBar2Anchorage, false, 0);

					m_Helper.SetMinimum(editRnfVerBar2Dim, false, 0);
					m_Helper.SetMaximum(editRnfVerBar2Dim, false, 0);

					m_Helper.SetMinimum(editRnfVerBar3Spacing, true, totalDiam);
					m_Helper.SetMaximum(editRnfVerBar3Spacing, true, freeLength);

					m_Helper.SetMinimum(editRnfVerBar3Anchorage, true, 0);
					m_Helper.SetMaximum(editRnfVerBar3Anchorage, true,
						m_Data.WallGeometry.Wall.Cohesion - 2 * cover);

					m_Helper.SetMinimum(editRnfVerBar3Dim, true, 0);
					m_Helper.SetMaximum(editRnfVerBar3Dim, true,
						m_Data.WallGeometry.Wall.UnitWeight - cover);
					break;
				}
			}
		}

		/// <summary>
		/// Disabilita tutte le caselle di testo del dialogo
		/// </summary>
		private void DisableAllDialogControls(System.Windows.Forms.Control.ControlCollection col)
		{
			// Disables every EditBox found anywhere below the given collection. Other control
			// types are left as they are.
			foreach (Control ctrl in col)
			{
				EditBox teb = ctrl as EditBox;

				if (null != teb)
				{
					teb.Enabled = false;
				}

				if (ctrl.Controls.Count > 0)
				{
					DisableAllDialogControls(ctrl.Controls);
				}
			}
		}

		private void SetLeafControlsState(System.Windows.Forms.Control.ControlCollection col, bool enabled)
		{
			// Group boxes and panels are only descended into, never changed themselves. Every
			// other control becomes visible and takes the given enabled state.
			foreach (Control ctrl in col)
			{
				GroupBox grp = ctrl as GroupBox;
				System.Windows.Forms.Panel pnl = ctrl as System.Windows.Forms.Panel;

				if (null != grp)
				{
					if (grp.Controls.Count > 0)
					{
						SetLeafControlsState(grp.Controls, enabled);
					}
				}
				else if (null != pnl)
				{
					if (pnl.Controls.Count > 0)
					{
						SetLeafControlsState(pnl.Controls, enabled);
					}
				}
				else
				{
					ctrl.Visible = true;
					ctrl.Enabled = enabled;
				}
			}
		}

		/// <summary>
		/// Disabilita i controlli della barra di distribuzione se chkRnfVerDistBar
		/// non è abilitato o non è selezionato
		/// </summary>
		private void ValidateControlsEnabled(bool dDistfew)
		{
			// Greys the hook-length label, its two companion labels, the edit box and the
			// multiplier label whenever the hook checkbox is disabled or unchecked.
			if (!chkRnfVerDistBar.Enabled || !chkRnfVerDistBar.Checked)
			{
				SetControlState(
					lblRnfVerDistBarAnchorage, 
					false);
				SetControlState(
					lblRnfVerDistBarAnchorageSub, 
					false);
				SetControlState(
					lblRnfVerDistBarAnchorageEq, 
					false);
				SetControlState(
					editRnfVerDistBarAnchorage, 
					false);
				SetControlState(
					lblRnfVerDistBarAnchorageFiMul, 
					false);
			}
		}

		private void OnValueChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Modifica dell'immagine nella pictureBox in base alla selezione della comboBox
		/// delle tipologie di armatura
		/// </summary>
		private void OnTypeChanged(object sender, EventArgs e)
		{
			// Muted during loading. Afterwards it rebuilds the layout from the live radios and
			// checkbox, then re-applies the cover to the cover control.
			if (!m_Initializing)
			{
				m_iCurrTypeCombo = m_cboimgRnfVerType.SelectedIndex;

				UpdateControls(!rdoBar.Checked, m_cboimgRnfVerType.SelectedIndex + 1,
					chkRnfVerDistBar.Checked);

				// Text mode shows the current cover's Distance, or the stored Cover when none is
				// set. Combo mode refills the combo around m_currMaterial and writes the stored
				// raw value when that fails.
				if (m_isCoverControlToFill)
				{
					ThisExtension.DFM.SetDataBase(m_cboRnfVer.EditBox,
						m_currMaterial != null ? m_currMaterial.Distance : m_Data.MainBars.Cover);
				}
				else if (!m_Data.FillCoverCombo(
					m_cboRnfVer, m_Data.Catalog.GetCovers(), m_currMaterial))
				{
					ThisExtension.DFM.SetDataBase(m_cboRnfVer,
						m_Data.MainBars.Cover);
				}
			}
		}

		/// <summary>
		/// Abilita/disabilita il controllo indicato
		/// </summary>
		public void SetControlState(System.Windows.Forms.Control ctrl, bool enabled)
		{
			// Greying differs by type. Numeric up-downs change enabled state and text color,
			// labels only change color, and edit boxes and combos follow their Tag.
			NumericUpDown nump = ctrl as NumericUpDown;
			if (nump != null)
			{
				nump.Enabled = enabled;
				if (enabled)
				{
					nump.ForeColor = SystemColors.ControlText;
				}
				else
				{
					nump.ForeColor = SystemColors.ControlDark;
				}
			}

			EditBox editBox = ctrl as EditBox;
			if (editBox != null)
			{
				// SetZero is applied first in every case. It is replaced by DisableButSave only
				// when enabling a box that skips the Enabled change.
				editBox.OnDisableAction = 
					EditBox.EOnDisable.SetZero;
				// A tagged box, such as the "UC_SectionDim" and "UC_Number" boxes in this control,
				// has Enabled set. An untagged box, or one tagged "UC_SectionDiam", keeps its
				// enabled state.
				if (null != editBox.Tag && "UC_SectionDiam" != editBox.Tag.ToString())
				{
					editBox.Enabled = enabled;
				}
				else if (enabled)
				{
					editBox.OnDisableAction = 
						EditBox.EOnDisable.DisableButSave;
				}
			}
			System.Windows.Forms.Label label = ctrl as System.Windows.Forms.Label;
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
			ComboBox combo = ctrl as ComboBox;
			if (combo != null)
			{
				// Tagged combos, such as the "Material" ones, only change background color and
				// keep their enabled state. Untagged combos are also enabled or disabled.
				if (null != combo.Tag)
				{
					if (enabled)
					{
						combo.BackColor = System.Drawing.SystemColors.Window;
					}
					else
					{
						combo.BackColor = System.Drawing.SystemColors.Control;
					}

				}
				else
				{
					if (enabled)
					{
						combo.Enabled = enabled;
						combo.BackColor = System.Drawing.SystemColors.Window;
					}
					else
					{
						combo.Enabled = enabled;
						combo.BackColor = System.Drawing.SystemColors.Control;
					}
				}
			}
		}

		/// <summary>
		/// Aggiorna la comboBox del materiale collegata
		/// </summary>
		private void OnBar1Changed(object sender, EventArgs e)
		{
			// Keeps m_iIndBar1 in step with the combo and shows the selected bar's steel in the
			// linked material combo.
			if (!m_Initializing)
			{
				m_iIndBar1 = m_cboRnfVerBar1.SelectedIndex;
				UpdateMaterialCombo(m_cboRnfVerBar1, m_cboDiamRnfVerBar1Mat);
			}
		}

		/// <summary>
		/// Aggiorna la comboBox del materiale collegata
		/// </summary>
		private void OnBar2Changed(object sender, EventArgs e)
		{
			if (!m_Initializing)
			{
				m_iIndBar2 = m_cboRnfVerBar2.SelectedIndex;
				UpdateMaterialCombo(m_cboRnfVerBar2, m_cboDiamRnfVerBar2Mat);
			}
		}

		/// <summary>
		/// Aggiorna la comboBox del materiale collegata
		/// </summary>
		private void OnBar3Changed(object sender, EventArgs e)
		{
			if (!m_Initializing)
			{
				m_iIndBar3 = m_cboRnfVerBar3.SelectedIndex;
				UpdateMaterialCombo(m_cboRnfVerBar3, m_cboDiamRnfVerBar3Mat);
			}
		}

		/// <summary>
		/// Modifica l'immagine nella pictureBox in base alla selezione di rdoBarAndFabric
		/// </summary>
		private void OnBarKindChanged(object sender, EventArgs e)
		{
			// Wired to both radios' CheckedChanged, so one switch can raise it twice. Each call
			// rebuilds the type combo from the current rdoBarAndFabric state and then runs
			// OnTypeChanged.
			if (!m_Initializing)
			{
				m_cboimgRnfVerType.Items.Clear();
				ChangeComboBoxImageListOfbBarAndFabric(rdoBarAndFabric.Checked);
				OnTypeChanged(sender, e);
			}
		}

		/// <summary>
		/// Modifica l'immagine nella pictureBox in base alla selezione di chkRnfVerDistBar
		/// </summary>
		private void OnDistBarChanged(object sender, EventArgs e)
		{
			// Toggling the hook only needs the same rebuild as a layout change, which also swaps
			// in the hooked or unhooked picture.
			if (!m_Initializing)
			{
				OnTypeChanged(sender, e);
			}
		}

		/// <summary>
		/// Restituisce il diametro della barra selezionata
		/// </summary>
		private double GetBarDiameter(ComboBox combo, int i)
		{
			// Prefers the combo's selection. Otherwise it uses the fallback index when it lies in
			// [0, BarGroupCount), else 0.0. For example, an empty combo with i = 3 and two bar
			// groups gives 0.0.
			double value = 0.0;
			if (combo.Text != "" && combo.SelectedIndex != -1)
			{
				value = m_REXExtension.Data().
					Catalog.GetBarGroup(combo.SelectedIndex).GetDiameter();
			}else
			{
				if (i > -1 && i < m_REXExtension.Data().Catalog.BarGroupCount())
				{
					value = m_REXExtension.Data().Catalog.GetBarGroup(i).GetDiameter();
				}
			}
			return value;
		}

		/// <summary>
		/// Modifica combo ad essa collegata in accordo con quella in input
		/// </summary>
		private void UpdateMaterialCombo(ComboBox inputCombo, ComboBox toModifyCombo)
		{
			// Leaves the target empty when no bar is selected. Otherwise it holds a single item,
			// the steel name of end 0 of the selected bar group, and that item is selected.
			int iBarDim = inputCombo.SelectedIndex;
			
			toModifyCombo.Items.Clear();
			if (iBarDim >= 0)
			{
				string matName = "";
				// An empty catalogue still gets one empty-string item, so the target always shows
				// a selection when a bar is chosen.
				if (m_Data.Catalog.BarGroupCount() > 0)
				{
					BarGroup diam = m_Data.Catalog.GetBarGroup(iBarDim);
					diam.GetDiameter();
					matName = diam.GetEnd(0).GetSteel().GetName();
				}

				toModifyCombo.Items.Add(matName);
				toModifyCombo.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Evento di modifica dei valori di cover delle barre verticali
		/// </summary>
		private void OnCoverSelectedIndexChanged(object sender, EventArgs e)
		{
			// Combo mode only. It relies on the cover combo listing covers in the order GetCovers
			// returns them, since the combo index is used as the catalogue index.
			if (!m_Initializing)
			{
				if (!m_cboRnfVer.TextBoxMode)
				{
					if (m_cboRnfVer.SelectedIndex >= 0)
					{
						m_currMaterial = m_Data.Catalog.GetCover(
							m_cboRnfVer.SelectedIndex);
					}
				}
			}
		}

		/// <summary>
		/// A value above 0.0001 becomes an unnamed CoverSpec holding that distance. Zero, negative
		/// or unparsed values keep the previous cover; for example, typing 0 leaves m_currMaterial
		/// unchanged.
		/// </summary>
		private void OnCoverTextChanged(object sender, EventArgs e)
		{
			if (!m_Initializing)
			{
				if (m_isCoverControlToFill)
				{
					double cvrValue = ThisExtension.DFM.GetDataBase(m_cboRnfVer.EditBox);
					if (cvrValue > 0.0001)
					{
						m_currMaterial = new CoverSpec("",
							ThisExtension.DFM.GetDataBase(m_cboRnfVer.EditBox));
					}
				}
				else
				{
					double cvrValue = ThisExtension.DFM.GetDataBase(m_cboRnfVer);
					if (cvrValue > 0.0001)
					{
						m_currMaterial = new CoverSpec("",
							ThisExtension.DFM.GetDataBase(m_cboRnfVer));
					}
				}
			}
		}
		#endregion // Methods

		#region IDisposable Members

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container, which owns both image lists, then the base control
			// with its child controls.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RebarSettingsControl));
            this.grpRnfVer = new System.Windows.Forms.GroupBox();
            this.lblRnfVerCoverDesc = new System.Windows.Forms.Label();
            this.rdoBarAndFabric = new System.Windows.Forms.RadioButton();
            this.rdoBar = new System.Windows.Forms.RadioButton();
            this.m_cboRnfVer = new Autodesk.REX.Controls.REXComboBox();
            this.lblRnfVerCover = new System.Windows.Forms.Label();
            this.m_cboimgRnfVerType = new ImageComboBox();
            this.ilstBarType = new System.Windows.Forms.ImageList(this.components);
            this.lblRnfVerType = new System.Windows.Forms.Label();
            this.picRnfVer = new System.Windows.Forms.PictureBox();
            this.ilstBarAndFabricType = new System.Windows.Forms.ImageList(this.components);
            this.grpRnfVerBar3 = new System.Windows.Forms.GroupBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.lblRnfVerBar3DimSub = new System.Windows.Forms.Label();
            this.lblRnfVerBar3DimEq = new System.Windows.Forms.Label();
            this.lblRnfVerBar3Dim = new System.Windows.Forms.Label();
            this.lblRnfVerBar3AnchorageSub = new System.Windows.Forms.Label();
            this.lblRnfVerBar3AnchorageEq = new System.Windows.Forms.Label();
            this.lblRnfVerBar3Anchorage = new System.Windows.Forms.Label();
            this.lblRnfVerBar3SpacingSub = new System.Windows.Forms.Label();
            this.lblRnfVerBar3SpacingEq = new System.Windows.Forms.Label();
            this.lblRnfVerBar3Spacing = new System.Windows.Forms.Label();
            this.editRnfVerBar3Dim = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editRnfVerBar3Anchorage = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editRnfVerBar3Spacing = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.lblRnfVerBar3Mat = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.m_cboDiamRnfVerBar3Mat = new System.Windows.Forms.ComboBox();
            this.m_cboRnfVerBar3 = new System.Windows.Forms.ComboBox();
            this.grpRnfVerBar2 = new System.Windows.Forms.GroupBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lblRnfVerBar2DimSub = new System.Windows.Forms.Label();
            this.lblRnfVerBar2DimEq = new System.Windows.Forms.Label();
            this.lblRnfVerBar2Dim = new System.Windows.Forms.Label();
            this.lblRnfVerBar2AnchorageSub = new System.Windows.Forms.Label();
            this.lblRnfVerBar2AnchorageEq = new System.Windows.Forms.Label();
            this.lblRnfVerBar2Anchorage = new System.Windows.Forms.Label();
            this.lblRnfVerBar2SpacingSub = new System.Windows.Forms.Label();
            this.lblRnfVerBar2SpacingEq = new System.Windows.Forms.Label();
            this.lblRnfVerBar2Spacing = new System.Windows.Forms.Label();
            this.editRnfVerBar2Dim = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editRnfVerBar2Anchorage = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editRnfVerBar2Spacing = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.lblRnfVerBar2Mat = new System.Windows.Forms.Label();
            this.lblRnfVerBar2 = new System.Windows.Forms.Label();
            this.m_cboDiamRnfVerBar2Mat = new System.Windows.Forms.ComboBox();
            this.m_cboRnfVerBar2 = new System.Windows.Forms.ComboBox();
            this.grpRnfVerBar1 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblRnfVerDistBarAnchorageSub = new System.Windows.Forms.Label();
            this.lblRnfVerDistBarAnchorageEq = new System.Windows.Forms.Label();
            this.lblRnfVerDistBarAnchorage = new System.Windows.Forms.Label();
            this.lblRnfVerBar1DimSub = new System.Windows.Forms.Label();
            this.lblRnfVerBar1DimEq = new System.Windows.Forms.Label();
            this.lblRnfVerBar1Dim = new System.Windows.Forms.Label();
            this.lblRnfVerBar1AnchorageSub = new System.Windows.Forms.Label();
            this.lblRnfVerBar1AnchorageEq = new System.Windows.Forms.Label();
            this.lblRnfVerBar1Anchorage = new System.Windows.Forms.Label();
            this.lblRnfVerBar1SpacingSub = new System.Windows.Forms.Label();
            this.lblRnfVerBar1SpacingEq = new System.Windows.Forms.Label();
            this.lblRnfVerBar1Spacing = new System.Windows.Forms.Label();
            this.lblRnfVerDistBarAnchorageFiMul = new System.Windows.Forms.Label();
            this.editRnfVerBar1Dim = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editRnfVerDistBarAnchorage = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.chkRnfVerDistBar = new System.Windows.Forms.CheckBox();
            this.editRnfVerBar1Anchorage = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editRnfVerBar1Spacing = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.lblRnfVerBar1Mat = new System.Windows.Forms.Label();
            this.lblRnfVerBar1 = new System.Windows.Forms.Label();
            this.m_cboDiamRnfVerBar1Mat = new System.Windows.Forms.ComboBox();
            this.m_cboRnfVerBar1 = new System.Windows.Forms.ComboBox();
            this.grpRnfVer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRnfVer)).BeginInit();
            this.grpRnfVerBar3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.grpRnfVerBar2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.grpRnfVerBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpRnfVer
            // 
            this.grpRnfVer.Controls.Add(this.lblRnfVerCoverDesc);
            this.grpRnfVer.Controls.Add(this.rdoBarAndFabric);
            this.grpRnfVer.Controls.Add(this.rdoBar);
            this.grpRnfVer.Controls.Add(this.m_cboRnfVer);
            this.grpRnfVer.Controls.Add(this.lblRnfVerCover);
            this.grpRnfVer.Controls.Add(this.m_cboimgRnfVerType);
            this.grpRnfVer.Controls.Add(this.lblRnfVerType);
            resources.ApplyResources(this.grpRnfVer, "grpRnfVer");
            this.grpRnfVer.Name = "grpRnfVer";
            this.grpRnfVer.TabStop = false;
            // 
            // lblRnfVerCoverDesc
            // 
            resources.ApplyResources(this.lblRnfVerCoverDesc, "lblRnfVerCoverDesc");
            this.lblRnfVerCoverDesc.Name = "lblRnfVerCoverDesc";
            // 
            // rdoBarAndFabric
            // 
            resources.ApplyResources(this.rdoBarAndFabric, "rdoBarAndFabric");
            this.rdoBarAndFabric.Name = "rdoBarAndFabric";
            this.rdoBarAndFabric.TabStop = true;
            this.rdoBarAndFabric.UseVisualStyleBackColor = true;
            this.rdoBarAndFabric.CheckedChanged += new System.EventHandler(this.OnBarKindChanged);
            // 
            // rdoBar
            // 
            resources.ApplyResources(this.rdoBar, "rdoBar");
            this.rdoBar.Name = "rdoBar";
            this.rdoBar.TabStop = true;
            this.rdoBar.UseVisualStyleBackColor = true;
            this.rdoBar.CheckedChanged += new System.EventHandler(this.OnBarKindChanged);
            // 
            // m_cboRnfVer
            // 
            this.m_cboRnfVer.BackColor = System.Drawing.Color.LightCoral;
            this.m_cboRnfVer.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.m_cboRnfVer.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.m_cboRnfVer.Complex = false;
            this.m_cboRnfVer.ComplexSpaceSeparator = false;
            this.m_cboRnfVer.ComplexUnitOnEnd = false;
            this.m_cboRnfVer.CorrectValue = "";
            this.m_cboRnfVer.DataType = Autodesk.REX.Controls.Common.EControlType.Number;
            this.m_cboRnfVer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_cboRnfVer.DropDownWidthLimit = 400;
            this.m_cboRnfVer.Epsilon = 0;
            this.m_cboRnfVer.InvalidCharacters = "";
            resources.ApplyResources(this.m_cboRnfVer, "editRnfVerCover");
            this.m_cboRnfVer.MaxTokens = 0;
            this.m_cboRnfVer.MinTokens = 0;
            this.m_cboRnfVer.Name = "editRnfVerCover";
            this.m_cboRnfVer.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.DisableButSave;
            this.m_cboRnfVer.OriginalTextOnEnter = false;
            this.m_cboRnfVer.RangeMax = 0;
            this.m_cboRnfVer.RangeMin = 0;
            this.m_cboRnfVer.RememberCorrect = true;
            this.m_cboRnfVer.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.Round05;
            this.m_cboRnfVer.RoundingIncrement = 0.01;
            this.m_cboRnfVer.Separator = ".";
            this.m_cboRnfVer.Tag = "UC_SectionDim";
            this.m_cboRnfVer.TextBoxMode = false;
            this.m_cboRnfVer.SelectedIndexChanged += new System.EventHandler(this.OnCoverSelectedIndexChanged);
            this.m_cboRnfVer.TextChanged += new System.EventHandler(this.OnCoverTextChanged);
            // 
            // lblRnfVerCover
            // 
            resources.ApplyResources(this.lblRnfVerCover, "lblRnfVerCover");
            this.lblRnfVerCover.Name = "lblRnfVerCover";
            // 
            // m_cboimgRnfVerType
            // 
            this.m_cboimgRnfVerType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_cboimgRnfVerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboimgRnfVerType.FormattingEnabled = true;
            this.m_cboimgRnfVerType.SetImageList(this.ilstBarType);
            resources.ApplyResources(this.m_cboimgRnfVerType, "cboimgRnfVerType");
            this.m_cboimgRnfVerType.Name = "cboimgRnfVerType";
            this.m_cboimgRnfVerType.SelectedIndexChanged += new System.EventHandler(this.OnTypeChanged);
            // 
            // ilstBarType
            // 
            this.ilstBarType.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.ilstBarType, "ilstBarType");
            this.ilstBarType.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblRnfVerType
            // 
            resources.ApplyResources(this.lblRnfVerType, "lblRnfVerType");
            this.lblRnfVerType.Name = "lblRnfVerType";
            // 
            // picRnfVer
            // 
            this.picRnfVer.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.picRnfVer, "picRnfVer");
            this.picRnfVer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picRnfVer.InitialImage = global::REX.DReinfRetainingWall.Resources.Images.Images.RwReinf01Big();
            this.picRnfVer.Name = "picRnfVer";
            this.picRnfVer.TabStop = false;
            // 
            // ilstBarAndFabricType
            // 
            this.ilstBarAndFabricType.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.ilstBarAndFabricType, "ilstBarAndFabricType");
            this.ilstBarAndFabricType.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // grpRnfVerBar3
            // 
            resources.ApplyResources(this.grpRnfVerBar3, "grpRnfVerBar3");
            this.grpRnfVerBar3.Controls.Add(this.pictureBox5);
            this.grpRnfVerBar3.Controls.Add(this.lblRnfVerBar3DimSub);
            this.grpRnfVerBar3.Controls.Add(this.lblRnfVerBar3DimEq);
            this.grpRnfVerBar3.Controls.Add(this.lblRnfVerBar3Dim);
            this.grpRnfVerBar3.Controls.Add(this.lblRnfVerBar3AnchorageSub);
            this.grpRnfVerBar3.Controls.Add(this.lblRnfVerBar3AnchorageEq);
            this.grpRnfVerBar3.Controls.Add(this.lblRnfVerBar3Anchorage);
            this.grpRnfVerBar3.Controls.Add(this.lblRnfVerBar3SpacingSub);
            this.grpRnfVerBar3.Controls.Add(this.lblRnfVerBar3SpacingEq);
            this.grpRnfVerBar3.Controls.Add(this.lblRnfVerBar3Spacing);
            this.grpRnfVerBar3.Controls.Add(this.editRnfVerBar3Dim);
            this.grpRnfVerBar3.Controls.Add(this.editRnfVerBar3Anchorage);
            this.grpRnfVerBar3.Controls.Add(this.editRnfVerBar3Spacing);
            this.grpRnfVerBar3.Controls.Add(this.lblRnfVerBar3Mat);
            this.grpRnfVerBar3.Controls.Add(this.label11);
            this.grpRnfVerBar3.Controls.Add(this.m_cboDiamRnfVerBar3Mat);
            this.grpRnfVerBar3.Controls.Add(this.m_cboRnfVerBar3);
            this.grpRnfVerBar3.Name = "grpRnfVerBar3";
            this.grpRnfVerBar3.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::REX.DReinfRetainingWall.Resources.Images.Images.RwBallGreen();
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // lblRnfVerBar3DimSub
            // 
            resources.ApplyResources(this.lblRnfVerBar3DimSub, "lblRnfVerBar3DimSub");
            this.lblRnfVerBar3DimSub.Name = "lblRnfVerBar3DimSub";
            // 
            // lblRnfVerBar3DimEq
            // 
            resources.ApplyResources(this.lblRnfVerBar3DimEq, "lblRnfVerBar3DimEq");
            this.lblRnfVerBar3DimEq.Name = "lblRnfVerBar3DimEq";
            // 
            // lblRnfVerBar3Dim
            // 
            resources.ApplyResources(this.lblRnfVerBar3Dim, "lblRnfVerBar3Dim");
            this.lblRnfVerBar3Dim.Name = "lblRnfVerBar3Dim";
            // 
            // lblRnfVerBar3AnchorageSub
            // 
            resources.ApplyResources(this.lblRnfVerBar3AnchorageSub, "lblRnfVerBar3AnchorageSub");
            this.lblRnfVerBar3AnchorageSub.Name = "lblRnfVerBar3AnchorageSub";
            // 
            // lblRnfVerBar3AnchorageEq
            // 
            resources.ApplyResources(this.lblRnfVerBar3AnchorageEq, "lblRnfVerBar3AnchorageEq");
            this.lblRnfVerBar3AnchorageEq.Name = "lblRnfVerBar3AnchorageEq";
            // 
            // lblRnfVerBar3Anchorage
            // 
            resources.ApplyResources(this.lblRnfVerBar3Anchorage, "lblRnfVerBar3Anchorage");
            this.lblRnfVerBar3Anchorage.Name = "lblRnfVerBar3Anchorage";
            // 
            // lblRnfVerBar3SpacingSub
            // 
            resources.ApplyResources(this.lblRnfVerBar3SpacingSub, "lblRnfVerBar3SpacingSub");
            this.lblRnfVerBar3SpacingSub.Name = "lblRnfVerBar3SpacingSub";
            // 
            // lblRnfVerBar3SpacingEq
            // 
            resources.ApplyResources(this.lblRnfVerBar3SpacingEq, "lblRnfVerBar3SpacingEq");
            this.lblRnfVerBar3SpacingEq.Name = "lblRnfVerBar3SpacingEq";
            // 
            // lblRnfVerBar3Spacing
            // 
            resources.ApplyResources(this.lblRnfVerBar3Spacing, "lblRnfVerBar3Spacing");
            this.lblRnfVerBar3Spacing.Name = "lblRnfVerBar3Spacing";
            // 
            // editRnfVerBar3Dim
            // 
            this.editRnfVerBar3Dim.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editRnfVerBar3Dim.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editRnfVerBar3Dim.CorrectValue = "";
            this.editRnfVerBar3Dim.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editRnfVerBar3Dim.Epsilon = 0;
            this.editRnfVerBar3Dim.InvalidCharacters = "";
            resources.ApplyResources(this.editRnfVerBar3Dim, "editRnfVerBar3Dim");
            this.editRnfVerBar3Dim.Name = "editRnfVerBar3Dim";
            this.editRnfVerBar3Dim.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DisableButSave;
            this.editRnfVerBar3Dim.RangeMax = 0;
            this.editRnfVerBar3Dim.RangeMin = 0;
            this.editRnfVerBar3Dim.RememberCorrect = false;
            this.editRnfVerBar3Dim.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Round05;
            this.editRnfVerBar3Dim.RoundingIncrement = 0.01;
            this.editRnfVerBar3Dim.Separator = ".";
            this.editRnfVerBar3Dim.Tag = "UC_SectionDim";
            // 
            // editRnfVerBar3Anchorage
            // 
            this.editRnfVerBar3Anchorage.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editRnfVerBar3Anchorage.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editRnfVerBar3Anchorage.CorrectValue = "";
            this.editRnfVerBar3Anchorage.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editRnfVerBar3Anchorage.Epsilon = 0;
            this.editRnfVerBar3Anchorage.InvalidCharacters = "";
            resources.ApplyResources(this.editRnfVerBar3Anchorage, "editRnfVerBar3Anchorage");
            this.editRnfVerBar3Anchorage.Name = "editRnfVerBar3Anchorage";
            this.editRnfVerBar3Anchorage.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DisableButSave;
            this.editRnfVerBar3Anchorage.RangeMax = 0;
            this.editRnfVerBar3Anchorage.RangeMin = 0;
            this.editRnfVerBar3Anchorage.RememberCorrect = false;
            this.editRnfVerBar3Anchorage.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Round05;
            this.editRnfVerBar3Anchorage.RoundingIncrement = 0.01;
            this.editRnfVerBar3Anchorage.Separator = ".";
            this.editRnfVerBar3Anchorage.Tag = "UC_SectionDim";
            // 
            // editRnfVerBar3Spacing
            // 
            this.editRnfVerBar3Spacing.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editRnfVerBar3Spacing.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editRnfVerBar3Spacing.CorrectValue = "";
            this.editRnfVerBar3Spacing.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editRnfVerBar3Spacing.Epsilon = 0;
            this.editRnfVerBar3Spacing.InvalidCharacters = "";
            resources.ApplyResources(this.editRnfVerBar3Spacing, "editRnfVerBar3Spacing");
            this.editRnfVerBar3Spacing.Name = "editRnfVerBar3Spacing";
            this.editRnfVerBar3Spacing.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DisableButSave;
            this.editRnfVerBar3Spacing.RangeMax = 0;
            this.editRnfVerBar3Spacing.RangeMin = 0;
            this.editRnfVerBar3Spacing.RememberCorrect = false;
            this.editRnfVerBar3Spacing.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Round05;
            this.editRnfVerBar3Spacing.RoundingIncrement = 0.01;
            this.editRnfVerBar3Spacing.Separator = ".";
            this.editRnfVerBar3Spacing.Tag = "UC_SectionDim";
            // 
            // lblRnfVerBar3Mat
            // 
            resources.ApplyResources(this.lblRnfVerBar3Mat, "lblRnfVerBar3Mat");
            this.lblRnfVerBar3Mat.Name = "lblRnfVerBar3Mat";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // m_cboDiamRnfVerBar3Mat
            // 
            this.m_cboDiamRnfVerBar3Mat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboDiamRnfVerBar3Mat.FormattingEnabled = true;
            resources.ApplyResources(this.m_cboDiamRnfVerBar3Mat, "cboRnfVerBar3Mat");
            this.m_cboDiamRnfVerBar3Mat.Name = "cboRnfVerBar3Mat";
            this.m_cboDiamRnfVerBar3Mat.Tag = "Material";
            // 
            // m_cboRnfVerBar3
            // 
            this.m_cboRnfVerBar3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboRnfVerBar3.FormattingEnabled = true;
            resources.ApplyResources(this.m_cboRnfVerBar3, "cboRnfVerBar3");
            this.m_cboRnfVerBar3.Name = "cboRnfVerBar3";
            this.m_cboRnfVerBar3.SelectedIndexChanged += new System.EventHandler(this.OnBar3Changed);
            // 
            // grpRnfVerBar2
            // 
            resources.ApplyResources(this.grpRnfVerBar2, "grpRnfVerBar2");
            this.grpRnfVerBar2.Controls.Add(this.pictureBox4);
            this.grpRnfVerBar2.Controls.Add(this.lblRnfVerBar2DimSub);
            this.grpRnfVerBar2.Controls.Add(this.lblRnfVerBar2DimEq);
            this.grpRnfVerBar2.Controls.Add(this.lblRnfVerBar2Dim);
            this.grpRnfVerBar2.Controls.Add(this.lblRnfVerBar2AnchorageSub);
            this.grpRnfVerBar2.Controls.Add(this.lblRnfVerBar2AnchorageEq);
            this.grpRnfVerBar2.Controls.Add(this.lblRnfVerBar2Anchorage);
            this.grpRnfVerBar2.Controls.Add(this.lblRnfVerBar2SpacingSub);
            this.grpRnfVerBar2.Controls.Add(this.lblRnfVerBar2SpacingEq);
            this.grpRnfVerBar2.Controls.Add(this.lblRnfVerBar2Spacing);
            this.grpRnfVerBar2.Controls.Add(this.editRnfVerBar2Dim);
            this.grpRnfVerBar2.Controls.Add(this.editRnfVerBar2Anchorage);
            this.grpRnfVerBar2.Controls.Add(this.editRnfVerBar2Spacing);
            this.grpRnfVerBar2.Controls.Add(this.lblRnfVerBar2Mat);
            this.grpRnfVerBar2.Controls.Add(this.lblRnfVerBar2);
            this.grpRnfVerBar2.Controls.Add(this.m_cboDiamRnfVerBar2Mat);
            this.grpRnfVerBar2.Controls.Add(this.m_cboRnfVerBar2);
            this.grpRnfVerBar2.Name = "grpRnfVerBar2";
            this.grpRnfVerBar2.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::REX.DReinfRetainingWall.Resources.Images.Images.RwBallRed();
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // lblRnfVerBar2DimSub
            // 
            resources.ApplyResources(this.lblRnfVerBar2DimSub, "lblRnfVerBar2DimSub");
            this.lblRnfVerBar2DimSub.Name = "lblRnfVerBar2DimSub";
            // 
            // lblRnfVerBar2DimEq
            // 
            resources.ApplyResources(this.lblRnfVerBar2DimEq, "lblRnfVerBar2DimEq");
            this.lblRnfVerBar2DimEq.Name = "lblRnfVerBar2DimEq";
            // 
            // lblRnfVerBar2Dim
            // 
            resources.ApplyResources(this.lblRnfVerBar2Dim, "lblRnfVerBar2Dim");
            this.lblRnfVerBar2Dim.Name = "lblRnfVerBar2Dim";
            // 
            // lblRnfVerBar2AnchorageSub
            // 
            resources.ApplyResources(this.lblRnfVerBar2AnchorageSub, "lblRnfVerBar2AnchorageSub");
            this.lblRnfVerBar2AnchorageSub.Name = "lblRnfVerBar2AnchorageSub";
            // 
            // lblRnfVerBar2AnchorageEq
            // 
            resources.ApplyResources(this.lblRnfVerBar2AnchorageEq, "lblRnfVerBar2AnchorageEq");
            this.lblRnfVerBar2AnchorageEq.Name = "lblRnfVerBar2AnchorageEq";
            // 
            // lblRnfVerBar2Anchorage
            // 
            resources.ApplyResources(this.lblRnfVerBar2Anchorage, "lblRnfVerBar2Anchorage");
            this.lblRnfVerBar2Anchorage.Name = "lblRnfVerBar2Anchorage";
            // 
            // lblRnfVerBar2SpacingSub
            // 
            resources.ApplyResources(this.lblRnfVerBar2SpacingSub, "lblRnfVerBar2SpacingSub");
            this.lblRnfVerBar2SpacingSub.Name = "lblRnfVerBar2SpacingSub";
            // 
            // lblRnfVerBar2SpacingEq
            // 
            resources.ApplyResources(this.lblRnfVerBar2SpacingEq, "lblRnfVerBar2SpacingEq");
            this.lblRnfVerBar2SpacingEq.Name = "lblRnfVerBar2SpacingEq";
            // 
            // lblRnfVerBar2Spacing
            // 
            resources.ApplyResources(this.lblRnfVerBar2Spacing, "lblRnfVerBar2Spacing");
            this.lblRnfVerBar2Spacing.Name = "lblRnfVerBar2Spacing";
            // 
            // editRnfVerBar2Dim
            // 
            this.editRnfVerBar2Dim.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editRnfVerBar2Dim.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editRnfVerBar2Dim.CorrectValue = "";
            this.editRnfVerBar2Dim.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editRnfVerBar2Dim.Epsilon = 0;
            this.editRnfVerBar2Dim.InvalidCharacters = "";
            resources.ApplyResources(this.editRnfVerBar2Dim, "editRnfVerBar2Dim");
            this.editRnfVerBar2Dim.Name = "editRnfVerBar2Dim";
            this.editRnfVerBar2Dim.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DisableButSave;
            this.editRnfVerBar2Dim.RangeMax = 0;
            this.editRnfVerBar2Dim.RangeMin = 0;
            this.editRnfVerBar2Dim.RememberCorrect = false;
            this.editRnfVerBar2Dim.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Round05;
            this.editRnfVerBar2Dim.RoundingIncrement = 0.01;
            this.editRnfVerBar2Dim.Separator = ".";
            this.editRnfVerBar2Dim.Tag = "UC_SectionDim";
            // 
            // editRnfVerBar2Anchorage
            // 
            this.editRnfVerBar2Anchorage.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editRnfVerBar2Anchorage.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editRnfVerBar2Anchorage.CorrectValue = "";
            this.editRnfVerBar2Anchorage.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editRnfVerBar2Anchorage.Epsilon = 0;
            this.editRnfVerBar2Anchorage.InvalidCharacters = "";
            resources.ApplyResources(this.editRnfVerBar2Anchorage, "editRnfVerBar2Anchorage");
            this.editRnfVerBar2Anchorage.Name = "editRnfVerBar2Anchorage";
            this.editRnfVerBar2Anchorage.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DisableButSave;
            this.editRnfVerBar2Anchorage.RangeMax = 0;
            this.editRnfVerBar2Anchorage.RangeMin = 0;
            this.editRnfVerBar2Anchorage.RememberCorrect = false;
            this.editRnfVerBar2Anchorage.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Round05;
            this.editRnfVerBar2Anchorage.RoundingIncrement = 0.01;
            this.editRnfVerBar2Anchorage.Separator = ".";
            this.editRnfVerBar2Anchorage.Tag = "UC_SectionDim";
            // 
            // editRnfVerBar2Spacing
            // 
            this.editRnfVerBar2Spacing.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editRnfVerBar2Spacing.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editRnfVerBar2Spacing.CorrectValue = "";
            this.editRnfVerBar2Spacing.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editRnfVerBar2Spacing.Epsilon = 0;
            this.editRnfVerBar2Spacing.InvalidCharacters = "";
            resources.ApplyResources(this.editRnfVerBar2Spacing, "editRnfVerBar2Spacing");
            this.editRnfVerBar2Spacing.Name = "editRnfVerBar2Spacing";
            this.editRnfVerBar2Spacing.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DisableButSave;
            this.editRnfVerBar2Spacing.RangeMax = 0;
            this.editRnfVerBar2Spacing.RangeMin = 0;
            this.editRnfVerBar2Spacing.RememberCorrect = false;
            this.editRnfVerBar2Spacing.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Round05;
            this.editRnfVerBar2Spacing.RoundingIncrement = 0.01;
            this.editRnfVerBar2Spacing.Separator = ".";
            this.editRnfVerBar2Spacing.Tag = "UC_SectionDim";
            // 
            // lblRnfVerBar2Mat
            // 
            resources.ApplyResources(this.lblRnfVerBar2Mat, "lblRnfVerBar2Mat");
            this.lblRnfVerBar2Mat.Name = "lblRnfVerBar2Mat";
            // 
            // lblRnfVerBar2
            // 
            resources.ApplyResources(this.lblRnfVerBar2, "lblRnfVerBar2");
            this.lblRnfVerBar2.Name = "lblRnfVerBar2";
            // 
            // m_cboDiamRnfVerBar2Mat
            // 
            this.m_cboDiamRnfVerBar2Mat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboDiamRnfVerBar2Mat.FormattingEnabled = true;
            resources.ApplyResources(this.m_cboDiamRnfVerBar2Mat, "cboRnfVerBar2Mat");
            this.m_cboDiamRnfVerBar2Mat.Name = "cboRnfVerBar2Mat";
            this.m_cboDiamRnfVerBar2Mat.Tag = "Material";
            // 
            // m_cboRnfVerBar2
            // 
            this.m_cboRnfVerBar2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboRnfVerBar2.FormattingEnabled = true;
            resources.ApplyResources(this.m_cboRnfVerBar2, "cboRnfVerBar2");
            this.m_cboRnfVerBar2.Name = "cboRnfVerBar2";
            this.m_cboRnfVerBar2.SelectedIndexChanged += new System.EventHandler(this.OnBar2Changed);
            // 
            // grpRnfVerBar1
            // 
            resources.ApplyResources(this.grpRnfVerBar1, "grpRnfVerBar1");
            this.grpRnfVerBar1.Controls.Add(this.pictureBox1);
            this.grpRnfVerBar1.Controls.Add(this.lblRnfVerDistBarAnchorageSub);
            this.grpRnfVerBar1.Controls.Add(this.lblRnfVerDistBarAnchorageEq);
            this.grpRnfVerBar1.Controls.Add(this.lblRnfVerDistBarAnchorage);
            this.grpRnfVerBar1.Controls.Add(this.lblRnfVerBar1DimSub);
            this.grpRnfVerBar1.Controls.Add(this.lblRnfVerBar1DimEq);
            this.grpRnfVerBar1.Controls.Add(this.lblRnfVerBar1Dim);
            this.grpRnfVerBar1.Controls.Add(this.lblRnfVerBar1AnchorageSub);
            this.grpRnfVerBar1.Controls.Add(this.lblRnfVerBar1AnchorageEq);
            this.grpRnfVerBar1.Controls.Add(this.lblRnfVerBar1Anchorage);
            this.grpRnfVerBar1.Controls.Add(this.lblRnfVerBar1SpacingSub);
            this.grpRnfVerBar1.Controls.Add(this.lblRnfVerBar1SpacingEq);
            this.grpRnfVerBar1.Controls.Add(this.lblRnfVerBar1Spacing);
            this.grpRnfVerBar1.Controls.Add(this.lblRnfVerDistBarAnchorageFiMul);
            this.grpRnfVerBar1.Controls.Add(this.editRnfVerBar1Dim);
            this.grpRnfVerBar1.Controls.Add(this.editRnfVerDistBarAnchorage);
            this.grpRnfVerBar1.Controls.Add(this.chkRnfVerDistBar);
            this.grpRnfVerBar1.Controls.Add(this.editRnfVerBar1Anchorage);
            this.grpRnfVerBar1.Controls.Add(this.editRnfVerBar1Spacing);
            this.grpRnfVerBar1.Controls.Add(this.lblRnfVerBar1Mat);
            this.grpRnfVerBar1.Controls.Add(this.lblRnfVerBar1);
            this.grpRnfVerBar1.Controls.Add(this.m_cboDiamRnfVerBar1Mat);
            this.grpRnfVerBar1.Controls.Add(this.m_cboRnfVerBar1);
            this.grpRnfVerBar1.Name = "grpRnfVerBar1";
            this.grpRnfVerBar1.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::REX.DReinfRetainingWall.Resources.Images.Images.RwBallBlue();
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblRnfVerDistBarAnchorageSub
            // 
            resources.ApplyResources(this.lblRnfVerDistBarAnchorageSub, "lblRnfVerDistBarAnchorageSub");
            this.lblRnfVerDistBarAnchorageSub.Name = "lblRnfVerDistBarAnchorageSub";
            // 
            // lblRnfVerDistBarAnchorageEq
            // 
            resources.ApplyResources(this.lblRnfVerDistBarAnchorageEq, "lblRnfVerDistBarAnchorageEq");
            this.lblRnfVerDistBarAnchorageEq.Name = "lblRnfVerDistBarAnchorageEq";
            // 
            // lblRnfVerDistBarAnchorage
            // 
            resources.ApplyResources(this.lblRnfVerDistBarAnchorage, "lblRnfVerDistBarAnchorage");
            this.lblRnfVerDistBarAnchorage.Name = "lblRnfVerDistBarAnchorage";
            // 
            // lblRnfVerBar1DimSub
            // 
            resources.ApplyResources(this.lblRnfVerBar1DimSub, "lblRnfVerBar1DimSub");
            this.lblRnfVerBar1DimSub.Name = "lblRnfVerBar1DimSub";
            // 
            // lblRnfVerBar1DimEq
            // 
            resources.ApplyResources(this.lblRnfVerBar1DimEq, "lblRnfVerBar1DimEq");
            this.lblRnfVerBar1DimEq.Name = "lblRnfVerBar1DimEq";
            // 
            // lblRnfVerBar1Dim
            // 
            resources.ApplyResources(this.lblRnfVerBar1Dim, "lblRnfVerBar1Dim");
            this.lblRnfVerBar1Dim.Name = "lblRnfVerBar1Dim";
            // 
            // lblRnfVerBar1AnchorageSub
            // 
            resources.ApplyResources(this.lblRnfVerBar1AnchorageSub, "lblRnfVerBar1AnchorageSub");
            this.lblRnfVerBar1AnchorageSub.Name = "lblRnfVerBar1AnchorageSub";
            // 
            // lblRnfVerBar1AnchorageEq
            // 
            resources.ApplyResources(this.lblRnfVerBar1AnchorageEq, "lblRnfVerBar1AnchorageEq");
            this.lblRnfVerBar1AnchorageEq.Name = "lblRnfVerBar1AnchorageEq";
            // 
            // lblRnfVerBar1Anchorage
            // 
            resources.ApplyResources(this.lblRnfVerBar1Anchorage, "lblRnfVerBar1Anchorage");
            this.lblRnfVerBar1Anchorage.Name = "lblRnfVerBar1Anchorage";
            // 
            // lblRnfVerBar1SpacingSub
            // 
            resources.ApplyResources(this.lblRnfVerBar1SpacingSub, "lblRnfVerBar1SpacingSub");
            this.lblRnfVerBar1SpacingSub.Name = "lblRnfVerBar1SpacingSub";
            // 
            // lblRnfVerBar1SpacingEq
            // 
            resources.ApplyResources(this.lblRnfVerBar1SpacingEq, "lblRnfVerBar1SpacingEq");
            this.lblRnfVerBar1SpacingEq.Name = "lblRnfVerBar1SpacingEq";
            // 
            // lblRnfVerBar1Spacing
            // 
            resources.ApplyResources(this.lblRnfVerBar1Spacing, "lblRnfVerBar1Spacing");
            this.lblRnfVerBar1Spacing.Name = "lblRnfVerBar1Spacing";
            // 
            // lblRnfVerDistBarAnchorageFiMul
            // 
            resources.ApplyResources(this.lblRnfVerDistBarAnchorageFiMul, "lblRnfVerDistBarAnchorageFiMul");
            this.lblRnfVerDistBarAnchorageFiMul.Name = "lblRnfVerDistBarAnchorageFiMul";
            // 
            // editRnfVerBar1Dim
            // 
            this.editRnfVerBar1Dim.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editRnfVerBar1Dim.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editRnfVerBar1Dim.CorrectValue = "";
            this.editRnfVerBar1Dim.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editRnfVerBar1Dim.Epsilon = 0;
            this.editRnfVerBar1Dim.InvalidCharacters = "";
            resources.ApplyResources(this.editRnfVerBar1Dim, "editRnfVerBar1Dim");
            this.editRnfVerBar1Dim.Name = "editRnfVerBar1Dim";
            this.editRnfVerBar1Dim.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DisableButSave;
            this.editRnfVerBar1Dim.RangeMax = 0;
            this.editRnfVerBar1Dim.RangeMin = 0;
            this.editRnfVerBar1Dim.RememberCorrect = false;
            this.editRnfVerBar1Dim.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Round05;
            this.editRnfVerBar1Dim.RoundingIncrement = 0.01;
            this.editRnfVerBar1Dim.Separator = ".";
            this.editRnfVerBar1Dim.Tag = "UC_SectionDim";
            // 
            // editRnfVerDistBarAnchorage
            // 
            this.editRnfVerDistBarAnchorage.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editRnfVerDistBarAnchorage.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editRnfVerDistBarAnchorage.CorrectValue = "";
            this.editRnfVerDistBarAnchorage.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editRnfVerDistBarAnchorage.Epsilon = 0;
            this.editRnfVerDistBarAnchorage.InvalidCharacters = "";
            resources.ApplyResources(this.editRnfVerDistBarAnchorage, "editRnfVerDistBarAnchorage");
            this.editRnfVerDistBarAnchorage.Name = "editRnfVerDistBarAnchorage";
            this.editRnfVerDistBarAnchorage.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DisableButSave;
            this.editRnfVerDistBarAnchorage.RangeMax = 0;
            this.editRnfVerDistBarAnchorage.RangeMin = 0;
            this.editRnfVerDistBarAnchorage.RememberCorrect = false;
            this.editRnfVerDistBarAnchorage.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Round05;
            this.editRnfVerDistBarAnchorage.RoundingIncrement = 0.01;
            this.editRnfVerDistBarAnchorage.Separator = ".";
            this.editRnfVerDistBarAnchorage.Tag = "UC_Number";
            // 
            // chkRnfVerDistBar
            // 
            resources.ApplyResources(this.chkRnfVerDistBar, "chkRnfVerDistBar");
            this.chkRnfVerDistBar.Checked = true;
            this.chkRnfVerDistBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRnfVerDistBar.Name = "chkRnfVerDistBar";
            this.chkRnfVerDistBar.UseVisualStyleBackColor = true;
            this.chkRnfVerDistBar.CheckedChanged += new System.EventHandler(this.OnDistBarChanged);
            // 
            // editRnfVerBar1Anchorage
            // 
            this.editRnfVerBar1Anchorage.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editRnfVerBar1Anchorage.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editRnfVerBar1Anchorage.CorrectValue = "";
            this.editRnfVerBar1Anchorage.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editRnfVerBar1Anchorage.Epsilon = 0;
            this.editRnfVerBar1Anchorage.InvalidCharacters = "";
            resources.ApplyResources(this.editRnfVerBar1Anchorage, "editRnfVerBar1Anchorage");
            this.editRnfVerBar1Anchorage.Name = "editRnfVerBar1Anchorage";
            this.editRnfVerBar1Anchorage.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DisableButSave;
            this.editRnfVerBar1Anchorage.RangeMax = 0;
            this.editRnfVerBar1Anchorage.RangeMin = 0;
            this.editRnfVerBar1Anchorage.RememberCorrect = false;
            this.editRnfVerBar1Anchorage.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Round05;
            this.editRnfVerBar1Anchorage.RoundingIncrement = 0.01;
            this.editRnfVerBar1Anchorage.Separator = ".";
            this.editRnfVerBar1Anchorage.Tag = "UC_SectionDim";
            // 
            // editRnfVerBar1Spacing
            // 
            this.editRnfVerBar1Spacing.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editRnfVerBar1Spacing.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editRnfVerBar1Spacing.CorrectValue = "";
            this.editRnfVerBar1Spacing.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.Number;
            this.editRnfVerBar1Spacing.Epsilon = 0;
            this.editRnfVerBar1Spacing.InvalidCharacters = "";
            resources.ApplyResources(this.editRnfVerBar1Spacing, "editRnfVerBar1Spacing");
            this.editRnfVerBar1Spacing.Name = "editRnfVerBar1Spacing";
            this.editRnfVerBar1Spacing.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DisableButSave;
            this.editRnfVerBar1Spacing.RangeMax = 0;
            this.editRnfVerBar1Spacing.RangeMin = 0;
            this.editRnfVerBar1Spacing.RememberCorrect = false;
            this.editRnfVerBar1Spacing.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Round05;
            this.editRnfVerBar1Spacing.RoundingIncrement = 0.01;
            this.editRnfVerBar1Spacing.Separator = ".";
            this.editRnfVerBar1Spacing.Tag = "UC_SectionDim";
            // 
            // lblRnfVerBar1Mat
            // 
            resources.ApplyResources(this.lblRnfVerBar1Mat, "lblRnfVerBar1Mat");
            this.lblRnfVerBar1Mat.Name = "lblRnfVerBar1Mat";
            // 
            // lblRnfVerBar1
            // 
            resources.ApplyResources(this.lblRnfVerBar1, "lblRnfVerBar1");
            this.lblRnfVerBar1.Name = "lblRnfVerBar1";
            // 
            // m_cboDiamRnfVerBar1Mat
            // 
            this.m_cboDiamRnfVerBar1Mat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboDiamRnfVerBar1Mat.FormattingEnabled = true;
            resources.ApplyResources(this.m_cboDiamRnfVerBar1Mat, "cboRnfVerBar1Mat");
            this.m_cboDiamRnfVerBar1Mat.Name = "cboRnfVerBar1Mat";
            this.m_cboDiamRnfVerBar1Mat.Tag = "Material";
            // 
            // m_cboRnfVerBar1
            // 
            this.m_cboRnfVerBar1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboRnfVerBar1.FormattingEnabled = true;
            resources.ApplyResources(this.m_cboRnfVerBar1, "cboRnfVerBar1");
            this.m_cboRnfVerBar1.Name = "cboRnfVerBar1";
            this.m_cboRnfVerBar1.SelectedIndexChanged += new System.EventHandler(this.OnBar1Changed);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpRnfVerBar3);
            this.Controls.Add(this.grpRnfVerBar2);
            this.Controls.Add(this.grpRnfVerBar1);
            this.Controls.Add(this.grpRnfVer);
            this.Controls.Add(this.picRnfVer);
            this.Name = "UserControlRnf1";
            this.grpRnfVer.ResumeLayout(false);
            this.grpRnfVer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRnfVer)).EndInit();
            this.grpRnfVerBar3.ResumeLayout(false);
            this.grpRnfVerBar3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.grpRnfVerBar2.ResumeLayout(false);
            this.grpRnfVerBar2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.grpRnfVerBar1.ResumeLayout(false);
            this.grpRnfVerBar1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private IContainer components;
		private PictureBox picRnfVer;
		private GroupBox grpRnfVer;
		/// <summary>
		/// Lists the three layouts as images. Its items are rebuilt from ilstBarType or
		/// ilstBarAndFabricType whenever the bar kind changes.
		/// </summary>
		private ImageComboBox m_cboimgRnfVerType;
		private Label lblRnfVerType;
		private ImageList ilstBarType;
		/// <summary>
		/// Cover input for both modes. In text mode its EditBox part carries the value, otherwise
		/// the combo itself does.
		/// </summary>
		private Autodesk.REX.Controls.REXComboBox m_cboRnfVer;
		private Label lblRnfVerCover;
		private RadioButton rdoBarAndFabric;
		private RadioButton rdoBar;
		private ImageList ilstBarAndFabricType;
		private Label lblRnfVerCoverDesc;
		private GroupBox grpRnfVerBar3;
		private PictureBox pictureBox5;
		private Label lblRnfVerBar3DimSub;
		private Label lblRnfVerBar3DimEq;
		private Label lblRnfVerBar3Dim;
		private Label lblRnfVerBar3AnchorageSub;
		private Label lblRnfVerBar3AnchorageEq;
		private Label lblRnfVerBar3Anchorage;
		private Label lblRnfVerBar3SpacingSub;
		private Label lblRnfVerBar3SpacingEq;
		private Label lblRnfVerBar3Spacing;
		private EditBox editRnfVerBar3Dim;
		private EditBox editRnfVerBar3Anchorage;
		private EditBox editRnfVerBar3Spacing;
		private Label lblRnfVerBar3Mat;
		private Label label11;
		private ComboBox m_cboDiamRnfVerBar3Mat;
		private ComboBox m_cboRnfVerBar3;
		private GroupBox grpRnfVerBar2;
		private PictureBox pictureBox4;
		private Label lblRnfVerBar2DimSub;
		private Label lblRnfVerBar2DimEq;
		private Label lblRnfVerBar2Dim;
		private Label lblRnfVerBar2AnchorageSub;
		private Label lblRnfVerBar2AnchorageEq;
		private Label lblRnfVerBar2Anchorage;
		private Label lblRnfVerBar2SpacingSub;
		private Label lblRnfVerBar2SpacingEq;
		private Label lblRnfVerBar2Spacing;
		private EditBox editRnfVerBar2Dim;
		private EditBox editRnfVerBar2Anchorage;
		private EditBox editRnfVerBar2Spacing;
		private Label lblRnfVerBar2Mat;
		private Label lblRnfVerBar2;
		private ComboBox m_cboDiamRnfVerBar2Mat;
		private ComboBox m_cboRnfVerBar2;
		private GroupBox grpRnfVerBar1;
		private PictureBox pictureBox1;
		private Label lblRnfVerDistBarAnchorageSub;
		private Label lblRnfVerDistBarAnchorageEq;
		private Label lblRnfVerDistBarAnchorage;
		private Label lblRnfVerBar1DimSub;
		private Label lblRnfVerBar1DimEq;
		private Label lblRnfVerBar1Dim;
		private Label lblRnfVerBar1AnchorageSub;
		private Label lblRnfVerBar1AnchorageEq;
		private Label lblRnfVerBar1Anchorage;
		private Label lblRnfVerBar1SpacingSub;
		private Label lblRnfVerBar1SpacingEq;
		private Label lblRnfVerBar1Spacing;
		private Label lblRnfVerDistBarAnchorageFiMul;
		private EditBox editRnfVerBar1Dim;
		private EditBox editRnfVerDistBarAnchorage;
		/// <summary>
		/// Starts checked from the designer until LoadSettings applies FrontHooked.
		/// </summary>
		private CheckBox chkRnfVerDistBar;
		private EditBox editRnfVerBar1Anchorage;
		private EditBox editRnfVerBar1Spacing;
		private Label lblRnfVerBar1Mat;
		private Label lblRnfVerBar1;
		/// <summary>
		/// Display-only steel name for the front bar, tagged "Material" so that SetControlState
		/// never enables it.
		/// </summary>
		private ComboBox m_cboDiamRnfVerBar1Mat;
		private ComboBox m_cboRnfVerBar1;
	}
}
