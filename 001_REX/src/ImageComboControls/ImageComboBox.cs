/*
 * Draws combo box items itself so that each item can show an image from an image list, or text
 * shifted right by the image width. Items of the image item type get their own colour and can be
 * set in bold. Any other item is drawn by its ToString text.
 */
namespace ImageComboControls
{
	internal class ImageComboBox : System.Windows.Forms.ComboBox
	{
		#region Constructors

		public ImageComboBox()
		{
			// Owner drawing at a fixed item height is what makes the control call OnDrawItem for
			// every item.
			this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		}
		#endregion

		#region Properties and Indexers

		public System.Windows.Forms.ImageList GetImageList() { return imageList; }

		public void SetImageList(System.Windows.Forms.ImageList a) { imageList = a; }
		#endregion

		#region Methods (ImageComboBox)
		
		protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e)
		{
			e.DrawBackground();
			// A negative index means no item is being drawn, so the control's own Text is shown
			// instead. It is still offset by the image width to line up with the items.
			if (e.Index < 0)
			{
				e.Graphics.DrawString(this.Text, e.Font, new System.Drawing.SolidBrush(e.ForeColor),
				                  e.Bounds.Left + imageList.ImageSize.Width, e.Bounds.Top);
			}
			else
			{
				// The exact type is checked, so subclasses of ImageComboItem fall through to the
				// plain ToString branch.
				if(Items[e.Index].GetType() == typeof(REX.Common.Engine.Controls.ImageComboItem))
			    {
			        REX.Common.Engine.Controls.ImageComboItem item = (REX.Common.Engine.Controls.ImageComboItem)this.Items[e.Index];
	
			        // A Transparent foreground on the item means "no colour of its own", so the
			        // default foreground is used instead.
			        System.Drawing.Color color = item.ForeColor != System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Transparent) ? item.ForeColor : e.ForeColor;
			        System.Drawing.Font fnt = item.Mark ? new System.Drawing.Font(e.Font, System.Drawing.FontStyle.Bold) : e.Font;
	
			        // When the item has an image, only the image is drawn. The text is drawn only
			        // when ImageIndex is -1.
			        if (item.ImageIndex != -1)
			        	GetImageList().Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top, item.ImageIndex);
			        else
			            e.Graphics.DrawString(item.Text, fnt, new System.Drawing.SolidBrush(color),
			                                  e.Bounds.Left + imageList.ImageSize.Width, e.Bounds.Top);
			    }
			    else
			    {
			        e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, new System.Drawing.SolidBrush(e.ForeColor),
			                      e.Bounds.Left + imageList.ImageSize.Width, e.Bounds.Top);
			    }
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
		#endregion

		#region Fields

		/// <summary>
		/// This starts as an empty ImageList, so ImageSize can be read before SetImageList replaces
		/// it; the default size is 16×16 pixels.
		/// </summary>
		private System.Windows.Forms.ImageList imageList = new System.Windows.Forms.ImageList();
		#endregion
	}
}
