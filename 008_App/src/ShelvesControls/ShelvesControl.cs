/*
 * Edits up to three shelves of a retaining wall, each described by three numeric edit boxes, and
 * shows a picture chosen by the stored shelf mode. LoadShelfData must run before the save and
 * value methods: it reads the extension's wall data, binds the nine edit boxes to nine Options
 * values through a BindingHelper, sets the shelf-count spinner, then enables or disables each
 * shelf group according to the product type. SaveShelfData writes the count and the same nine
 * values back, but only under Revit. The isLoading flag keeps the spinner's change handler from
 * running while loading sets its value.
 */
namespace ShelvesControls {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Autodesk.REX.Controls.CREXEditbox;
	using WallModel = Drawing.Styles;

	internal class ShelvesControl : REX.Common.REXExtensionControl {
		private IContainer components;
		private GroupBox grpShelves;
		private Label lblShelves;
		private GroupBox grpShelf1;
		private Panel panel8;
		private Label lblShelf1Gs1Sub;
		private Label lblShelf1Gs1Eq;
		private Label lblShelf1Gs1;
		private EditBox editShelf1Gs1;
		private Panel panel12;
		private Label lblShelf1Bs1Sub;
		private Label lblShelf1Bs1Eq;
		private Label lblShelf1Bs1;
		private EditBox editShelf1Bs1;
		private Panel panel13;
		private Label lblShelf1Hs1Sub;
		private Label lblShelf1Hs1Eq;
		private Label lblShelf1Hs1;
		private EditBox editShelf1Hs1;
		private ImageList imageList6;
		private PictureBox picShelves;
		private GroupBox grpShelf2;
		private Panel panel1;
		private Label lblShelf2Gs2Sub;
		private Label lblShelf2Gs2Eq;
		private Label lblShelf2Gs2;
		private EditBox editShelf2Gs2;
		private Panel panel2;
		private Label lblShelf2Bs2Sub;
		private Label lblShelf2Bs2Eq;
		private Label lblShelf2Bs2;
		private EditBox editShelf2Bs2;
		private Panel panel3;
		private Label lblShelf2Hs2Sub;
		private Label lblShelf2Hs2Eq;
		private Label lblShelf2Hs2;
		private EditBox editShelf2Hs2;
		private GroupBox grpShelf3;
		private Panel panel4;
		private Label lblShelf3Gs3Sub;
		private Label lblShelf3Gs3Eq;
		private Label lblShelf3Gs3;
		private EditBox editShelf3Gs3;
		private Panel panel5;
		private Label lblShelf3Bs3Sub;
		private Label lblShelf3Bs3Eq;
		private Label lblShelf3Bs3;
		private EditBox editShelf3Bs3;
		private Panel panel6;
		private Label lblShelf3Hs3Sub;
		private Label lblShelf3Hs3Eq;
		private Label lblShelf3Hs3;
		private EditBox editShelf3Hs3;
		private ImageList imageList1;
		private ImageList imageList2;
		private ImageList imageList3;
		private ImageList imageList4;
		private ImageList imageList5;
		/// <summary>
		/// Maximum is built from the decimal bits array {3,0,0,0}, which gives 3, and Minimum keeps
		/// its default of 0, so the count ranges from 0 to 3; ReadOnly blocks typed text but leaves
		/// the arrow buttons working.
		/// </summary>
		private NumericUpDown updnShelfCount;
		/// <summary>
		/// True only between the start and end of LoadShelfData, so programmatic spinner changes do
		/// not re-run UpdateShelfControls.
		/// </summary>
		private bool isLoading;
		private RetainingWallExtension extension;
		private WallModel.WallData wallData;
		/// <summary>
		/// Stays null until LoadShelfData creates it, which is why the value getters fall back to
		/// 0.
		/// </summary>
		private BindingHelper binding;

		/// <summary>
		/// The cast throws InvalidCastException if the extension is not a RetainingWallExtension.
		/// </summary>
		public ShelvesControl(REX.Common.REXExtension Ext) : base(Ext) {
			this.extension = (RetainingWallExtension)
				this.ThisExtension;
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(this.components != null) {
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds three shelf group boxes, each holding three panels with three labels and one
		/// REAL-typed edit box; text, size and placement come from the resource file, and layout is
		/// suspended until every child has been added.
		/// </summary>
		private void InitializeComponent() {
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(
				typeof(ShelvesControl));
			this.grpShelves = new GroupBox();
			this.updnShelfCount = new NumericUpDown();
			this.lblShelves = new Label();
			this.imageList1 = new ImageList(this.components);
			this.imageList2 = new ImageList(this.components);
			this.imageList3 = new ImageList(this.components);
			this.imageList4 = new ImageList(this.components);
			this.imageList5 = new ImageList(this.components);
			this.grpShelf1 = new GroupBox();
			this.panel8 = new Panel();
			this.lblShelf1Gs1Sub = new Label();
			this.lblShelf1Gs1Eq = new Label();
			this.lblShelf1Gs1 = new Label();
			this.editShelf1Gs1 = new EditBox();
			this.panel12 = new Panel();
			this.lblShelf1Bs1Sub = new Label();
			this.lblShelf1Bs1Eq = new Label();
			this.lblShelf1Bs1 = new Label();
			this.editShelf1Bs1 = new EditBox();
			this.panel13 = new Panel();
			this.lblShelf1Hs1Sub = new Label();
			this.lblShelf1Hs1Eq = new Label();
			this.lblShelf1Hs1 = new Label();
			this.editShelf1Hs1 = new EditBox();
			this.imageList6 = new ImageList(this.components);
			this.picShelves = new PictureBox();
			this.grpShelf2 = new GroupBox();
			this.panel1 = new Panel();
			this.lblShelf2Gs2Sub = new Label();
			this.lblShelf2Gs2Eq = new Label();
			this.lblShelf2Gs2 = new Label();
			this.editShelf2Gs2 = new EditBox();
			this.panel2 = new Panel();
			this.lblShelf2Bs2Sub = new Label();
			this.lblShelf2Bs2Eq = new Label();
			this.lblShelf2Bs2 = new Label();
			this.editShelf2Bs2 = new EditBox();
			this.panel3 = new Panel();
			this.lblShelf2Hs2Sub = new Label();
			this.lblShelf2Hs2Eq = new Label();
			this.lblShelf2Hs2 = new Label();
			this.editShelf2Hs2 = new EditBox();
			this.grpShelf3 = new GroupBox();
			this.panel4 = new Panel();
			this.lblShelf3Gs3Sub = new Label();
			this.lblShelf3Gs3Eq = new Label();
			this.lblShelf3Gs3 = new Label();
			this.editShelf3Gs3 = new EditBox();
			this.panel5 = new Panel();
			this.lblShelf3Bs3Sub = new Label();
			this.lblShelf3Bs3Eq = new Label();
			this.lblShelf3Bs3 = new Label();
			this.editShelf3Bs3 = new EditBox();
			this.panel6 = new Panel();
			this.lblShelf3Hs3Sub = new Label();
			this.lblShelf3Hs3Eq = new Label();
			this.lblShelf3Hs3 = new Label();
			this.editShelf3Hs3 = new EditBox();
            this.grpShelves.SuspendLayout();
            ((ISupportInitialize)this.updnShelfCount).BeginInit();
			this.grpShelf1.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel12.SuspendLayout();
			this.panel13.SuspendLayout();
            ((ISupportInitialize)this.picShelves).BeginInit();
            this.grpShelf2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.grpShelf3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();

			this.SuspendLayout();

			//
			// grpShelves
			//

			this.grpShelves.Controls.Add(this.updnShelfCount);
			this.grpShelves.Controls.Add(this.lblShelves);
			resources.ApplyResources(this.grpShelves, "grpShelves");
			this.grpShelves.Name = "grpShelves";
			this.grpShelves.TabStop = false;

			//
			// updnShelfCount
			//

			resources.ApplyResources(this.updnShelfCount, "updnShelfCount");
			this.updnShelfCount.BackColor = SystemColors.Window;
			this.updnShelfCount.Maximum = new Decimal(new Int32[] {
				3,
                0,
                0,
                0});
			this.updnShelfCount.Name = "updnShelfCount";
			this.updnShelfCount.ReadOnly = true;
			this.updnShelfCount.ValueChanged += this.updnShelfCount_ValueChanged;

			//
			// lblShelves
			//

			resources.ApplyResources(this.lblShelves, "lblShelves");
			this.lblShelves.Name = "lblShelves";

			//
			// imageList1
			//

			this.imageList1.ImageStream = (ImageListStreamer)(resources.GetObject(
				"imageList1.ImageStream"));
			this.imageList1.TransparentColor = Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "rw_type_01.bmp");
			this.imageList1.Images.SetKeyName(1, "rw_type_02.bmp");
			this.imageList1.Images.SetKeyName(2, "rw_type_03.bmp");
			this.imageList1.Images.SetKeyName(3, "rw_type_04.bmp");

			//
			// imageList2
			//

			this.imageList2.ImageStream = (ImageListStreamer)(resources.GetObject(
				"imageList2.ImageStream"));
			this.imageList2.TransparentColor = Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "rw_foot_rect.bmp");
			this.imageList2.Images.SetKeyName(1, "rw_foot_trap.bmp");

			//
			// imageList3
			//

			this.imageList3.ImageStream = (ImageListStreamer)(resources.GetObject(
				"imageList3.ImageStream"));
			this.imageList3.TransparentColor = Color.Transparent;
			this.imageList3.Images.SetKeyName(0, "rw_type_01_big.bmp");
			this.imageList3.Images.SetKeyName(1, "rw_type_02_big.bmp");
			this.imageList3.Images.SetKeyName(2, "rw_type_03_big.bmp");
			this.imageList3.Images.SetKeyName(3, "rw_type_04_big.bmp");

			//
			// imageList4
			//

			this.imageList4.ImageStream = (ImageListStreamer)(resources.GetObject(
				"imageList4.ImageStream"));
			this.imageList4.TransparentColor = Color.Transparent;
			this.imageList4.Images.SetKeyName(0, "rw_mode_00_00.bmp");
			this.imageList4.Images.SetKeyName(1, "rw_mode_00_01.bmp");
			this.imageList4.Images.SetKeyName(2, "rw_mode_01_00.bmp");
			this.imageList4.Images.SetKeyName(3, "rw_mode_01_01.bmp");

			//
			// imageList5
			//

			this.imageList5.ImageStream = (ImageListStreamer)(resources.GetObject(
				"imageList5.ImageStream"));
			this.imageList5.TransparentColor = Color.Transparent;
			this.imageList5.Images.SetKeyName(0, "rw_foot_01.bmp");
			this.imageList5.Images.SetKeyName(1, "rw_foot_02.bmp");
			this.imageList5.Images.SetKeyName(2, "rw_foot_03.bmp");
			this.imageList5.Images.SetKeyName(3, "rw_foot_04.bmp");

			//
			// grpShelf1
			//

			this.grpShelf1.Controls.Add(this.panel8);
			this.grpShelf1.Controls.Add(this.panel12);
			this.grpShelf1.Controls.Add(this.panel13);
			resources.ApplyResources(this.grpShelf1, "grpShelf1");
			this.grpShelf1.Name = "grpShelf1";
			this.grpShelf1.TabStop = false;

			//
			// panel8
			//

			this.panel8.Controls.Add(this.lblShelf1Gs1Sub);
			this.panel8.Controls.Add(this.lblShelf1Gs1Eq);
			this.panel8.Controls.Add(this.lblShelf1Gs1);
			this.panel8.Controls.Add(this.editShelf1Gs1);
			resources.ApplyResources(this.panel8, "panel8");
			this.panel8.Name = "panel8";

			//
			// lblShelf1Gs1Sub
			//

			resources.ApplyResources(this.lblShelf1Gs1Sub, "lblShelf1Gs1Sub");
			this.lblShelf1Gs1Sub.Name = "lblShelf1Gs1Sub";

			//
			// lblShelf1Gs1Eq
			//

			resources.ApplyResources(this.lblShelf1Gs1Eq, "lblShelf1Gs1Eq");
			this.lblShelf1Gs1Eq.Name = "lblShelf1Gs1Eq";

			//
			// lblShelf1Gs1
			//

			resources.ApplyResources(this.lblShelf1Gs1, "lblShelf1Gs1");
			this.lblShelf1Gs1.Name = "lblShelf1Gs1";

			//
			// editShelf1Gs1
			//

			this.editShelf1Gs1.ColorBackgroundDisabled = SystemColors.Control;
			this.editShelf1Gs1.ColorBackgroundStandard = SystemColors.Window;
			this.editShelf1Gs1.CorrectValue = "";
			this.editShelf1Gs1.DataType = EditBox.EControlType.REAL;
			this.editShelf1Gs1.Epsilon = 0;
			this.editShelf1Gs1.InvalidCharacters = "";
			resources.ApplyResources(this.editShelf1Gs1, "editShelf1Gs1");
			this.editShelf1Gs1.Name = "editShelf1Gs1";
			this.editShelf1Gs1.OnDisableAction = EditBox.EOnDisable.SETEMPTY;
			this.editShelf1Gs1.RangeMax = 0;
			this.editShelf1Gs1.RangeMin = 0;
			this.editShelf1Gs1.RememberCorrect = false;
			this.editShelf1Gs1.RoundingFractional = EFractialRound.DISABLED;
			this.editShelf1Gs1.RoundingIncrement = 0.01;
			this.editShelf1Gs1.Separator = ".";
			this.editShelf1Gs1.Tag = "UC_SectionDim";

			//
			// panel12
			//

			this.panel12.Controls.Add(this.lblShelf1Bs1Sub);
			this.panel12.Controls.Add(this.lblShelf1Bs1Eq);
			this.panel12.Controls.Add(this.lblShelf1Bs1);
			this.panel12.Controls.Add(this.editShelf1Bs1);
			resources.ApplyResources(this.panel12, "panel12");
			this.panel12.Name = "panel12";

			//
			// lblShelf1Bs1Sub
			//

			resources.ApplyResources(this.lblShelf1Bs1Sub, "lblShelf1Bs1Sub");
			this.lblShelf1Bs1Sub.Name = "lblShelf1Bs1Sub";

			//
			// lblShelf1Bs1Eq
			//

			resources.ApplyResources(this.lblShelf1Bs1Eq, "lblShelf1Bs1Eq");
			this.lblShelf1Bs1Eq.Name = "lblShelf1Bs1Eq";

			//
			// lblShelf1Bs1
			//

			resources.ApplyResources(this.lblShelf1Bs1, "lblShelf1Bs1");
			this.lblShelf1Bs1.Name = "lblShelf1Bs1";

			//
			// editShelf1Bs1
			//

			this.editShelf1Bs1.ColorBackgroundDisabled = SystemColors.Control;
			this.editShelf1Bs1.ColorBackgroundStandard = SystemColors.Window;
			this.editShelf1Bs1.CorrectValue = "";
			this.editShelf1Bs1.DataType = EditBox.EControlType.REAL;
			this.editShelf1Bs1.Epsilon = 0;
			this.editShelf1Bs1.InvalidCharacters = "";
			resources.ApplyResources(this.editShelf1Bs1, "editShelf1Bs1");
			this.editShelf1Bs1.Name = "editShelf1Bs1";
			this.editShelf1Bs1.OnDisableAction = EditBox.EOnDisable.SETEMPTY;
			this.editShelf1Bs1.RangeMax = 0;
			this.editShelf1Bs1.RangeMin = 0;
			this.editShelf1Bs1.RememberCorrect = false;
			this.editShelf1Bs1.RoundingFractional = EFractialRound.DISABLED;
			this.editShelf1Bs1.RoundingIncrement = 0.01;
			this.editShelf1Bs1.Separator = ".";
			this.editShelf1Bs1.Tag = "UC_SectionDim";

			//
			// panel13
			//

			this.panel13.Controls.Add(this.lblShelf1Hs1Sub);
			this.panel13.Controls.Add(this.lblShelf1Hs1Eq);
			this.panel13.Controls.Add(this.lblShelf1Hs1);
			this.panel13.Controls.Add(this.editShelf1Hs1);
			resources.ApplyResources(this.panel13, "panel13");
			this.panel13.Name = "panel13";

			//
			// lblShelf1Hs1Sub
			//

			resources.ApplyResources(this.lblShelf1Hs1Sub, "lblShelf1Hs1Sub");
			this.lblShelf1Hs1Sub.Name = "lblShelf1Hs1Sub";

			//
			// lblShelf1Hs1Eq
			//

			resources.ApplyResources(this.lblShelf1Hs1Eq, "lblShelf1Hs1Eq");
			this.lblShelf1Hs1Eq.Name = "lblShelf1Hs1Eq";

			//
			// lblShelf1Hs1
			//

			resources.ApplyResources(this.lblShelf1Hs1, "lblShelf1Hs1");
			this.lblShelf1Hs1.Name = "lblShelf1Hs1";

			//
			// editShelf1Hs1
			//

			this.editShelf1Hs1.ColorBackgroundDisabled = SystemColors.Control;
			this.editShelf1Hs1.ColorBackgroundStandard = SystemColors.Window;
			this.editShelf1Hs1.CorrectValue = "";
			this.editShelf1Hs1.DataType = EditBox.EControlType.REAL;
			this.editShelf1Hs1.Epsilon = 0;
			this.editShelf1Hs1.InvalidCharacters = "";
			resources.ApplyResources(this.editShelf1Hs1, "editShelf1Hs1");
			this.editShelf1Hs1.Name = "editShelf1Hs1";
			this.editShelf1Hs1.OnDisableAction = EditBox.EOnDisable.SETEMPTY;
			this.editShelf1Hs1.RangeMax = 0;
			this.editShelf1Hs1.RangeMin = 0;
			this.editShelf1Hs1.RememberCorrect = false;
			this.editShelf1Hs1.RoundingFractional = EFractialRound.DISABLED;
			this.editShelf1Hs1.RoundingIncrement = 0.01;
			this.editShelf1Hs1.Separator = ".";
			this.editShelf1Hs1.Tag = "UC_SectionDim";

			//
			// imageList6
			//

			this.imageList6.ImageStream = (ImageListStreamer)(resources.GetObject(
				"imageList6.ImageStream"));
			this.imageList6.TransparentColor = Color.Transparent;
			this.imageList6.Images.SetKeyName(0, "rw_shelves_00.bmp");
			this.imageList6.Images.SetKeyName(1, "rw_shelves_01.bmp");
			this.imageList6.Images.SetKeyName(2, "rw_shelves_02.bmp");
			this.imageList6.Images.SetKeyName(3, "rw_shelves_03.bmp");

			//
			// picShelves
			//

			this.picShelves.BackColor = Color.Transparent;
			this.picShelves.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.picShelves, "picShelves");
			this.picShelves.InitialImage =
				REX.DReinfRetainingWall.Resources.Images.Images.RwShelves00();
			this.picShelves.Name = "picShelves";
			this.picShelves.TabStop = false;

			//
			// grpShelf2
			//

			this.grpShelf2.Controls.Add(this.panel1);
			this.grpShelf2.Controls.Add(this.panel2);
			this.grpShelf2.Controls.Add(this.panel3);
			resources.ApplyResources(this.grpShelf2, "grpShelf2");
			this.grpShelf2.Name = "grpShelf2";
			this.grpShelf2.TabStop = false;

			//
			// panel1
			//

			this.panel1.Controls.Add(this.lblShelf2Gs2Sub);
			this.panel1.Controls.Add(this.lblShelf2Gs2Eq);
			this.panel1.Controls.Add(this.lblShelf2Gs2);
			this.panel1.Controls.Add(this.editShelf2Gs2);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";

			//
			// lblShelf2Gs2Sub
			//

			resources.ApplyResources(this.lblShelf2Gs2Sub, "lblShelf2Gs2Sub");
			this.lblShelf2Gs2Sub.Name = "lblShelf2Gs2Sub";

			//
			// lblShelf2Gs2Eq
			//

			resources.ApplyResources(this.lblShelf2Gs2Eq, "lblShelf2Gs2Eq");
			this.lblShelf2Gs2Eq.Name = "lblShelf2Gs2Eq";

			//
			// lblShelf2Gs2
			//

			resources.ApplyResources(this.lblShelf2Gs2, "lblShelf2Gs2");
			this.lblShelf2Gs2.Name = "lblShelf2Gs2";

			//
			// editShelf2Gs2
			//

			this.editShelf2Gs2.ColorBackgroundDisabled = SystemColors.Control;
			this.editShelf2Gs2.ColorBackgroundStandard = SystemColors.Window;
			this.editShelf2Gs2.CorrectValue = "";
			this.editShelf2Gs2.DataType = EditBox.EControlType.REAL;
			this.editShelf2Gs2.Epsilon = 0;
			this.editShelf2Gs2.InvalidCharacters = "";
			resources.ApplyResources(this.editShelf2Gs2, "editShelf2Gs2");
			this.editShelf2Gs2.Name = "editShelf2Gs2";
			this.editShelf2Gs2.OnDisableAction = EditBox.EOnDisable.SETEMPTY;
			this.editShelf2Gs2.RangeMax = 0;
			this.editShelf2Gs2.RangeMin = 0;
			this.editShelf2Gs2.RememberCorrect = false;
			this.editShelf2Gs2.RoundingFractional = EFractialRound.DISABLED;
			this.editShelf2Gs2.RoundingIncrement = 0.01;
			this.editShelf2Gs2.Separator = ".";
			this.editShelf2Gs2.Tag = "UC_SectionDim";

			//
			// panel2
			//

			this.panel2.Controls.Add(this.lblShelf2Bs2Sub);
			this.panel2.Controls.Add(this.lblShelf2Bs2Eq);
			this.panel2.Controls.Add(this.lblShelf2Bs2);
			this.panel2.Controls.Add(this.editShelf2Bs2);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";

			//
			// lblShelf2Bs2Sub
			//

			resources.ApplyResources(this.lblShelf2Bs2Sub, "lblShelf2Bs2Sub");
			this.lblShelf2Bs2Sub.Name = "lblShelf2Bs2Sub";

			//
			// lblShelf2Bs2Eq
			//

			resources.ApplyResources(this.lblShelf2Bs2Eq, "lblShelf2Bs2Eq");
			this.lblShelf2Bs2Eq.Name = "lblShelf2Bs2Eq";

			//
			// lblShelf2Bs2
			//

			resources.ApplyResources(this.lblShelf2Bs2, "lblShelf2Bs2");
			this.lblShelf2Bs2.Name = "lblShelf2Bs2";

			//
			// editShelf2Bs2
			//

			this.editShelf2Bs2.ColorBackgroundDisabled = SystemColors.Control;
			this.editShelf2Bs2.ColorBackgroundStandard = SystemColors.Window;
			this.editShelf2Bs2.CorrectValue = "";
			this.editShelf2Bs2.DataType = EditBox.EControlType.REAL;
			this.editShelf2Bs2.Epsilon = 0;
			this.editShelf2Bs2.InvalidCharacters = "";
			resources.ApplyResources(this.editShelf2Bs2, "editShelf2Bs2");
			this.editShelf2Bs2.Name = "editShelf2Bs2";
			this.editShelf2Bs2.OnDisableAction = EditBox.EOnDisable.SETEMPTY;
			this.editShelf2Bs2.RangeMax = 0;
			this.editShelf2Bs2.RangeMin = 0;
			this.editShelf2Bs2.RememberCorrect = false;
			this.editShelf2Bs2.RoundingFractional = EFractialRound.DISABLED;
			this.editShelf2Bs2.RoundingIncrement = 0.01;
			this.editShelf2Bs2.Separator = ".";
			this.editShelf2Bs2.Tag = "UC_SectionDim";

			//
			// panel3
			//

			this.panel3.Controls.Add(this.lblShelf2Hs2Sub);
			this.panel3.Controls.Add(this.lblShelf2Hs2Eq);
			this.panel3.Controls.Add(this.lblShelf2Hs2);
			this.panel3.Controls.Add(this.editShelf2Hs2);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";

			//
			// lblShelf2Hs2Sub
			//

			resources.ApplyResources(this.lblShelf2Hs2Sub, "lblShelf2Hs2Sub");
			this.lblShelf2Hs2Sub.Name = "lblShelf2Hs2Sub";

			//
			// lblShelf2Hs2Eq
			//

			resources.ApplyResources(this.lblShelf2Hs2Eq, "lblShelf2Hs2Eq");
			this.lblShelf2Hs2Eq.Name = "lblShelf2Hs2Eq";

			//
			// lblShelf2Hs2
			//

			resources.ApplyResources(this.lblShelf2Hs2, "lblShelf2Hs2");
			this.lblShelf2Hs2.Name = "lblShelf2Hs2";

			//
			// editShelf2Hs2
			//

			this.editShelf2Hs2.ColorBackgroundDisabled = SystemColors.Control;
			this.editShelf2Hs2.ColorBackgroundStandard = SystemColors.Window;
			this.editShelf2Hs2.CorrectValue = "";
			this.editShelf2Hs2.DataType = EditBox.EControlType.REAL;
			this.editShelf2Hs2.Epsilon = 0;
			this.editShelf2Hs2.InvalidCharacters = "";
			resources.ApplyResources(this.editShelf2Hs2, "editShelf2Hs2");
			this.editShelf2Hs2.Name = "editShelf2Hs2";
			this.editShelf2Hs2.OnDisableAction = EditBox.EOnDisable.SETEMPTY;
			this.editShelf2Hs2.RangeMax = 0;
			this.editShelf2Hs2.RangeMin = 0;
			this.editShelf2Hs2.RememberCorrect = false;
			this.editShelf2Hs2.RoundingFractional = EFractialRound.DISABLED;
			this.editShelf2Hs2.RoundingIncrement = 0.01;
			this.editShelf2Hs2.Separator = ".";
			this.editShelf2Hs2.Tag = "UC_SectionDim";

			//
			// grpShelf3
			//

			this.grpShelf3.Controls.Add(this.panel4);
			this.grpShelf3.Controls.Add(this.panel5);
			this.grpShelf3.Controls.Add(this.panel6);
			resources.ApplyResources(this.grpShelf3, "grpShelf3");
			this.grpShelf3.Name = "grpShelf3";
			this.grpShelf3.TabStop = false;

			//
			// panel4
			//

			this.panel4.Controls.Add(this.lblShelf3Gs3Sub);
			this.panel4.Controls.Add(this.lblShelf3Gs3Eq);
			this.panel4.Controls.Add(this.lblShelf3Gs3);
			this.panel4.Controls.Add(this.editShelf3Gs3);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";

			//
			// lblShelf3Gs3Sub
			//

			resources.ApplyResources(this.lblShelf3Gs3Sub, "lblShelf3Gs3Sub");
			this.lblShelf3Gs3Sub.Name = "lblShelf3Gs3Sub";

			//
			// lblShelf3Gs3Eq
			//

			resources.ApplyResources(this.lblShelf3Gs3Eq, "lblShelf3Gs3Eq");
			this.lblShelf3Gs3Eq.Name = "lblShelf3Gs3Eq";

			//
			// lblShelf3Gs3
			//

			resources.ApplyResources(this.lblShelf3Gs3, "lblShelf3Gs3");
			this.lblShelf3Gs3.Name = "lblShelf3Gs3";

			//
			// editShelf3Gs3
			//

			this.editShelf3Gs3.ColorBackgroundDisabled = SystemColors.Control;
			this.editShelf3Gs3.ColorBackgroundStandard = SystemColors.Window;
			this.editShelf3Gs3.CorrectValue = "";
			this.editShelf3Gs3.DataType = EditBox.EControlType.REAL;
			this.editShelf3Gs3.Epsilon = 0;
			this.editShelf3Gs3.InvalidCharacters = "";
			resources.ApplyResources(this.editShelf3Gs3, "editShelf3Gs3");
			this.editShelf3Gs3.Name = "editShelf3Gs3";
			this.editShelf3Gs3.OnDisableAction = EditBox.EOnDisable.SETEMPTY;
			this.editShelf3Gs3.RangeMax = 0;
			this.editShelf3Gs3.RangeMin = 0;
			this.editShelf3Gs3.RememberCorrect = false;
			this.editShelf3Gs3.RoundingFractional = EFractialRound.DISABLED;
			this.editShelf3Gs3.RoundingIncrement = 0.01;
			this.editShelf3Gs3.Separator = ".";
			this.editShelf3Gs3.Tag = "UC_SectionDim";

			//
			// panel5
			//

			this.panel5.Controls.Add(this.lblShelf3Bs3Sub);
			this.panel5.Controls.Add(this.lblShelf3Bs3Eq);
			this.panel5.Controls.Add(this.lblShelf3Bs3);
			this.panel5.Controls.Add(this.editShelf3Bs3);
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Name = "panel5";

			//
			// lblShelf3Bs3Sub
			//

			resources.ApplyResources(this.lblShelf3Bs3Sub, "lblShelf3Bs3Sub");
			this.lblShelf3Bs3Sub.Name = "lblShelf3Bs3Sub";

			//
			// lblShelf3Bs3Eq
			//

			resources.ApplyResources(this.lblShelf3Bs3Eq, "lblShelf3Bs3Eq");
			this.lblShelf3Bs3Eq.Name = "lblShelf3Bs3Eq";

			//
			// lblShelf3Bs3
			//

			resources.ApplyResources(this.lblShelf3Bs3, "lblShelf3Bs3");
			this.lblShelf3Bs3.Name = "lblShelf3Bs3";

			//
			// editShelf3Bs3
			//

			this.editShelf3Bs3.ColorBackgroundDisabled = SystemColors.Control;
			this.editShelf3Bs3.ColorBackgroundStandard = SystemColors.Window;
			this.editShelf3Bs3.CorrectValue = "";
			this.editShelf3Bs3.DataType = EditBox.EControlType.REAL;
			this.editShelf3Bs3.Epsilon = 0;
			this.editShelf3Bs3.InvalidCharacters = "";
			resources.ApplyResources(this.editShelf3Bs3, "editShelf3Bs3");
			this.editShelf3Bs3.Name = "editShelf3Bs3";
			this.editShelf3Bs3.OnDisableAction = EditBox.EOnDisable.SETEMPTY;
			this.editShelf3Bs3.RangeMax = 0;
			this.editShelf3Bs3.RangeMin = 0;
			this.editShelf3Bs3.RememberCorrect = false;
			this.editShelf3Bs3.RoundingFractional = EFractialRound.DISABLED;
			this.editShelf3Bs3.RoundingIncrement = 0.01;
			this.editShelf3Bs3.Separator = ".";
			this.editShelf3Bs3.Tag = "UC_SectionDim";

			//
			// panel6
			//

			this.panel6.Controls.Add(this.lblShelf3Hs3Sub);
			this.panel6.Controls.Add(this.lblShelf3Hs3Eq);
			this.panel6.Controls.Add(this.lblShelf3Hs3);
			this.panel6.Controls.Add(this.editShelf3Hs3);
			resources.ApplyResources(this.panel6, "panel6");
			this.panel6.Name = "panel6";

			//
			// lblShelf3Hs3Sub
			//

			resources.ApplyResources(this.lblShelf3Hs3Sub, "lblShelf3Hs3Sub");
			this.lblShelf3Hs3Sub.Name = "lblShelf3Hs3Sub";

			//
			// lblShelf3Hs3Eq
			//

			resources.ApplyResources(this.lblShelf3Hs3Eq, "lblShelf3Hs3Eq");
			this.lblShelf3Hs3Eq.Name = "lblShelf3Hs3Eq";

			//
			// lblShelf3Hs3
			//

			resources.ApplyResources(this.lblShelf3Hs3, "lblShelf3Hs3");
			this.lblShelf3Hs3.Name = "lblShelf3Hs3";

			//
			// editShelf3Hs3
			//

			this.editShelf3Hs3.ColorBackgroundDisabled = SystemColors.Control;
			this.editShelf3Hs3.ColorBackgroundStandard = SystemColors.Window;
			this.editShelf3Hs3.CorrectValue = "";
			this.editShelf3Hs3.DataType = EditBox.EControlType.REAL;
			this.editShelf3Hs3.Epsilon = 0;
			this.editShelf3Hs3.InvalidCharacters = "";
			resources.ApplyResources(this.editShelf3Hs3, "editShelf3Hs3");
			this.editShelf3Hs3.Name = "editShelf3Hs3";
			this.editShelf3Hs3.OnDisableAction = EditBox.EOnDisable.SETEMPTY;
			this.editShelf3Hs3.RangeMax = 0;
			this.editShelf3Hs3.RangeMin = 0;
			this.editShelf3Hs3.RememberCorrect = false;
			this.editShelf3Hs3.RoundingFractional = EFractialRound.DISABLED;
			this.editShelf3Hs3.RoundingIncrement = 0.01;
			this.editShelf3Hs3.Separator = ".";
			this.editShelf3Hs3.Tag = "UC_SectionDim";

			//
			// $this
			//

			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.grpShelf3);
			this.Controls.Add(this.grpShelf2);
			this.Controls.Add(this.grpShelf1);
			this.Controls.Add(this.picShelves);
			this.Controls.Add(this.grpShelves);
			this.Name = "UserControlShelves";

            this.grpShelves.ResumeLayout(false);
            ((ISupportInitialize)this.updnShelfCount).EndInit();
			this.grpShelf1.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panel8.PerformLayout();
			this.panel12.ResumeLayout(false);
			this.panel12.PerformLayout();
			this.panel13.ResumeLayout(false);
			this.panel13.PerformLayout();
            ((ISupportInitialize)this.picShelves).EndInit();
            this.grpShelf2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.grpShelf3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.ResumeLayout(false);

		}

		public void RegisterControl() {
			ControlStateHelper.ControlHelper.UpdateUserControlTexts((
				(RetainingWallExtension)this.ThisExtension),
				this);
		}

		public void LoadShelfData() {
			this.isLoading = true;
			// Keeps a reference to the extension's data object, so SaveShelfData writes into the
			// same object that was loaded.
			this.wallData = extension.Data();
			this.binding =
				new BindingHelper(
				(REX.Common.REXExtension)extension, 9,
				extension.ThisApplication.Context2.Product.Type);
			// Index order within each shelf is Hs, Bs, Gs, so slot 3 is shelf 2's Hs box; SetValue
			// and SaveShelfData must use the same mapping.
			this.binding.Register(0, this.editShelf1Hs1);
			this.binding.Register(1, this.editShelf1Bs1);
			this.binding.Register(2, this.editShelf1Gs1);
			this.binding.Register(3, this.editShelf2Hs2);
			this.binding.Register(4, this.editShelf2Bs2);
			this.binding.Register(5, this.editShelf2Gs2);
			this.binding.Register(6, this.editShelf3Hs3);
			this.binding.Register(7, this.editShelf3Bs3);
			this.binding.Register(8, this.editShelf3Gs3);
			this.binding.SetValue(0,
				this.wallData.WallGeometry.Options.Offset);
			this.binding.SetValue(1,
				this.wallData.WallGeometry.Options.Gain);
			this.binding.SetValue(2,
				this.wallData.WallGeometry.Options.Threshold);
			this.binding.SetValue(3,
				this.wallData.WallGeometry.Options.Attack);
			this.binding.SetValue(4,
				this.wallData.WallGeometry.Options.Ratio);
			this.binding.SetValue(5,
				this.wallData.WallGeometry.Options.Release);
			this.binding.SetValue(6,
				this.wallData.WallGeometry.Options.Resonance);
			this.binding.SetValue(7,
				this.wallData.WallGeometry.Options.Cutoff);
			this.binding.SetValue(8,
				this.wallData.WallGeometry.Options.Level);
			// Mode must lie between 0 and 3, otherwise NumericUpDown throws when the value is
			// assigned.
			this.updnShelfCount.Value = (Decimal)this.wallData.WallGeometry.Options.Mode;
			// Runs after the values are set because it tests each edit box for zero.
			this.DisableZeroPanels(this.Controls);
			this.UpdateShelvesImage();
			// Product types other than Revit and Robot skip the group-enabling step entirely.
			switch(extension.ThisApplication.Context2.Product.Type) {
			case Autodesk.REX.Common.REXInterfaceType.Revit:
				this.UpdateShelfControls(true);
				break;
			case Autodesk.REX.Common.REXInterfaceType.Robot:
				this.UpdateShelfControls(false);
				break;
			}
			this.isLoading = false;
		}

		public void SaveShelfData() {
			// Uses wallData and binding, so LoadShelfData must already have run, or these fields
			// are null.
			var ext = (RetainingWallExtension)this.ThisExtension;
			if(ext.ThisApplication.Context2.Product.Type ==
				Autodesk.REX.Common.REXInterfaceType.Revit) {
				this.wallData.WallGeometry.Options.Mode = (int)
					this.updnShelfCount.Value;
				this.wallData.WallGeometry.Options.Offset =
					this.binding.GetValue(this.editShelf1Hs1);
				this.wallData.WallGeometry.Options.Gain =
					this.binding.GetValue(this.editShelf1Bs1);
				this.wallData.WallGeometry.Options.Threshold =
					this.binding.GetValue(this.editShelf1Gs1);
				this.wallData.WallGeometry.Options.Attack =
					this.binding.GetValue(this.editShelf2Hs2);
				this.wallData.WallGeometry.Options.Ratio =
					this.binding.GetValue(this.editShelf2Bs2);
				this.wallData.WallGeometry.Options.Release =
					this.binding.GetValue(this.editShelf2Gs2);
				this.wallData.WallGeometry.Options.Resonance =
					this.binding.GetValue(this.editShelf3Hs3);
				this.wallData.WallGeometry.Options.Cutoff =
					this.binding.GetValue(this.editShelf3Bs3);
				this.wallData.WallGeometry.Options.Level =
					this.binding.GetValue(this.editShelf3Gs3);
			}
		}

		public int ShelfCount() {
			return (int)this.updnShelfCount.Value;
		}

		/// <summary>
		/// Each getter returns 0 when called before LoadShelfData.
		/// </summary>
		public double Shelf1Bs1Value() {
			if(this.binding != null) {
				return this.binding.GetValue(this.editShelf1Bs1);
			}
			return 0;
		}

		public double Shelf1Gs1Value() {
			if(this.binding != null) {
				return this.binding.GetValue(this.editShelf1Gs1);
			}
			return 0;
		}

		public double Shelf1Hs1Value() {
			if(this.binding != null) {
				return this.binding.GetValue(this.editShelf1Hs1);
			}
			return 0;
		}

		public double Shelf2Gs2Value() {
			if(this.binding != null) {
				return this.binding.GetValue(this.editShelf2Gs2);
			}
			return 0;
		}

		/// <summary>
		/// Reads the same edit box as Shelf2Gs2Value.
		/// </summary>
		public double Shelf2Gs2ValueAlt() {
			if(this.binding != null) {
				return this.binding.GetValue(this.editShelf2Gs2);
			}
			return 0;
		}

		public double Shelf3Hs3Value() {
			if(this.binding != null) {
				return this.binding.GetValue(this.editShelf3Hs3);
			}
			return 0;
		}

		/// <summary>
		/// ShowControls first makes every leaf in all three groups visible and enabled, then each
		/// group is trimmed against the count. Example: count 1 with editable true leaves group 1
		/// enabled and disables groups 2 and 3; count 3 with editable false keeps the labels
		/// enabled but disables all nine edit boxes.
		/// </summary>
		private void UpdateShelfControls(bool editable) {
			this.lblShelves.Enabled = editable;
			this.updnShelfCount.Enabled = editable;
			this.ShowControls(this.grpShelf1.Controls, true);
			this.ShowControls(this.grpShelf2.Controls, true);
			this.ShowControls(this.grpShelf3.Controls, true);
			// Shelf 3 exists only when the count is at least 3, shelf 2 when it is at least 2, and
			// shelf 1 when it is at least 1.
			if((int)this.updnShelfCount.Value > 2) {
				if(!editable) {
					this.DisableEditBoxes(this.grpShelf3.Controls);
				}
			}
			else {
				ControlStateHelper.ControlHelper.SetControlsEnabled(this.grpShelf3.Controls, false);
			}
			if((int)this.updnShelfCount.Value > 1) {
				if(!editable) {
					this.DisableEditBoxes(this.grpShelf2.Controls);
				}
			}
			else {
				ControlStateHelper.ControlHelper.SetControlsEnabled(this.grpShelf2.Controls, false);
			}
			if((int)this.updnShelfCount.Value > 0) {
				if(!editable) {
					this.DisableEditBoxes(this.grpShelf1.Controls);
				}
			}
			else {
				ControlStateHelper.ControlHelper.SetControlsEnabled(this.grpShelf1.Controls, false);
			}
		}

		/// <summary>
		/// The picture follows the stored Mode rather than the spinner; a Mode outside 0 to 3
		/// leaves the current image in place.
		/// </summary>
		private void UpdateShelvesImage() {
			switch(this.wallData.WallGeometry.Options.Mode) {
			case 0:
				this.picShelves.Image =
					REX.DReinfRetainingWall.Resources.Images.Images.RwShelves00();
				break;
			case 1:
				this.picShelves.Image =
					REX.DReinfRetainingWall.Resources.Images.Images.RwShelves01();
				break;
			case 2:
				this.picShelves.Image =
					REX.DReinfRetainingWall.Resources.Images.Images.RwShelves02();
				break;
			case 3:
				this.picShelves.Image =
					REX.DReinfRetainingWall.Resources.Images.Images.RwShelves03();
				break;
			}
			this.Refresh();
		}

		/// <summary>
		/// Walks the whole control tree below the given collection and disables only EditBox
		/// instances, leaving labels and panels untouched.
		/// </summary>
		private void DisableEditBoxes(Control.ControlCollection controls) {
			foreach(Control control in controls) {
				var editBox = control as EditBox;
				if(editBox != null) {
					editBox.Enabled = false;
				}
				if(control.Controls.Count > 0) {
					this.DisableEditBoxes(control.Controls);
				}
			}
		}

		private void DisableZeroPanels(Control.ControlCollection controls) {
			foreach(Control control in controls) {
				var panel = control as Panel;
				if(panel != null) {
					foreach(Control child in panel.Controls) {
						var editBox = child as EditBox;
						if(editBox != null) {
							// The comparison is exact, so a value of 0.001 keeps the panel
							// enabled; one zero-valued box disables every child of its panel,
							// including its labels.
							if(editBox.GetValue() == 0.0) {
								ControlStateHelper.ControlHelper.SetControlsEnabled(panel.Controls, false);
							}
						}
					}
				}
				// Panels are also searched recursively, so nested panels are tested too.
				if(control.Controls.Count > 0) {
					this.DisableZeroPanels(control.Controls);
				}
			}
		}

		/// <summary>
		/// Group boxes and panels are only descended into and keep their own state; every other
		/// control becomes visible and gets the given enabled state.
		/// </summary>
		private void ShowControls(Control.ControlCollection controls, bool enabled) {
			foreach(Control control in controls) {
				var groupBox = control as GroupBox;
				var panel = control as Panel;
				if(groupBox != null) {
					if(groupBox.Controls.Count > 0) {
						this.ShowControls(groupBox.Controls, enabled);
					}
				}
				else if(panel != null) {
					if(panel.Controls.Count > 0) {
						this.ShowControls(panel.Controls, enabled);
					}
				}
				else {
					control.Visible = true;
					control.Enabled = enabled;
				}
			}
		}

		/// <summary>
		/// Fires on user arrow clicks and always treats the product as editable.
		/// </summary>
		private void updnShelfCount_ValueChanged(object sender, EventArgs e) {
			if(!this.isLoading) {
				this.UpdateShelfControls(true);
			}
		}
	}
}
