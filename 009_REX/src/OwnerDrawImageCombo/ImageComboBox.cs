/*
 * A ComboBox that paints its own items. Setting OwnerDrawFixed in the constructor makes WinForms
 * call OnDrawItem once for each visible item and for the edit area. Each call paints the
 * background, then either an image from the stored image list or text shifted right by the image
 * width, then the focus rectangle. ImageComboItem entries can carry their own text color, a bold
 * mark and an image index. Any other item is drawn with its ToString text.
 */
namespace OwnerDrawImageCombo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using REX.Common.Engine.Controls;

    internal class ImageComboBox : ComboBox
    {
        /// <summary>
        /// Starts as an empty ImageList. Its ImageSize width is still used as the left text indent
        /// even when no image is drawn, so replacing it through SetImageList changes where text
        /// starts.
        /// </summary>
        private ImageList m_oImageList = new ImageList();

        public ImageComboBox()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        public ImageList GetImageList()
        {
            return this.m_oImageList;
        }

        public void SetImageList(ImageList value)
        {
            this.m_oImageList = value;
        }

        protected override void OnDrawItem(DrawItemEventArgs ef)
        {
            ef.DrawBackground();
            // A negative index means no list item is being drawn, such as the edit area with
            // nothing selected, so the control's own Text is painted.
            if (ef.Index < 0) 
            {
                ef.Graphics.DrawString(this.Text, ef.Font,
                                        new SolidBrush(ef.ForeColor),
                                        ef.Bounds.Left + this.m_oImageList.ImageSize.Width,
                                        ef.Bounds.Top);
            }
            else
            {
                // An exact type test, so objects of a subclass of ImageComboItem take the plain
                // ToString branch.
                if (Items[ef.Index].GetType() == typeof(ImageComboItem))
                {
                    ImageComboItem oImageComboItem = (ImageComboItem)Items[ef.Index];
                    // Transparent works as the "no color set" marker, which falls back to the
                    // system foreground color.
                    Color colorText = oImageComboItem.ForeColor != Color.FromKnownColor(KnownColor.Transparent) ? oImageComboItem.ForeColor : ef.ForeColor;
                    Font fontText = oImageComboItem.Mark ? new Font(ef.Font, FontStyle.Bold) : ef.Font;

                    // With a valid image index only the image is drawn and no text is painted.
                    // Text appears only when the index is -1.
                    if (oImageComboItem.ImageIndex != -1)
                    {
                        GetImageList().Draw(ef.Graphics, ef.Bounds.Left, ef.Bounds.Top, oImageComboItem.ImageIndex);
                    }
                    else
                    {
                        ef.Graphics.DrawString(oImageComboItem.Text, fontText, new SolidBrush(colorText), ef.Bounds.Left + m_oImageList.ImageSize.Width, ef.Bounds.Top);
                    }
                }
                else
                {
                    ef.Graphics.DrawString(Items[ef.Index].ToString(), ef.Font, new SolidBrush(ef.ForeColor), ef.Bounds.Left + m_oImageList.ImageSize.Width, ef.Bounds.Top);
                }
            }
            ef.DrawFocusRectangle();
            // Raises the DrawItem event after this method's own painting, so outside handlers draw
            // on top of it.
            base.OnDrawItem(ef);
        }
    }
}
