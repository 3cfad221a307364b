using System.Drawing;
using System.Windows.Forms;
using REX.Common.Engine.Controls;

namespace ImageComboLib
{
    /// <summary>
    /// Drop-down list that draws each ImageComboItem as the picture of its image index.
    /// </summary>
    internal class ImageComboBox : ComboBox
    {
        private ImageList imageList = new ImageList();

        public ImageComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public ImageList GetImageList()
        {
            return imageList;
        }

        public void SetImageList(ImageList value)
        {
            imageList = value;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                ImageComboItem item = Items[e.Index] as ImageComboItem;
                if (item != null && item.ImageIndex >= 0 && item.ImageIndex < imageList.Images.Count)
                {
                    imageList.Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top, item.ImageIndex);
                }
                else
                {
                    e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds.Left + imageList.ImageSize.Width, e.Bounds.Top);
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
