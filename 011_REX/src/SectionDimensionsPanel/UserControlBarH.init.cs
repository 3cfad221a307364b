/*
 * Connects the section dimension panel to its wall reinforcement extension. AttachController
 * localizes the control. InitializeFromExtension takes the extension's WallData and creates a unit
 * binder with edit boxes at fixed indices. It then sets up the three cover combos for Revit or
 * other hosts, fills the combos, loads stored values and selects the stored items. The binder
 * indices fixed here are the ones the other partial file reads and writes. The wallData,
 * unitBinder and isRevitMode set here must exist before LoadValues, SaveData and the change
 * handlers do useful work.
 */
using System;
using Autodesk.REX.Common;

namespace SectionDimensionsPanel
{
    partial class SectionDimensionBar
    {
        /// <summary>
        /// Hands the extension and this control to FormControls2.LocalizeUserControl.
        /// </summary>
        public void AttachController()
        {
            App.FormControls.FormControls2.LocalizeUserControl((WallReinforcement.Extension.WallReinforcementExtension)ThisExtension, this);
        }

        /// <summary>
        /// Order matters here. Binder boxes are bound before LoadValues writes indices 3 to 9 and
        /// before FillBarCombo writes 10 and 11. isRevitMode is set before LoadValues branches on
        /// it. FillCombos runs before the stored indices are checked against the combos' item
        /// counts.
        /// </summary>
        public void InitializeFromExtension()
        {
            WallReinforcement.Extension.WallReinforcementExtension extension = (WallReinforcement.Extension.WallReinforcementExtension)ThisExtension;
            wallData = extension.WallData();

            // The binder holds 12 slots, matching indices 0 to 11 bound below.
            unitBinder = new UnitBinding.UnitBinder(extension, 12, extension.ThisApplication.Context2.Product.Type);

            // Indices 0 to 2 get boxes created here and added to no control, so the visible boxes
            // start at index 3; OnCommitRequested reacts to commits on indices 0 and 1.
            Autodesk.REX.Controls.CREXEditbox.EditBox tempBox = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            tempBox.Name = "tmp";
            unitBinder.BindEditBoxAtIndex(0, tempBox);

            Autodesk.REX.Controls.CREXEditbox.EditBox tempBox1 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            tempBox1.Name = "tmp1";
            unitBinder.BindEditBoxAtIndex(1, tempBox1);

            Autodesk.REX.Controls.CREXEditbox.EditBox tempBox2 = new Autodesk.REX.Controls.CREXEditbox.EditBox();
            tempBox2.Name = "tmp2";
            unitBinder.BindEditBoxAtIndex(2, tempBox2);

            // In Revit the cover combos act as 85-pixel text boxes and the unit manager tracks
            // their EditBox; elsewhere they are 130-pixel dropdowns registered as whole combos.
            // LoadValues, SaveData and the cover handlers address the same target in each mode.
            if (extension.ThisApplication.Context2.Product.Type == REXInterfaceType.Revit)
            {
                isRevitMode = true;

                sideCoverCombo.TextBoxMode    = true;
                bottomCoverCombo.TextBoxMode  = true;
                topCoverCombo.TextBoxMode     = true;

                sideCoverCombo.Size = new System.Drawing.Size(85, 21);
                bottomCoverCombo.Size = new System.Drawing.Size(85, 21);
                topCoverCombo.Size = new System.Drawing.Size(85, 21);

                ThisExtension.DFM.AddUnitObject(sideCoverCombo.EditBox, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                ThisExtension.DFM.AddUnitObject(bottomCoverCombo.EditBox, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                ThisExtension.DFM.AddUnitObject(topCoverCombo.EditBox, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
            }
            else
            {
                sideCoverCombo.TextBoxMode    = false;
                bottomCoverCombo.TextBoxMode  = false;
                topCoverCombo.TextBoxMode     = false;

                sideCoverCombo.Size = new System.Drawing.Size(130, 21);
                bottomCoverCombo.Size = new System.Drawing.Size(130, 21);
                topCoverCombo.Size = new System.Drawing.Size(130, 21);

                ThisExtension.DFM.AddUnitObject(sideCoverCombo, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                ThisExtension.DFM.AddUnitObject(bottomCoverCombo, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
                ThisExtension.DFM.AddUnitObject(topCoverCombo, REX.Common.REXUnits.EnumUnits.Dimensions_SectionDim, 1);
            }

            // Index 7 is editBox9 and index 8 is editBox8; SaveData reads 7 as StartExtension and
            // 8 as EndExtension. Indices 10 and 11 are the diameter boxes that FillBarCombo fills.
            unitBinder.BindEditBoxAtIndex(3, editBox4);
            unitBinder.BindEditBoxAtIndex(4, editBox5);
            unitBinder.BindEditBoxAtIndex(5, editBox6);
            unitBinder.BindEditBoxAtIndex(6, editBox7);
            unitBinder.BindEditBoxAtIndex(7, editBox9);
            unitBinder.BindEditBoxAtIndex(8, editBox8);
            unitBinder.BindEditBoxAtIndex(9, editBox10);
            unitBinder.BindEditBoxAtIndex(10, topDiameterBox);
            unitBinder.BindEditBoxAtIndex(11, bottomDiameterBox);
            
            FillCombos();

            LoadValues();

            // TypeIndex, GradeIndex and LayerCount hold the positions of the arrangement,
            // horizontal end and vertical end combos.
            arrangementIndex = wallData.Section.TypeIndex;
            horizontalEndIndex = wallData.Section.GradeIndex;
            verticalEndIndex = wallData.Section.LayerCount;
     
            // Out-of-range stored indices fall back to 0. Arrangement and horizontal end have two
            // items and vertical end has one, so a stored LayerCount of 2 becomes 0. The corrected
            // values are then written back to wallData.Section.
            if (arrangementIndex >= arrangementCombo.Items.Count || arrangementIndex < 0)
                arrangementIndex = 0;

            if (horizontalEndIndex >= horizontalEndCombo.Items.Count || horizontalEndIndex < 0)
                horizontalEndIndex = 0;

            if (verticalEndIndex >= verticalEndCombo.Items.Count || verticalEndIndex < 0)
                verticalEndIndex = 0;

            wallData.Section.TypeIndex = arrangementIndex;
            wallData.Section.GradeIndex = horizontalEndIndex;
            wallData.Section.LayerCount = verticalEndIndex;

            // Fields are loaded before the combos are selected below. OnTopSpecChanged and
            // OnBottomSpecChanged pass topBar and bottomBar to FillBarCombo, so the stored bars
            // must be in place when a spec selection changes.
            topSpec         = wallData.Section.TopCategory;
            topBar          = wallData.Section.TopSelection;
            topHook         = wallData.Section.TopDefinition;
            bottomSpec      = wallData.Section.BottomCategory;
            bottomBar       = wallData.Section.BottomSelection;
            bottomHook      = wallData.Section.BottomDefinition;

            topCover        = wallData.Section.CoverOption1;
            bottomCover     = wallData.Section.CoverOption2;
            sideCover       = wallData.Section.CoverOption3;

            // Each selection is skipped when its combo has no items, as when wallData.Units lists
            // no categories or definitions.
            if (topSpecCombo.Items.Count > 0)
                topSpecCombo.SelectItem(topSpec);

            if (topHookCombo.Items.Count > 0)
                topHookCombo.SelectItem(topHook);

            if (bottomSpecCombo.Items.Count > 0)
                bottomSpecCombo.SelectItem(bottomSpec);

            if (bottomHookCombo.Items.Count > 0)
                bottomHookCombo.SelectItem(bottomHook);
            
            if (arrangementCombo.Items.Count > 0)
                arrangementCombo.SelectedIndex = arrangementIndex;

            if (horizontalEndCombo.Items.Count > 0)
                horizontalEndCombo.SelectedIndex = horizontalEndIndex;

            if (verticalEndCombo.Items.Count > 0)
                verticalEndCombo.SelectedIndex = verticalEndIndex;

            // Subscribed last, after every value has been loaded into the controls.
            unitBinder.CommitRequested += new UnitBinding.UnitBinder.CommitHandler(OnCommitRequested);
        }
    }
}
