/*
 * Shows a spread footing's stored geometry and default rebar settings in edit boxes the user
 * cannot change. LoadFootingData reads the extension's data, binds each edit box to a numbered
 * unit slot, and fills the slots. Some slots get values computed from column size and offsets. It
 * then disables every edit box and calls SetImage, which picks a picture for the footing and
 * column type and greys the labels of fields that do not apply. SaveSettings writes only the
 * save-data-only checkbox back. LoadFootingData must run before SetImage, because SetImage reads
 * the data LoadFootingData stores.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using REX.Common;
using Autodesk.REX.Controls.CREXEditbox;
using Images = REX.DReinfFootingSpread.Resources.Images.Images;

namespace FootingGeometry
{
    internal partial class FootingGeometryPanel : REXExtensionControl
    {
		/// <summary>
		/// Set by LoadFootingData and read by SetImage; it stays null until the first load.
		/// </summary>
		SpreadFootingRebar.SpreadFootingData 
		footingData;

		/// <summary>
		/// Holds the 18 unit slots filled by LoadFootingData; a new binder is made on every load.
		/// </summary>
		UnitBinding.EditUnitBinder
		unitBinder;

		public FootingGeometryPanel(REXExtension Ext)
			: base(Ext)
		{
			InitializeComponent();
		}

		public void 
		RegisterPanel()
		{
			// Registers this panel with the dispatcher under the extension that owns it, so the
			// cast fails if the panel belongs to any other extension type.
			Editors.Dispatcher
			.Register((FootingSpreadReinforcement.FootingSpreadExtension) ThisExtension, this);
		}

		public void 
		LoadFootingData()
		{
			FootingSpreadReinforcement.FootingSpreadExtension 
			extension = 
			(FootingSpreadReinforcement.FootingSpreadExtension) ThisExtension;

			footingData = 
			extension
			.ExtensionData();

              // The catalog fields are only filled when the catalog is the extended type;
              // otherwise the `as` cast gives null and slots 0–2, 15 and 16 stay empty.
              var rebarCatalog = (footingData.BarCatalog as SpreadFootingRebar.SpreadFootingData.ExtendedRebarCatalog);

			// The 18 passed here matches slots 0 to 17 bound below; the product type is passed in
			// with the extension.
			unitBinder = new 
				UnitBinding.EditUnitBinder(
					extension, 
					18, 
					extension.ThisApplication.Context2.Product.Type);


			unitBinder.AddEditBox(0, editBox1);
			unitBinder.AddEditBox(1, editBox2);
			// Slot numbers do not follow box numbers: slot 2 is editBox16, slot 16 is editBox17
			// and slot 17 is editBox18. SetPermittedValue matches boxes by name, not by slot.
			unitBinder.AddEditBox(2, editBox16);
			unitBinder.AddEditBox(3, editBox3);
			unitBinder.AddEditBox(4, editBox4);
			unitBinder.AddEditBox(5, editBox5);
			unitBinder.AddEditBox(6, editBox6);
			unitBinder.AddEditBox(7, editBox7);
			unitBinder.AddEditBox(8, editBox8);
			unitBinder.AddEditBox(9, editBox9);
			unitBinder.AddEditBox(10, editBox10);
			unitBinder.AddEditBox(11, editBox11);
			unitBinder.AddEditBox(12, editBox12);
			unitBinder.AddEditBox(13, editBox13);
			unitBinder.AddEditBox(14, editBox14);
			unitBinder.AddEditBox(15, editBox15);
			unitBinder.AddEditBox(16, editBox17);
			unitBinder.AddEditBox(17, editBox18);

			if (rebarCatalog != null)
			{
				unitBinder.SetText
				(0, 
				rebarCatalog.DefaultName);

				unitBinder.SetText
				(1, 
				rebarCatalog.DefaultCoverName);

				unitBinder.SetText
				(2, 
				rebarCatalog.DefaultHookName);

				unitBinder.SetValue
				(15, 
				rebarCatalog.SelectedIndex);

				unitBinder.SetValue
				(16, 
				rebarCatalog.DefaultLength);
			}

			unitBinder.SetValue
               (3, 
               footingData.FootingGeometry.L_Bottom);

			unitBinder.SetValue
               (4, 
               footingData.FootingGeometry.B_Bottom);

               // A non-zero radius marks a circular column: its diameter replaces both column
               // sizes, and the angle shown in slot 17 is forced to zero.
               double xcolvirt = 
               footingData.FootingGeometry.Rad*2.0;
               double ycolvirt = footingData.FootingGeometry.Ang;

               double angleh = 0.0;
               double angler = 0.0;
               if (xcolvirt != 0.0)
               {
                    ycolvirt = 0.0;
                    angleh = xcolvirt;
                    angler = xcolvirt;					
               }

  			// With no radius, the column's B size is used across Y and its L size along X.
  			if (angleh == 0.0)
  			{
  				angleh = 
  				footingData.FootingGeometry.B_Column;
  			}

  			if (angler == 0.0)
  			{
  				angler = 
  				footingData.FootingGeometry.L_Column;
  			}

			// Distance left over on the far X side: bottom length minus Xt minus column size. For
			// example, L_Bottom 2.0, Xt 0.8 and a column of radius 0.2 (size 0.4) give 0.8.
			double 
			x1Col = 
			footingData.FootingGeometry.L_Bottom - 
			footingData.FootingGeometry.Xt;

			x1Col = 
			x1Col - angler;
			
			unitBinder
			.SetValue(
			5, 
			x1Col);

			unitBinder
			.SetValue(
			6, 
			angler);

			// Same remainder minus Xc; with the numbers above and Xc 0.3 this gives 0.5. With no
			// column, Xt itself is shown instead.
			double 
			d1Col = 
			footingData.FootingGeometry.L_Bottom -
			footingData.FootingGeometry.Xt -
			angler - 
			footingData.FootingGeometry.Xc;

			if (footingData.FootingGeometry.typeColumn==
			REX.DReinfFootingSpread.TypeColumn.NULL)
			{
				d1Col = 
				footingData.FootingGeometry.Xt;
			}

			unitBinder
			.SetValue(
			7, 
			d1Col);

			// The Y-direction counterpart of the X remainder, using Yt and the column's Y size.
			double y3 = footingData.FootingGeometry.B_Bottom -
			footingData.FootingGeometry.Yt - 
			angleh;
			
			unitBinder
			.SetValue(
			8, 
			y3);

			unitBinder
			.SetValue(
			9, 
               angleh);

			// Y remainder minus Yc; replaced by Yt when there is no column, as in the X case.
			double d3 = footingData.FootingGeometry.B_Bottom -
			footingData.FootingGeometry.Yt - angleh;
			d3 = d3 - footingData.FootingGeometry.Yc;

			if (footingData.FootingGeometry.typeColumn==
			REX.DReinfFootingSpread.TypeColumn.NULL)
			{
				d3 = footingData.FootingGeometry.Yt;
			}

			unitBinder
			.SetValue(
			10, 
			d3);

			unitBinder
			.SetValue(
			11, 
			footingData.FootingGeometry.L_Top);

			unitBinder
			.SetValue(
			12, 
			footingData.FootingGeometry.B_Top);

			// A T-section shows total height H in slot 13 and Hadd in slot 14, unsplit.
			if (footingData.FootingGeometry.typeFooting == 
			REX.DReinfFootingSpread.TypeFooting.T_SECTION)
			{
				unitBinder
				.SetValue(
				13, 
				footingData.FootingGeometry.H);

				unitBinder
                    .SetValue
                    (14, footingData.FootingGeometry.Hadd);
			}
			else
			{
               // For other footing types, an Hadd above 0.001 splits the height. With H 0.8 and
               // Hadd 0.3, slot 13 shows 0.3 and slot 14 shows 0.5. An Hadd at or below the
               // threshold shows H and Hadd as stored.
               if (footingData.FootingGeometry.Hadd>
               0.001)
               {
				unitBinder
				.SetValue(
				13, 
				footingData.FootingGeometry.Hadd);

				unitBinder
				.SetValue(
				14, 
				footingData.FootingGeometry.H - 
				footingData.FootingGeometry.Hadd);
               }
               else
               {
				unitBinder
				.SetValue(
				13, 
				footingData.FootingGeometry.H);

				unitBinder
				.SetValue(
				14, 
				footingData.FootingGeometry.Hadd);
			}
			}
			// Holds the column angle, or 0 for a circular column as set above.
			unitBinder
			.SetValue(
			17, 
			ycolvirt);

			chkSaveDataOnly
			.Checked = 
			footingData.IsLocked;

			// Runs over the whole control tree, so no edit box on the panel can be edited after
			// loading.
			SetEnabled(Controls);

			SetImage();
		}

		public void 
		SaveSettings()
		{
			FootingSpreadReinforcement.FootingSpreadExtension 
			extension = 
			(FootingSpreadReinforcement.FootingSpreadExtension) ThisExtension;

			// Only the lock flag is written back; the geometry boxes are read-only and nothing
			// else is saved.
			extension
			.ExtensionData()
			.IsLocked = 
			chkSaveDataOnly.Checked;
		}

		/// <summary>
		/// Goes down the control tree depth first, because edit boxes sit inside group boxes and
		/// not directly on the panel.
		/// </summary>
		private void 
		SetEnabled(System.Windows.Forms.Control.ControlCollection p_Controls)
		{
			foreach (Control c in p_Controls)
			{
               EditBox editBox = 
               c as EditBox;
               if (editBox!=null)
               {
                    editBox.Enabled = false;
               }

               if (c.Controls.Count>0)
               {
                    SetEnabled(c.Controls);
               }
          }
		}

		/// <summary>
		/// Marks the listed boxes, given by the number in their names, as not applying. A matching
		/// EditBox gets OED_LeaveEmpty, and any Label whose Tag names a listed box is greyed. The
		/// method recurses into child controls.
		/// </summary>
		private void 
		SetPermittedValue(
          System.Windows.Forms.Control.ControlCollection p_Controls, 
          params int[] v_targetEditBox)
		{
			foreach (Control c in p_Controls)
			{
				EditBox editBox = 
               c as EditBox;

				if (editBox != null)
				{
					foreach (int targetEditBox in v_targetEditBox)
					{
						string editBoxName = 
						"editBox" + 
						targetEditBox.ToString();

						// Name matching is exact, so 1 matches editBox1 only and never editBox12.
						if (editBoxName == editBox.Name)
						{
							editBox
							.OnDisableAction = 
							EditBox.EOnDisable.OED_LeaveEmpty;
						}
					}
				}

				Label label = 
               c as Label;
				if (label != null)
				{
					foreach (int targetEditBox in v_targetEditBox)
					{
						string editBoxName = 
						"editBox" + 
						targetEditBox.ToString();
						

						// Labels without a Tag are skipped.
						if (label.Tag != null)
						{
                              if (editBoxName == label.Tag.ToString())
                              {
                                   label
                                   .ForeColor = 
                                   System.Drawing.SystemColors.ControlDark;
                              }
						}
					}
				}

				if (label != null)
				{
					foreach (int targetEditBox in v_targetEditBox)
					{
						string editBoxName = 
						"editBox" + 
						targetEditBox.ToString();

						if (label.Tag != null)
						{
							if (editBoxName == label.Tag.ToString())
							{
                              
                              label
                              .ForeColor = 
                              System.Drawing.SystemColors.ControlDark;
							}
						}
					}
				}

				if (c.Controls.Count > 0)
				{
					SetPermittedValue
					(c.Controls, 
					 v_targetEditBox);
				}
			}
		}

		/// <summary>
		/// Tests the footing and column type pairs in turn and returns on the first match. A pair
		/// not listed here leaves the picture and labels as they are.
		/// </summary>
		private void 
		SetImage()
		{
			REX.DReinfFootingSpread.DataGeometry g = footingData.FootingGeometry;

			if (
			   g.typeFooting == 
			   REX.DReinfFootingSpread.TypeFooting.RECTANGLE &&
			   g.typeColumn == REX.DReinfFootingSpread.TypeColumn.NULL)
			{
				   // A rectangular footing without a column greys the column size, offset, top
				   // size and second height fields.
				   SetPermittedValue(this.Controls, 
				   5, 6, 7, 
				   8, 9, 10, 
				   11, 
				   12, 
				   14);

				PictureBoxMenu
				.BackgroundImage = 
				(Image)Images.Geom2;

				return;
			}
			if (
			   g.typeFooting == 
			   REX.DReinfFootingSpread.TypeFooting.RECTANGLE &&
			   g.typeColumn == REX.DReinfFootingSpread.TypeColumn.CIRCLE)
			{
				   SetPermittedValue(this.Controls, 
				   7, 
				   9, 10, 11, 12, 
				   14);

				// For circular columns the A2 label shows a diameter caption instead of its
				// designed text.
				LabelA2
				.Text = 
				@"D =";

				PictureBoxMenu
				.BackgroundImage = 
				(Image)Images.GeomCirc2;

				return;
			}
               if (
               g.typeFooting == 
               REX.DReinfFootingSpread.TypeFooting.RECTANGLE &&
               g.typeColumn == REX.DReinfFootingSpread.TypeColumn.RECTANGLE)
               {
                    // A rectangular or other-shaped column on a rectangular footing shows its
                    // sizes but greys the remainder, top size and second height fields.
                    SetPermittedValue(this.Controls, 
                    7, 10, 
                    11, 12, 
                    14);

                    PictureBoxMenu
                    .BackgroundImage =
                    (Image)Images.GeomRect2;

                    return;
               }
               if (
               g.typeFooting ==
               REX.DReinfFootingSpread.TypeFooting.RECTANGLE &&
               g.typeColumn == REX.DReinfFootingSpread.TypeColumn.OTHER)
               {
                    SetPermittedValue(this.Controls,
                    7, 10, 
                    11, 12, 
                    14);

                    PictureBoxMenu
                    .BackgroundImage =
                    (Image)Images.GeomSteel2;

                    return;
               }
               if (
               g.typeFooting == 
               REX.DReinfFootingSpread.TypeFooting.T_SECTION &&
               g.typeColumn == REX.DReinfFootingSpread.TypeColumn.NULL)
			{
				   // A T-section or trapezoid footing without a column greys only the column
				   // offset and size fields; its top sizes stay.
				   SetPermittedValue(this.Controls, 
				   5, 6, 8, 9);

				PictureBoxMenu
				.BackgroundImage = 
				(Image)Images.Geom1;

				return;
			}
               if (
               g.typeFooting == 
               REX.DReinfFootingSpread.TypeFooting.TRAPEZOID &&
               g.typeColumn == REX.DReinfFootingSpread.TypeColumn.NULL)
               {
                    SetPermittedValue(this.Controls, 
                    5, 6, 8, 9);

                    PictureBoxMenu
                    .BackgroundImage = 
                    (Image)Images.Geom3;

				return;
			}
			// This pair, and the later T-section and trapezoid pairs with a rectangular or other
			// column, only changes the picture and caption and greys nothing.
			if (
			g.typeFooting == 
			REX.DReinfFootingSpread.TypeFooting.T_SECTION &&
			g.typeColumn == REX.DReinfFootingSpread.TypeColumn.CIRCLE)
			{

				   LabelA2
				   .Text = 
				   @"D =";
                    
				   PictureBoxMenu
				   .BackgroundImage = 
				   (Image)Images.GeomCirc1;
				
				return;
			}
			if (
			g.typeFooting == 
			REX.DReinfFootingSpread.TypeFooting.T_SECTION &&
			g.typeColumn == REX.DReinfFootingSpread.TypeColumn.RECTANGLE)
			{

				PictureBoxMenu
				.BackgroundImage = 
				(Image)Images.GeomRect1;

				return;
			}
			if (
			g.typeFooting == 
			REX.DReinfFootingSpread.TypeFooting.T_SECTION &&
			g.typeColumn == REX.DReinfFootingSpread.TypeColumn.OTHER)
			{

				PictureBoxMenu
				.BackgroundImage = 
				(Image)Images.GeomSteel1;

				return;
			}
			if (
			g.typeFooting == 
			REX.DReinfFootingSpread.TypeFooting.TRAPEZOID &&
			g.typeColumn == REX.DReinfFootingSpread.TypeColumn.CIRCLE)
			{
				// A circular column on a trapezoid greys only slot box 9, the second column size,
				// since the diameter fills both.
				SetPermittedValue(this.Controls, 9);

				LabelA2
				.Text = 
				@"D =";

				PictureBoxMenu
				.BackgroundImage = 
				(Image)Images.GeomCirc3;

				return;
			}
               if (
               g.typeFooting == 
               REX.DReinfFootingSpread.TypeFooting.TRAPEZOID &&
               g.typeColumn == REX.DReinfFootingSpread.TypeColumn.RECTANGLE)
               {

                    PictureBoxMenu
                    .BackgroundImage = 
                    (Image)Images.GeomRect3;

                    return;
               }
               if (
               g.typeFooting == 
               REX.DReinfFootingSpread.TypeFooting.TRAPEZOID &&
               g.typeColumn == REX.DReinfFootingSpread.TypeColumn.OTHER)
               {

                    PictureBoxMenu
                    .BackgroundImage = 
                    (Image)Images.GeomSteel3;

                    return;
               }
		}
     }
}
