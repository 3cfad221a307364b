/*
 * Keeps the section panel's working state and moves it between the controls and wallData.Section.
 * LoadValues writes limits and stored values into the cover controls and binder boxes. The change
 * handlers update the fields as the user picks specs, bars, hooks, covers and combo options, and
 * refresh dependent panels and the section picture. SaveData writes the fields and the binder
 * values back as indices, objects, enum states and names. A few getters expose values to other
 * pages, and commits on binder indices 0 and 1 or leaving a cover control make the pins page
 * recompute its spacing limits.
 */
using System;

namespace SectionDimensionsPanel
{
    partial class SectionDimensionBar
    {
        /// <summary>
        /// Current top and bottom rebar spec, bar and hook. InitializeFromExtension loads them from
        /// wallData.Section, the combo handlers replace them, and SaveData writes them back.
        /// </summary>
        RebarSpecs.RebarSpec topSpec;
        RebarData2.BarParameters topBar;
        RebarHooks.RebarHook topHook;
        RebarSpecs.RebarSpec bottomSpec;
        RebarData2.BarParameters bottomBar;
        RebarHooks.RebarHook bottomHook;
        
        /// <summary>
        /// Each cover is either an option taken from wallData.Units in dropdown mode or a
        /// CoverDistance built from a typed value; SaveData and ResetCoverValues check for null in
        /// dropdown mode.
        /// </summary>
        CoverDistances.CoverDistance topCover;
        CoverDistances.CoverDistance bottomCover;
        CoverDistances.CoverDistance sideCover;
        /// <summary>
        /// Selected positions of the arrangement, horizontal end and vertical end combos; the
        /// Get...Flag and Get...State methods turn them into the stored enum values.
        /// </summary>
        int arrangementIndex = 0;
        int horizontalEndIndex = 0;
        int verticalEndIndex = 0;
        /// <summary>
        /// Set only by InitializeFromExtension when the host is Revit; it decides whether the cover
        /// controls are addressed through their EditBox or as whole combos.
        /// </summary>
        bool isRevitMode = false;

        /// <summary>
        /// Both stay null until InitializeFromExtension runs. SaveData and the two value getters
        /// check for this; LoadValues, FillCombos and the handlers do not.
        /// </summary>
        WallReinforcement.ReinforcementSettingsData wallData;
        UnitBinding.UnitBinder unitBinder;

        /// <summary>
        /// Copies the panel state into wallData.Section. Nothing happens until
        /// InitializeFromExtension has set both wallData and unitBinder.
        /// </summary>
        public void SaveData()
        {
            if (wallData != null && unitBinder != null)
            {
                // The combo positions are stored both as raw indices here and as mapped enum
                // values further down.
                wallData.Section.TypeIndex = arrangementIndex;
                wallData.Section.GradeIndex = horizontalEndIndex;
                wallData.Section.LayerCount = verticalEndIndex;
                // Each index is found by locating the current object in wallData.Units or in its
                // spec, not by reading the combos.
                wallData.Section.TopBarCategoryIndex = GetTopCategoryIndex();
                wallData.Section.TopBarOptionIndex = GetTopBarOptionIndex();
                wallData.Section.TopDefinitionIndex = GetTopHookIndex();
                wallData.Section.BottomBarOptionIndex = GetBottomCategoryIndex();
                wallData.Section.BottomSelectionIndex = GetBottomBarOptionIndex();
                wallData.Section.BottomDefinitionIndex = GetBottomHookIndex();
                wallData.Section.CoverOption1Index = GetTopCoverIndex();
                wallData.Section.CoverOption2Index = GetBottomCoverIndex();
                wallData.Section.CoverOption3Index = GetSideCoverIndex();

                // In Revit mode the covers are read from the typed edit boxes in base units;
                // otherwise from the cover objects, and a null object leaves the stored distance
                // as it was.
                if (isRevitMode)
                {
                    wallData.Section.SideCover = ThisExtension.DFM.GetDataBase(sideCoverCombo.EditBox);
                    wallData.Section.BottomCover = ThisExtension.DFM.GetDataBase(bottomCoverCombo.EditBox);
                    wallData.Section.TopCover = ThisExtension.DFM.GetDataBase(topCoverCombo.EditBox);
                }
                else
                {
                    if (sideCover != null)
                        wallData.Section.SideCover = sideCover.Distance;

                    if(bottomCover != null)
                        wallData.Section.BottomCover = bottomCover.Distance;

                    if(topCover != null)
                        wallData.Section.TopCover = topCover.Distance;
                }

                // Indices 3 to 9 are the boxes bound in InitializeFromExtension, read back in base
                // units; LoadValues fills the same Section fields into the same indices.
                wallData.Section.BottomExtension = unitBinder.GetBaseValueByIndex(3);
                wallData.Section.TopExtension = unitBinder.GetBaseValueByIndex(4);
                wallData.Section.VerticalSpacing = unitBinder.GetBaseValueByIndex(5);
                wallData.Section.EdgeSpacing = unitBinder.GetBaseValueByIndex(6);
                wallData.Section.StartExtension = unitBinder.GetBaseValueByIndex(7);
                wallData.Section.EndExtension = unitBinder.GetBaseValueByIndex(8);
                wallData.Section.HorizontalSpacing = unitBinder.GetBaseValueByIndex(9);

                wallData.Section.LocationMode = GetArrangementFlag();
                wallData.Section.TopAnchor = GetHorizontalEndState();
                wallData.Section.BottomAnchor = GetVerticalEndState();
                wallData.Section.TopCategory = topSpec;
                wallData.Section.BottomCategory = bottomSpec;
                wallData.Section.TopDefinition = topHook;
                wallData.Section.BottomDefinition = bottomHook;
                wallData.Section.TopSelection = topBar;
                wallData.Section.BottomSelection = bottomBar;
                wallData.Section.CoverOption1 = topCover;
                wallData.Section.CoverOption2 = bottomCover;
                wallData.Section.CoverOption3 = sideCover;

                // Family and material names are stored alongside the objects and read from the
                // current fields.
                wallData.Section.TopBarCategoryName = topSpec.GetFamilyName();
                wallData.Section.TopBarOptionName = topBar.Material.Name();
                wallData.Section.BottomBarCategoryName = topHook.GetFamilyName();
                wallData.Section.BottomBarOptionName = bottomSpec.GetFamilyName();
                wallData.Section.BottomSelectionName = bottomBar.Material.Name();
                wallData.Section.BottomDefinitionName = bottomHook.GetFamilyName();
                // Cover names are written only in dropdown mode and only for covers that are set,
                // so in Revit mode the stored names stay unchanged.
                if(!isRevitMode && topCover != null)
                    wallData.Section.CoverOption1Name = topCover.GetFamilyName();
                if(!isRevitMode && bottomCover != null)
                    wallData.Section.CoverOption2Name = bottomCover.GetFamilyName();
                if(!isRevitMode && sideCover != null)
                    wallData.Section.CoverOption3Name = sideCover.GetFamilyName();
            }
        }
    
        /// <summary>
        /// Index 0 maps to Inactive and 1 to Active; any other index gives the enum's default.
        /// UpdateArrangementControls, UpdateHorizontalEndCombo and ResetCoverValues all branch on
        /// Inactive.
        /// </summary>
        private StatusFlags.StatusFlag GetArrangementFlag() 
        {
            if (arrangementIndex == 0)
                return StatusFlags.StatusFlag.Inactive;
            else if(arrangementIndex == 1)
                return StatusFlags.StatusFlag.Active;

            return default(StatusFlags.StatusFlag);
        }
        /// <summary>
        /// Index 0 maps to Selected and 1 to Partial; any other index gives the default. Partial
        /// enables panel9 and picks the H2 section pictures.
        /// </summary>
        private Selection.SelectionState GetHorizontalEndState()
        {            
            if (horizontalEndIndex == 0)
                return Selection.SelectionState.Selected;
            else if(horizontalEndIndex == 1)
                return Selection.SelectionState.Partial;

            return default(Selection.SelectionState);
        }
        /// <summary>
        /// Same mapping as the horizontal end. The vertical end combo has only one item, so
        /// FillCombos offers only Selected.
        /// </summary>
        private Selection.SelectionState GetVerticalEndState()
        {
            if (verticalEndIndex == 0)
                return Selection.SelectionState.Selected;
            else if (verticalEndIndex == 1)
                return Selection.SelectionState.Partial;

            return default(Selection.SelectionState);
        }
        /// <summary>
        /// Each index getter returns the position of the current object in its source collection:
        /// hooks and categories in wallData.Units, bars in their spec, covers among the Units
        /// options.
        /// </summary>
        private int GetTopHookIndex()
        {
            return wallData.Units.IndexOfDefinition(topHook);
        }
        private int GetBottomHookIndex()
        {
            return wallData.Units.IndexOfDefinition(bottomHook);
        }
        private int GetTopBarOptionIndex()
        {
            return topSpec.IndexOf(topBar);
        }
        private int GetBottomBarOptionIndex()
        {
            return bottomSpec.IndexOf(bottomBar);
        }
        private int GetTopCategoryIndex()
        {
            return wallData.Units.IndexOfCategory(topSpec);
        }
        private int GetBottomCategoryIndex()
        {
            return wallData.Units.IndexOfCategory(bottomSpec);
        }
        private int GetTopCoverIndex()
        {
            return wallData.Units.IndexOfOption(topCover);
        }
        private int GetBottomCoverIndex()
        {
            return wallData.Units.IndexOfOption(bottomCover);
        }
        private int GetSideCoverIndex()
        {
            return wallData.Units.IndexOfOption(sideCover);
        }

        /// <summary>
        /// Returns the top cover in base units. In text-box mode it reads the top edit box;
        /// otherwise it uses the chosen topCover, or the combo's own value when none is chosen.
        /// TextBoxMode is set on all three cover combos together, so the side combo's flag stands
        /// for the panel mode.
        /// </summary>
        public double GetActiveDimension()
        {
            if (sideCoverCombo.TextBoxMode)
                return ThisExtension.DFM.GetDataBase(topCoverCombo.EditBox);

            if(topCover != null)
                return topCover.Distance;

            return ThisExtension.DFM.GetDataBase(topCoverCombo);
        }

        /// <summary>
        /// Returns binder index 5, the box SaveData stores as VerticalSpacing, or 0 before
        /// InitializeFromExtension has created the binder.
        /// </summary>
        public double GetOffsetValue()
        {
            if (unitBinder != null)
                return unitBinder.GetBaseValueByIndex(5);

            return 0;
        }

        /// <summary>
        /// Returns binder index 9, the box SaveData stores as HorizontalSpacing, or 0 before the
        /// binder exists.
        /// </summary>
        public double GetPitchDiameterValue()
        {
            if (unitBinder != null)
                return unitBinder.GetBaseValueByIndex(9);

            return 0;
        }


        /// <summary>
        /// Pushes limits and stored values from wallData.Section into the controls. Ranges go in
        /// before the values they bound. Requires wallData and unitBinder to be set.
        /// </summary>
        private void LoadValues()
        {
            WallReinforcement.ReinforcementSettingsData.SectionParameters d = wallData.Section;

            // The bottom cover takes the side-cover limits; only the top cover has its own.
            if (isRevitMode)
            {
                ThisExtension.DFM.SetBaseMaxValue(sideCoverCombo.EditBox, true, d.MaxSideCover());
                ThisExtension.DFM.SetBaseMaxValue(bottomCoverCombo.EditBox, true, d.MaxSideCover());
                ThisExtension.DFM.SetBaseMaxValue(topCoverCombo.EditBox, true, d.MaxTopCover());

                ThisExtension.DFM.SetBaseMinValue(sideCoverCombo.EditBox, true, d.MinSideCover());
                ThisExtension.DFM.SetBaseMinValue(bottomCoverCombo.EditBox, true, d.MinSideCover());
                ThisExtension.DFM.SetBaseMinValue(topCoverCombo.EditBox, true, d.MinTopCover());
            }
            else
            {
                ThisExtension.DFM.SetBaseMaxValue(sideCoverCombo, true, d.MaxSideCover());
                ThisExtension.DFM.SetBaseMaxValue(bottomCoverCombo, true, d.MaxSideCover());
                ThisExtension.DFM.SetBaseMaxValue(topCoverCombo, true, d.MaxTopCover());

                ThisExtension.DFM.SetBaseMinValue(sideCoverCombo, true, d.MinSideCover());
                ThisExtension.DFM.SetBaseMinValue(bottomCoverCombo, true, d.MinSideCover());
                ThisExtension.DFM.SetBaseMinValue(topCoverCombo, true, d.MinTopCover());
            }

            // Indices 3 to 9 line up with the Section fields in the order bottom extension, top
            // extension, vertical spacing, edge spacing, start extension, end extension,
            // horizontal spacing.
            unitBinder.SetMaxDisplayRangeByIndex(3, true, d.MaxBottomExtension());
            unitBinder.SetMaxDisplayRangeByIndex(4, true, d.MaxTopExtension());
            unitBinder.SetMaxDisplayRangeByIndex(5, true, d.MaxVerticalSpacing());
            unitBinder.SetMaxDisplayRangeByIndex(6, true, d.MaxEdgeSpacing());
            unitBinder.SetMaxDisplayRangeByIndex(7, true, d.MaxStartExtension());
            unitBinder.SetMaxDisplayRangeByIndex(8, true, d.MaxEndExtension());
            unitBinder.SetMaxDisplayRangeByIndex(9, true, d.MaxHorizontalSpacing());

            unitBinder.SetMinDisplayRangeByIndex(3, true, d.MinBottomExtension());
            unitBinder.SetMinDisplayRangeByIndex(4, true, d.MinTopExtension());
            unitBinder.SetMinDisplayRangeByIndex(5, true, d.MinVerticalSpacing());
            unitBinder.SetMinDisplayRangeByIndex(6, true, d.MinEdgeSpacing());
            unitBinder.SetMinDisplayRangeByIndex(7, true, d.MinStartExtension());
            unitBinder.SetMinDisplayRangeByIndex(8, true, d.MinEndExtension());
            unitBinder.SetMinDisplayRangeByIndex(9, true, d.MinHorizontalSpacing());

            if (isRevitMode)
            {
                ThisExtension.DFM.SetDataBase(sideCoverCombo.EditBox, d.SideCover);
                ThisExtension.DFM.SetDataBase(bottomCoverCombo.EditBox, d.BottomCover);
                ThisExtension.DFM.SetDataBase(topCoverCombo.EditBox, d.TopCover);
            }
            else
            {
                // Side and bottom covers are filled only when TypeIndex is 0, the arrangement
                // whose flag is Inactive; the top cover is always filled. When PopulateOptionCombo
                // returns false, the stored distance is written as the combo's value instead.
                if (d.TypeIndex == 0)
                {
                    if (!wallData.PopulateOptionCombo(sideCoverCombo, wallData.Units.GetOptions(), d.CoverOption3))
                        ThisExtension.DFM.SetDataBase(sideCoverCombo, d.SideCover);

                    if (!wallData.PopulateOptionCombo(bottomCoverCombo, wallData.Units.GetOptions(), d.CoverOption2))
                        ThisExtension.DFM.SetDataBase(bottomCoverCombo, d.BottomCover);
                }

                if (!wallData.PopulateOptionCombo(topCoverCombo, wallData.Units.GetOptions(), d.CoverOption1))
                    ThisExtension.DFM.SetDataBase(topCoverCombo, d.TopCover);
            }

            unitBinder.SetDisplayValueByIndex(3, d.BottomExtension);
            unitBinder.SetDisplayValueByIndex(4, d.TopExtension);
            unitBinder.SetDisplayValueByIndex(5, d.VerticalSpacing);
            unitBinder.SetDisplayValueByIndex(6, d.EdgeSpacing);
            unitBinder.SetDisplayValueByIndex(7, d.StartExtension);
            unitBinder.SetDisplayValueByIndex(8, d.EndExtension);
            unitBinder.SetDisplayValueByIndex(9, d.HorizontalSpacing);
        }


        /// <summary>
        /// Rebuilds the end and arrangement combos with fixed items. Arrangement and horizontal end
        /// get two items and vertical end gets one; the index checks in InitializeFromExtension
        /// test against these counts. Each ImageComboItem number is an index into the combo's image
        /// list.
        /// </summary>
        private void FillCombos()
        {
            arrangementImages.Images.Clear();
            verticalEndImages.Images.Clear();

            arrangementImages.Images.Add( REX.DReinfWall.Resources.Images.Images.ComboReinfType1Bitmap());
            arrangementImages.Images.Add( REX.DReinfWall.Resources.Images.Images.ComboReinfType2Bitmap());

            horizontalEndImages.Images.Add( REX.DReinfWall.Resources.Images.Images.ComboEndHType1Bitmap());
            horizontalEndImages.Images.Add( REX.DReinfWall.Resources.Images.Images.ComboEndHType2Bitmap());

            verticalEndImages.Images.Add( REX.DReinfWall.Resources.Images.Images.ComboEndVType1Bitmap());

            arrangementCombo.Items.Clear();
            horizontalEndCombo.Items.Clear();
            verticalEndCombo.Items.Clear();

            arrangementCombo.SetImageList(arrangementImages);
            horizontalEndCombo.SetImageList(horizontalEndImages);
            verticalEndCombo.SetImageList(verticalEndImages);

            arrangementCombo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));
            arrangementCombo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(1));

            horizontalEndCombo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));
            horizontalEndCombo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(1));

            verticalEndCombo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));

            // The spec and hook combos are cleared before being refilled, so repeated calls do not
            // duplicate entries.
            topSpecCombo.Items.Clear();
            topBarCombo.Items.Clear();
            topHookCombo.Items.Clear();
            bottomHookCombo.Items.Clear();
            bottomBarCombo.Items.Clear();
            bottomSpecCombo.Items.Clear();

            // Bar combos and diameter boxes are disabled; FillBarCombo fills them from the chosen
            // spec.
            topDiameterBox.Enabled      = false;
            bottomDiameterBox.Enabled   = false;
            topBarCombo.Enabled         = false;
            bottomBarCombo.Enabled      = false;

            topBarCombo.BackColor = System.Drawing.SystemColors.Window;
            bottomBarCombo.BackColor = System.Drawing.SystemColors.Window;

            // Top and bottom combos receive the same categories and the same definitions from
            // wallData.Units.
            System.Collections.ObjectModel.ReadOnlyCollection<RebarSpecs.RebarSpec> specs = wallData.Units.GetCategories();

            topSpecCombo.AddRebarSpecs(specs);
            bottomSpecCombo.AddRebarSpecs(specs);

			System.Collections.ObjectModel.ReadOnlyCollection<RebarHooks.RebarHook> hooks = wallData.Units.GetDefinitions();
            topHookCombo.AddHooks(hooks);
            bottomHookCombo.AddHooks(hooks);
        }

        /// <summary>
        /// Refills barCombo from the spec chosen in specCombo and shows that spec's diameter in
        /// binder box boxIndex (10 top, 11 bottom). With no spec chosen, the bar list is simply
        /// cleared and the diameter box keeps its value.
        /// </summary>
        private void FillBarCombo(ItemComboBoxes.ItemComboBox specCombo, ItemComboBoxes.ItemComboBox barCombo, RebarData2.BarParameters selection, int boxIndex)
        {
            RebarSpecs.RebarSpec spec = specCombo.GetSelectedItem() as RebarSpecs.RebarSpec;
            barCombo.Items.Clear();

            if (spec != null)
            {
                double diameter = 0;

                // If wallData.Units has no categories, the bar list stays empty and the diameter
                // box shows 0.
                if (wallData.Units.CategoryCount() > 0)
                {
                    diameter = spec.GetDiameter();
                    barCombo.AddBars(spec.GetItems());
                }

                unitBinder.SetDisplayValueByIndex(boxIndex, diameter);

                // The earlier bar is reselected when the list holds it. Otherwise the first bar is
                // taken, so a non-empty list always ends with a selection.
                if (selection != null && barCombo.Items.Count > 0)
                    barCombo.SelectItem(selection);

                if (barCombo.GetSelectedItem() == null && barCombo.Items.Count > 0)
                    barCombo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// When the arrangement is Inactive, both horizontal end options are offered and
        /// horizontalEndIndex is restored. Otherwise only option 0 is offered and selected.
        /// </summary>
        private void UpdateHorizontalEndCombo()
        {
            horizontalEndCombo.Items.Clear();
            horizontalEndCombo.SetImageList(horizontalEndImages);

            if(GetArrangementFlag() == StatusFlags.StatusFlag.Inactive)
            {
                horizontalEndCombo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));
                horizontalEndCombo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(1));

                horizontalEndCombo.SelectedIndex = horizontalEndIndex;
            }
            else
            {
                horizontalEndCombo.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(0));
                horizontalEndCombo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Enables the pins page include option and every control in panel10 and panel12 only when
        /// the arrangement is Inactive (index 0); otherwise all of them are disabled.
        /// </summary>
        private void UpdateArrangementControls()
        {
            WallReinforcement.Extension.WallReinforcementExtension extension = (WallReinforcement.Extension.WallReinforcementExtension)ThisExtension;
            WallStudControls.StudPanelControl pinsPage = extension.GetPinsPage();
            bool enabled = false;

            if (GetArrangementFlag() == StatusFlags.StatusFlag.Inactive)
                enabled = true;

            pinsPage.SetIncludeEnabled(enabled);

            App.FormControls.FormControls2.SetControlsEnabled(panel10.Controls, enabled);
            App.FormControls.FormControls2.SetControlsEnabled(panel12.Controls, enabled);
        }
        
        /// <summary>
        /// panel9 is enabled only when the horizontal end is Partial (index 1).
        /// </summary>
        private void UpdateHorizontalEndPanel()
        {
            bool enabled = false;

            if (GetHorizontalEndState() == Selection.SelectionState.Partial)
                enabled = true;

            App.FormControls.FormControls2.SetControlsEnabled(panel9.Controls, enabled);
        }

        private void UpdateVerticalEnd()
        {
            GetVerticalEndState();
        }

        /// <summary>
        /// Picks one of four pictures from two tests: whether the wall has any openings and whether
        /// the horizontal end is Partial. For example, no openings with index 1 gives BarsH21, and
        /// openings with index 0 gives BarsH12.
        /// </summary>
        private void UpdateSectionImage()
        {
            if (wallData.WallGeometry.NumberOpening == 0)
            {
                if (GetHorizontalEndState() == Selection.SelectionState.Partial)
                    sectionPicture.BackgroundImage = REX.DReinfWall.Resources.Images.Images.BarsH21Bitmap();
                else
                    sectionPicture.BackgroundImage = REX.DReinfWall.Resources.Images.Images.BarsH11Bitmap();
            }
            else
            {
                if (GetHorizontalEndState() == Selection.SelectionState.Partial)
                    sectionPicture.BackgroundImage = REX.DReinfWall.Resources.Images.Images.BarsH22Bitmap();
                else
                    sectionPicture.BackgroundImage = REX.DReinfWall.Resources.Images.Images.BarsH12Bitmap();
            }
        }

        /// <summary>
        /// Runs only for the Inactive arrangement and rewrites the three cover controls from the
        /// current cover fields.
        /// </summary>
        private void ResetCoverValues()
        {
            if (GetArrangementFlag() == StatusFlags.StatusFlag.Inactive)
            {
                if (isRevitMode)
                {
                    ThisExtension.DFM.SetDataBase(sideCoverCombo.EditBox, sideCover.Distance);
                    ThisExtension.DFM.SetDataBase(bottomCoverCombo.EditBox, bottomCover.Distance);
                    ThisExtension.DFM.SetDataBase(topCoverCombo.EditBox, topCover.Distance);
                }
                else
                {
                    // In dropdown mode each combo is repopulated with the options and its current
                    // cover. When that returns false, the control gets the cover's distance, or,
                    // with no cover chosen, the value stored in the extension's WallData section.
                    if (!wallData.PopulateOptionCombo(sideCoverCombo, wallData.Units.GetOptions(), sideCover))
                    {
                        if(sideCover != null)
                            ThisExtension.DFM.SetDataBase(sideCoverCombo, sideCover.Distance);
                        else
                            ThisExtension.DFM.SetDataBase(sideCoverCombo, ((WallReinforcement.Extension.WallReinforcementExtension)ThisExtension).WallData().Section.SideCover);
                    }
                    
                    if (!wallData.PopulateOptionCombo(bottomCoverCombo, wallData.Units.GetOptions(), bottomCover))
                    {
                        if (bottomCover != null)
                            ThisExtension.DFM.SetDataBase(bottomCoverCombo, bottomCover.Distance);
                        else
                            ThisExtension.DFM.SetDataBase(bottomCoverCombo, ((WallReinforcement.Extension.WallReinforcementExtension)ThisExtension).WallData().Section.BottomCover);
                    }                        

                    if (!wallData.PopulateOptionCombo(topCoverCombo, wallData.Units.GetOptions(), topCover))
                    {
                        if (topCover != null)
                            ThisExtension.DFM.SetDataBase(topCoverCombo, topCover.Distance);
                        else
                            ThisExtension.DFM.SetDataBase(topCoverCombo, ((WallReinforcement.Extension.WallReinforcementExtension)ThisExtension).WallData().Section.TopCover);
                    }
                }
            }
        }
        #region События

        /// <summary>
        /// Indices 0 and 1 are the unplaced boxes bound first in InitializeFromExtension. A commit
        /// on either makes the pins page recompute its spacing limits; other indices are ignored
        /// here.
        /// </summary>
        private void OnCommitRequested(object sender, int index)
        {
            WallReinforcement.Extension.WallReinforcementExtension extension = (WallReinforcement.Extension.WallReinforcementExtension)ThisExtension;
            WallStudControls.StudPanelControl pinsPage = extension.GetPinsPage();
            
            switch (index)
            {
                case 0:
                case 1:
                    pinsPage.UpdateSpacingLimits();
                    break;
            }
        }

        /// <summary>
        /// SelectedIndex -1 means nothing is selected and is ignored. The index is stored first
        /// because the three updates read it through GetArrangementFlag.
        /// </summary>
        private void OnArrangementChanged(object sender, System.EventArgs e)
        {
            if (arrangementCombo.SelectedIndex >= 0)
            {
                arrangementIndex = arrangementCombo.SelectedIndex;
                UpdateArrangementControls();
                UpdateHorizontalEndCombo();
                ResetCoverValues();
            }
        }
    
        /// <summary>
        /// The index is stored before the panel and the picture are updated, since both read it
        /// through GetHorizontalEndState.
        /// </summary>
        private void OnHorizontalEndChanged(object sender, System.EventArgs e)
        {
            if (horizontalEndCombo.SelectedIndex >= 0)
            {
                horizontalEndIndex = horizontalEndCombo.SelectedIndex;
                UpdateHorizontalEndPanel();
                UpdateSectionImage();
            }
        }

        /// <summary>
        /// Stores the vertical end position and refreshes the section picture.
        /// </summary>
        private void OnVerticalEndChanged(object sender, System.EventArgs e)
        {
            if (verticalEndCombo.SelectedIndex >= 0)
            {
                verticalEndIndex = verticalEndCombo.SelectedIndex;
                UpdateVerticalEnd();
                UpdateSectionImage();
            }
        }

        /// <summary>
        /// Stores the new spec if one is selected, then always refills the top bar list. The
        /// current topBar is passed along so the same bar stays chosen if the new spec lists it;
        /// box 10 is the top diameter.
        /// </summary>
        private void OnTopSpecChanged(object sender, System.EventArgs e)
        {
            if (topSpecCombo.SelectedIndex >= 0)
                topSpec = topSpecCombo.GetSelectedItem() as RebarSpecs.RebarSpec;

            FillBarCombo(topSpecCombo, topBarCombo, topBar, 10);
        }

        /// <summary>
        /// With no selection the previous topBar is kept.
        /// </summary>
        private void OnTopBarChanged(object sender, System.EventArgs e)
        {
            if (topBarCombo.SelectedIndex >= 0)
                topBar = topBarCombo.GetSelectedItem() as RebarData2.BarParameters;
        }

        private void OnBottomBarChanged(object sender, System.EventArgs e)
        {
            if (bottomBarCombo.SelectedIndex >= 0)
                bottomBar = bottomBarCombo.GetSelectedItem() as RebarData2.BarParameters;
        }

        private void OnTopHookChanged(object sender, System.EventArgs e)
        {
            if (topHookCombo.SelectedIndex >= 0)
                topHook = topHookCombo.GetSelectedItem() as RebarHooks.RebarHook;
        }

        /// <summary>
        /// Same as the top side, using bottomBar and diameter box 11.
        /// </summary>
        private void OnBottomSpecChanged(object sender, System.EventArgs e)
        {
            if (bottomSpecCombo.SelectedIndex >= 0)
                bottomSpec = bottomSpecCombo.GetSelectedItem() as RebarSpecs.RebarSpec;

            FillBarCombo(bottomSpecCombo, bottomBarCombo, bottomBar, 11);
        }

        private void OnBottomHookChanged(object sender, System.EventArgs e)
        {
            if (bottomHookCombo.SelectedIndex >= 0)
                bottomHook = bottomHookCombo.GetSelectedItem() as RebarHooks.RebarHook;
        }

        /// <summary>
        /// Only in dropdown mode. The selected position is passed straight to
        /// wallData.Units.GetOption, matching the list PopulateOptionCombo built from GetOptions().
        /// </summary>
        private void OnSideCoverSelected(object sender, System.EventArgs e)
        {
            if (!sideCoverCombo.TextBoxMode)
            {
                if (sideCoverCombo.SelectedIndex >= 0)
                    sideCover = wallData.Units.GetOption(sideCoverCombo.SelectedIndex);
            }
        }

        /// <summary>
        /// Reads the typed value in base units from the edit box in Revit or from the combo
        /// otherwise. Values at or below 0.0001, such as 0, are ignored and the previous cover
        /// stays. Any larger value replaces sideCover with a new CoverDistance holding that value,
        /// not an option from wallData.Units.
        /// </summary>
        private void OnSideCoverTextChanged(object sender, System.EventArgs e)
        {
            if (isRevitMode)
            {
                double value = ThisExtension.DFM.GetDataBase(sideCoverCombo.EditBox);
                if (value > 0.0001)
                    sideCover = new CoverDistances.CoverDistance("", ThisExtension.DFM.GetDataBase(sideCoverCombo.EditBox));
            }
            else
            {
                double value = ThisExtension.DFM.GetDataBase(sideCoverCombo);
                if (value > 0.0001)
                    sideCover = new CoverDistances.CoverDistance("", ThisExtension.DFM.GetDataBase(sideCoverCombo));
            }
        }

        private void OnBottomCoverSelected(object sender, System.EventArgs e)
        {
            if (!bottomCoverCombo.TextBoxMode)
            {
                if (bottomCoverCombo.SelectedIndex >= 0)
                    bottomCover = wallData.Units.GetOption(bottomCoverCombo.SelectedIndex);
            }
        }

        /// <summary>
        /// Same threshold and replacement as the side cover, applied to bottomCover.
        /// </summary>
        private void OnBottomCoverTextChanged(object sender, System.EventArgs e)
        {
            if (isRevitMode)
            {
                double value = ThisExtension.DFM.GetDataBase(bottomCoverCombo.EditBox);
                if (value > 0.0001)
                    bottomCover = new CoverDistances.CoverDistance("", ThisExtension.DFM.GetDataBase(bottomCoverCombo.EditBox));
            }
            else
            {
                double value = ThisExtension.DFM.GetDataBase(bottomCoverCombo);
                if (value > 0.0001)
                    bottomCover = new CoverDistances.CoverDistance("", ThisExtension.DFM.GetDataBase(bottomCoverCombo));
            }
        }

        private void OnTopCoverSelected(object sender, System.EventArgs e)
        {
            if (!topCoverCombo.TextBoxMode)
            {
                if (topCoverCombo.SelectedIndex >= 0)
                    topCover = wallData.Units.GetOption(topCoverCombo.SelectedIndex);
            }
        }

        /// <summary>
        /// Same threshold and replacement as the side cover, applied to topCover, which
        /// GetActiveDimension and SaveData then read.
        /// </summary>
        private void OnTopCoverTextChanged(object sender, System.EventArgs e)
        {
            if (isRevitMode)
            {
                double value = ThisExtension.DFM.GetDataBase(topCoverCombo.EditBox);
                if (value > 0.0001)
                    topCover = new CoverDistances.CoverDistance("", ThisExtension.DFM.GetDataBase(topCoverCombo.EditBox));
            }
            else
            {
                double value = ThisExtension.DFM.GetDataBase(topCoverCombo);
                if (value > 0.0001)
                    topCover = new CoverDistances.CoverDistance("", ThisExtension.DFM.GetDataBase(topCoverCombo));
            }
        }

        /// <summary>
        /// Leaving the side cover control makes the pins page recompute its spacing limits, as
        /// commits on binder indices 0 and 1 do.
        /// </summary>
        private void OnSideCoverLeave(object sender, System.EventArgs e)
        {

            WallReinforcement.Extension.WallReinforcementExtension extension = (WallReinforcement.Extension.WallReinforcementExtension)ThisExtension;
            WallStudControls.StudPanelControl pinsPage = extension.GetPinsPage();
            pinsPage.UpdateSpacingLimits();
        }

        /// <summary>
        /// Same as leaving the side cover: the pins page recomputes its spacing limits.
        /// </summary>
        private void OnBottomCoverLeave(object sender, System.EventArgs e)
        {
            WallReinforcement.Extension.WallReinforcementExtension extension = (WallReinforcement.Extension.WallReinforcementExtension)ThisExtension;
            WallStudControls.StudPanelControl pinsPage = extension.GetPinsPage();
            pinsPage.UpdateSpacingLimits();
        }
        #endregion
    }
}
