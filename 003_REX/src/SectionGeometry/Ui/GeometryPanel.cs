/*
 * Shows a footing section's geometry in read-only fields with a preview picture. LoadSection gets
 * the data object from the ExtensionHost, binds thirteen edit boxes to binder slots, and fills
 * them from the options snapshot and FootingGeometry. It then disables every edit box in the
 * control tree. UpdatePreview picks a bitmap by footing kind and greys the fields that kind does
 * not use, finding edit boxes by Name and labels by Tag, and SetInputPossible then sets panel1 by
 * whether SectRad is zero. Only the checkbox is written back, by SaveSettings, and LoadSection
 * must run before anything uses the data or binder fields.
 */
using System.Windows.Forms;
using REX.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using Autodesk.REX.Controls.CREXEditbox;
using FootingReinforcement;
namespace SectionGeometry.Ui
{
    internal class GeometryPanel : REXExtensionControl
    {
        public GeometryPanel(REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
        }
        public void OpenPanel() 
        {
            // Hands this control to DialogService together with the host; the `as` cast yields
            // null if the extension is not an ExtensionHost.
            DialogService.ShowPanel(ThisExtension as ExtensionHost, this);
        }
        public void LoadSection()
        {
            ExtensionHost host = ThisExtension as ExtensionHost;
            data = host.GetData();
            // The slot count 13 matches the slots 0 to 12 registered below.
            binder = new EditBoxBinder(ThisExtension, 13, host.ThisApplication.Context2.Product.Type);
            // The `as` cast leaves options null when Options is of another type, and then slots 0,
            // 1, 10 and 11 keep whatever they held.
            FootingReinforcementData.OptionSnapshot options = data.Options as FootingReinforcementData.OptionSnapshot;

            // Slot numbers do not follow the control numbers: slots 8 to 11 are editBox11 to
            // editBox14 and slot 12 is editBox9, so the SetValue index below names a slot, not a
            // box.
            binder.RegisterEditBox(0, editBox1);
            binder.RegisterEditBox(1, editBox2);
            binder.RegisterEditBox(2, editBox3);
            binder.RegisterEditBox(3, editBox4);
            binder.RegisterEditBox(4, editBox5);
            binder.RegisterEditBox(5, editBox6);
            binder.RegisterEditBox(6, editBox7);
            binder.RegisterEditBox(7, editBox8);
            binder.RegisterEditBox(8, editBox11);
            binder.RegisterEditBox(9, editBox12);
            binder.RegisterEditBox(10, editBox13);
            binder.RegisterEditBox(11, editBox14);
            binder.RegisterEditBox(12, editBox9);

            if (options != null)
            {
                binder.SetText(0, options.Label);
                binder.SetText(1, options.Unit);
                binder.SetValue(10, options.Number);
                binder.SetValue(11, options.Width);
            }

            binder.SetValue(2, data.FootingGeometry.SectLBottom);
            binder.SetValue(3, data.FootingGeometry.SectBBottom);
            // A wall width of zero falls back to the top width, so slot 6 (editBox7) shows
            // SectBTop, and label8 and label46 get the texts "f" and "c".
            double wallWidth = data.FootingGeometry.SectBWall;//Wandwerte bestimmen
            if (wallWidth == 0)
            {
                wallWidth = data.FootingGeometry.SectBTop;
                label8.Text = "f";
                label46.Text = "c";
            }
          
            binder.SetValue(4, data.FootingGeometry.SectYt);
            binder.SetValue(5, data.FootingGeometry.SectYc);
            binder.SetValue(6, wallWidth);
            binder.SetValue(7, data.FootingGeometry.SectBTop);
            binder.SetValue(8, data.FootingGeometry.SectH);
            binder.SetValue(9, data.FootingGeometry.SectHadd);
            binder.SetValue(12, data.FootingGeometry.SectRad);
            

            // Runs after all values are set and disables every EditBox at any depth, so the panel
            // only displays values.
            DisableEditBoxes(this.Controls);
            // Greying by footing kind happens before panel1 is handled, so SetInputPossible below
            // overrides MarkUnusedFields for editBox9, for example after Type11 marks id 9 while
            // SectRad is nonzero.
            UpdatePreview();

            if (data.FootingGeometry.SectRad == 0)
            {
                SetInputPossible(panel1.Controls, false);
            }
            if (data.FootingGeometry.SectRad != 0)
            {
                SetInputPossible(panel1.Controls, true);
            }
            // Paired with SaveSettings, which writes the same flag back.
            checkBox1.Checked = data.UseAlternateLayout;
        }
        public void SaveSettings() 
        {
            ExtensionHost host = ThisExtension as ExtensionHost;
            // The edit box values are not written back here; only the checkbox state reaches the
            // data object.
            host.GetData().UseAlternateLayout = checkBox1.Checked;

        }
        /// <summary>
        /// Mit Bildwechsel + Eingabemöglichkeiten
        /// </summary>
        private void UpdatePreview()
        {
            ExtensionHost host = ThisExtension as ExtensionHost;
            FootingKind kind = host.GetFootingKind();

            // Type21 and Type31 only swap the image and grey nothing, and an unlisted kind leaves
            // both the image and the fields as they were.
            switch (kind)
            {
                case FootingKind.Type12A:
                case FootingKind.Type12B:
                    // The ids are control-name numbers, not binder slots: id 7 targets editBox7,
                    // which holds slot 6.
                    MarkUnusedFields(this.Controls, new int[] { 5, 6, 7, 8, 9, 10, 12 });
                    pictureBox1.BackgroundImage = REX.DReinfFootingCont.Resources.Images.Images.Geom12Bitmap();
                    break;
                case FootingKind.Type11:
                    MarkUnusedFields(this.Controls, new int[] { 6, 8, 9, 10, 12 });
                    pictureBox1.BackgroundImage = REX.DReinfFootingCont.Resources.Images.Images.Geom11Bitmap();
                    break;
                case FootingKind.Type22A:
                case FootingKind.Type22B:
                    MarkUnusedFields(this.Controls, new int[] { 6, 8 });
                    pictureBox1.BackgroundImage = REX.DReinfFootingCont.Resources.Images.Images.Geom22Bitmap();
                    break;
                case FootingKind.Type32A:
                case FootingKind.Type32B:
                    MarkUnusedFields(this.Controls, new int[] { 6, 8 });
                    pictureBox1.BackgroundImage = REX.DReinfFootingCont.Resources.Images.Images.Geom32Bitmap();
                    break;
                case FootingKind.Type21:
                    pictureBox1.BackgroundImage = REX.DReinfFootingCont.Resources.Images.Images.Geom21Bitmap();
                    break;
                case FootingKind.Type31:
                    pictureBox1.BackgroundImage = REX.DReinfFootingCont.Resources.Images.Images.Geom31Bitmap();
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Alle EditBox Elemente finden und disablen
        /// </summary>
        /// <param name="controls">Controls</param>
        private void DisableEditBoxes(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                // Only Enabled changes here; OnDisableAction and label colours are left to the
                // other two walkers.
                if (c is EditBox editBox)
                {
                    editBox.Enabled = false;
                }
                //Rekursiver Aufruf für enthaltene Controls im Control
                if (c.Controls.Count > 0)
                {
                    DisableEditBoxes(c.Controls);
                }
            }
        }
        /// <summary>
        /// Methode zu Aktivieren /Deaktivieren von Eingabefelder
        /// </summary>
        /// <param name="controls"></param>
        /// <param name="isInputPossible"></param>
        private void SetInputPossible(Control.ControlCollection controls,bool isInputPossible) 
        {
            foreach (Control c in controls)
            {
                if (c is EditBox editBox)
                {
                    // Each EditBox is first reset to IgnoreChanges and switched to
                    // SetToSelectedFieldValue only when input is not possible.
                    editBox.OnDisableAction = EditBox.EOnDisable.IgnoreChanges;
                    if (!isInputPossible)
                    {
                        editBox.OnDisableAction = EditBox.EOnDisable.SetToSelectedFieldValue;
                    }
                }

                // Labels are greyed or restored by the flag alone, with no Tag check, so every
                // label under the given collection is affected.
                if (c is Label label)
                {
                    if (isInputPossible)
                    {
                        label.ForeColor = SystemColors.ControlText;
                    }
                    else
                    {
                        label.ForeColor = SystemColors.ControlDark;
                    }

                }

                //Rekursiver Aufruf für enthaltene Controls im Control
                if (c.Controls.Count > 0)
                {
                    SetInputPossible(c.Controls,isInputPossible);
                }
            }
        }
        /// <summary>
        /// Edit boxes match when their Name equals the text built from "editBox" and the id, and
        /// labels match on Tag; for Type22A the ids 6 and 8 grey editBox6, editBox8 and the labels
        /// tagged with them (label37, label31, label9, label49, label46, label12).
        /// </summary>
        private void MarkUnusedFields(Control.ControlCollection controls, params int[] ids)
        {


            foreach (Control c in controls)
            {
                if (c is EditBox editBox)
                {
                    //Iteration über alle IDs
                    foreach (int id in ids)
                    {
                        //Tag-Vergleich
                        string name = App.Geometry.GeometryMath.Concat2("editBox", id.ToString());
                        if (name == editBox.Name)
                        {
                            editBox.OnDisableAction = EditBox.EOnDisable.SetToSelectedFieldValue;
                        }

                    }

                }

                if (c is Label label)
                {
                    //Iteration über alle IDs
                    foreach (int id in ids)
                    {
                        //Tag-Vergleich
                        string tag = App.Geometry.GeometryMath.Concat2("editBox", id.ToString());
                        // Labels without a Tag are skipped, so untagged labels such as label3 or
                        // label14 never grey.
                        if (label.Tag != null && (tag == label.Tag.ToString()))
                        {
                            //allgemeine Eigenschaften werden gesetzt
                            label.ForeColor = SystemColors.ControlDark;
                        }

                    }

                }

                //Rekursiver Aufruf für enthaltene Controls im Control
                if (c.Controls.Count > 0)
                {
                    // Recursion is needed because the fields sit inside group boxes and panel1,
                    // not directly in this control.
                    MarkUnusedFields(c.Controls, ids);
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check keeps it from being
            // dereferenced.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the control tree: four group boxes, panel1 inside groupBox2 holding editBox9 with
        /// two labels, the picture box and the checkbox. Labels carry an edit box name as Tag so
        /// MarkUnusedFields can grey them with their field.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GeometryPanel));
            groupBox1 = new GroupBox();
            label11 = new Label();
            label8 = new Label();
            label5 = new Label();
            editBox8 = new EditBox();
            editBox7 = new EditBox();
            editBox6 = new EditBox();
            editBox5 = new EditBox();
            editBox4 = new EditBox();
            editBox3 = new EditBox();
            label49 = new Label();
            label46 = new Label();
            label37 = new Label();
            label31 = new Label();
            label12 = new Label();
            label9 = new Label();
            label27 = new Label();
            label24 = new Label();
            label6 = new Label();
            label4 = new Label();
            label3 = new Label();
            groupBox2 = new GroupBox();
            panel1 = new Panel();
            label15 = new Label();
            label13 = new Label();
            editBox9 = new EditBox();
            editBox14 = new EditBox();
            editBox13 = new EditBox();
            label7 = new Label();
            label21 = new Label();
            label10 = new Label();
            groupBox3 = new GroupBox();
            label2 = new Label();
            label1 = new Label();
            editBox2 = new EditBox();
            editBox1 = new EditBox();
            groupBox4 = new GroupBox();
            editBox12 = new EditBox();
            editBox11 = new EditBox();
            label42 = new Label();
            label41 = new Label();
            label18 = new Label();
            label14 = new Label();
            pictureBox1 = new PictureBox();
            checkBox1 = new CheckBox();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            panel1.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();

            groupBox1.Controls.Add(label11);
            groupBox1.Controls.Add(label8);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(editBox8);
            groupBox1.Controls.Add(editBox7);
            groupBox1.Controls.Add(editBox6);
            groupBox1.Controls.Add(editBox5);
            groupBox1.Controls.Add(editBox4);
            groupBox1.Controls.Add(editBox3);
            groupBox1.Controls.Add(label49);
            groupBox1.Controls.Add(label46);
            groupBox1.Controls.Add(label37);
            groupBox1.Controls.Add(label31);
            groupBox1.Controls.Add(label12);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(label27);
            groupBox1.Controls.Add(label24);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(label3);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;

            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            label11.Tag = "editBox7";

            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            label8.Tag = "editBox7";

            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            label5.Tag = "editBox7";

            editBox8.ColorBackgroundDisabled = SystemColors.Control;
            editBox8.ColorBackgroundStandard = SystemColors.Window;
            editBox8.CorrectValue = "";
            editBox8.DataType = EditBox.EControlType.Auto;
            editBox8.Epsilon = 0;
            editBox8.InvalidCharacters = "";
            resources.ApplyResources(editBox8, "editBox8");
            editBox8.Name = "editBox8";
            editBox8.OnDisableAction = EditBox.EOnDisable.IgnoreChanges;
            editBox8.RangeMax = 0;
            editBox8.RangeMin = 0;
            editBox8.RememberCorrect = false;
            editBox8.RoundingFractional = EFractialRound.WholeNumber;
            editBox8.RoundingIncrement = 0.01;
            editBox8.Separator = ",";
            editBox8.Tag = "UC_SectionDim";

            editBox7.ColorBackgroundDisabled = SystemColors.Control;
            editBox7.ColorBackgroundStandard = SystemColors.Window;
            editBox7.CorrectValue = "";
            editBox7.DataType = EditBox.EControlType.Auto;
            editBox7.Epsilon = 0;
            editBox7.InvalidCharacters = "";
            resources.ApplyResources(editBox7, "editBox7");
            editBox7.Name = "editBox7";
            editBox7.OnDisableAction = EditBox.EOnDisable.IgnoreChanges;
            editBox7.RangeMax = 0;
            editBox7.RangeMin = 0;
            editBox7.RememberCorrect = false;
            editBox7.RoundingFractional = EFractialRound.WholeNumber;
            editBox7.RoundingIncrement = 0.01;
            editBox7.Separator = ",";
            editBox7.Tag = "UC_SectionDim";

            editBox6.ColorBackgroundDisabled = SystemColors.Control;
            editBox6.ColorBackgroundStandard = SystemColors.Window;
            editBox6.CorrectValue = "";
            editBox6.DataType = EditBox.EControlType.Auto;
            editBox6.Epsilon = 0;
            editBox6.InvalidCharacters = "";
            resources.ApplyResources(editBox6, "editBox6");
            editBox6.Name = "editBox6";
            editBox6.OnDisableAction = EditBox.EOnDisable.IgnoreChanges;
            editBox6.RangeMax = 0;
            editBox6.RangeMin = 0;
            editBox6.RememberCorrect = false;
            editBox6.RoundingFractional = EFractialRound.WholeNumber;
            editBox6.RoundingIncrement = 0.01;
            editBox6.Separator = ",";
            editBox6.Tag = "UC_SectionDim";

            editBox5.ColorBackgroundDisabled = SystemColors.Control;
            editBox5.ColorBackgroundStandard = SystemColors.Window;
            editBox5.CorrectValue = "";
            editBox5.DataType = EditBox.EControlType.Auto;
            editBox5.Epsilon = 0;
            editBox5.InvalidCharacters = "";
            resources.ApplyResources(editBox5, "editBox5");
            editBox5.Name = "editBox5";
            editBox5.OnDisableAction = EditBox.EOnDisable.IgnoreChanges;
            editBox5.RangeMax = 0;
            editBox5.RangeMin = 0;
            editBox5.RememberCorrect = false;
            editBox5.RoundingFractional = EFractialRound.WholeNumber;
            editBox5.RoundingIncrement = 0.01;
            editBox5.Separator = ",";
            editBox5.Tag = "UC_SectionDim";

            editBox4.ColorBackgroundDisabled = SystemColors.Control;
            editBox4.ColorBackgroundStandard = SystemColors.Window;
            editBox4.CorrectValue = "";
            editBox4.DataType = EditBox.EControlType.Auto;
            editBox4.Epsilon = 0;
            editBox4.InvalidCharacters = "";
            resources.ApplyResources(editBox4, "editBox4");
            editBox4.Name = "editBox4";
            editBox4.OnDisableAction = EditBox.EOnDisable.IgnoreChanges;
            editBox4.RangeMax = 0;
            editBox4.RangeMin = 0;
            editBox4.RememberCorrect = false;
            editBox4.RoundingFractional = EFractialRound.WholeNumber;
            editBox4.RoundingIncrement = 0.01;
            editBox4.Separator = ",";
            editBox4.Tag = "UC_SectionDim";

            editBox3.ColorBackgroundDisabled = SystemColors.Control;
            editBox3.ColorBackgroundStandard = SystemColors.Window;
            editBox3.CorrectValue = "";
            editBox3.DataType = EditBox.EControlType.Auto;
            editBox3.Epsilon = 0;
            editBox3.InvalidCharacters = "";
            resources.ApplyResources(editBox3, "editBox3");
            editBox3.Name = "editBox3";
            editBox3.OnDisableAction = EditBox.EOnDisable.IgnoreChanges;
            editBox3.RangeMax = 0;
            editBox3.RangeMin = 0;
            editBox3.RememberCorrect = false;
            editBox3.RoundingFractional = EFractialRound.WholeNumber;
            editBox3.RoundingIncrement = 0.01;
            editBox3.Separator = ",";
            editBox3.Tag = "UC_SectionDim";

            resources.ApplyResources(label49, "label49");
            label49.Name = "label49";
            label49.Tag = "editBox8";

            resources.ApplyResources(label46, "label46");
            label46.Name = "label46";
            label46.Tag = "editBox8";

            resources.ApplyResources(label37, "label37");
            label37.Name = "label37";
            label37.Tag = "editBox6";

            resources.ApplyResources(label31, "label31");
            label31.Name = "label31";
            label31.Tag = "editBox6";

            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            label12.Tag = "editBox8";

            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            label9.Tag = "editBox6";

            resources.ApplyResources(label27, "label27");
            label27.Name = "label27";
            label27.Tag = "editBox5";

            resources.ApplyResources(label24, "label24");
            label24.Name = "label24";
            label24.Tag = "editBox5";

            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            label6.Tag = "editBox5";

            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";

            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";

            groupBox2.Controls.Add(panel1);
            groupBox2.Controls.Add(editBox14);
            groupBox2.Controls.Add(editBox13);
            groupBox2.Controls.Add(label7);
            groupBox2.Controls.Add(label21);
            groupBox2.Controls.Add(label10);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;

            panel1.Controls.Add(label15);
            panel1.Controls.Add(label13);
            panel1.Controls.Add(editBox9);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";

            resources.ApplyResources(label15, "label15");
            label15.Name = "label15";

            resources.ApplyResources(label13, "label13");
            label13.Name = "label13";

            editBox9.BackColor = SystemColors.Window;
            editBox9.ColorBackgroundDisabled = SystemColors.Control;
            editBox9.ColorBackgroundStandard = SystemColors.Window;
            editBox9.CorrectValue = "";
            editBox9.DataType = EditBox.EControlType.Auto;
            editBox9.Epsilon = 0;
            editBox9.InvalidCharacters = "";
            resources.ApplyResources(editBox9, "editBox9");
            editBox9.Name = "editBox9";
            editBox9.OnDisableAction = EditBox.EOnDisable.IgnoreChanges;
            editBox9.RangeMax = 0;
            editBox9.RangeMin = 0;
            editBox9.RememberCorrect = false;
            editBox9.RoundingFractional = EFractialRound.WholeNumber;
            editBox9.RoundingIncrement = 0.01;
            editBox9.Separator = ",";
            editBox9.Tag = "UC_StructureDim";

            editBox14.ColorBackgroundDisabled = SystemColors.Control;
            editBox14.ColorBackgroundStandard = SystemColors.Window;
            editBox14.CorrectValue = "";
            editBox14.DataType = EditBox.EControlType.Auto;
            editBox14.Epsilon = 0;
            editBox14.InvalidCharacters = "";
            resources.ApplyResources(editBox14, "editBox14");
            editBox14.Name = "editBox14";
            editBox14.OnDisableAction = EditBox.EOnDisable.IgnoreChanges;
            editBox14.RangeMax = 0;
            editBox14.RangeMin = 0;
            editBox14.RememberCorrect = false;
            editBox14.RoundingFractional = EFractialRound.WholeNumber;
            editBox14.RoundingIncrement = 0.01;
            editBox14.Separator = ",";
            editBox14.Tag = "UC_StructureDim";

            editBox13.ColorBackgroundDisabled = SystemColors.Control;
            editBox13.ColorBackgroundStandard = SystemColors.Window;
            editBox13.CorrectValue = "";
            editBox13.DataType = EditBox.EControlType.Auto;
            editBox13.Epsilon = 0;
            editBox13.InvalidCharacters = "";
            resources.ApplyResources(editBox13, "editBox13");
            editBox13.Name = "editBox13";
            editBox13.OnDisableAction = EditBox.EOnDisable.IgnoreChanges;
            editBox13.RangeMax = 0;
            editBox13.RangeMin = 0;
            editBox13.RememberCorrect = false;
            editBox13.RoundingFractional = EFractialRound.WholeNumber;
            editBox13.RoundingIncrement = 0.01;
            editBox13.Separator = ",";
            editBox13.Tag = "UC_Number";

            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";

            resources.ApplyResources(label21, "label21");
            label21.Name = "label21";

            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";

            groupBox3.Controls.Add(label2);
            groupBox3.Controls.Add(label1);
            groupBox3.Controls.Add(editBox2);
            groupBox3.Controls.Add(editBox1);
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;

            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";

            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            label1.UseWaitCursor = true;

            editBox2.ColorBackgroundDisabled = SystemColors.Control;
            editBox2.ColorBackgroundStandard = SystemColors.Window;
            editBox2.CorrectValue = "";
            editBox2.DataType = EditBox.EControlType.Auto;
            editBox2.Epsilon = 0;
            editBox2.InvalidCharacters = "";
            resources.ApplyResources(editBox2, "editBox2");
            editBox2.Name = "editBox2";
            editBox2.OnDisableAction = EditBox.EOnDisable.IgnoreChanges;
            editBox2.RangeMax = 0;
            editBox2.RangeMin = 0;
            editBox2.RememberCorrect = false;
            editBox2.RoundingFractional = EFractialRound.WholeNumber;
            editBox2.RoundingIncrement = 0.01;
            editBox2.Separator = ",";
            editBox2.Tag = "UC_Text";

            editBox1.ColorBackgroundDisabled = SystemColors.Control;
            editBox1.ColorBackgroundStandard = SystemColors.Window;
            editBox1.CorrectValue = "";
            editBox1.DataType = EditBox.EControlType.Auto;
            editBox1.Epsilon = 0;
            editBox1.InvalidCharacters = "";
            resources.ApplyResources(editBox1, "editBox1");
            editBox1.Name = "editBox1";
            editBox1.OnDisableAction = EditBox.EOnDisable.IgnoreChanges;
            editBox1.RangeMax = 0;
            editBox1.RangeMin = 0;
            editBox1.RememberCorrect = false;
            editBox1.RoundingFractional = EFractialRound.WholeNumber;
            editBox1.RoundingIncrement = 0.01;
            editBox1.Separator = ",";
            editBox1.Tag = "UC_Text";

            groupBox4.Controls.Add(editBox12);
            groupBox4.Controls.Add(editBox11);
            groupBox4.Controls.Add(label42);
            groupBox4.Controls.Add(label41);
            groupBox4.Controls.Add(label18);
            groupBox4.Controls.Add(label14);
            resources.ApplyResources(groupBox4, "groupBox4");
            groupBox4.Name = "groupBox4";
            groupBox4.TabStop = false;

            editBox12.ColorBackgroundDisabled = SystemColors.Control;
            editBox12.ColorBackgroundStandard = SystemColors.Window;
            editBox12.CorrectValue = "";
            editBox12.DataType = EditBox.EControlType.Auto;
            editBox12.Epsilon = 0;
            editBox12.InvalidCharacters = "";
            resources.ApplyResources(editBox12, "editBox12");
            editBox12.Name = "editBox12";
            editBox12.OnDisableAction = EditBox.EOnDisable.IgnoreChanges;
            editBox12.RangeMax = 0;
            editBox12.RangeMin = 0;
            editBox12.RememberCorrect = false;
            editBox12.RoundingFractional = EFractialRound.WholeNumber;
            editBox12.RoundingIncrement = 0.01;
            editBox12.Separator = ",";
            editBox12.Tag = "UC_SectionDim";

            editBox11.ColorBackgroundDisabled = SystemColors.Control;
            editBox11.ColorBackgroundStandard = SystemColors.Window;
            editBox11.CorrectValue = "";
            editBox11.DataType = EditBox.EControlType.Auto;
            editBox11.Epsilon = 0;
            editBox11.InvalidCharacters = "";
            resources.ApplyResources(editBox11, "editBox11");
            editBox11.Name = "editBox11";
            editBox11.OnDisableAction = EditBox.EOnDisable.IgnoreChanges;
            editBox11.RangeMax = 0;
            editBox11.RangeMin = 0;
            editBox11.RememberCorrect = false;
            editBox11.RoundingFractional = EFractialRound.WholeNumber;
            editBox11.RoundingIncrement = 0.01;
            editBox11.Separator = ",";
            editBox11.Tag = "UC_SectionDim";

            resources.ApplyResources(label42, "label42");
            label42.Name = "label42";
            label42.Tag = "editBox12";

            resources.ApplyResources(label41, "label41");
            label41.Name = "label41";
            label41.Tag = "editBox12";

            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            label18.Tag = "editBox12";

            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";

            pictureBox1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            pictureBox1.InitialImage = null;
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;

            resources.ApplyResources(checkBox1, "checkBox1");
            checkBox1.Name = "checkBox1";
            checkBox1.UseVisualStyleBackColor = true;

            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(checkBox1);
            Controls.Add(groupBox4);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(pictureBox1);
            Name = "UserControlGeom";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Set by LoadSection and null until it runs.
        /// </summary>
        FootingReinforcementData data;
        /// <summary>
        /// Created anew on each LoadSection call, so every call registers the boxes again.
        /// </summary>
        EditBoxBinder binder;
        GroupBox groupBox1;
        Label label11;
        Label label8;
        Label label5;
        EditBox editBox8;
        EditBox editBox7;
        EditBox editBox6;
        EditBox editBox5;
        EditBox editBox4;
        EditBox editBox3;
        Label label49;
        Label label46;
        Label label37;
        Label label31;
        Label label12;
        Label label9;
        Label label27;
        Label label24;
        Label label6;
        Label label4;
        Label label3;
        GroupBox groupBox2;
        Panel panel1;
        Label label15;
        Label label13;
        EditBox editBox9;
        EditBox editBox14;
        EditBox editBox13;
        Label label7;
        Label label21;
        Label label10;
        GroupBox groupBox3;
        Label label2;
        Label label1;
        EditBox editBox2;
        EditBox editBox1;
        GroupBox groupBox4;
        EditBox editBox12;
        EditBox editBox11;
        Label label42;
        Label label41;
        Label label18;
        Label label14;
        PictureBox pictureBox1;
        CheckBox checkBox1;
        /// <summary>
        /// Only read by Dispose.
        /// </summary>
        IContainer components;
    }
}
