/*
 * Edits the dowel reinforcement settings stored in the reinforcement data's LongitudinalRebarPart.
 * After construction, LoadSettings must run before anything else: it gets the data, creates an
 * EditBoxBinder with seven slots, registers the edit boxes, sets unit limits, fills the combo
 * boxes, copies model values into fields and controls, and only then attaches the binder events.
 * The selection handlers keep the fields (selectedOption, selectedDiameter, selectedSpacing,
 * slabPosition, footingPosition, dowelCountValue) in step with the combos, and SaveSettings writes
 * those fields and the binder values back to the same rebar part. OnCellChanged and OnRecalculate
 * keep pairs of binder slots consistent by multiplying or dividing by the selected diameter. The
 * dowel checkbox and the image combo enable or grey out groups of controls through the recursive
 * EnableControls.
 */
namespace ReinforcedDowel.Controls
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Linq;
    using Autodesk.REX.Controls;
    using Autodesk.REX.Controls.Common;
    using Autodesk.REX.Controls.CREXEditbox;
    using FootingReinforcement;
    using ImageComboBoxes;
#pragma warning disable 1591

    /// <summary>
    /// Settings of the dowel reinforcement.
    /// </summary>
    internal class DowelSettingsControl : REX.Common.REXExtensionControl
    {
        // Member variables.
        private int selectedOption; // The selected option in the image combo box
        /// <summary>
        /// The field values below outlive the combo selections: when the combos are blanked with
        /// index -1, their handlers skip the update, so these keep the last real choice and
        /// SaveSettings still writes it.
        /// </summary>
        private BarDiameterItem selectedDiameter; // stores the selected dowel diameter
        private BarSpacingItem selectedSpacing; // stores the selected axes spacing method
        private Angle slabPosition; // store the selected dowel position in slab
        private Angle footingPosition; // store the selected dowel position in main ft (bottom level)
        private DowelCustomValue dowelCountValue; // object containing space conditions for number of dowel
        /// <summary>
        /// Set to true only in LoadSettings, for the icAEC product type. It decides whether
        /// editBox6 is read and written through its inner EditBox (true) or as a combo (false).
        /// </summary>
        private bool textBoxMode = false;	// boolean which is true when the number of dowels is typed in a text box
        /// <summary>
        /// Null until LoadSettings runs; SaveSettings does nothing while it is null.
        /// </summary>
        private FootingReinforcementData data; // object containing CurrentModel and all base class
        /// <summary>
        /// Holds seven slots: 0 to 4 are editBox1 to editBox5, 5 is a hidden temporary box, and 6
        /// is editBox7. A new binder is created on each LoadSettings call, so handlers attached
        /// earlier stay on the old instance.
        /// </summary>
        private EditBoxBinder binder; // object use for refresh handling and generic function

        // $Doc2XmlIgnore$
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label31;
        private DowelComboBox comboBox4;
        private System.Windows.Forms.Label label27;
        private DowelComboBox comboBox3;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private DowelComboBox comboBox1;
        private DowelComboBox comboBox5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label18;
        private EditBox editBox1;
        private System.Windows.Forms.Label label1;
        private EditBox editBox2;
        private EditBox editBox5;
        private EditBox editBox4;
        private EditBox editBox3;
        private EditBox editBox7;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBox1;
        private REXComboBox editBox6;
        private System.Windows.Forms.Label label8;
        private ImageComboBox comboBoxImage1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DowelSettingsControl(REX.Common.REXExtension Ext)
            : base(Ext)
        {
            // Needed for Windows Form Designer support.
            InitializeComponent();
            ((TextBox)editBox6.EditBox).TextAlign = HorizontalAlignment.Right;
        }

        /// <summary>
        /// Registers this control with the extension.
        /// </summary>
        public void RegisterControl()
        {
            // The direct cast throws InvalidCastException if the extension is not an
            // ExtensionHost.
            DialogService.Register((ExtensionHost)ThisExtension, this);
        }

        /// <summary>
        /// This user control initializes its properties from ModelManager
        /// </summary>
        public void LoadSettings()
        {
            // The `as` cast gives null for another extension type, and the next line would then
            // throw a NullReferenceException.
            var extension = ThisExtension as ExtensionHost;
            // Retrieve the CurrentModel and all base classes retain by the singleton class //
            data = extension.GetReinforcementData();
            // refresh handler //
            binder = new EditBoxBinder(extension, 7, extension.ThisApplication.Context2.Product.Type);

            // This rebar part is the object read here and written back by SaveSettings.
            var rebar = data.LongitudinalRebarPart;

            // affect the handler to the editboxes and the combobox //
            binder.RegisterEditBox(0, editBox1);
            // Slots 1 and 2 form a pair in OnCellChanged, as do slots 3 and 4. Each count slot is
            // the partner length divided by the bar diameter.
            binder.RegisterEditBox(1, editBox2);
            binder.RegisterEditBox(2, editBox3);
            binder.RegisterEditBox(3, editBox4);
            binder.RegisterEditBox(4, editBox5);

            // distinguish the product for have the right unit for the editbox and combobox
            if (extension.ThisApplication.Context2.Product.Type == Autodesk.REX.Common.REXInterfaceType.icAEC)
            {
                // In text-box mode the unit and the cover limits are attached to the inner
                // EditBox, not to the combo. The DFM calls in this branch must target the same
                // object that SaveSettings and editBox6_TextChanged read.
                textBoxMode = true;
                editBox6.TextBoxMode = true;
                editBox6.Size = new Size(85, 21);
                ThisExtension.DFM.AddUnitObject(editBox6.EditBox, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                ThisExtension.DFM.SetBaseMaxValue(editBox6.EditBox, true, rebar.MaxCover());
                ThisExtension.DFM.SetBaseMinValue(editBox6.EditBox, true, rebar.MinCover());
            }
            else
            {
                // In combo mode the unit and the limits are attached to the combo itself, matching
                // the GetDataBase(editBox6) calls elsewhere.
                editBox6.TextBoxMode = false;
                editBox6.Size = new Size(130, 21);
                ThisExtension.DFM.AddUnitObject(editBox6, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                ThisExtension.DFM.SetBaseMaxValue(editBox6, true, rebar.MaxCover());
                ThisExtension.DFM.SetBaseMinValue(editBox6, true, rebar.MinCover());
            }

            // Slot 5 is bound to an EditBox that is never added to this control's Controls, so it
            // is not shown and EnableControls never visits it.
            var tempEditBox = new EditBox();
            tempEditBox.Name = "tmp1";
            binder.RegisterEditBox(5, tempEditBox);
            binder.RegisterEditBox(6, editBox7);

            // Slot 0 is limited by the cover limits of the rebar part. Slots 1 to 4 get only a
            // lower bound of zero.
            binder.SetMaxValue(0, true, rebar.MaxCoverLimit());
            binder.SetMinValue(0, true, rebar.MinCoverLimit());
            binder.SetMinValue(1, true, 0.0);
            binder.SetMinValue(2, true, 0.0);
            binder.SetMinValue(3, true, 0.0);
            binder.SetMinValue(4, true, 0.0);

            // Supply data to all comboboxes
            FillComboBoxes();

            // image combo box preselection
            selectedOption = rebar.BarSizeIndex;
            // Clamps a stored index that is outside the two image items. For example, a stored 5
            // or -1 becomes 0 and is written back to the model at once.
            if (selectedOption >= comboBoxImage1.Items.Count || selectedOption < 0)
                selectedOption = 0;
            rebar.BarSizeIndex = selectedOption;

            // These model selections are copied first, so SaveSettings writes them back unchanged
            // even if the user never touches the combos.
            selectedDiameter = rebar.SelectedBarSize;
            selectedSpacing = rebar.SelectedSpacing;
            slabPosition = rebar.SelectedAngle;
            footingPosition = rebar.SelectedLength;
            dowelCountValue = rebar.SelectedLayoutSpacing;
            // Each preselection is guarded on the item count, so an empty list is never searched.
            if (comboBox1.Items.Count > 0)
                comboBox1.SelectItem(selectedDiameter);
            if (comboBox4.Items.Count > 0)
                comboBox4.SelectItem(slabPosition);
            if (comboBox5.Items.Count > 0)
                comboBox5.SelectItem(footingPosition);

            // Setting SelectedIndex raises SelectedIndexChanged when the index changes.
            // comboBoxImage1_SelectedIndexChanged then updates the picture and the panels.
            if (comboBoxImage1.Items.Count > 0)
                comboBoxImage1.SelectedIndex = selectedOption;

            /////////////////////////////////////////////////////////
            //					  Number of dowel                  //
            /////////////////////////////////////////////////////////
            binder.SetValue(0, rebar.MaxDimension);

            // gives the right value for the goodness of 
            // number of dowel according the RDB true value
            if (textBoxMode)
                ThisExtension.DFM.SetDataBase(editBox6.EditBox, rebar.MinDimension);
            else
            {
                // When FillSpacingCombo returns false, the stored MinDimension is written straight
                // into the combo as its database value.
                if (!data.FillSpacingCombo(editBox6, data.Options.Spacings(), dowelCountValue))
                    ThisExtension.DFM.SetDataBase(editBox6, rebar.MinDimension);
            }

            /////////////////////////////////////////////////////////
            //					  Diagonal spacing                 //
            /////////////////////////////////////////////////////////
            binder.SetValue(1, rebar.BarCount);

            /////////////////////////////////////////////////////////
            //					  Row 1 or only rows			   //
            /////////////////////////////////////////////////////////
            binder.SetValue(2, rebar.CoverTarget);

            /////////////////////////////////////////////////////////
            //					  Column 1 or only columns		   //
            /////////////////////////////////////////////////////////
            binder.SetValue(3, rebar.SpacingCount);

            /////////////////////////////////////////////////////////
            //					  Cover            				   //
            /////////////////////////////////////////////////////////
            binder.SetValue(4, rebar.CoverLimit);

            /////////////////////////////////////////////////////////
            //				 chk Gestion des dowels              //
            /////////////////////////////////////////////////////////
            checkBox1.Checked = rebar.IsActive;

            // The handlers are attached only after every initial value is in place, so no event
            // raised during loading reaches OnCellChanged or OnRecalculate.
            binder.CellChanged += OnCellChanged;
            binder.RecalculateRequested += OnRecalculate;
        }

        /// <summary>
        /// Store the settings in the UserDataModel.
        /// </summary>
        public void SaveSettings()
        {
            // Both are set only by LoadSettings, so calling this earlier leaves the model
            // untouched.
            if ((data != null) && (binder != null))
            {
                // transmission des valeurs des controls vers UserDataModel
                var rebar = data.LongitudinalRebarPart;

                // diameter index
                rebar.BarSizeDefault = GetDiameterIndex();

                // spacing index
                rebar.SpacingIndex = GetSpacingIndex();

                // position in slab
                rebar.AngleIndex = GetSlabPositionIndex();

                // position in footing
                rebar.LengthIndex = GetFootingPositionIndex();

                // image
                rebar.BarSizeIndex = selectedOption;

                // retrieve the right value according the RDB for the goodness of the number of dowels //
                rebar.MaxDimension = binder.GetValue(0);

                // recherche de la valeur dans la base
                if (textBoxMode)
                {
                    // Text-box mode reads the value through the inner EditBox, the object that got
                    // the unit in LoadSettings.
                    rebar.MinDimension = ThisExtension.DFM.GetDataBase(editBox6.EditBox);
                }
                else
                {
                    // In combo mode, a null dowelCountValue leaves the model's MinDimension as it
                    // was.
                    if (dowelCountValue != null)
                        rebar.MinDimension = dowelCountValue.Value;
                }

                // pitch diagonal
                rebar.BarCount = (int)binder.GetValue(1);

                // espacement 
                rebar.CoverTarget = binder.GetValue(2);
                // nombre dalignement
                rebar.SpacingCount = (int)binder.GetValue(3);

                // Cover >> edge
                rebar.CoverLimit = binder.GetValue(4);

                // chk dowel
                rebar.IsActive = checkBox1.Checked;

                // position in principal footing (bottom level)
                rebar.SelectedLength = footingPosition;

                // position in slab
                rebar.SelectedAngle = slabPosition;

                // methode de calcul
                rebar.SelectedSpacing = selectedSpacing;

                // The label lines below call GetName on selectedDiameter, selectedSpacing,
                // slabPosition and footingPosition. Any of these still null at this point throws a
                // NullReferenceException.
                rebar.SelectedBarSize = selectedDiameter;

                // An image option of 0 maps to Standard; any other value maps to Extended.
                rebar.Mode = GetAnalysisMode();

                // stockage des libelles
                rebar.BarSizeLabel = selectedDiameter.GetName();
                rebar.SpacingLabel = selectedSpacing.GetMaterial().GetName();
                rebar.AngleLabel = slabPosition.GetName();
                rebar.LengthLabel = footingPosition.GetName();

                // nombre de dowel
                rebar.SelectedLayoutSpacing = dowelCountValue;

                // The position of dowelCountValue in data.Options. A value typed in text mode is a
                // new DowelCustomValue, not one taken from that list.
                rebar.SpacingCodeIndex = GetDowelCountIndex();

                // OptionsLabel is updated only in combo mode. A value typed in text-box mode
                // carries an empty name.
                if (!textBoxMode)
                {
                    if (dowelCountValue != null)
                    {
                        rebar.OptionsLabel = dowelCountValue.GetName();
                    }
                }
            }
        }


        /////////////////////////////////////////////////////////
        //					TRANSMISSION MODEL  			   //
        /////////////////////////////////////////////////////////

        private int GetSpacingIndex()
        {
            // This index is looked up in the selected diameter's own spacing list, not in
            // data.Options like the other indices.
            return selectedDiameter.IndexOfSpacing(selectedSpacing);
        }

        private int GetSlabPositionIndex()
        {
            // Both positions are looked up in the same angle list, because FillComboBoxes fills
            // comboBox4 and comboBox5 from one Angles() collection.
            return data.Options.IndexOfAngle(slabPosition);
        }

        /// <summary>
        /// Uses IndexOfAngle, like the slab position, because both combos hold the same angles.
        /// </summary>
        private int GetFootingPositionIndex()
        {
            return data.Options.IndexOfAngle(footingPosition);
        }

        /// <summary>
        /// The index of the selected diameter in data.Options.BarSizes(), the list comboBox1 is
        /// filled from.
        /// </summary>
        private int GetDiameterIndex()
        {
            return data.Options.IndexOfBarSizeItem(selectedDiameter);
        }

        /// <summary>
        /// Reads selectedOption, so it reflects the last non-negative image combo choice.
        /// </summary>
        private BarArrangements.AnalysisMode GetAnalysisMode()
        {
            if (selectedOption == 0)
                return BarArrangements.AnalysisMode.Standard;
            return BarArrangements.AnalysisMode.Extended;
        }

        /// <summary>
        /// Looked up in data.Options, the same list that editBox6_SelectedIndexChanged indexes
        /// into.
        /// </summary>
        private int GetDowelCountIndex()
        {
            return data.Options.IndexOfSpacing(dowelCountValue);
        }

        /// <summary>
        /// This function use for draw the dowels into the left image box
        /// </summary>
        private void UpdatePicture()
        {
            // The direct cast throws if the extension is not an ExtensionHost.
            var extension = (ExtensionHost)ThisExtension;

            // Retrieve the footing kind
            var kind = extension.GetFootingKind();

            // A footing kind outside these three cases, or a selectedOption other than 0 or 1,
            // leaves the current background image in place.
            switch (kind)
            {
                case FootingKind.Rectangular:
                    {
                        if (selectedOption == 0)
                            pictureBox1.BackgroundImage = REX.DReinfFootingCont.Resources.Images.Images.RectWallDowel1Bitmap();

                        if (selectedOption == 1)
                            pictureBox1.BackgroundImage = REX.DReinfFootingCont.Resources.Images.Images.RectWallDowel2Bitmap();

                        break;
                    }
                case FootingKind.DoubleRectangular:
                    {
                        if (selectedOption == 0)
                            pictureBox1.BackgroundImage = REX.DReinfFootingCont.Resources.Images.Images.DRectWallDowel1Bitmap();

                        if (selectedOption == 1)
                            pictureBox1.BackgroundImage = REX.DReinfFootingCont.Resources.Images.Images.DRectWallDowel2Bitmap();

                        break;
                    }
                case FootingKind.Trapezoidal:
                    {
                        if (selectedOption == 0)
                            pictureBox1.BackgroundImage = REX.DReinfFootingCont.Resources.Images.Images.TrapWallDowel1Bitmap();

                        if (selectedOption == 1)
                            pictureBox1.BackgroundImage = REX.DReinfFootingCont.Resources.Images.Images.TrapWallDowel2Bitmap();

                        break;
                    }
            }
        }

        /// <summary>
        /// This function use for initialize dowels types
        /// </summary>
        private void FillComboBoxes()
        {
            // The order of the images sets the meaning of the items: ImageComboItem(0) and
            // ImageComboItem(1) refer to images 0 and 1, and selectedOption is that same index.
            imageList1.Images.Clear();
            imageList1.Images.Add(REX.DReinfFootingCont.Resources.Images.Images.ComboDowel1Bitmap());
            imageList1.Images.Add(REX.DReinfFootingCont.Resources.Images.Images.ComboDowel2Bitmap());

            comboBoxImage1.Items.Clear();
            comboBoxImage1.SetImageList(imageList1);

            comboBoxImage1.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));
            comboBoxImage1.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(1));


            // All four lists are cleared before refilling, so a repeated LoadSettings call does
            // not duplicate items.
            comboBox1.Items.Clear(); // diameter of dowels
            comboBox3.Items.Clear(); // dowel pitch
            comboBox4.Items.Clear(); // position of dowels in slab
            comboBox5.Items.Clear(); // position of dowels in footing

            // editBox7 and comboBox3 only show values derived from the diameter. editBox7's Tag
            // UC_SectionDiam and comboBox3's Tag N stop EnableControls from changing their Enabled
            // state later.
            editBox7.Enabled = false;
            comboBox3.Enabled = false;
            comboBox3.BackColor = SystemColors.Window;

            // Supply data to all comboboxes //
            // position in Pad and position in slab same list //
            ReadOnlyCollection<Angle> angles = data.Options.Angles();
            // One angle collection feeds both position combos, which the index lookups in
            // SaveSettings depend on.
            comboBox4.FillAngles(angles);
            comboBox5.FillAngles(angles);

            // comboBox1 is filled from the same list that GetDiameterIndex searches.
            ReadOnlyCollection<BarDiameterItem> diameters = data.Options.BarSizes();
            comboBox1.FillDiameters(diameters);
        }

        /// <summary>
        /// Rebuilds the target list from the diameter selected in the source and writes that
        /// diameter into binder slot `index`. If the options have no bar sizes, the slot gets 0 and
        /// the target stays empty. With no diameter selected, the target is only cleared and the
        /// binder is untouched.
        /// </summary>
        private void FillSpacingComboBox(DowelComboBox source, DowelComboBox target, BarSpacingItem spacing, int index)
        {
            var diameter = source.GetSelectedItem() as BarDiameterItem;
            target.Items.Clear();
            if (diameter != null)
            {
                double value = 0.0;
                if (data.Options.BarSizeCount() > 0)
                {
                    value = diameter.GetDiameter();
                    target.FillSpacings(diameter.GetSpacings());
                }
                binder.SetValue(index, value);

                // The previous spacing is reselected when the new diameter offers it. Otherwise
                // the first spacing is picked, so a non-empty list never stays unselected.
                if (spacing != null && target.Items.Count > 0)
                    target.SelectItem(spacing);

                if (target.GetSelectedItem() == null && target.Items.Count > 0)
                {
                    target.SelectedIndex = 0;
                }
            }
        }

        // hide/show dowels areas depending on the dowel checkbox
        private void UpdateDowelActivation()
        {
            // CheckBox matches none of the branches in EnableControls, so checkBox1 itself stays
            // usable while everything else is greyed.
            EnableControls(this.Controls, checkBox1.Checked);

            // Re-enabling restores each combo from the stored fields. Disabling sets index -1,
            // which the selection handlers ignore, so the fields keep their values. comboBox1's
            // handler still runs at -1 and clears comboBox3.
            if (checkBox1.Checked)
            {
                var rebar = data.LongitudinalRebarPart;

                comboBox1.SelectItem(selectedDiameter);
                comboBox4.SelectItem(slabPosition);
                comboBox5.SelectItem(footingPosition);
                comboBoxImage1.SelectedIndex = selectedOption;

                // allow to have the right value according the RDB true value for the goodness of the number of dowels
                if (textBoxMode)
                    ThisExtension.DFM.SetDataBase(editBox6.EditBox, rebar.MinDimension);
                else
                {
                    // The fallback prefers the current dowelCountValue over the stored
                    // MinDimension, so a value typed before disabling comes back.
                    if (!data.FillSpacingCombo(editBox6, data.Options.Spacings(), dowelCountValue))
                        ThisExtension.DFM.SetDataBase(editBox6, dowelCountValue != null ? dowelCountValue.Value : rebar.MinDimension);
                }
            }
            else
            {
                comboBox1.SelectedIndex = -1;
                comboBox4.SelectedIndex = -1;
                comboBox5.SelectedIndex = -1;
                comboBoxImage1.SelectedIndex = -1;
            }
        }

        // import/export of user control (disable/enable)
        private void EnableControls(ControlCollection controls, bool enabled)
        {
            // Walks the whole control tree. A control can match the EditBox, the Label and one of
            // the combo branches in the same pass.
            foreach (Control control in controls)
            {
                // Classement selon le type de control //
                var editBox = control as EditBox;
                // Every EditBox reached here needs a non-null Tag, or ToString throws. The boxes
                // tagged UC_SectionDiam never change their Enabled state; only their
                // OnDisableAction is set.
                if (editBox != null)
                {
                    editBox.OnDisableAction = EditBox.EOnDisable.Disable;
                    //  Les diamètres sont importés ou exportés même quand le controle est inactif //
                    if (editBox.Tag.ToString() != "UC_SectionDiam")
                        editBox.Enabled = enabled;
                    else if (enabled)
                            editBox.OnDisableAction = EditBox.EOnDisable.DoNothing;
                }

                var label = control as Label;
                // Labels are greyed by colour only and are never disabled.
                if (label != null)
                {
                    if (enabled == true)
                        label.ForeColor = SystemColors.ControlText;
                    else
                        label.ForeColor = SystemColors.ControlDark;
                }

                // A REXComboBox is toggled together with its inner EditBox. The else branch means
                // it never reaches the plain ComboBox handling.
                var rexComboBox = control as REXComboBox;
                if (rexComboBox != null)
                {
                    // Active ou inactive le controle //
                    if (enabled == true)
                    {
                        rexComboBox.Enabled = enabled;
                        rexComboBox.BackColor = SystemColors.Window;
                        rexComboBox.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.DoNothing;
                        rexComboBox.EditBox.Enabled = enabled;
                        rexComboBox.EditBox.BackColor = SystemColors.Window;
                        rexComboBox.EditBox.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.DoNothing;
                    }
                    // Inactive //
                    else
                    {
                        rexComboBox.BackColor = SystemColors.Control;
                        rexComboBox.Enabled = enabled;
                        rexComboBox.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.Disable;
                        rexComboBox.EditBox.BackColor = SystemColors.Control;
                        rexComboBox.EditBox.Enabled = enabled;
                        rexComboBox.EditBox.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.Disable;
                    }
                }
                else
                {
                    var comboBox = control as ComboBox;
                    if (comboBox != null)
                    {
                        // Pour les combobox qui ont un Tag, seule la couleur de fond est modifiée //
                        if (comboBox.Tag != null)
                        {
                            if (enabled == true)
                                comboBox.BackColor = SystemColors.Window;
                            else
                                comboBox.BackColor = SystemColors.Control;
                        }
                        else
                        {
                            // Active ou inactive le controle //
                            if (enabled == true)
                            {
                                comboBox.Enabled = enabled;
                                comboBox.BackColor = SystemColors.Window;
                            }
                            else
                            {
                                // Inactive //
                                comboBox.Enabled = enabled;
                                comboBox.BackColor = SystemColors.Control;
                            }
                        }
                    }
                }

                // Recurses into group boxes, panels and any other control that has children.
                if (control.Controls.Count > 0)
                    EnableControls(control.Controls, enabled);
            }
        }

        /// <summary>
        /// calcul de single dowel spacing 
        /// philosophy : the coefficient is recomputed and the spacing is adjusted according this coefficient or the spacing is recomputed and the coefficient is adjusted according this spacing
        /// </summary>
        /// <param name="sender">The control</param>
        /// <param name="index">The index of the control</param>
        /// <param name="text">The measure</param>
        private void OnCellChanged(object sender, int index, string text)
        {
            // selectedDiameter must be set before any edit, or GetDiameter throws. A count is
            // multiplied by the diameter to give its length, and a length is divided by it and
            // rounded to give the count. For example, with a diameter of 0.02 and slot 1 = 10,
            // slot 2 becomes 0.2. With slot 2 = 0.25, 0.25/0.02 = 12.5, which Math.Round's default
            // to-even rounding turns into 12.
            BarDiameterItem diameter = selectedDiameter;
            var value = diameter.GetDiameter();
            switch (index)
            {
                case 1:
                    {
                        value = value * binder.GetValue(index);
                        binder.SetValue(2, value); 
                        break;
                    }
                case 2:
                    {
                        // With a zero diameter the division is skipped and the count slot receives
                        // 0.
                        if (value != 0)
                            value = (int)System.Math.Round(binder.GetValue(index)/ value);
                        binder.SetValue(1, value); 
                        break;
                    }
                case 3:
                    {
                        value = value * binder.GetValue(index);
                        binder.SetValue(4, value); 
                        break;
                    }
                case 4:
                    {
                        if (value != 0)
                            value = (int)System.Math.Round(binder.GetValue(index) / value); 
                        binder.SetValue(3, value); 
                        break;
                    }
            }
        }

        /// <summary>
        /// Recomputes only the length slots 2 and 4 from their count partners 1 and 3, using the
        /// same product as OnCellChanged. Any other index is ignored.
        /// </summary>
        private void OnRecalculate(object sender, int index)
        {
            BarDiameterItem diameter = selectedDiameter;
            var value = diameter.GetDiameter();
            switch (index)
            {
                case 2:
                    {
                        value = value * binder.GetValue(1);
                        binder.SetValue(index, value); 
                        break;
                    }
                case 4:
                    {
                        value = value * binder.GetValue(3);
                        binder.SetValue(index, value); 
                        break;
                    }
            }
        }

        /// <summary>
        /// Index -1, set when the dowel checkbox is cleared, is ignored, so selectedOption and the
        /// panels keep their state.
        /// </summary>
        private void comboBoxImage1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxImage1.SelectedIndex >= 0)
            {
                selectedOption = comboBoxImage1.SelectedIndex; // image

                UpdatePicture();
                UpdateRowsPanel();
                UpdateFootingPositionPanel();
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.SelectedIndex >= 0)
                selectedDiameter = comboBox1.GetSelectedItem() as BarDiameterItem;

            // Slot 6 is editBox7, so the selected diameter is shown there. This runs even at index
            // -1, and then it only clears comboBox3.
            FillSpacingComboBox(comboBox1, comboBox3, selectedSpacing, 6);
        }

        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox4.SelectedIndex >= 0)
                slabPosition = comboBox4.GetSelectedItem() as Angle;
        }

        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox5.SelectedIndex >= 0)
                footingPosition = comboBox5.GetSelectedItem() as Angle;
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox3.SelectedIndex >= 0)
                selectedSpacing = comboBox3.GetSelectedItem() as BarSpacingItem;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            UpdateDowelActivation();
        }

        /// <summary>
        /// Option 0 greys panel1. panel2 is never toggled by the image option.
        /// </summary>
        private void UpdateRowsPanel()
        {
            if (selectedOption == 0)
            {
                EnableControls(panel1.Controls, false);
            }
            else
            {
                EnableControls(panel1.Controls, true);
            }
        }

        /// <summary>
        /// panel3 holds comboBox5. At option 0 the combo is blanked, but footingPosition keeps its
        /// last value and SaveSettings still writes it.
        /// </summary>
        private void UpdateFootingPositionPanel()
        {
            bool enabled = selectedOption != 0;
            EnableControls(panel3.Controls, enabled);

            if (enabled)
            {
                if (comboBox5.Items.Count > 0)
                    comboBox5.SelectItem(footingPosition);
            }
            else
                comboBox5.SelectedIndex = -1;
        }

        /// <summary>
        /// In text-box mode this event is ignored. The selected index is used directly in
        /// data.Options, which relies on the combo items being in the same order as
        /// data.Options.Spacings(), the list passed to FillSpacingCombo.
        /// </summary>
        private void editBox6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!editBox6.TextBoxMode)
            {
                if (editBox6.SelectedIndex >= 0)
                    dowelCountValue = data.Options.GetSpacing(editBox6.SelectedIndex);
            }
        }

        /// <summary>
        /// Values at or below 0.0001, including an empty or zero entry, leave dowelCountValue
        /// unchanged. An accepted value becomes a DowelCustomValue with an empty name.
        /// </summary>
        private void editBox6_TextChanged(object sender, EventArgs e)
        {
            double value;
            if (textBoxMode)
            {
                value = ThisExtension.DFM.GetDataBase(editBox6.EditBox);
                if (value > 0.0001)
                    dowelCountValue = new DowelCustomValue("", ThisExtension.DFM.GetDataBase(editBox6.EditBox));
            }
            else
            {
                value = ThisExtension.DFM.GetDataBase(editBox6);
                if (value > 0.0001)
                    dowelCountValue = new DowelCustomValue("", ThisExtension.DFM.GetDataBase(editBox6));
            }
        }

        /// <summary>
        /// Fait le ménage.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns imageList1, and then runs the base
            // disposal.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides the layout, this wires the SelectedIndexChanged, TextChanged and CheckedChanged
        /// handlers. Every later programmatic change to these controls, including those in
        /// LoadSettings, therefore runs them.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DowelSettingsControl));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.comboBox5 = new DowelComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.editBox7 = new EditBox();
            this.label1 = new System.Windows.Forms.Label();
            this.editBox1 = new EditBox();
            this.label31 = new System.Windows.Forms.Label();
            this.comboBox4 = new DowelComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.comboBox3 = new DowelComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxImage1 = new ImageComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox1 = new DowelComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.editBox4 = new EditBox();
            this.label28 = new System.Windows.Forms.Label();
            this.editBox5 = new EditBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.editBox2 = new EditBox();
            this.label19 = new System.Windows.Forms.Label();
            this.editBox3 = new EditBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.editBox6 = new REXComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Controls.Add(this.editBox7);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.editBox1);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.comboBox4);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.comboBox3);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.comboBoxImage1);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.comboBox1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.comboBox5);
            this.panel3.Controls.Add(this.label20);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // comboBox5
            // 
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox5, "comboBox5");
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.SelectedIndexChanged += new EventHandler(comboBox5_SelectedIndexChanged);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // editBox7
            // 
            this.editBox7.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox7.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox7.CorrectValue = "";
            this.editBox7.DataType = default(Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType);
            resources.ApplyResources(this.editBox7, "editBox7");
            this.editBox7.Epsilon = 0D;
            this.editBox7.InvalidCharacters = "";
            this.editBox7.Name = "editBox7";
            this.editBox7.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DoNothing;
            this.editBox7.RangeMax = 0D;
            this.editBox7.RangeMin = 0D;
            this.editBox7.RememberCorrect = false;
            this.editBox7.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.At16ths;
            this.editBox7.RoundingIncrement = 0.01D;
            this.editBox7.Separator = ",";
            this.editBox7.Tag = "UC_SectionDiam";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // editBox1
            // 
            this.editBox1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox1.CorrectValue = "";
            this.editBox1.DataType = default(Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType);
            this.editBox1.Epsilon = 0D;
            this.editBox1.InvalidCharacters = "";
            resources.ApplyResources(this.editBox1, "editBox1");
            this.editBox1.Name = "editBox1";
            this.editBox1.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DoNothing;
            this.editBox1.RangeMax = 0D;
            this.editBox1.RangeMin = 0D;
            this.editBox1.RememberCorrect = false;
            this.editBox1.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.At16ths;
            this.editBox1.RoundingIncrement = 0.01D;
            this.editBox1.Separator = ",";
            this.editBox1.Tag = "UC_SectionDim";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox4, "comboBox4");
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.SelectedIndexChanged += new EventHandler(comboBox4_SelectedIndexChanged);
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox3, "comboBox3");
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Tag = "N";
            this.comboBox3.SelectedIndexChanged += new EventHandler(comboBox3_SelectedIndexChanged);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // comboBoxImage1
            // 
            this.comboBoxImage1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxImage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxImage1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxImage1, "comboBoxImage1");
            this.comboBoxImage1.Name = "comboBoxImage1";
            this.comboBoxImage1.SelectedIndexChanged += new EventHandler(comboBoxImage1_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.editBox4);
            this.panel2.Controls.Add(this.label28);
            this.panel2.Controls.Add(this.editBox5);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.label7);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // editBox4
            // 
            this.editBox4.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox4.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox4.CorrectValue = "";
            this.editBox4.DataType = default(Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType);
            this.editBox4.Epsilon = 0D;
            this.editBox4.InvalidCharacters = "";
            resources.ApplyResources(this.editBox4, "editBox4");
            this.editBox4.Name = "editBox4";
            this.editBox4.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DoNothing;
            this.editBox4.RangeMax = 0D;
            this.editBox4.RangeMin = 0D;
            this.editBox4.RememberCorrect = false;
            this.editBox4.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.At16ths;
            this.editBox4.RoundingIncrement = 0.01D;
            this.editBox4.Separator = ",";
            this.editBox4.Tag = "UC_Number";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            this.label28.Tag = "Yes";
            // 
            // editBox5
            // 
            this.editBox5.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox5.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox5.CorrectValue = "";
            this.editBox5.DataType = default(Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType);
            this.editBox5.Epsilon = 0D;
            this.editBox5.InvalidCharacters = "";
            resources.ApplyResources(this.editBox5, "editBox5");
            this.editBox5.Name = "editBox5";
            this.editBox5.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DoNothing;
            this.editBox5.RangeMax = 0D;
            this.editBox5.RangeMin = 0D;
            this.editBox5.RememberCorrect = false;
            this.editBox5.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.At16ths;
            this.editBox5.RoundingIncrement = 0.01D;
            this.editBox5.Separator = ",";
            this.editBox5.Tag = "UC_SectionDim";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.Tag = "Yes";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            this.label21.Tag = "Yes";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.label7.Tag = "Yes";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.editBox2);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.editBox3);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.label16);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.Tag = "Yes";
            // 
            // editBox2
            // 
            this.editBox2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox2.CorrectValue = "";
            this.editBox2.DataType = default(Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType);
            this.editBox2.Epsilon = 0D;
            this.editBox2.InvalidCharacters = "";
            resources.ApplyResources(this.editBox2, "editBox2");
            this.editBox2.Name = "editBox2";
            this.editBox2.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DoNothing;
            this.editBox2.RangeMax = 0D;
            this.editBox2.RangeMin = 0D;
            this.editBox2.RememberCorrect = false;
            this.editBox2.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.At16ths;
            this.editBox2.RoundingIncrement = 0.01D;
            this.editBox2.Separator = ",";
            this.editBox2.Tag = "UC_Number";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // editBox3
            // 
            this.editBox3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox3.CorrectValue = "";
            this.editBox3.DataType = default(Autodesk.REX.Controls.CREXEditbox.EditBox.EControlType);
            this.editBox3.Epsilon = 0D;
            this.editBox3.InvalidCharacters = "";
            resources.ApplyResources(this.editBox3, "editBox3");
            this.editBox3.Name = "editBox3";
            this.editBox3.OnDisableAction = Autodesk.REX.Controls.CREXEditbox.EditBox.EOnDisable.DoNothing;
            this.editBox3.RangeMax = 0D;
            this.editBox3.RangeMin = 0D;
            this.editBox3.RememberCorrect = false;
            this.editBox3.RoundingFractional = Autodesk.REX.Controls.CREXEditbox.EFractialRound.At16ths;
            this.editBox3.RoundingIncrement = 0.01D;
            this.editBox3.Separator = ",";
            this.editBox3.Tag = "UC_SectionDim";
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
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            this.label23.Tag = "Yes";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.editBox6);
            this.groupBox3.Controls.Add(this.checkBox1);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // editBox6
            // 
            this.editBox6.BackColor = System.Drawing.Color.LightCoral;
            this.editBox6.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox6.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox6.Complex = false;
            this.editBox6.ComplexSpaceSeparator = false;
            this.editBox6.ComplexUnitOnEnd = false;
            this.editBox6.CorrectValue = "";
            this.editBox6.DataType = default(Autodesk.REX.Controls.Common.EControlType);
            this.editBox6.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.editBox6.DropDownWidthLimit = 400;
            this.editBox6.Epsilon = 0D;
            this.editBox6.InvalidCharacters = "";
            resources.ApplyResources(this.editBox6, "editBox6");
            this.editBox6.MaxTokens = 0;
            this.editBox6.MinTokens = 0;
            this.editBox6.Name = "editBox6";
            this.editBox6.OnDisableAction = Autodesk.REX.Controls.Common.EOnDisable.DoNothing;
            this.editBox6.OriginalTextOnEnter = false;
            this.editBox6.RangeMax = 0D;
            this.editBox6.RangeMin = 0D;
            this.editBox6.RememberCorrect = true;
            this.editBox6.RoundingFractional = Autodesk.REX.Controls.Common.EFractialRound.At16ths;
            this.editBox6.RoundingIncrement = 0.01D;
            this.editBox6.Separator = ",";
            this.editBox6.Tag = "UC_SectionDim";
            this.editBox6.TextBoxMode = false;
            this.editBox6.SelectedIndexChanged += new System.EventHandler(this.editBox6_SelectedIndexChanged);
            this.editBox6.TextChanged += new System.EventHandler(this.editBox6_TextChanged);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UserControlReinfDowel";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
