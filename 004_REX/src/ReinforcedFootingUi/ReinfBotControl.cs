/*
 * Shows and edits two sets of reinforcing bar settings (bar size, bend shape, hook) and three
 * cover distances held in the TopParams of a SpreadFootingData, with pictures chosen by footing
 * and column type. InitializeFromExtension must run first: it sets data and unitBinder, fills the
 * lists, copies the stored values into private fields and selects them in the combos. While the
 * user edits, each SelectedIndexChanged or TextChanged handler updates its matching private field,
 * and CommitToModel writes those fields, their catalog indexes and their names back to TopParams.
 * The product type decides the cover boxes' mode: REX uses them as plain text boxes, and other
 * products use them as combos of catalog cover entries.
 */
namespace ReinforcedFootingUi
{
    using SpreadFootingRebar;
    using am;
    using UnitBinding;
    using RebarShapes;
    using Editors;
    using BarControls;
    using FootingSpreadReinforcement;
    using REX.Common;
    using REX.DReinfFootingSpread;
    using REX.DReinfFootingSpread.Resources.Images;
    using Measures;
    using Autodesk.REX.Common;
    using Autodesk.REX.Controls;
    using Autodesk.REX.Controls.Common;
    using Autodesk.REX.Controls.CREXEditbox;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Geometry;

    /// <summary>
    /// The private fields from barEntry to extraCoverEntry are the working copy of the user's
    /// choices. Handlers write them and CommitToModel reads them, so the combos are not read again
    /// at commit time, except to compute indexes.
    /// </summary>
    internal class ReinfBotControl : REXExtensionControl
    {
        /// <summary>
        /// First bar set, as picked in comboBox1 (size), comboBox3 (shape) and comboBox4 (hook).
        /// </summary>
        private BarSize barEntry;
        private BarBendShape barInstance;
        private PolarVector hookEntry;
        /// <summary>
        /// Second bar set, as picked in comboBox5 (size), comboBox8 (shape) and comboBox6 (hook).
        /// </summary>
        private BarSize secondBarEntry;
        private PolarVector secondHookEntry;
        private BarBendShape secondBarInstance;
        /// <summary>
        /// Cover values for editBox3, editBox4 and editBox5. Each is either a catalog entry picked
        /// from the list or an unnamed NamedDistance built from typed text, and may be null, which
        /// CommitToModel checks for.
        /// </summary>
        private NamedDistance coverEntry;
        private NamedDistance altCoverEntry;
        private NamedDistance extraCoverEntry;
        /// <summary>
        /// False until InitializeFromExtension finds the product type is REX. Chooses whether DFM
        /// calls target the combo itself or its inner EditBox.
        /// </summary>
        private bool rexMode;
        /// <summary>
        /// Null until InitializeFromExtension runs. CommitToModel does nothing while it is null,
        /// but refreshImageBackground dereferences it without a check.
        /// </summary>
        private SpreadFootingData data;
        /// <summary>
        /// Reads and writes edit box values by string key ("sl", "sb", "fil", "fib" and the cover
        /// keys), so callers never touch those boxes directly.
        /// </summary>
        private EditUnitBinder unitBinder;
        private IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private GroupBox groupBox1;
        private BarComboBox comboBox5;
        private Label label1;
        private BarComboBox comboBox6;
        private BarComboBox comboBox8;
        private Label label3;
        private Label label4;
        private Label label11;
        private Label label10;
        private Label label7;
        private GroupBox groupBox2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private GroupBox groupBox3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private BarComboBox comboBox1;
        private Label label2;
        private Label label9;
        private Label label12;
        private Label label13;
        private Label label14;
        private BarComboBox comboBox3;
        private BarComboBox comboBox4;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private Label label16;
        private Label label15;
        private Label label18;
        private Label label17;
        private Label label22;
        private Label label21;
        private Label label20;
        private Label label26;
        private Label label25;
        private Label label24;
        private REXComboBox editBox3;
        private EditBox editBox6;
        private REXComboBox editBox4;
        private EditBox editBox1;
        private EditBox editBox7;
        private REXComboBox editBox5;
        private EditBox editBox2;

        /// <summary>
        /// Only builds the layout and right-aligns the inner text of the three cover boxes. No
        /// model data is read until InitializeFromExtension is called.
        /// </summary>
        public ReinfBotControl(REXExtension Ext) : base(Ext)
        {
            this.InitializeComponent();
            this.editBox3.EditBox.TextAlign = HorizontalAlignment.Right;
            this.editBox4.EditBox.TextAlign = HorizontalAlignment.Right;
            this.editBox5.EditBox.TextAlign = HorizontalAlignment.Right;
        }

        /// <summary>
        /// Casts ThisExtension to FootingSpreadExtension, so this throws InvalidCastException if
        /// the control was built with any other extension type.
        /// </summary>
        public void RegisterWithHost()
        {
            Dispatcher.Register((FootingSpreadExtension) base.ThisExtension, this);
        }

        /// <summary>
        /// Loads the model into the widgets. Order matters: binder and ranges first, then list
        /// filling, then the private fields, then combo selection, then images.
        /// </summary>
        public void InitializeFromExtension()
        {
            FootingSpreadExtension rexExtension = (FootingSpreadExtension) base.ThisExtension;
            this.data = rexExtension.ExtensionData();
            // Every binder call below depends on this new instance, so calling this method again
            // discards earlier registrations.
            this.unitBinder = new EditUnitBinder(rexExtension, 7, rexExtension.ThisApplication.Context2.Product.Type);
            SpreadFootingData.TopRebarParams parameters = this.data.TopParams;
            this.unitBinder.Register(this.editBox1, "sl");
            this.unitBinder.Register(this.editBox2, "sb");
            // This box and the next two are created only to be registered with the binder under
            // "cover", "coverl" and "coverb". None is added to a container of this control.
            EditBox coverBox = new EditBox {
                Name = "temp1"
            };
            this.unitBinder.Register(coverBox, "cover");
            EditBox coverAlongBox = new EditBox {
                Name = "temp2"
            };
            this.unitBinder.Register(coverAlongBox, "coverl");
            EditBox coverAcrossBox = new EditBox {
                Name = "temp3"
            };
            this.unitBinder.Register(coverAcrossBox, "coverb");
            // In REX mode each combo acts as a text box 85 by 21 pixels (0x55 by 0x15), and units
            // and limits are attached to its inner EditBox. Otherwise it stays a combo 132 pixels
            // wide (0x84), and the combo itself is registered.
            if (rexExtension.ThisApplication.Context2.Product.Type == REXInterfaceType.REX)
            {
                this.rexMode = true;
                this.editBox3.TextBoxMode = true;
                this.editBox4.TextBoxMode = true;
                this.editBox5.TextBoxMode = true;
                this.editBox3.Size = new Size(0x55, 0x15);
                this.editBox4.Size = new Size(0x55, 0x15);
                this.editBox5.Size = new Size(0x55, 0x15);
                base.ThisExtension.DFM.AddUnitObject(this.editBox3.EditBox, REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                base.ThisExtension.DFM.AddUnitObject(this.editBox4.EditBox, REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                base.ThisExtension.DFM.AddUnitObject(this.editBox5.EditBox, REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                // Upper and lower limits come from TopParams, so they stay tied to the current
                // footing dimensions each time this method runs.
                base.ThisExtension.DFM.SetBaseMaxValue(this.editBox3.EditBox, true, parameters.MaxLength());
                base.ThisExtension.DFM.SetBaseMaxValue(this.editBox4.EditBox, true, parameters.MaxEdgeAcross());
                base.ThisExtension.DFM.SetBaseMaxValue(this.editBox5.EditBox, true, parameters.MaxEdgeAlong());
                base.ThisExtension.DFM.SetBaseMinValue(this.editBox3.EditBox, true, parameters.MinClearance());
                base.ThisExtension.DFM.SetBaseMinValue(this.editBox4.EditBox, true, parameters.MinSpacing());
                base.ThisExtension.DFM.SetBaseMinValue(this.editBox5.EditBox, true, parameters.MinCover());
            }
            else
            {
                this.editBox3.TextBoxMode = false;
                this.editBox4.TextBoxMode = false;
                this.editBox5.TextBoxMode = false;
                this.editBox3.Size = new Size(0x84, 0x15);
                this.editBox4.Size = new Size(0x84, 0x15);
                this.editBox5.Size = new Size(0x84, 0x15);
                base.ThisExtension.DFM.AddUnitObject(this.editBox3, REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                base.ThisExtension.DFM.AddUnitObject(this.editBox4, REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                base.ThisExtension.DFM.AddUnitObject(this.editBox5, REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                base.ThisExtension.DFM.SetBaseMaxValue(this.editBox3, true, parameters.MaxLength());
                base.ThisExtension.DFM.SetBaseMaxValue(this.editBox4, true, parameters.MaxEdgeAcross());
                base.ThisExtension.DFM.SetBaseMaxValue(this.editBox5, true, parameters.MaxEdgeAlong());
                base.ThisExtension.DFM.SetBaseMinValue(this.editBox3, true, parameters.MinClearance());
                base.ThisExtension.DFM.SetBaseMinValue(this.editBox4, true, parameters.MinSpacing());
                base.ThisExtension.DFM.SetBaseMinValue(this.editBox5, true, parameters.MinCover());
            }
            // "fil" and "fib" show the selected bar diameters. FillLists disables both boxes, and
            // only UpdateShapeCombo writes them.
            this.unitBinder.Register(this.editBox6, "fil");
            this.unitBinder.Register(this.editBox7, "fib");
            // Limits are set before values, so the stored cover values are loaded against the
            // current range.
            this.unitBinder.SetMaxValue("sl", true, parameters.HalfBottomLength());
            this.unitBinder.SetMaxValue("sb", true, parameters.HalfBottomWidth());
            this.unitBinder.SetMinValue("sl", true, parameters.DoubleMinCover());
            this.unitBinder.SetMinValue("sb", true, parameters.DoubleMinClearance());
            this.unitBinder.SetValue("sl", parameters.CoverAlong);
            this.unitBinder.SetValue("sb", parameters.CoverAcross);
            // REX mode writes the stored distances straight into the text boxes. Otherwise
            // FillCoverCombo is tried first with the stored entry, and only a false return writes
            // the raw distance instead.
            if (this.rexMode)
            {
                base.ThisExtension.DFM.SetDataBase(this.editBox3.EditBox, parameters.LengthAlong);
                base.ThisExtension.DFM.SetDataBase(this.editBox4.EditBox, parameters.EdgeAlong);
                base.ThisExtension.DFM.SetDataBase(this.editBox5.EditBox, parameters.EdgeAcross);
            }
            else
            {
                if (!this.data.FillCoverCombo(this.editBox3, this.data.BarCatalog.CoverEntries(), parameters.CoverEntry))
                {
                    base.ThisExtension.DFM.SetDataBase(this.editBox3, parameters.LengthAlong);
                }
                if (!this.data.FillCoverCombo(this.editBox4, this.data.BarCatalog.CoverEntries(), parameters.AltCoverEntry))
                {
                    base.ThisExtension.DFM.SetDataBase(this.editBox4, parameters.EdgeAlong);
                }
                if (!this.data.FillCoverCombo(this.editBox5, this.data.BarCatalog.CoverEntries(), parameters.ExtraCoverEntry))
                {
                    base.ThisExtension.DFM.SetDataBase(this.editBox5, parameters.EdgeAcross);
                }
            }
            // The fields are copied from TopParams after the lists are refilled, so values set by
            // any selection events during the refill are replaced by the stored ones.
            this.FillLists();
            this.barEntry = parameters.BarEntry;
            this.barInstance = parameters.BarInstance;
            this.hookEntry = parameters.HookEntry;
            this.secondBarEntry = parameters.SecondBarEntry;
            this.secondBarInstance = parameters.SecondBarInstance;
            this.secondHookEntry = parameters.SecondHookEntry;
            this.coverEntry = parameters.CoverEntry;
            this.altCoverEntry = parameters.AltCoverEntry;
            this.extraCoverEntry = parameters.ExtraCoverEntry;
            // Overrides the disable done in FillLists: the shape combos can be used only in REX
            // mode.
            this.comboBox3.Enabled = rexExtension.ThisApplication.Context2.Product.Type == REXInterfaceType.REX;
            this.comboBox8.Enabled = rexExtension.ThisApplication.Context2.Product.Type == REXInterfaceType.REX;
            // Selection waits for non-empty lists. If SelectItem changes the selection,
            // OnBarSelected runs and reads barInstance, which is why the fields are assigned above
            // first.
            if (this.comboBox1.Items.Count > 0)
            {
                this.comboBox1.SelectItem(this.barEntry);
            }
            if (this.comboBox4.Items.Count > 0)
            {
                this.comboBox4.SelectItem(this.hookEntry);
            }
            if (this.comboBox5.Items.Count > 0)
            {
                this.comboBox5.SelectItem(this.secondBarEntry);
            }
            if (this.comboBox6.Items.Count > 0)
            {
                this.comboBox6.SelectItem(this.secondHookEntry);
            }
            // Images are set last because FillLists has only just loaded the image lists they
            // index into.
            this.refreshImageBackground();
        }

        /// <summary>
        /// Writes the working fields back to TopParams. It does nothing before
        /// InitializeFromExtension, and it calls GetName or GetDefinition on the bar, shape and
        /// hook fields, so all six must be non-null by then.
        /// </summary>
        public void CommitToModel()
        {
            if ((this.data != null) && (this.unitBinder != null))
            {
                SpreadFootingData.TopRebarParams parameters = this.data.TopParams;
                // Indexes come from name lookups against the current combo text, so each is -1
                // when nothing is selected or no catalog name matches.
                parameters.BarIndex = this.GetBarIndex();
                parameters.InstanceIndex = this.GetInstanceIndex();
                parameters.SecondInstanceIndex = this.GetSecondInstanceIndex();
                parameters.HookIndex = this.GetHookIndex();
                parameters.SecondBarIndex = this.GetSecondBarIndex();
                parameters.SecondHookIndex = this.GetSecondHookIndex();
                parameters.BarEntry = this.barEntry;
                parameters.SecondBarEntry = this.secondBarEntry;
                parameters.HookEntry = this.hookEntry;
                parameters.SecondHookEntry = this.secondHookEntry;
                parameters.BarInstance = this.barInstance;
                parameters.SecondBarInstance = this.secondBarInstance;
                parameters.BarName = this.barEntry.GetName();
                parameters.InstanceName = this.barInstance.GetDefinition().GetName();
                parameters.HookName = this.hookEntry.GetName();
                parameters.SecondBarName = this.secondBarEntry.GetName();
                parameters.SecondHookName = this.secondHookEntry.GetName();
                parameters.SecondInstanceName = this.secondBarInstance.GetDefinition().GetName();
                // Values are read through the binder keys, in the units the binder was set up
                // with.
                parameters.CoverAlong = this.unitBinder.GetValue("sl");
                parameters.CoverAcross = this.unitBinder.GetValue("sb");
                // REX mode takes the typed distances from the inner edit boxes. Otherwise it takes
                // them from the cover entries, and a null entry leaves the stored distance
                // unchanged.
                if (this.rexMode)
                {
                    parameters.LengthAlong = base.ThisExtension.DFM.GetDataBase(this.editBox3.EditBox);
                    parameters.EdgeAlong = base.ThisExtension.DFM.GetDataBase(this.editBox4.EditBox);
                    parameters.EdgeAcross = base.ThisExtension.DFM.GetDataBase(this.editBox5.EditBox);
                }
                else
                {
                    if (this.coverEntry != null)
                    {
                        parameters.LengthAlong = this.coverEntry.Distance;
                    }
                    if (this.altCoverEntry != null)
                    {
                        parameters.EdgeAlong = this.altCoverEntry.Distance;
                    }
                    if (this.extraCoverEntry != null)
                    {
                        parameters.EdgeAcross = this.extraCoverEntry.Distance;
                    }
                }
                parameters.CoverEntry = this.coverEntry;
                parameters.AltCoverEntry = this.altCoverEntry;
                parameters.ExtraCoverEntry = this.extraCoverEntry;
                // Index lookups use the entry objects themselves, so an unnamed entry built from
                // typed text is looked up the same way as a catalog entry.
                parameters.CoverIndex = this.GetCoverIndex();
                parameters.AltCoverIndex = this.GetAltCoverIndex();
                parameters.ExtraCoverIndex = this.GetExtraCoverIndex();
                // Names are written only for combo-mode entries. In REX mode the stored cover
                // names stay unchanged.
                if (!this.rexMode && (this.coverEntry != null))
                {
                    parameters.CoverName = this.coverEntry.GetName();
                }
                if (!this.rexMode && (this.altCoverEntry != null))
                {
                    parameters.AltCoverName = this.altCoverEntry.GetName();
                }
                if (!this.rexMode && (this.extraCoverEntry != null))
                {
                    parameters.ExtraCoverName = this.extraCoverEntry.GetName();
                }
            }
        }

        /// <summary>
        /// Finds the selected bar via GetBarIndex, then returns the position of the first shape
        /// whose definition name equals the comboBox3 text. For example, shapes named A, B and C
        /// with "B" shown give 1, and no match or no selection gives -1.
        /// </summary>
        private int GetInstanceIndex()
        {
            BarSize bar = this.data.BarCatalog.GetBarEntryAt(this.GetBarIndex());
            if (this.comboBox3.GetSelectedItem() != null)
            {
                for (int i = 0; i < bar.ShapeCount(); i++)
                {
                    if (bar.GetShapeAt(i).GetDefinition().GetName() == this.comboBox3.GetSelectedItem().ToString())
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Same lookup as GetInstanceIndex, for the second bar's size (GetSecondBarIndex) and the
        /// comboBox8 shape text.
        /// </summary>
        private int GetSecondInstanceIndex()
        {
            BarSize bar = this.data.BarCatalog.GetBarEntryAt(this.GetSecondBarIndex());
            if (this.comboBox8.GetSelectedItem() != null)
            {
                for (int i = 0; i < bar.ShapeCount(); i++)
                {
                    if (bar.GetShapeAt(i).GetDefinition().GetName() == this.comboBox8.GetSelectedItem().ToString())
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Linear search of the catalog hooks by name against the comboBox4 text. The first match
        /// wins if names repeat, and it returns -1 when nothing matches or nothing is selected.
        /// </summary>
        private int GetHookIndex()
        {
            if (this.comboBox4.GetSelectedItem() != null)
            {
                for (int i = 0; i < this.data.BarCatalog.HookEntryCount(); i++)
                {
                    PolarVector hook = this.data.BarCatalog.GetHookEntryAt(i);
                    if (hook.GetName() == this.comboBox4.GetSelectedItem().ToString())
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Same search as GetHookIndex, against the comboBox6 text.
        /// </summary>
        private int GetSecondHookIndex()
        {
            if (this.comboBox6.GetSelectedItem() != null)
            {
                for (int i = 0; i < this.data.BarCatalog.HookEntryCount(); i++)
                {
                    PolarVector hook = this.data.BarCatalog.GetHookEntryAt(i);
                    if (hook.GetName() == this.comboBox6.GetSelectedItem().ToString())
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Linear search of the catalog bars by name against the comboBox1 text. The first match
        /// wins and no match gives -1, so equal names in the catalog always resolve to the lower
        /// index.
        /// </summary>
        private int GetBarIndex()
        {
            if (this.comboBox1.GetSelectedItem() != null)
            {
                for (int i = 0; i < this.data.BarCatalog.BarEntryCount(); i++)
                {
                    BarSize bar = this.data.BarCatalog.GetBarEntryAt(i);
                    if (bar.GetName() == this.comboBox1.GetSelectedItem().ToString())
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Same search as GetBarIndex, against the comboBox5 text.
        /// </summary>
        private int GetSecondBarIndex()
        {
            if (this.comboBox5.GetSelectedItem() != null)
            {
                for (int i = 0; i < this.data.BarCatalog.BarEntryCount(); i++)
                {
                    BarSize bar = this.data.BarCatalog.GetBarEntryAt(i);
                    if (bar.GetName() == this.comboBox5.GetSelectedItem().ToString())
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// The catalog decides the result for entries not in its list, including unnamed entries
        /// built from typed text.
        /// </summary>
        private int GetCoverIndex()
        {
            return this.data.BarCatalog.IndexOfCoverEntry(this.coverEntry);
        }

        private int GetAltCoverIndex()
        {
            return this.data.BarCatalog.IndexOfCoverEntry(this.altCoverEntry);
        }

        private int GetExtraCoverIndex()
        {
            return this.data.BarCatalog.IndexOfCoverEntry(this.extraCoverEntry);
        }

        /// <summary>
        /// Both notifications only redraw the pictures. Combo contents, ranges and fields are not
        /// reloaded, so a footing size change does not move the limits until
        /// InitializeFromExtension runs again.
        /// </summary>
        public void OnModelChanged()
        {
            this.RefreshView();
        }

        public void OnDataChanged()
        {
            this.RefreshView();
        }

        /// <summary>
        /// Single place for both notifications to share. It currently only swaps images.
        /// </summary>
        private void RefreshView()
        {
            this.refreshImageBackground();
        }

        /// <summary>
        /// Picks the plan picture and one image index by footing and column type. RECTANGLE uses 4
        /// for no column or OTHER and 1 for CIRCLE or RECTANGLE, T_SECTION uses 3 and 0, and
        /// TRAPEZOID uses 5 and 2. Any other combination leaves all three pictures as they were.
        /// The indexes assume FillLists loaded six images into each list in its fixed order.
        /// </summary>
        private void refreshImageBackground()
        {
            DataGeometry dataGeometry = this.data.FootingGeometry;
            if ((dataGeometry.typeFooting == TypeFooting.RECTANGLE) && (dataGeometry.typeColumn == TypeColumn.NULL))
            {
                this.pictureBox1.BackgroundImage = Images.ViewBotReinf2;
                this.pictureBox2.BackgroundImage = this.imageList1.Images[4];
                this.pictureBox3.BackgroundImage = this.imageList2.Images[4];
            }
            else if ((dataGeometry.typeFooting == TypeFooting.RECTANGLE) && (dataGeometry.typeColumn == TypeColumn.CIRCLE))
            {
                this.pictureBox1.BackgroundImage = Images.ViewBotCircle2;
                this.pictureBox2.BackgroundImage = this.imageList1.Images[1];
                this.pictureBox3.BackgroundImage = this.imageList2.Images[1];
            }
            else if ((dataGeometry.typeFooting == TypeFooting.RECTANGLE) && (dataGeometry.typeColumn == TypeColumn.RECTANGLE))
            {
                this.pictureBox1.BackgroundImage = Images.ViewBotRect2;
                this.pictureBox2.BackgroundImage = this.imageList1.Images[1];
                this.pictureBox3.BackgroundImage = this.imageList2.Images[1];
            }
            else if ((dataGeometry.typeFooting == TypeFooting.RECTANGLE) && (dataGeometry.typeColumn == TypeColumn.OTHER))
            {
                this.pictureBox1.BackgroundImage = Images.ViewBotSteel2;
                this.pictureBox2.BackgroundImage = this.imageList1.Images[4];
                this.pictureBox3.BackgroundImage = this.imageList2.Images[4];
            }
            else if ((dataGeometry.typeFooting == TypeFooting.T_SECTION) && (dataGeometry.typeColumn == TypeColumn.NULL))
            {
                this.pictureBox1.BackgroundImage = Images.ViewBotReinf1;
                this.pictureBox2.BackgroundImage = this.imageList1.Images[3];
                this.pictureBox3.BackgroundImage = this.imageList2.Images[3];
            }
            else if ((dataGeometry.typeFooting == TypeFooting.T_SECTION) && (dataGeometry.typeColumn == TypeColumn.CIRCLE))
            {
                this.pictureBox1.BackgroundImage = Images.ViewBotCircle1;
                this.pictureBox2.BackgroundImage = this.imageList1.Images[0];
                this.pictureBox3.BackgroundImage = this.imageList2.Images[0];
            }
            else if ((dataGeometry.typeFooting == TypeFooting.T_SECTION) && (dataGeometry.typeColumn == TypeColumn.RECTANGLE))
            {
                this.pictureBox1.BackgroundImage = Images.ViewBotRect1;
                this.pictureBox2.BackgroundImage = this.imageList1.Images[0];
                this.pictureBox3.BackgroundImage = this.imageList2.Images[0];
            }
            else if ((dataGeometry.typeFooting == TypeFooting.T_SECTION) && (dataGeometry.typeColumn == TypeColumn.OTHER))
            {
                this.pictureBox1.BackgroundImage = Images.ViewBotSteel1;
                this.pictureBox2.BackgroundImage = this.imageList1.Images[3];
                this.pictureBox3.BackgroundImage = this.imageList2.Images[3];
            }
            else if ((dataGeometry.typeFooting == TypeFooting.TRAPEZOID) && (dataGeometry.typeColumn == TypeColumn.NULL))
            {
                this.pictureBox1.BackgroundImage = Images.ViewBotReinf3;
                this.pictureBox2.BackgroundImage = this.imageList1.Images[5];
                this.pictureBox3.BackgroundImage = this.imageList2.Images[5];
            }
            else if ((dataGeometry.typeFooting == TypeFooting.TRAPEZOID) && (dataGeometry.typeColumn == TypeColumn.CIRCLE))
            {
                this.pictureBox1.BackgroundImage = Images.ViewBotCircle3;
                this.pictureBox2.BackgroundImage = this.imageList1.Images[2];
                this.pictureBox3.BackgroundImage = this.imageList2.Images[2];
            }
            else if ((dataGeometry.typeFooting == TypeFooting.TRAPEZOID) && (dataGeometry.typeColumn == TypeColumn.RECTANGLE))
            {
                this.pictureBox1.BackgroundImage = Images.ViewBotRect3;
                this.pictureBox2.BackgroundImage = this.imageList1.Images[2];
                this.pictureBox3.BackgroundImage = this.imageList2.Images[2];
            }
            else if ((dataGeometry.typeFooting == TypeFooting.TRAPEZOID) && (dataGeometry.typeColumn == TypeColumn.OTHER))
            {
                this.pictureBox1.BackgroundImage = Images.ViewBotSteel3;
                this.pictureBox2.BackgroundImage = this.imageList1.Images[5];
                this.pictureBox3.BackgroundImage = this.imageList2.Images[5];
            }
        }

        /// <summary>
        /// Rebuilds both image lists, each with six pictures in an order refreshImageBackground
        /// indexes by position, then empties all six bar combos and refills the size and hook
        /// combos from the catalog.
        /// </summary>
        private void FillLists()
        {
            this.imageList1.Images.Clear();
            this.imageList2.Images.Clear();
            this.imageList1.Images.Add(Images.BotReinf12);
            this.imageList1.Images.Add(Images.BotReinf22);
            this.imageList1.Images.Add(Images.BotReinf32);
            this.imageList1.Images.Add(Images.BotReinf42);
            this.imageList1.Images.Add(Images.BotReinf52);
            this.imageList1.Images.Add(Images.BotReinf62);
            this.imageList2.Images.Add(Images.BotReinf11);
            this.imageList2.Images.Add(Images.BotReinf21);
            this.imageList2.Images.Add(Images.BotReinf31);
            this.imageList2.Images.Add(Images.BotReinf41);
            this.imageList2.Images.Add(Images.BotReinf51);
            this.imageList2.Images.Add(Images.BotReinf61);
            this.comboBox1.Items.Clear();
            this.comboBox3.Items.Clear();
            this.comboBox4.Items.Clear();
            this.comboBox5.Items.Clear();
            this.comboBox6.Items.Clear();
            this.comboBox8.Items.Clear();
            // The diameter boxes stay disabled because they only show values that UpdateShapeCombo
            // writes, and the shape combos start disabled until InitializeFromExtension enables
            // them for REX.
            this.editBox6.Enabled = false;
            this.editBox7.Enabled = false;
            this.comboBox3.Enabled = false;
            this.comboBox8.Enabled = false;
            this.comboBox3.BackColor = SystemColors.Window;
            this.comboBox8.BackColor = SystemColors.Window;
            // Each hook collection and each bar collection is fetched once and given to both
            // combos of the pair, so both sets offer the same catalog items in the same order.
            ReadOnlyCollection<PolarVector> hooks = this.data.BarCatalog.HookEntries();
            this.comboBox4.FillHooks(hooks);
            this.comboBox6.FillHooks(hooks);
            ReadOnlyCollection<BarSize> bars = this.data.BarCatalog.BarEntries();
            this.comboBox1.FillBars(bars);
            this.comboBox5.FillBars(bars);
        }

        /// <summary>
        /// Refills a shape combo from the bar selected in barCombo and writes that bar's diameter
        /// under key. Then it selects the given shape, or failing that the first item. For example,
        /// a bar with shapes A and B and a shape not among them ends with A selected.
        /// </summary>
        private void UpdateShapeCombo(BarComboBox barCombo, BarComboBox shapeCombo, BarBendShape shape, string key)
        {
            BarSize bar = barCombo.GetSelectedItem() as BarSize;
            // Cleared even when no bar is selected, so a cleared size combo leaves the shape combo
            // empty.
            shapeCombo.Items.Clear();
            if (bar != null)
            {
                // Stays 0.0 when the catalog has no bars, so the diameter box shows 0 and no
                // shapes are listed.
                double diameter = 0.0;
                if (this.data.BarCatalog.BarEntryCount() > 0)
                {
                    diameter = bar.GetDiameter();
                    shapeCombo.FillShapes(bar.GetShapes());
                }
                this.unitBinder.SetValue(key, diameter);
                if ((shape != null) && (shapeCombo.Items.Count > 0))
                {
                    shapeCombo.SelectItem(shape);
                }
                // Falls back to the first shape so that a bar change never leaves a filled shape
                // combo without a selection.
                if ((shapeCombo.GetSelectedItem() == null) && (shapeCombo.Items.Count > 0))
                {
                    shapeCombo.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// A SelectedIndex of -1, for example after Items.Clear, keeps the previous barEntry. The
        /// shape combo is still rebuilt from the empty selection.
        /// </summary>
        private void OnBarSelected(object sender, EventArgs e)
        {
            if (this.comboBox1.SelectedIndex >= 0)
            {
                this.barEntry = this.comboBox1.GetSelectedItem() as BarSize;
            }
            this.UpdateShapeCombo(this.comboBox1, this.comboBox3, this.barInstance, "fil");
        }

        /// <summary>
        /// Keeps the previous hook when the selection is cleared, so CommitToModel still has a hook
        /// to name.
        /// </summary>
        private void OnHookSelected(object sender, EventArgs e)
        {
            if (this.comboBox4.SelectedIndex >= 0)
            {
                this.hookEntry = this.comboBox4.GetSelectedItem() as PolarVector;
            }
        }

        /// <summary>
        /// Same as OnBarSelected for the second set, writing the diameter under "fib" and
        /// preferring secondBarInstance.
        /// </summary>
        private void OnSecondBarSelected(object sender, EventArgs e)
        {
            if (this.comboBox5.SelectedIndex >= 0)
            {
                this.secondBarEntry = this.comboBox5.GetSelectedItem() as BarSize;
            }
            this.UpdateShapeCombo(this.comboBox5, this.comboBox8, this.secondBarInstance, "fib");
        }

        private void OnSecondHookSelected(object sender, EventArgs e)
        {
            if (this.comboBox6.SelectedIndex >= 0)
            {
                this.secondHookEntry = this.comboBox6.GetSelectedItem() as PolarVector;
            }
        }

        /// <summary>
        /// Keeps the previous shape when SelectedIndex is -1, which happens while UpdateShapeCombo
        /// clears the list.
        /// </summary>
        private void OnInstanceSelected(object sender, EventArgs e)
        {
            if (this.comboBox3.SelectedIndex >= 0)
            {
                this.barInstance = this.comboBox3.GetSelectedItem() as BarBendShape;
            }
        }

        private void OnSecondInstanceSelected(object sender, EventArgs e)
        {
            if (this.comboBox8.SelectedIndex >= 0)
            {
                this.secondBarInstance = this.comboBox8.GetSelectedItem() as BarBendShape;
            }
        }

        /// <summary>
        /// Acts only in combo mode. The selected position is read as a catalog cover index, so the
        /// combo items must be in CoverEntries order.
        /// </summary>
        private void OnCoverSelected(object sender, EventArgs e)
        {
            if (!this.editBox3.TextBoxMode && (this.editBox3.SelectedIndex >= 0))
            {
                this.coverEntry = this.data.BarCatalog.GetCoverEntryAt(this.editBox3.SelectedIndex);
            }
        }

        /// <summary>
        /// Replaces coverEntry with an unnamed NamedDistance built from the box value when that
        /// value exceeds 0.0001. For example, typing 0 keeps the previous entry, and 0.05 creates
        /// an entry of 0.05 in the units GetDataBase returns.
        /// </summary>
        private void OnCoverTextChanged(object sender, EventArgs e)
        {
            // REX mode reads the inner EditBox, and combo mode reads the combo itself, matching
            // how the box was registered in InitializeFromExtension.
            if (this.rexMode)
            {
                double value = base.ThisExtension.DFM.GetDataBase(this.editBox3.EditBox);
                if (value > 0.0001)
                {
                    this.coverEntry = new NamedDistance("", base.ThisExtension.DFM.GetDataBase(this.editBox3.EditBox));
                }
            }
            else
            {
                double value = base.ThisExtension.DFM.GetDataBase(this.editBox3);
                if (value > 0.0001)
                {
                    this.coverEntry = new NamedDistance("", base.ThisExtension.DFM.GetDataBase(this.editBox3));
                }
            }
        }

        /// <summary>
        /// Same rule as OnCoverSelected, storing the entry in altCoverEntry from editBox4.
        /// </summary>
        private void OnAltCoverSelected(object sender, EventArgs e)
        {
            if (!this.editBox4.TextBoxMode && (this.editBox4.SelectedIndex >= 0))
            {
                this.altCoverEntry = this.data.BarCatalog.GetCoverEntryAt(this.editBox4.SelectedIndex);
            }
        }

        /// <summary>
        /// Same 0.0001 rule as OnCoverTextChanged, applied to editBox4 and altCoverEntry.
        /// </summary>
        private void OnAltCoverTextChanged(object sender, EventArgs e)
        {
            if (this.rexMode)
            {
                double value = base.ThisExtension.DFM.GetDataBase(this.editBox4.EditBox);
                if (value > 0.0001)
                {
                    this.altCoverEntry = new NamedDistance("", base.ThisExtension.DFM.GetDataBase(this.editBox4.EditBox));
                }
            }
            else
            {
                double value = base.ThisExtension.DFM.GetDataBase(this.editBox4);
                if (value > 0.0001)
                {
                    this.altCoverEntry = new NamedDistance("", base.ThisExtension.DFM.GetDataBase(this.editBox4));
                }
            }
        }

        /// <summary>
        /// Same rule as OnCoverSelected, storing the entry in extraCoverEntry from editBox5.
        /// </summary>
        private void OnExtraCoverSelected(object sender, EventArgs e)
        {
            if (!this.editBox5.TextBoxMode && (this.editBox5.SelectedIndex >= 0))
            {
                this.extraCoverEntry = this.data.BarCatalog.GetCoverEntryAt(this.editBox5.SelectedIndex);
            }
        }

        /// <summary>
        /// Same 0.0001 rule as OnCoverTextChanged, applied to editBox5 and extraCoverEntry.
        /// </summary>
        private void OnExtraCoverTextChanged(object sender, EventArgs e)
        {
            if (this.rexMode)
            {
                double value = base.ThisExtension.DFM.GetDataBase(this.editBox5.EditBox);
                if (value > 0.0001)
                {
                    this.extraCoverEntry = new NamedDistance("", base.ThisExtension.DFM.GetDataBase(this.editBox5.EditBox));
                }
            }
            else
            {
                double value = base.ThisExtension.DFM.GetDataBase(this.editBox5);
                if (value > 0.0001)
                {
                    this.extraCoverEntry = new NamedDistance("", base.ThisExtension.DFM.GetDataBase(this.editBox5));
                }
            }
        }

        /// <summary>
        /// Disposes the components container, which owns both image lists, before the base control
        /// releases its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from the resource file and wires each size, hook and shape combo's
        /// SelectedIndexChanged to its handler. Each cover box gets both a SelectedIndexChanged and
        /// a TextChanged handler, so in combo mode a pick can reach both the catalog-entry path and
        /// the typed-value path.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReinfBotControl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.editBox3 = new Autodesk.REX.Controls.REXComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.editBox6 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBox4 = new Autodesk.REX.Controls.REXComboBox();
            this.editBox1 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.comboBox1 = new BarComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBox3 = new BarComboBox();
            this.comboBox4 = new BarComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.editBox7 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.editBox5 = new Autodesk.REX.Controls.REXComboBox();
            this.editBox2 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.comboBox5 = new BarComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox8 = new BarComboBox();
            this.comboBox6 = new BarComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.editBox3);
            this.groupBox1.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // editBox3
            // 
            this.editBox3.BackColor = System.Drawing.Color.LightCoral;
            this.editBox3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox3.Complex = false;
            this.editBox3.ComplexSeparator = ",";
            this.editBox3.ComplexSpaceSeparator = false;
            this.editBox3.ComplexUnitOnEnd = false;
            this.editBox3.CorrectValue = "";
            this.editBox3.DataType = Autodesk.REX.Controls.Common.EControlType.ecDouble;
            this.editBox3.DrawMode = DrawMode.OwnerDrawFixed;
            this.editBox3.DropDownWidthLimit = 400;
            this.editBox3.Epsilon = 0.0;
            this.editBox3.InvalidCharacters = "";
            resources.ApplyResources(this.editBox3, "editBox3");
            this.editBox3.MaxTokens = 0;
            this.editBox3.MinTokens = 0;
            this.editBox3.Name = "editBox3";
            this.editBox3.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.DefaultValueNotChange;
            this.editBox3.OriginalTextOnEnter = false;
            this.editBox3.RangeMax = 0.0;
            this.editBox3.RangeMin = 0.0;
            this.editBox3.RememberCorrect = true;
            this.editBox3.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.RoundHundredth;
            this.editBox3.RoundingIncrement = 0.01;
            this.editBox3.Separator = ".";
            this.editBox3.Tag = "UC_SectionDim";
            this.editBox3.TextBoxMode = false;
            this.editBox3.SelectedIndexChanged += new System.EventHandler(this.OnCoverSelected);
            this.editBox3.TextChanged += new System.EventHandler(this.OnCoverTextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.editBox6);
            this.groupBox3.Controls.Add(this.editBox4);
            this.groupBox3.Controls.Add(this.editBox1);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.pictureBox3);
            this.groupBox3.Controls.Add(this.comboBox1);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.comboBox3);
            this.groupBox3.Controls.Add(this.comboBox4);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // editBox6
            // 
            this.editBox6.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox6.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox6.CorrectValue = "";
            this.editBox6.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ecDouble;
            resources.ApplyResources(this.editBox6, "editBox6");
            this.editBox6.Epsilon = 0.0;
            this.editBox6.InvalidCharacters = "";
            this.editBox6.Name = "editBox6";
            this.editBox6.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DefaultValueNotChange;
            this.editBox6.RangeMax = 0.0;
            this.editBox6.RangeMin = 0.0;
            this.editBox6.RememberCorrect = false;
            this.editBox6.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.RoundHundredth;
            this.editBox6.RoundingIncrement = 0.01;
            this.editBox6.Separator = ".";
            this.editBox6.Tag = "UC_SectionDiam";
            // 
            // editBox4
            // 
            this.editBox4.BackColor = System.Drawing.Color.LightCoral;
            this.editBox4.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox4.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox4.Complex = false;
            this.editBox4.ComplexSeparator = ",";
            this.editBox4.ComplexSpaceSeparator = false;
            this.editBox4.ComplexUnitOnEnd = false;
            this.editBox4.CorrectValue = "";
            this.editBox4.DataType = Autodesk.REX.Controls.Common.EControlType.ecDouble;
            this.editBox4.DrawMode = DrawMode.OwnerDrawFixed;
            this.editBox4.DropDownWidthLimit = 400;
            this.editBox4.Epsilon = 0.0;
            this.editBox4.InvalidCharacters = "";
            resources.ApplyResources(this.editBox4, "editBox4");
            this.editBox4.MaxTokens = 0;
            this.editBox4.MinTokens = 0;
            this.editBox4.Name = "editBox4";
            this.editBox4.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.DefaultValueNotChange;
            this.editBox4.OriginalTextOnEnter = false;
            this.editBox4.RangeMax = 0.0;
            this.editBox4.RangeMin = 0.0;
            this.editBox4.RememberCorrect = true;
            this.editBox4.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.RoundHundredth;
            this.editBox4.RoundingIncrement = 0.01;
            this.editBox4.Separator = ".";
            this.editBox4.Tag = "UC_SectionDim";
            this.editBox4.TextBoxMode = false;
            this.editBox4.SelectedIndexChanged += new System.EventHandler(this.OnAltCoverSelected);
            this.editBox4.TextChanged += new System.EventHandler(this.OnAltCoverTextChanged);
            // 
            // editBox1
            // 
            this.editBox1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox1.CorrectValue = "";
            this.editBox1.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ecDouble;
            this.editBox1.Epsilon = 0.0;
            this.editBox1.InvalidCharacters = "";
            resources.ApplyResources(this.editBox1, "editBox1");
            this.editBox1.Name = "editBox1";
            this.editBox1.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DefaultValueNotChange;
            this.editBox1.RangeMax = 0.0;
            this.editBox1.RangeMin = 0.0;
            this.editBox1.RememberCorrect = false;
            this.editBox1.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.RoundHundredth;
            this.editBox1.RoundingIncrement = 0.01;
            this.editBox1.Separator = ".";
            this.editBox1.Tag = "UC_SectionDim";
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
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.OnBarSelected);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox3, "comboBox3");
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.OnInstanceSelected);
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox4, "comboBox4");
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.OnHookSelected);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.editBox7);
            this.groupBox2.Controls.Add(this.editBox5);
            this.groupBox2.Controls.Add(this.editBox2);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.pictureBox2);
            this.groupBox2.Controls.Add(this.comboBox5);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.comboBox8);
            this.groupBox2.Controls.Add(this.comboBox6);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // editBox7
            // 
            this.editBox7.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox7.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox7.CorrectValue = "";
            this.editBox7.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ecDouble;
            resources.ApplyResources(this.editBox7, "editBox7");
            this.editBox7.Epsilon = 0.0;
            this.editBox7.InvalidCharacters = "";
            this.editBox7.Name = "editBox7";
            this.editBox7.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DefaultValueNotChange;
            this.editBox7.RangeMax = 0.0;
            this.editBox7.RangeMin = 0.0;
            this.editBox7.RememberCorrect = false;
            this.editBox7.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.RoundHundredth;
            this.editBox7.RoundingIncrement = 0.01;
            this.editBox7.Separator = ".";
            this.editBox7.Tag = "UC_SectionDiam";
            // 
            // editBox5
            // 
            this.editBox5.BackColor = System.Drawing.Color.LightCoral;
            this.editBox5.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox5.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox5.Complex = false;
            this.editBox5.ComplexSeparator = ",";
            this.editBox5.ComplexSpaceSeparator = false;
            this.editBox5.ComplexUnitOnEnd = false;
            this.editBox5.CorrectValue = "";
            this.editBox5.DataType = Autodesk.REX.Controls.Common.EControlType.ecDouble;
            this.editBox5.DrawMode = DrawMode.OwnerDrawFixed;
            this.editBox5.DropDownWidthLimit = 400;
            this.editBox5.Epsilon = 0.0;
            this.editBox5.InvalidCharacters = "";
            resources.ApplyResources(this.editBox5, "editBox5");
            this.editBox5.MaxTokens = 0;
            this.editBox5.MinTokens = 0;
            this.editBox5.Name = "editBox5";
            this.editBox5.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.DefaultValueNotChange;
            this.editBox5.OriginalTextOnEnter = false;
            this.editBox5.RangeMax = 0.0;
            this.editBox5.RangeMin = 0.0;
            this.editBox5.RememberCorrect = true;
            this.editBox5.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.RoundHundredth;
            this.editBox5.RoundingIncrement = 0.01;
            this.editBox5.Separator = ".";
            this.editBox5.Tag = "UC_SectionDim";
            this.editBox5.TextBoxMode = false;
            this.editBox5.SelectedIndexChanged += new System.EventHandler(this.OnExtraCoverSelected);
            this.editBox5.TextChanged += new System.EventHandler(this.OnExtraCoverTextChanged);
            // 
            // editBox2
            // 
            this.editBox2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox2.CorrectValue = "";
            this.editBox2.DataType = Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType.ecDouble;
            this.editBox2.Epsilon = 0.0;
            this.editBox2.InvalidCharacters = "";
            resources.ApplyResources(this.editBox2, "editBox2");
            this.editBox2.Name = "editBox2";
            this.editBox2.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DefaultValueNotChange;
            this.editBox2.RangeMax = 0.0;
            this.editBox2.RangeMin = 0.0;
            this.editBox2.RememberCorrect = false;
            this.editBox2.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.RoundHundredth;
            this.editBox2.RoundingIncrement = 0.01;
            this.editBox2.Separator = ".";
            this.editBox2.Tag = "UC_SectionDim";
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
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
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
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // comboBox5
            // 
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox5, "comboBox5");
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.SelectedIndexChanged += new System.EventHandler(this.OnSecondBarSelected);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // comboBox8
            // 
            this.comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox8.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox8, "comboBox8");
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.SelectedIndexChanged += new System.EventHandler(this.OnSecondInstanceSelected);
            // 
            // comboBox6
            // 
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox6.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox6, "comboBox6");
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.SelectedIndexChanged += new System.EventHandler(this.OnSecondHookSelected);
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
            // ReinfBotControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UserControlReinfBot";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
