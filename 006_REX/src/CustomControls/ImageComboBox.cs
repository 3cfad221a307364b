using System.Drawing;
using System.Windows.Forms;
using REX.Common.Engine.Controls;

namespace CustomControls
{
    /// <summary>
    /// Combo box drawing its items itself: an ImageComboItem shows its image (or its text in its
    /// colour, bold when marked), any other item its text.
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

        public void SetImageList(ImageList list)
        {
            imageList = list;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            int indent = imageList.ImageSize.Width;
            if (e.Index < 0)
            {
                e.Graphics.DrawString(Text, e.Font, new SolidBrush(e.ForeColor), e.Bounds.Left + indent, e.Bounds.Top);
            }
            else if (Items[e.Index] is ImageComboItem)
            {
                ImageComboItem item = (ImageComboItem)Items[e.Index];
                if (item.ImageIndex != -1 && item.ImageIndex < imageList.Images.Count)
                {
                    imageList.Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top, item.ImageIndex);
                }
                else
                {
                    Color color = item.ForeColor != Color.FromKnownColor(KnownColor.Transparent) ? item.ForeColor : e.ForeColor;
                    Font font = item.Mark ? new Font(e.Font, FontStyle.Bold) : e.Font;
                    e.Graphics.DrawString(item.Text, font, new SolidBrush(color), e.Bounds.Left + indent, e.Bounds.Top);
                }
            }
            else
            {
                e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds.Left + indent, e.Bounds.Top);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
