/*
 * Combo box that paints its own items: ImageComboItem entries get their own colour, bold marking
 * or an image from a replaceable image list, and all text is shifted right by the image width so
 * it lines up with the image column.
 */
using System;
using System.Windows.Forms;
using System.Drawing;



using REX.Common.Engine.Controls;

namespace ImageComboBoxes
{

	class ImageComboBox : System.Windows.Forms.ComboBox
	{
		/// <summary>
		/// Images drawn for the items
		/// </summary>

		private ImageList imageList = new ImageList();

		public ImageComboBox()
		{

			//
			// to have ownerdraw for combobox items
			//
			DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		}

		static ImageComboBox() {

		}
		/// <summary>
		/// get/set imageList
		/// </summary>

		public ImageList GetImageList(
		) {

			return imageList;
		}
		public void SetImageList(
			ImageList list
		) {

			// Only the reference is replaced; drawing reads it on each paint, so a new list
			// applies from the next repaint.
			imageList = list;
		}

		/// <summary>
		/// Draws an item as text or image
		/// </summary>

		protected override void OnDrawItem(DrawItemEventArgs e) {

			e.DrawBackground();
			// A negative index is drawn with the control's own Text.
			if (e.Index < 0) {
				//
				// just show text
				//
				e.Graphics.DrawString(this.Text
					, e.Font
					, new System.Drawing.SolidBrush(e.ForeColor)
					, e.Bounds.Left + imageList.ImageSize.Width
					, e.Bounds.Top);
			}

			//
			// Displays colored text or bitmaps
			//
			else if (Items[e.Index].GetType() == typeof(ImageComboItem)) {

				ImageComboItem item;
				item = (ImageComboItem) ( Items[e.Index] );

				Color color;
				// A Transparent ForeColor on the item means it has no colour of its own, so the
				// system colour is used.
				color = item.ForeColor != Color.FromKnownColor(KnownColor.Transparent)
					? item.ForeColor
					: e.ForeColor;

				Font font;
				font = item.Mark ? new Font(e.Font, FontStyle.Bold) : e.Font;

				// image combobox
				if (item.ImageIndex != -1) {
					// With an image set, only the image is drawn and the item text is skipped.
					GetImageList().Draw(e.Graphics
					, e.Bounds.Left
					, e.Bounds.Top, item.ImageIndex);

				} else {
					e.Graphics.DrawString(item.Text
					, font
					, new System.Drawing.SolidBrush(color)
					, e.Bounds.Left + imageList.ImageSize.Width
					, e.Bounds.Top);
				}

			} else {
				e.Graphics.DrawString(Items[e.Index].ToString()
				, e.Font
				, new System.Drawing.SolidBrush(e.ForeColor)
				, e.Bounds.Left + imageList.ImageSize.Width
				, e.Bounds.Top);
			}

			e.DrawFocusRectangle();
			// Raises the DrawItem event after the item is painted.
			base.OnDrawItem(e);
		}
	}
}
