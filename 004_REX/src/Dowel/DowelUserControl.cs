/*
 * Edits the dowel settings of a spread footing: bar size, bend shape, two hooks, a placement
 * layout, bar count and layer, two count/length pairs and the edge cover, all kept in the
 * extension's SpreadRebarParams. LoadData must run first. It builds the unit binder, fills the
 * combos from the bar catalog, selects the stored entries and only then sets isLoaded, which
 * several handlers check so that loading does not push changes outward. While the page is open,
 * handlers keep the chosen bar, shape, hooks and cover in fields, and SaveData writes those fields
 * and the control values back. The cover box and the enable check box also make the dowels page
 * recalculate spacing and redraw its footing image.
 */
using Autodesk.REX.Common;
using Autodesk.REX.Controls;
using Autodesk.REX.Controls.CREXEditbox;
using Autodesk.REX.Controls.Common;
using BarControls;
using RebarShapes;
using UnitBinding;
using Editors;
using FootingSpreadReinforcement;
using Geometry;
using ImageComboLib;
using Measures;
using REX.Common;
using REX.Common.Engine.Controls;
using am;
using SpreadFootingRebar;
using StirrupUi;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dowel
{
    /// <summary>
    /// Extension page that edits the dowel settings. Its fields mirror the current choices between
    /// LoadData and SaveData.
    /// </summary>
    internal class DowelUserControl : REXExtensionControl
    {
        /// <summary>
        /// False while LoadData, ResetShape's callers or ApplyValues change controls from code.
        /// OnCoverSelected, OnCoverTextChanged, OnEnabledChanged and the image refresh in
        /// OnShapeImageChanged do their outward work only when it is true.
        /// </summary>
        private bool isLoaded;

        /// <summary>
        /// Set by UpdateShapeFlag when layout 2 is chosen, and cleared again only once loading has
        /// finished.
        /// </summary>
        private bool lastShapeSelected;

        /// <summary>
        /// Index of the chosen layout image in comboBoxImage1. It is saved as PositionIndex and
        /// drives UpdatePicture and the secondary-hook panel.
        /// </summary>
        private int shapeIndex;

        /// <summary>
        /// Last bar size picked in comboBox1. Clearing the combo does not reset it, because
        /// OnBarChanged ignores index -1.
        /// </summary>
        private BarSize selectedBar;

        /// <summary>
        /// Last bend shape picked in comboBox3. It is kept through a cleared combo, so OnBarChanged
        /// can reselect it after the shape list is refilled.
        /// </summary>
        private BarBendShape selectedShape;

        /// <summary>
        /// Hook chosen in comboBox4. It survives a cleared selection for the same reason as
        /// selectedBar.
        /// </summary>
        private PolarVector primaryHook;

        /// <summary>
        /// Hook chosen in comboBox5. It is kept while panel1 is disabled for layout 2, so it can be
        /// reselected later.
        /// </summary>
        private PolarVector secondaryHook;

        /// <summary>
        /// Cover in use: either a catalog entry picked from editBox7's list, or an unnamed distance
        /// built from typed text. It stays null until one of these happens, unless LoadData
        /// restored it.
        /// </summary>
        private NamedDistance cover;

        /// <summary>
        /// True for the Structural product. editBox7 then works as a plain unit text box instead of
        /// a list of catalog cover entries.
        /// </summary>
        private bool isTextBoxMode;

        /// <summary>
        /// Footing data from the extension. It holds both the SpreadRebarParams being edited and
        /// the geometry that decides the column type.
        /// </summary>
        private SpreadFootingData data;

        /// <summary>
        /// Links the four count/length edit boxes, a hidden cover box and the diameter box to names
        /// used in GetValue/SetValue. It is created anew on each LoadData.
        /// </summary>
        private EditUnitBinder binder;

        private IContainer components;

        private PictureBox pictureBox1;

        private GroupBox groupBox2;

        private Label label31;

        /// <summary>
        /// Primary hook list, filled from the catalog's hook entries.
        /// </summary>
        private BarComboBox comboBox4;

        private Label label27;

        /// <summary>
        /// Bend shapes of the bar selected in comboBox1, refilled by FillShapeCombo whenever the
        /// bar changes.
        /// </summary>
        private BarComboBox comboBox3;

        private Label label26;

        private Label label6;

        /// <summary>
        /// Bar size list, filled from the catalog's bar entries.
        /// </summary>
        private BarComboBox comboBox1;

        /// <summary>
        /// Owner-drawn list of layout pictures from imageList1. Its SelectedIndex becomes
        /// shapeIndex.
        /// </summary>
        private ImageComboBox comboBoxImage1;

        private Label label5;

        /// <summary>
        /// Secondary hook list. It sits in panel1, so it is disabled together with its label when
        /// the layout is 2.
        /// </summary>
        private BarComboBox comboBox5;

        private Label label20;

        private Label label19;

        private Label label18;

        private GroupBox groupBox3;

        private Label label10;

        private Label label9;

        private Label label8;

        private Label label1;

        private Label label11;

        private GroupBox groupBox1;

        private Label label2;

        private Label label7;

        private Label label4;

        private Label label3;

        private Label label12;

        private ImageList imageList1;

        /// <summary>
        /// Master switch for the dowels. Unchecking it greys the page, clears the visible
        /// selections and changes what ApplyValues writes to the cover box.
        /// </summary>
        private CheckBox checkBox1;

        private GroupBox groupBox4;

        private Label label15;

        /// <summary>
        /// Layer index, limited to 0..50 by the designer settings. Hidden for circular columns.
        /// </summary>
        private NumericUpDown numericUpDown2;

        /// <summary>
        /// Holds BarCount for non-circular columns and SpacingUnits for circular ones, with a
        /// minimum of 2 or 4 set by UpdateCountControls.
        /// </summary>
        private NumericUpDown numericUpDown1;

        private Label label23;

        private Label label22;

        private Label label21;

        private Label label16;

        private Label label28;

        private Label label24;

        private EditBox editBox4;

        private EditBox editBox3;

        private EditBox editBox5;

        private EditBox editBox6;

        /// <summary>
        /// Cover input. It is a combo of catalog cover entries, or a text box when TextBoxMode is
        /// on, so code reads it through either the combo or its inner EditBox.
        /// </summary>
        private REXComboBox editBox7;

        /// <summary>
        /// Read-only display of the selected bar's diameter, bound to "fi". Its UC_SectionDiam tag
        /// keeps EnableControls from enabling it.
        /// </summary>
        private EditBox editBox1;

        /// <summary>
        /// Container for comboBox5 and its label, so the secondary hook can be enabled or disabled
        /// as one group.
        /// </summary>
        private Panel panel1;

        /// <summary>
        /// Builds the designer layout, then styles editBox7's inner text box. This styling only
        /// shows when LoadData turns text-box mode on.
        /// </summary>
        public DowelUserControl(REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
            ((TextBox)editBox7.EditBox).TextAlign = HorizontalAlignment.Right;
            editBox7.EditBox.ColorBackgroundDisabled = SystemColors.Control;
            editBox7.EditBox.ColorBackgroundStandard = SystemColors.Window;
        }

        /// <summary>
        /// Hands this control to the Dispatcher together with the extension. The cast requires the
        /// owning extension to be a FootingSpreadExtension.
        /// </summary>
        public void RegisterControl()
        {
            Dispatcher.Register((FootingSpreadExtension)ThisExtension, this);
        }

        /// <summary>
        /// Reloads every control from SpreadRebarParams. The order matters: binder and cover box
        /// first, then the combos and their selections, then the stored lengths, and only at the
        /// end the binder handlers and isLoaded.
        /// </summary>
        public void LoadData()
        {
            isLoaded = false;
            lastShapeSelected = false;
            FootingSpreadExtension extension = (FootingSpreadExtension)ThisExtension;
            data = extension.ExtensionData();
            // The 6 equals the number of names registered below: numLenf, Lenf, numLenc, Lenc,
            // cover and fi.
            binder = new EditUnitBinder(extension, 6, extension.ThisApplication.Context2.Product.Type);
            SpreadFootingData.SpreadRebarParams analyzeDataFoundation = data.SpreadParams;
            // The binder handlers switch on an index and pair 0 with numLenf, 1 with Lenf, 2 with
            // numLenc and 3 with Lenc. This matches the order of these four registrations.
            binder.Register(editBox3, "numLenf");
            binder.Register(editBox4, "Lenf");
            binder.Register(editBox5, "numLenc");
            binder.Register(editBox6, "Lenc");
            // "cover" is bound to an edit box that is never added to the page. editBox7 is instead
            // wired directly to DFM below.
            EditBox eb = new EditBox();
            binder.Register(eb, "cover");
            // Structural mode works on editBox7's inner text box, while the other mode works on
            // the combo itself. Both get the same unit and limits: the maximum comes from
            // MaxEdgeDistance and the minimum from data.MinDistance.
            if (extension.ThisApplication.Context2.Product.Type == REXInterfaceType.Structural)
            {
                isTextBoxMode = true;
                editBox7.TextBoxMode = true;
                ((Control)(object)editBox7).Size = new Size(85, 21);
                ThisExtension.DFM.AddUnitObject(editBox7.EditBox, REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                ThisExtension.DFM.SetBaseMaxValue(editBox7.EditBox, true, analyzeDataFoundation.MaxEdgeDistance());
                ThisExtension.DFM.SetBaseMinValue(editBox7.EditBox, true, data.MinDistance);
            }
            else
            {
                editBox7.TextBoxMode = false;
                ((Control)(object)editBox7).Size = new Size(132, 21);
                ThisExtension.DFM.AddUnitObject(editBox7, REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                ThisExtension.DFM.SetBaseMaxValue(editBox7, true, analyzeDataFoundation.MaxEdgeDistance());
                ThisExtension.DFM.SetBaseMinValue(editBox7, true, data.MinDistance);
            }
            binder.Register(editBox1, "fi");
            // Negative counts and lengths are rejected. Zero stays allowed.
            binder.SetMinValue("numLenf", true, 0.0);
            binder.SetMinValue("Lenf", true, 0.0);
            binder.SetMinValue("numLenc", true, 0.0);
            binder.SetMinValue("Lenc", true, 0.0);
            // FillCombos must come before the clamp below, because the number of layout items
            // depends on the column type.
            FillCombos();
            shapeIndex = analyzeDataFoundation.PositionIndex;
            // Clamps a stored layout that is not available now. For example, a stored 2 for a
            // circular column, where only item 0 exists, becomes 0. The corrected value is written
            // back at once.
            if (shapeIndex >= comboBoxImage1.Items.Count || shapeIndex < 0)
            {
                shapeIndex = 0;
            }
            analyzeDataFoundation.PositionIndex = shapeIndex;
            selectedBar = analyzeDataFoundation.SelectedBarEntry;
            selectedShape = analyzeDataFoundation.BarInstance;
            primaryHook = analyzeDataFoundation.PrimaryHook;
            secondaryHook = analyzeDataFoundation.SecondaryHook;
            cover = analyzeDataFoundation.CoverEntry;
            // FillCombos disabled comboBox3, so the shape list is usable only in Structural mode.
            comboBox3.Enabled = extension.ThisApplication.Context2.Product.Type == REXInterfaceType.Structural;
            if (comboBox1.Items.Count > 0)
            {
                // Selecting the bar fires OnBarChanged, which fills the shape list and reselects
                // selectedShape. This is why selectedShape is read before this call.
                comboBox1.SelectItem(selectedBar);
            }
            if (comboBox4.Items.Count > 0)
            {
                comboBox4.SelectItem(primaryHook);
            }
            if (comboBox5.Items.Count > 0)
            {
                comboBox5.SelectItem(secondaryHook);
            }
            if (comboBoxImage1.Items.Count > 0)
            {
                comboBoxImage1.SelectedIndex = shapeIndex;
            }
            // Text-box mode shows the stored edge distance directly. In list mode the stored cover
            // entry is tried first, and the raw distance is written only when FillCoverCombo
            // reports failure.
            if (isTextBoxMode)
            {
                ThisExtension.DFM.SetDataBase(editBox7.EditBox, analyzeDataFoundation.EdgeDistance);
            }
            else if (!data.FillCoverCombo(editBox7, data.BarCatalog.CoverEntries(), analyzeDataFoundation.CoverEntry))
            {
                ThisExtension.DFM.SetDataBase(editBox7, analyzeDataFoundation.EdgeDistance);
            }
            // These stored values overwrite any lengths that OnBarChanged recomputed during the
            // selections above. The binder handlers are not attached yet, so these four calls do
            // not recalculate each other.
            binder.SetValue("numLenf", analyzeDataFoundation.SpacingAcross);
            binder.SetValue("Lenf", analyzeDataFoundation.LengthAcross);
            binder.SetValue("numLenc", analyzeDataFoundation.SpacingAlong);
            binder.SetValue("Lenc", analyzeDataFoundation.LengthAlong);
            UpdateCountControls();
            // Forcing true first means a stored false is always a real change, so OnEnabledChanged
            // runs and greys the page. isLoaded is still false here, so that handler skips
            // ApplyValues and the spacing recalculation.
            checkBox1.Checked = true;
            checkBox1.Checked = analyzeDataFoundation.IsFullLength;
            // The handlers are attached only now, so every reload adds one more subscription to
            // the new binder, never to an old one.
            binder.ValueChanged += new EditUnitBinder.BinderValueHandler(OnBinderValueChanged);
            binder.EditFinished += new EditUnitBinder.BinderFinishedHandler(OnBinderFinished);
            isLoaded = true;
        }

        /// <summary>
        /// Adapts the count group to the column type. A circular column uses a count of at least 4,
        /// labelled "n", and hides the layer controls. Other columns use a bar count of at least 2,
        /// labelled "b". Stored values must lie between the minimum and the designer maximum of 50,
        /// because NumericUpDown rejects values outside Minimum..Maximum.
        /// </summary>
        private void UpdateCountControls()
        {
            SpreadFootingData.SpreadRebarParams analyzeDataFoundation = data.SpreadParams;
            bool flag = IsCircularColumn();
            numericUpDown1.Minimum = (decimal)((flag ? 4 : 2));
            numericUpDown2.Minimum = new decimal(0);
            numericUpDown1.Value = (decimal)((flag ? analyzeDataFoundation.SpacingUnits : analyzeDataFoundation.BarCount));
            numericUpDown2.Value = (decimal)analyzeDataFoundation.LayerIndex;
            label10.Text = (flag ? "n" : "b");
            label9.Visible = !flag;
            label11.Visible = !flag;
            label12.Visible = !flag;
            numericUpDown2.Visible = !flag;
        }

        /// <summary>
        /// Writes the page back into SpreadRebarParams. It does nothing before LoadData has created
        /// data and binder. The name lookups below call methods on selectedBar, selectedShape and
        /// both hooks, so all four must be set.
        /// </summary>
        public void SaveData()
        {
            if (data != null && binder != null)
            {
                SpreadFootingData.SpreadRebarParams analyzeDataFoundation = data.SpreadParams;
                analyzeDataFoundation.PositionIndex = shapeIndex;
                analyzeDataFoundation.BarIndex = GetBarIndex();
                analyzeDataFoundation.InstanceIndex = GetShapeIndex();
                analyzeDataFoundation.PrimaryHookIndex = GetPrimaryHookIndex();
                analyzeDataFoundation.SecondaryHookIndex = GetSecondaryHookIndex();
                analyzeDataFoundation.LayoutMode = GetSelectedIndex();
                analyzeDataFoundation.PrimaryHook = primaryHook;
                analyzeDataFoundation.SecondaryHook = secondaryHook;
                analyzeDataFoundation.SelectedBarEntry = selectedBar;
                analyzeDataFoundation.BarInstance = selectedShape;
                analyzeDataFoundation.BarName = selectedBar.GetName();
                analyzeDataFoundation.InstanceName = selectedShape.GetDefinition().GetName();
                analyzeDataFoundation.PrimaryHookName = primaryHook.GetName();
                analyzeDataFoundation.SecondaryHookName = secondaryHook.GetName();
                analyzeDataFoundation.IsFullLength = checkBox1.Checked;
                // The same up-down control is stored in a different field depending on the column
                // type, matching the switch in UpdateCountControls.
                if (IsCircularColumn())
                {
                    analyzeDataFoundation.SpacingUnits = (int)numericUpDown1.Value;
                }
                else
                {
                    analyzeDataFoundation.BarCount = (int)numericUpDown1.Value;
                }
                analyzeDataFoundation.LayerIndex = (int)numericUpDown2.Value;
                // The count boxes hold doubles and are truncated here, so 42.7 is saved as 42.
                analyzeDataFoundation.SpacingAcross = (int)binder.GetValue("numLenf");
                analyzeDataFoundation.LengthAcross = binder.GetValue("Lenf");
                analyzeDataFoundation.SpacingAlong = (int)binder.GetValue("numLenc");
                analyzeDataFoundation.LengthAlong = binder.GetValue("Lenc");
                // In list mode with no cover chosen, EdgeDistance keeps its previous value.
                if (isTextBoxMode)
                {
                    analyzeDataFoundation.EdgeDistance = ThisExtension.DFM.GetDataBase(editBox7.EditBox);
                }
                else if (cover != null)
                {
                    analyzeDataFoundation.EdgeDistance = cover.Distance;
                }
                analyzeDataFoundation.CoverEntry = cover;
                analyzeDataFoundation.CoverIndex = GetCoverIndex();
                // Only catalog or typed covers in list mode have a name worth saving. In text-box
                // mode the cover is an unnamed distance.
                if (!isTextBoxMode && cover != null)
                {
                    analyzeDataFoundation.CoverName = cover.GetName();
                }
            }
        }

        /// <summary>
        /// Position of the hook in the catalog's hook list. Both hook fields are looked up the same
        /// way.
        /// </summary>
        private int GetPrimaryHookIndex()
        {
            return data.BarCatalog.IndexOfHookEntry(primaryHook);
        }

        private int GetSecondaryHookIndex()
        {
            return data.BarCatalog.IndexOfHookEntry(secondaryHook);
        }

        private int GetBarIndex()
        {
            return data.BarCatalog.IndexOfBarEntry(selectedBar);
        }

        /// <summary>
        /// The shape index is relative to the selected bar's own shape list, not to a catalog-wide
        /// list.
        /// </summary>
        private int GetShapeIndex()
        {
            return selectedBar.IndexOfShape(selectedShape);
        }

        private int GetCoverIndex()
        {
            return data.BarCatalog.IndexOfCoverEntry(cover);
        }

        /// <summary>
        /// Sets the cover to the dowels page's selected value plus the diameter of the bar at that
        /// page's section index. For example, 0.04 + 0.016 gives 0.056. The box is updated only
        /// while dowels are enabled, but the computed value goes into EdgeDistance whenever it is
        /// positive.
        /// </summary>
        public void ApplyValues()
        {
            StirrupPanel stirrupPanel = ((FootingSpreadExtension)ThisExtension).DowelsPage();
            BarSize bar = data.BarCatalog.GetBarEntryAt(stirrupPanel.GetSectionIndex());
            double num = stirrupPanel.GetSelectedValue() + bar.GetDiameter();
            if (IsEnabled())
            {
                if (isTextBoxMode)
                {
                    ThisExtension.DFM.SetDataBase(editBox7.EditBox, num);
                }
                else if (!data.IsComboValueSelected(editBox7, data.BarCatalog.CoverEntries(), num))
                {
                    isLoaded = false;
                    ((ListControl)(object)editBox7).SelectedIndex = -1;
                    isLoaded = true;
                    ThisExtension.DFM.SetDataBase(editBox7, num);
                }
            }
            if (num > 0.0)
            {
                data.SpreadParams.EdgeDistance = num;
            }
        }

        public void RequestPreviewUpdate()
        {
            UpdatePreview();
        }

        /// <summary>
        /// Rebuilds the layout choices after the footing geometry changes, because a circular
        /// column offers only one layout. It then resets to layout 0 and redraws. It does nothing
        /// before LoadData has finished.
        /// </summary>
        public void ResetShape()
        {
            if (isLoaded)
            {
                FillShapeImages();
                UpdateCountControls();
                shapeIndex = 0;
                if (comboBoxImage1.Items.Count > 0)
                {
                    comboBoxImage1.SelectedIndex = shapeIndex;
                }
                UpdatePreview();
            }
        }

        private void UpdatePreview()
        {
            UpdatePicture();
        }

        /// <summary>
        /// Loads the three layout pictures and adds one combo item per picture index. A circular
        /// column gets only item 0, which is why stored layout indexes are clamped elsewhere.
        /// </summary>
        private void FillShapeImages()
        {
            imageList1.Images.Clear();
            imageList1.Images.Add(REX.DReinfFootingSpread.Resources.Images.Images.ComboDowel1);
            imageList1.Images.Add(REX.DReinfFootingSpread.Resources.Images.Images.ComboDowel2);
            imageList1.Images.Add(REX.DReinfFootingSpread.Resources.Images.Images.ComboDowel3);
            comboBoxImage1.Items.Clear();
            comboBoxImage1.SetImageList(imageList1);
            comboBoxImage1.Items.Add(new ImageComboItem(0));
            if (data.FootingGeometry.typeColumn != REX.DReinfFootingSpread.TypeColumn.CIRCLE)
            {
                comboBoxImage1.Items.Add(new ImageComboItem(1));
                comboBoxImage1.Items.Add(new ImageComboItem(2));
            }
        }

        /// <summary>
        /// Clears and refills every catalog-driven list. It disables the diameter box and the shape
        /// list, and LoadData re-enables the shape list for Structural mode. Both hook combos share
        /// the same hook collection.
        /// </summary>
        private void FillCombos()
        {
            FillShapeImages();
            comboBox1.Items.Clear();
            comboBox3.Items.Clear();
            comboBox4.Items.Clear();
            comboBox5.Items.Clear();
            editBox1.Enabled = false;
            comboBox3.Enabled = false;
            comboBox3.BackColor = SystemColors.Window;
            var readOnlyCollection = data.BarCatalog.HookEntries();
            comboBox4.FillHooks(readOnlyCollection);
            comboBox5.FillHooks(readOnlyCollection);
            var readOnlyCollection2 = data.BarCatalog.BarEntries();
            comboBox1.FillBars(readOnlyCollection2);
        }

        /// <summary>
        /// Picks the preview from the footing type, the column type and the chosen layout.
        /// Rectangle footings without a column, or with a circular or other column, and circular
        /// columns on the other footings use one picture for every layout. With no layout selected
        /// (-1), or with a combination not listed, the current picture is left unchanged.
        /// </summary>
        private void UpdatePicture()
        {
            REX.DReinfFootingSpread.DataGeometry dataGeometry = data.FootingGeometry;
            if (dataGeometry.typeFooting == REX.DReinfFootingSpread.TypeFooting.RECTANGLE && dataGeometry.typeColumn == REX.DReinfFootingSpread.TypeColumn.NULL)
            {
                pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelReinf2;
            }
            else if (dataGeometry.typeFooting == REX.DReinfFootingSpread.TypeFooting.RECTANGLE && dataGeometry.typeColumn == REX.DReinfFootingSpread.TypeColumn.CIRCLE)
            {
                pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelCircle2;
            }
            else if (dataGeometry.typeFooting == REX.DReinfFootingSpread.TypeFooting.RECTANGLE && dataGeometry.typeColumn == REX.DReinfFootingSpread.TypeColumn.RECTANGLE)
            {
                if (comboBoxImage1.SelectedIndex == 0)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelRect21;
                }
                else if (comboBoxImage1.SelectedIndex == 1)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelRect22;
                }
                else if (comboBoxImage1.SelectedIndex == 2)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelRect23;
                }
            }
            else if (dataGeometry.typeFooting == REX.DReinfFootingSpread.TypeFooting.RECTANGLE && dataGeometry.typeColumn == REX.DReinfFootingSpread.TypeColumn.OTHER)
            {
                pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelSteel2;
            }
            else if (dataGeometry.typeFooting == REX.DReinfFootingSpread.TypeFooting.T_SECTION && dataGeometry.typeColumn == REX.DReinfFootingSpread.TypeColumn.NULL)
            {
                if (comboBoxImage1.SelectedIndex == 0)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelReinf11;
                }
                else if (comboBoxImage1.SelectedIndex == 1)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelReinf12;
                }
                else if (comboBoxImage1.SelectedIndex == 2)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelReinf13;
                }
            }
            else if (dataGeometry.typeFooting == REX.DReinfFootingSpread.TypeFooting.T_SECTION && dataGeometry.typeColumn == REX.DReinfFootingSpread.TypeColumn.CIRCLE)
            {
                pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelCircle1;
            }
            else if (dataGeometry.typeFooting == REX.DReinfFootingSpread.TypeFooting.T_SECTION && dataGeometry.typeColumn == REX.DReinfFootingSpread.TypeColumn.RECTANGLE)
            {
                if (comboBoxImage1.SelectedIndex == 0)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelRect11;
                }
                else if (comboBoxImage1.SelectedIndex == 1)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelRect12;
                }
                else if (comboBoxImage1.SelectedIndex == 2)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelRect13;
                }
            }
            else if (dataGeometry.typeFooting == REX.DReinfFootingSpread.TypeFooting.T_SECTION && dataGeometry.typeColumn == REX.DReinfFootingSpread.TypeColumn.OTHER)
            {
                if (comboBoxImage1.SelectedIndex == 0)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelSteel11;
                }
                else if (comboBoxImage1.SelectedIndex == 1)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelSteel12;
                }
                else if (comboBoxImage1.SelectedIndex == 2)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelSteel13;
                }
            }
            else if (dataGeometry.typeFooting == REX.DReinfFootingSpread.TypeFooting.TRAPEZOID && dataGeometry.typeColumn == REX.DReinfFootingSpread.TypeColumn.NULL)
            {
                if (comboBoxImage1.SelectedIndex == 0)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelReinf31;
                }
                else if (comboBoxImage1.SelectedIndex == 1)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelReinf32;
                }
                else if (comboBoxImage1.SelectedIndex == 2)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelReinf33;
                }
            }
            else if (dataGeometry.typeFooting == REX.DReinfFootingSpread.TypeFooting.TRAPEZOID && dataGeometry.typeColumn == REX.DReinfFootingSpread.TypeColumn.CIRCLE)
            {
                pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelCircle3;
            }
            else if (dataGeometry.typeFooting == REX.DReinfFootingSpread.TypeFooting.TRAPEZOID && dataGeometry.typeColumn == REX.DReinfFootingSpread.TypeColumn.RECTANGLE)
            {
                if (comboBoxImage1.SelectedIndex == 0)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelRect31;
                }
                else if (comboBoxImage1.SelectedIndex == 1)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelRect32;
                }
                else if (comboBoxImage1.SelectedIndex == 2)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelRect33;
                }
            }
            else if (dataGeometry.typeFooting == REX.DReinfFootingSpread.TypeFooting.TRAPEZOID && dataGeometry.typeColumn == REX.DReinfFootingSpread.TypeColumn.OTHER)
            {
                if (comboBoxImage1.SelectedIndex == 0)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelSteel31;
                }
                else if (comboBoxImage1.SelectedIndex == 1)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelSteel32;
                }
                else if (comboBoxImage1.SelectedIndex == 2)
                {
                    pictureBox1.BackgroundImage = REX.DReinfFootingSpread.Resources.Images.Images.ViewDowelSteel33;
                }
            }
        }

        /// <summary>
        /// Refills shapeCombo with the shapes of the bar selected in barCombo and reports that
        /// bar's diameter to the binder under valueName. If the catalog has no bar entries, the
        /// diameter is 0 and the list stays empty. It selects the given shape, or the first shape
        /// if that one is not listed. With no bar selected it only clears the list.
        /// </summary>
        private void FillShapeCombo(BarComboBox barCombo, BarComboBox shapeCombo, BarBendShape shape, string valueName)
        {
            BarSize bar = barCombo.GetSelectedItem() as BarSize;
            shapeCombo.Items.Clear();
            if (bar != null)
            {
                double diameter = 0.0;
                if (data.BarCatalog.BarEntryCount() > 0)
                {
                    diameter = bar.GetDiameter();
                    shapeCombo.FillShapes(bar.GetShapes());
                }
                binder.SetValue(valueName, diameter);
                if (shape != null && shapeCombo.Items.Count > 0)
                {
                    shapeCombo.SelectItem(shape);
                }
                if (shapeCombo.GetSelectedItem() == null && shapeCombo.Items.Count > 0)
                {
                    shapeCombo.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Walks the control tree recursively, enabling or greying number boxes, edit boxes, labels
        /// and combo boxes. Other controls, such as checkBox1 and the group boxes, keep their
        /// state, so the master check box stays usable.
        /// </summary>
        private void EnableControls(ControlCollection controls, bool enabled)
        {
            foreach (Control item in controls)
            {
                EditBox editBox = item as EditBox;
                NumericUpDown numericUpDown = item as NumericUpDown;
                // The background is changed on the enabled side of the switch, so the colour
                // matches the state the control ends in.
                if (numericUpDown != null)
                {
                    if (enabled)
                    {
                        numericUpDown.Enabled = enabled;
                        numericUpDown.BackColor = SystemColors.Window;
                        continue;
                    }
                    numericUpDown.BackColor = SystemColors.Control;
                    numericUpDown.Enabled = enabled;
                    continue;
                }
                if (editBox != null)
                {
                    editBox.OnDisableAction = EditBox.EOnDisable.DisableWithColorChange;
                    // The diameter display (tag UC_SectionDiam) is never enabled here. Enabling
                    // the page only restores its designer setting of greying without a colour
                    // change.
                    if (editBox.Tag.ToString() != "UC_SectionDiam")
                    {
                        editBox.Enabled = enabled;
                    }
                    else if (enabled)
                    {
                        editBox.OnDisableAction = EditBox.EOnDisable.DisableWithoutColorChange;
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
                // REXComboBox is tested before the plain ComboBox case, and the else keeps it from
                // also going through that case. Its inner edit box has to be switched separately.
                REXComboBox rEXComboBox = item as REXComboBox;
                if (rEXComboBox != null)
                {
                    if (enabled)
                    {
                        rEXComboBox.Enabled = enabled;
                        ((Control)(object)rEXComboBox).BackColor = SystemColors.Window;
                        rEXComboBox.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.DisableWithColorChange;
                        rEXComboBox.EditBox.Enabled = enabled;
                        ((Control)(object)rEXComboBox.EditBox).BackColor = SystemColors.Window;
                        rEXComboBox.EditBox.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.DisableWithColorChange;
                    }
                    else
                    {
                        ((Control)(object)rEXComboBox).BackColor = SystemColors.Control;
                        rEXComboBox.Enabled = enabled;
                        rEXComboBox.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.DisableWithoutColorChange;
                        ((Control)(object)rEXComboBox.EditBox).BackColor = SystemColors.Control;
                        rEXComboBox.EditBox.Enabled = enabled;
                        rEXComboBox.EditBox.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.DisableWithoutColorChange;
                    }
                }
                else
                {
                    ComboBox comboBox = item as ComboBox;
                    if (comboBox != null)
                    {
                        if (enabled)
                        {
                            comboBox.Enabled = enabled;
                            comboBox.BackColor = SystemColors.Window;
                        }
                        else
                        {
                            comboBox.BackColor = SystemColors.Control;
                            comboBox.Enabled = enabled;
                        }
                    }
                }
                // Children are visited after the parent, so the group boxes and panel1 pass the
                // state down to their contents.
                if (item.Controls.Count > 0)
                {
                    EnableControls(item.Controls, enabled);
                }
            }
        }

        private bool IsCircularColumn()
        {
            if (data.FootingGeometry.typeColumn == REX.DReinfFootingSpread.TypeColumn.CIRCLE)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// With dowels enabled, it reselects the stored bar, hooks and layout. With them disabled,
        /// it clears every visible selection. The change handlers ignore index -1, so the stored
        /// fields survive and checking the box again brings them back.
        /// </summary>
        private void RestoreSelection()
        {
            if (checkBox1.Checked)
            {
                if (comboBox1.Items.Count > 0)
                {
                    comboBox1.SelectItem(selectedBar);
                }
                if (comboBox4.Items.Count > 0)
                {
                    comboBox4.SelectItem(primaryHook);
                }
                if (comboBox5.Items.Count > 0)
                {
                    comboBox5.SelectItem(secondaryHook);
                }
                if (comboBoxImage1.Items.Count > 0)
                {
                    comboBoxImage1.SelectedIndex = shapeIndex;
                }
                UpdateShapeFlag();
            }
            else
            {
                comboBoxImage1.SelectedIndex = -1;
                comboBox1.SelectedIndex = -1;
                comboBox4.SelectedIndex = -1;
                comboBox5.SelectedIndex = -1;
                ((ListControl)(object)editBox7).SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Records whether layout 2 is active. Leaving layout 2 clears the flag only once loading
        /// has finished.
        /// </summary>
        private void UpdateShapeFlag()
        {
            if (GetSelectedIndex() == 2)
            {
                lastShapeSelected = true;
            }
            else if (isLoaded && lastShapeSelected)
            {
                lastShapeSelected = false;
            }
        }

        public bool IsEnabled()
        {
            return checkBox1.Checked;
        }

        /// <summary>
        /// Reports the cover in use. In text-box mode it is the typed value. Otherwise it is the
        /// chosen cover's distance, falling back to the value in the combo when no cover has been
        /// chosen.
        /// </summary>
        public double GetDataValue()
        {
            if (editBox7.TextBoxMode)
            {
                return ThisExtension.DFM.GetDataBase(editBox7.EditBox);
            }
            if (cover != null)
            {
                return cover.Distance;
            }
            return ThisExtension.DFM.GetDataBase(editBox7);
        }

        public int GetSelectedIndex()
        {
            return shapeIndex;
        }

        /// <summary>
        /// Keeps each count/length pair consistent through the bar diameter. Length = count ×
        /// diameter, so with a diameter of 0.02, a count of 40 gives 0.8, and a length of 0.9 gives
        /// a count of 45. With a zero diameter the division is skipped and the count is set to 0.
        /// Indexes above 3 (cover, fi) are ignored.
        /// </summary>
        private void OnBinderValueChanged(object sender, int index, string name)
        {
            BarSize bar = selectedBar;
            double num = bar.GetDiameter();
            switch (index)
            {
                default:
                    return;
                case 0:
                    num *= binder.GetValue("numLenf");
                    binder.SetValue("Lenf", num);
                    return;
                case 1:
                    if (num != 0.0)
                    {
                        num = binder.GetValue("Lenf") / num;
                    }
                    binder.SetValue("numLenf", num);
                    return;
                case 2:
                    num *= binder.GetValue("numLenc");
                    binder.SetValue("Lenc", num);
                    return;
                case 3:
                    if (num != 0.0)
                    {
                        num = binder.GetValue("Lenc") / num;
                    }
                    binder.SetValue("numLenc", num);
                    return;
            }
        }

        /// <summary>
        /// When editing of a length (index 1 or 3) finishes, the length is recomputed from the
        /// count the binder now holds. This way the final length is always count × diameter.
        /// </summary>
        private void OnBinderFinished(object sender, int index)
        {
            BarSize bar = selectedBar;
            double num = bar.GetDiameter();
            switch (index)
            {
                case 1:
                    num *= binder.GetValue("numLenf");
                    binder.SetValue("Lenf", num);
                    return;
                case 3:
                    num *= binder.GetValue("numLenc");
                    binder.SetValue("Lenc", num);
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Stores the new bar and rescales both lengths so the counts stay the same. For example,
        /// count 40 with a new diameter of 0.025 gives 1.0. The shape list is refilled even when
        /// the selection was cleared; the list is then emptied, but selectedShape is kept.
        /// </summary>
        private void OnBarChanged(object sender, EventArgs e)
        {
            if (comboBox1.SelectedIndex >= 0)
            {
                BarSize bar = selectedBar = comboBox1.GetSelectedItem() as BarSize;
                double num = bar.GetDiameter();
                num *= binder.GetValue("numLenf");
                binder.SetValue("Lenf", num);
                num = bar.GetDiameter();
                num *= binder.GetValue("numLenc");
                binder.SetValue("Lenc", num);
            }
            FillShapeCombo(comboBox1, comboBox3, selectedShape, "fi");
        }

        private void OnPrimaryHookChanged(object sender, EventArgs e)
        {
            if (comboBox4.SelectedIndex >= 0)
            {
                primaryHook = comboBox4.GetSelectedItem() as PolarVector;
            }
        }

        private void OnSecondaryHookChanged(object sender, EventArgs e)
        {
            if (comboBox5.SelectedIndex >= 0)
            {
                secondaryHook = comboBox5.GetSelectedItem() as PolarVector;
            }
        }

        /// <summary>
        /// Only a real selection updates selectedShape. A cleared or refilled list leaves the
        /// previous shape in place.
        /// </summary>
        private void OnShapeChanged(object sender, EventArgs e)
        {
            if (comboBox3.SelectedIndex >= 0)
            {
                selectedShape = comboBox3.GetSelectedItem() as BarBendShape;
            }
        }

        /// <summary>
        /// Applies a new layout: redraws the preview, updates the flag, enables or disables the
        /// secondary hook, and, once loaded, asks the dowels page to redraw its footing image.
        /// </summary>
        private void OnShapeImageChanged(object sender, EventArgs e)
        {
            if (comboBoxImage1.SelectedIndex >= 0)
            {
                shapeIndex = comboBoxImage1.SelectedIndex;
                UpdatePicture();
                UpdateShapeFlag();
                UpdateSecondaryHookPanel();
                if (isLoaded)
                {
                    ((FootingSpreadExtension)ThisExtension).DowelsPage().RefreshFootingImage();
                }
            }
        }

        /// <summary>
        /// Runs when the master check box changes. It greys or enables the page, restores or clears
        /// the selections, and after loading recomputes the cover from the dowels page and its
        /// spacing.
        /// </summary>
        private void OnEnabledChanged(object sender, EventArgs e)
        {
            EnableControls(base.Controls, checkBox1.Checked);
            RestoreSelection();
            StirrupPanel stirrupPanel = ((FootingSpreadExtension)ThisExtension).DowelsPage();
            if (isLoaded)
            {
                ApplyValues();
                stirrupPanel.RecalculateSpacing();
            }
        }

        /// <summary>
        /// In list mode the selected position is used directly as a catalog cover index. The list
        /// must therefore hold the catalog's cover entries in catalog order.
        /// </summary>
        private void OnCoverSelected(object sender, EventArgs e)
        {
            if (isLoaded && !editBox7.TextBoxMode && ((ListControl)(object)editBox7).SelectedIndex >= 0)
            {
                cover = data.BarCatalog.GetCoverEntryAt(((ListControl)(object)editBox7).SelectedIndex);
                StirrupPanel stirrupPanel = ((FootingSpreadExtension)ThisExtension).DowelsPage();
                stirrupPanel.RecalculateSpacing();
            }
        }

        /// <summary>
        /// Turns typed text into an unnamed cover and recalculates spacing. Values of 0.0001 or
        /// less keep the previous cover but still trigger the recalculation.
        /// </summary>
        private void OnCoverTextChanged(object sender, EventArgs e)
        {
            if (isLoaded)
            {
                double num;
                if (isTextBoxMode)
                {
                    num = ThisExtension.DFM.GetDataBase(editBox7.EditBox);
                    if (num > 0.0001)
                    {
                        cover = new NamedDistance("", ThisExtension.DFM.GetDataBase(editBox7.EditBox));
                    }
                }
                else
                {
                    num = ThisExtension.DFM.GetDataBase(editBox7);
                    if (num > 0.0001)
                    {
                        cover = new NamedDistance("", ThisExtension.DFM.GetDataBase(editBox7));
                    }
                }
                StirrupPanel stirrupPanel = ((FootingSpreadExtension)ThisExtension).DowelsPage();
                stirrupPanel.RecalculateSpacing();
            }
        }

        /// <summary>
        /// Recalculates spacing whenever the cover box loses focus. Unlike the other cover
        /// handlers, it does not check isLoaded.
        /// </summary>
        private void OnCoverLeave(object sender, EventArgs e)
        {
            StirrupPanel stirrupPanel = ((FootingSpreadExtension)ThisExtension).DowelsPage();
            stirrupPanel.RecalculateSpacing();
        }

        /// <summary>
        /// Layout 2 disables the secondary hook group and clears its selection.
        /// OnSecondaryHookChanged ignores -1, so secondaryHook is kept and reselected when another
        /// layout is chosen.
        /// </summary>
        private void UpdateSecondaryHookPanel()
        {
            bool flag = ((shapeIndex == 2) ? false : true);
            EnableControls(panel1.Controls, flag);
            if (flag)
            {
                if (comboBox5.Items.Count > 0)
                {
                    comboBox5.SelectItem(secondaryHook);
                }
            }
            else
            {
                comboBox5.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Disposes the designer components, such as the image list, before the base control.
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
        /// Builds the layout from resources and wires the events: the four selection combos and
        /// comboBoxImage1 to their handlers, checkBox1 to OnEnabledChanged, and editBox7's
        /// selection, text and leave events to the cover handlers. checkBox1 starts checked. The
        /// decimal built from bits {50,0,0,0} sets both up-down maxima to 50.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DowelUserControl));
            pictureBox1 = new PictureBox();
            groupBox2 = new GroupBox();
            panel1 = new Panel();
            comboBox5 = new BarComboBox();
            label20 = new Label();
            editBox1 = new EditBox();
            label31 = new Label();
            comboBox4 = new BarComboBox();
            label27 = new Label();
            comboBox3 = new BarComboBox();
            label26 = new Label();
            label6 = new Label();
            comboBoxImage1 = new ImageComboBox();
            label5 = new Label();
            comboBox1 = new BarComboBox();
            checkBox1 = new CheckBox();
            groupBox3 = new GroupBox();
            numericUpDown2 = new NumericUpDown();
            numericUpDown1 = new NumericUpDown();
            label12 = new Label();
            label10 = new Label();
            label9 = new Label();
            label8 = new Label();
            label1 = new Label();
            label11 = new Label();
            groupBox1 = new GroupBox();
            editBox4 = new EditBox();
            editBox3 = new EditBox();
            editBox5 = new EditBox();
            editBox6 = new EditBox();
            label28 = new Label();
            label24 = new Label();
            label23 = new Label();
            label22 = new Label();
            label21 = new Label();
            label16 = new Label();
            label2 = new Label();
            label7 = new Label();
            label4 = new Label();
            label19 = new Label();
            label3 = new Label();
            label18 = new Label();
            imageList1 = new ImageList(components);
            groupBox4 = new GroupBox();
            editBox7 = new REXComboBox();
            label15 = new Label();
            ((ISupportInitialize)pictureBox1).BeginInit();
            groupBox2.SuspendLayout();
            panel1.SuspendLayout();
            groupBox3.SuspendLayout();
            ((ISupportInitialize)numericUpDown2).BeginInit();
            ((ISupportInitialize)numericUpDown1).BeginInit();
            groupBox1.SuspendLayout();
            groupBox4.SuspendLayout();
            SuspendLayout();
            pictureBox1.BackColor = Color.White;
            componentResourceManager.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            pictureBox1.InitialImage = null;
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            groupBox2.Controls.Add(panel1);
            groupBox2.Controls.Add(editBox1);
            groupBox2.Controls.Add(label31);
            groupBox2.Controls.Add(comboBox4);
            groupBox2.Controls.Add(label27);
            groupBox2.Controls.Add(comboBox3);
            groupBox2.Controls.Add(label26);
            groupBox2.Controls.Add(label6);
            groupBox2.Controls.Add(comboBoxImage1);
            groupBox2.Controls.Add(label5);
            groupBox2.Controls.Add(comboBox1);
            componentResourceManager.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            panel1.Controls.Add(comboBox5);
            panel1.Controls.Add(label20);
            componentResourceManager.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox5.FormattingEnabled = true;
            componentResourceManager.ApplyResources(comboBox5, "comboBox5");
            comboBox5.Name = "comboBox5";
            comboBox5.SelectedIndexChanged += new EventHandler(OnSecondaryHookChanged);
            componentResourceManager.ApplyResources(label20, "label20");
            label20.Name = "label20";
            editBox1.ColorBackgroundDisabled = SystemColors.Control;
            editBox1.ColorBackgroundStandard = SystemColors.Window;
            editBox1.CorrectValue = "";
            editBox1.DataType = EditBox.EControlType.Double;
            componentResourceManager.ApplyResources(editBox1, "editBox1");
            editBox1.Epsilon = 0.0;
            editBox1.InvalidCharacters = "";
            ((Control)(object)editBox1).Name = "editBox1";
            editBox1.OnDisableAction = EditBox.EOnDisable.DisableWithoutColorChange;
            editBox1.RangeMax = 0.0;
            editBox1.RangeMin = 0.0;
            editBox1.RememberCorrect = false;
            editBox1.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Classic;
            editBox1.RoundingIncrement = 0.01;
            editBox1.Separator = ".";
            ((Control)(object)editBox1).Tag = "UC_SectionDiam";
            componentResourceManager.ApplyResources(label31, "label31");
            label31.Name = "label31";
            comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox4.FormattingEnabled = true;
            componentResourceManager.ApplyResources(comboBox4, "comboBox4");
            comboBox4.Name = "comboBox4";
            comboBox4.SelectedIndexChanged += new EventHandler(OnPrimaryHookChanged);
            componentResourceManager.ApplyResources(label27, "label27");
            label27.Name = "label27";
            comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox3.FormattingEnabled = true;
            componentResourceManager.ApplyResources(comboBox3, "comboBox3");
            comboBox3.Name = "comboBox3";
            comboBox3.Tag = "N";
            comboBox3.SelectedIndexChanged += new EventHandler(OnShapeChanged);
            componentResourceManager.ApplyResources(label26, "label26");
            label26.Name = "label26";
            componentResourceManager.ApplyResources(label6, "label6");
            label6.Name = "label6";
            comboBoxImage1.DrawMode = DrawMode.OwnerDrawFixed;
            comboBoxImage1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxImage1.FormattingEnabled = true;
            componentResourceManager.ApplyResources(comboBoxImage1, "comboBoxImage1");
            comboBoxImage1.Name = "comboBoxImage1";
            comboBoxImage1.SelectedIndexChanged += new EventHandler(OnShapeImageChanged);
            componentResourceManager.ApplyResources(label5, "label5");
            label5.Name = "label5";
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            componentResourceManager.ApplyResources(comboBox1, "comboBox1");
            comboBox1.Name = "comboBox1";
            comboBox1.SelectedIndexChanged += new EventHandler(OnBarChanged);
            componentResourceManager.ApplyResources(checkBox1, "checkBox1");
            checkBox1.Checked = true;
            checkBox1.CheckState = CheckState.Checked;
            checkBox1.Name = "checkBox1";
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.CheckedChanged += new EventHandler(OnEnabledChanged);
            groupBox3.Controls.Add(numericUpDown2);
            groupBox3.Controls.Add(numericUpDown1);
            groupBox3.Controls.Add(label12);
            groupBox3.Controls.Add(label10);
            groupBox3.Controls.Add(label9);
            groupBox3.Controls.Add(label8);
            groupBox3.Controls.Add(label1);
            groupBox3.Controls.Add(label11);
            componentResourceManager.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            componentResourceManager.ApplyResources(numericUpDown2, "numericUpDown2");
            NumericUpDown numericUpDown = numericUpDown2;
            int[] bits = new int[4];
            bits[0] = 50;
            numericUpDown.Maximum = new decimal(bits);
            numericUpDown2.Name = "numericUpDown2";
            componentResourceManager.ApplyResources(numericUpDown1, "numericUpDown1");
            NumericUpDown numericUpDown3 = numericUpDown1;
            int[] bits2 = new int[4];
            bits2[0] = 50;
            numericUpDown3.Maximum = new decimal(bits2);
            numericUpDown1.Name = "numericUpDown1";
            componentResourceManager.ApplyResources(label12, "label12");
            label12.Name = "label12";
            componentResourceManager.ApplyResources(label10, "label10");
            label10.Name = "label10";
            componentResourceManager.ApplyResources(label9, "label9");
            label9.Name = "label9";
            componentResourceManager.ApplyResources(label8, "label8");
            label8.Name = "label8";
            componentResourceManager.ApplyResources(label1, "label1");
            label1.Name = "label1";
            componentResourceManager.ApplyResources(label11, "label11");
            label11.Name = "label11";
            groupBox1.Controls.Add(editBox4);
            groupBox1.Controls.Add(editBox3);
            groupBox1.Controls.Add(editBox5);
            groupBox1.Controls.Add(editBox6);
            groupBox1.Controls.Add(label28);
            groupBox1.Controls.Add(label24);
            groupBox1.Controls.Add(label23);
            groupBox1.Controls.Add(label22);
            groupBox1.Controls.Add(label21);
            groupBox1.Controls.Add(label16);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(label19);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label18);
            componentResourceManager.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            editBox4.ColorBackgroundDisabled = SystemColors.Control;
            editBox4.ColorBackgroundStandard = SystemColors.Window;
            editBox4.CorrectValue = "";
            editBox4.DataType = EditBox.EControlType.Double;
            editBox4.Epsilon = 0.0;
            editBox4.InvalidCharacters = "";
            componentResourceManager.ApplyResources(editBox4, "editBox4");
            ((Control)(object)editBox4).Name = "editBox4";
            editBox4.OnDisableAction = EditBox.EOnDisable.DisableWithColorChange;
            editBox4.RangeMax = 0.0;
            editBox4.RangeMin = 0.0;
            editBox4.RememberCorrect = false;
            editBox4.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Classic;
            editBox4.RoundingIncrement = 0.01;
            editBox4.Separator = ".";
            ((Control)(object)editBox4).Tag = "UC_SectionDim";
            editBox3.ColorBackgroundDisabled = SystemColors.Control;
            editBox3.ColorBackgroundStandard = SystemColors.Window;
            editBox3.CorrectValue = "";
            editBox3.DataType = EditBox.EControlType.Double;
            editBox3.Epsilon = 0.0;
            editBox3.InvalidCharacters = "";
            componentResourceManager.ApplyResources(editBox3, "editBox3");
            ((Control)(object)editBox3).Name = "editBox3";
            editBox3.OnDisableAction = EditBox.EOnDisable.DisableWithColorChange;
            editBox3.RangeMax = 0.0;
            editBox3.RangeMin = 0.0;
            editBox3.RememberCorrect = false;
            editBox3.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Classic;
            editBox3.RoundingIncrement = 0.01;
            editBox3.Separator = ".";
            ((Control)(object)editBox3).Tag = "UC_Number";
            editBox5.ColorBackgroundDisabled = SystemColors.Control;
            editBox5.ColorBackgroundStandard = SystemColors.Window;
            editBox5.CorrectValue = "";
            editBox5.DataType = EditBox.EControlType.Double;
            editBox5.Epsilon = 0.0;
            editBox5.InvalidCharacters = "";
            componentResourceManager.ApplyResources(editBox5, "editBox5");
            ((Control)(object)editBox5).Name = "editBox5";
            editBox5.OnDisableAction = EditBox.EOnDisable.DisableWithColorChange;
            editBox5.RangeMax = 0.0;
            editBox5.RangeMin = 0.0;
            editBox5.RememberCorrect = false;
            editBox5.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Classic;
            editBox5.RoundingIncrement = 0.01;
            editBox5.Separator = ".";
            ((Control)(object)editBox5).Tag = "UC_Number";
            editBox6.ColorBackgroundDisabled = SystemColors.Control;
            editBox6.ColorBackgroundStandard = SystemColors.Window;
            editBox6.CorrectValue = "";
            editBox6.DataType = EditBox.EControlType.Double;
            editBox6.Epsilon = 0.0;
            editBox6.InvalidCharacters = "";
            componentResourceManager.ApplyResources(editBox6, "editBox6");
            ((Control)(object)editBox6).Name = "editBox6";
            editBox6.OnDisableAction = EditBox.EOnDisable.DisableWithColorChange;
            editBox6.RangeMax = 0.0;
            editBox6.RangeMin = 0.0;
            editBox6.RememberCorrect = false;
            editBox6.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.Classic;
            editBox6.RoundingIncrement = 0.01;
            editBox6.Separator = ".";
            ((Control)(object)editBox6).Tag = "UC_SectionDim";
            componentResourceManager.ApplyResources(label28, "label28");
            label28.Name = "label28";
            label28.Tag = "Yes";
            componentResourceManager.ApplyResources(label24, "label24");
            label24.Name = "label24";
            componentResourceManager.ApplyResources(label23, "label23");
            label23.Name = "label23";
            label23.Tag = "Yes";
            componentResourceManager.ApplyResources(label22, "label22");
            label22.Name = "label22";
            componentResourceManager.ApplyResources(label21, "label21");
            label21.Name = "label21";
            label21.Tag = "Yes";
            componentResourceManager.ApplyResources(label16, "label16");
            label16.Name = "label16";
            componentResourceManager.ApplyResources(label2, "label2");
            label2.Name = "label2";
            componentResourceManager.ApplyResources(label7, "label7");
            label7.Name = "label7";
            label7.Tag = "Yes";
            componentResourceManager.ApplyResources(label4, "label4");
            label4.Name = "label4";
            label4.Tag = "Yes";
            componentResourceManager.ApplyResources(label19, "label19");
            label19.Name = "label19";
            componentResourceManager.ApplyResources(label3, "label3");
            label3.Name = "label3";
            label3.Tag = "Yes";
            componentResourceManager.ApplyResources(label18, "label18");
            label18.Name = "label18";
            imageList1.ColorDepth = ColorDepth.Depth32Bit;
            componentResourceManager.ApplyResources(imageList1, "imageList1");
            imageList1.TransparentColor = Color.Transparent;
            groupBox4.Controls.Add(editBox7);
            groupBox4.Controls.Add(label15);
            groupBox4.Controls.Add(checkBox1);
            componentResourceManager.ApplyResources(groupBox4, "groupBox4");
            groupBox4.Name = "groupBox4";
            groupBox4.TabStop = false;
            ((Control)(object)editBox7).BackColor = Color.LightCoral;
            editBox7.ColorBackgroundDisabled = SystemColors.Control;
            editBox7.ColorBackgroundStandard = SystemColors.Window;
            editBox7.Complex = false;
            editBox7.ComplexSeparator = ",";
            editBox7.ComplexSpaceSeparator = false;
            editBox7.ComplexUnitOnEnd = false;
            editBox7.CorrectValue = "";
            editBox7.DataType = Autodesk.REX.Controls.Common.EControlType.Double;
            ((ComboBox)editBox7).DrawMode = DrawMode.OwnerDrawFixed;
            editBox7.DropDownWidthLimit = 400;
            editBox7.Epsilon = 0.0;
            editBox7.InvalidCharacters = "";
            componentResourceManager.ApplyResources(editBox7, "editBox7");
            editBox7.MaxTokens = 0;
            editBox7.MinTokens = 0;
            ((Control)(object)editBox7).Name = "editBox7";
            editBox7.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.DisableWithColorChange;
            editBox7.OriginalTextOnEnter = false;
            editBox7.RangeMax = 0.0;
            editBox7.RangeMin = 0.0;
            editBox7.RememberCorrect = true;
            editBox7.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.Classic;
            editBox7.RoundingIncrement = 0.01;
            editBox7.Separator = ".";
            ((Control)(object)editBox7).Tag = "UC_SectionDim";
            editBox7.TextBoxMode = false;
            ((ComboBox)editBox7).SelectedIndexChanged += new EventHandler(OnCoverSelected);
            ((Control)(object)editBox7).Leave += new EventHandler(OnCoverLeave);
            ((Control)(object)editBox7).TextChanged += new EventHandler(OnCoverTextChanged);
            componentResourceManager.ApplyResources(label15, "label15");
            label15.Name = "label15";
            componentResourceManager.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBox4);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(groupBox3);
            Controls.Add(pictureBox1);
            Name = "UserControlDowel";
            ((ISupportInitialize)pictureBox1).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            panel1.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((ISupportInitialize)numericUpDown2).EndInit();
            ((ISupportInitialize)numericUpDown1).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ResumeLayout(false);
        }
    }
}
