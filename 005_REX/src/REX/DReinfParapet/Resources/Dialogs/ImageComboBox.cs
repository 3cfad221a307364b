using System.Drawing;
using System.Windows.Forms;
using REX.Common.Engine.Controls;

namespace REX.DReinfParapet.Resources.Dialogs
{
    /// <summary>
    /// A drop-down list of pictures: each item is an image combo item naming its image in the
    /// list.
    /// </summary>
    internal class ImageComboBox : ComboBox
    {
        private ImageList imageList = new ImageList();

        public ImageComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public ImageList GetImageList()
        {
            return imageList;
        }

        public void SetImageList(ImageList list)
        {
            imageList = list;
            if (list != null && list.ImageSize.Height + 2 > ItemHeight)
                ItemHeight = list.ImageSize.Height + 2;
        }

        /// <summary>
        /// Draws the item's image, or its text when it has none.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                ImageComboItem item = Items[e.Index] as ImageComboItem;
                if (item != null && item.ImageIndex >= 0 && item.ImageIndex < imageList.Images.Count)
                    imageList.Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top, item.ImageIndex);
                else
                    e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds.Left, e.Bounds.Top);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
