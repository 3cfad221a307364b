/*
 * Fills the retaining-wall geometry page from the extension's data and writes one setting back.
 * LoadData first reads the data. It then gives each edit box a numbered slot in a BindingHelper
 * and writes the catalog item and wall values into the boxes. Last, it runs the designer-file
 * helpers, which disable every edit box, choose the pictures for the wall kind and footing, and
 * disable panels that hold a zero value. SaveData copies only the save-data-only check box back to
 * the data. The data and binding fields stay null until LoadData runs.
 */
using System;
using System.Windows.Forms;
using Autodesk.REX.Controls.CREXEditbox;
using Drawing.Styles;
using Parameters;
using REX.Common;
using REX.DReinfRetainingWall.Resources.Images;

namespace WallGeometry
{
    internal partial class GeometryControl
    {
        private RetainingWallExtension extension;
        private WallData data;
        private BindingHelper binding;

        #region Public -  Updaters

        public void OpenEditor()
        {
            ControlStateHelper.ControlHelper.UpdateUserControlTexts((RetainingWallExtension) ThisExtension, this);
        }

        public void LoadData()
        {
            data = extension.Data();
            binding = new BindingHelper(
                extension, 23, extension.ThisApplication.Context2.Product.Type);
            // The item's members are read below without a null check, so data.Catalog must be a
            // WallDataItem.
            var item = data.Catalog as WallData.WallDataItem;

            binding.Register(0, editFamilyName);
            binding.Register(1, editFamilyType);
            binding.Register(5, editShapeH);
            binding.Register(6, editShapeB);
            binding.Register(7, editShapeBeta);
            binding.Register(8, editShapeAlpha);
            binding.Register(9, editShapeL);
            binding.Register(10, editShapeBw);
            binding.Register(11, editShapeGw1);
            binding.Register(12, editShapeGw2);
            binding.Register(13, editShapeGf1);
            binding.Register(14, editShapeGf2);
            binding.Register(15, editShapeGf3);
            binding.Register(16, editShapeGf4);
            binding.Register(17, editShapeHk);
            binding.Register(18, editShapeBk);
            binding.Register(19, editShapeGk);
            binding.Register(20, editCount);
            binding.Register(21, editElementOffset);
            binding.Register(22, editLevel);

            binding.SetText(editFamilyName, item.Name);
            binding.SetText(editFamilyType, item.Label);
            binding.SetValue(editShapeH, data.WallGeometry.Wall.Height);
            binding.SetValue(editShapeB, data.WallGeometry.Wall.Width);
            binding.SetValue(editShapeBeta, data.WallGeometry.Wall.Thickness);
            binding.SetValue(editShapeAlpha, data.WallGeometry.Wall.BaseLength);
            binding.SetValue(editShapeL, data.WallGeometry.Wall.TopOffset);
            binding.SetValue(editShapeBw, data.WallGeometry.Wall.BottomOffset);
            binding.SetValue(editShapeGw1, data.WallGeometry.Wall.Angle);
            binding.SetValue(editShapeGw2, data.WallGeometry.Wall.Spacing);
            binding.SetValue(editShapeGf1, data.WallGeometry.Wall.LoadX);
            binding.SetValue(editShapeGf2, data.WallGeometry.Wall.LoadY);
            binding.SetValue(editShapeGf3, data.WallGeometry.Wall.LoadZ);
            binding.SetValue(editShapeGf4, data.WallGeometry.Wall.MomentX);
            binding.SetValue(editShapeHk, data.WallGeometry.Wall.MomentY);
            binding.SetValue(editShapeBk, data.WallGeometry.Wall.MomentZ);
            binding.SetValue(editShapeGk, data.WallGeometry.Wall.SurchargeLoad);
            binding.SetValue(editCount, item.Index);
            binding.SetValue(editElementOffset, item.ElementOffset);
            binding.SetText(editLevel, item.Level);

            chkSaveDataOnly.Checked = data.SaveDataOnly;

            OnLoad();
            // Must run after data is assigned. OnEnabled disables every edit box, then reads
            // data.WallGeometry.Wall to choose the shape, footing and elevation pictures.
            OnEnabled();
            // Runs last so that GetValue sees the loaded numbers. Any panel whose edit box reads 0
            // has all of its controls disabled.
            EnableErrors(Controls);
        }
        #endregion


        #region Public - Savers

        public void SaveData()
        {
            // Only the check box state is stored; values in the edit boxes are not copied back
            // here.
            extension.Data().SaveDataOnly = chkSaveDataOnly.Checked;
        }
        #endregion
    }
}
