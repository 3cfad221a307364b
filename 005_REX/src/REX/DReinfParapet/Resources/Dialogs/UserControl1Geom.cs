/*
 * Fills the parapet geometry dialog from the extension's data store and writes one option back.
 * SetDialog must run before the other members: it caches the data store and shape, builds the
 * ControlBinder, registers the controls with it, then picks the picture, shows the panels for the
 * shape and loads every value. SetData copies back only the check box state.
 */
using System;
using System.Windows.Forms;

using REX.Common;
using Extension;
using HV2hrt0VktkJWhTnqrr;

namespace REX.DReinfParapet.Resources.Dialogs
{
    public partial class UserControl1Geom : REXExtensionControl, GeometryDialog
    {
        private ExtensionData geom;
        private ControlBinder solver;
        private TypeShape shape;
        private double precision;

        public UserControl1Geom(REXExtension ext) : base(ext)
        {
            InitializeComponent();
            precision = 0.003280969067023636;
        }

        /// <summary>
        /// The binder is created and registered before LoadDimensions runs because that method
        /// writes every box through it.
        /// </summary>
        public void SetDialog()
        {
            ParapetExtension ext = (ParapetExtension)ThisExtension;
            geom = ext.GetDataStore();
            shape = geom.Geometry.Type;
            solver = new ControlBinder(ext, ext.ThisApplication.Context2.Product.Type);
            solver.RegisterControls(Controls);
            LoadLabelsImage(shape);
            LoadOption(shape);
            LoadDimensions(shape);
            checkBox1.Checked = geom.GeometryOption;
        }

        private void LoadDimensions(TypeShape shape)
        {
            // These placeholders stay only when the extra data is not ParapetExtraData; the
            // position box is always left empty.
            solver.SetText(editBoxFamily, "<NotRecognized>");
            solver.SetText(editBoxType, "<NotRecognized>");
            solver.SetText(editBoxPosition, string.Empty);
            if (geom.ExtraData is ExtensionData.ParapetExtraData d)
            {
                solver.SetText(editBoxFamily, d.FamilyName);
                solver.SetText(editBoxType, d.TypeName);
            }
            // Every box is filled whatever the shape, so hidden panels hold values too. Width and
            // BaseHeight feed both the cantilever and slanted boxes, and both bevels feed the
            // slanted and sharp boxes.
            solver.SetValue(editBox01_H, geom.Geometry.Height);
            solver.SetValue(editBox01_L, geom.Geometry.Length);
            solver.SetValue(editBox01_g1, geom.Geometry.FirstGap);
            solver.SetValue(editBox01_g2, geom.Geometry.SecondGap);
            solver.SetValue(editBox02_w, geom.Geometry.Width);
            solver.SetValue(editBox02_h, geom.Geometry.BaseHeight);
            solver.SetValue(editBox03_b1, geom.Geometry.FirstBevel);
            solver.SetValue(editBox03_b2, geom.Geometry.SecondBevel);
            solver.SetValue(editBox03_w, geom.Geometry.Width);
            solver.SetValue(editBox03_h, geom.Geometry.BaseHeight);
            solver.SetValue(editBox04_a, geom.Geometry.Allowance);
            solver.SetValue(editBox04_b1, geom.Geometry.FirstBevel);
            solver.SetValue(editBox04_b2, geom.Geometry.SecondBevel);
        }

        private void LoadOption(TypeShape shape)
        {
            // The basic panel is always shown, and at most one shape panel is added to it. For
            // example, Slanted leaves panelBasic and panelSlanted visible, while Basic or an
            // unlisted shape leaves only panelBasic.
            panelBasic.Visible = true;
            panelCantilever.Visible = false;
            panelSlanted.Visible = false;
            panelSharp.Visible = false;
            switch (shape)
            {
                case TypeShape.Basic:
                    break;
                case TypeShape.Cantilever:
                    panelCantilever.Visible = true;
                    break;
                case TypeShape.Slanted:
                    panelSlanted.Visible = true;
                    break;
                case TypeShape.Sharp:
                    panelSharp.Visible = true;
                    break;
                default:
                    break;
            }
        }
        private void LoadLabelsImage(TypeShape shape)
        {
            // An unlisted shape leaves the background image unchanged.
            switch (shape)
            {
                case TypeShape.Basic:
                    pictureBox1.BackgroundImage = Other.Images.Bmp1Geom();
                    break;
                case TypeShape.Cantilever:
                    pictureBox1.BackgroundImage = Other.Images.Bmp2Geom();
                    break;
                case TypeShape.Slanted:
                    pictureBox1.BackgroundImage = Other.Images.Bmp3Geom();
                    break;
                case TypeShape.Sharp:
                    pictureBox1.BackgroundImage = Other.Images.Bmp4Geom();
                    break;
                default:
                    break;
            }
        }

        public void SetData()
        {
            // The store is fetched again here instead of using the cached geom, so this does not
            // depend on an earlier SetDialog call.
            ParapetExtension ext = (ParapetExtension)ThisExtension;
            ext.GetDataStore().GeometryOption = checkBox1.Checked;
        }
    }
}
