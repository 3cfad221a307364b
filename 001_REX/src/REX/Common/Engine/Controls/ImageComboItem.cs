/*
 * Holds the display data for one list entry: text, an image index, a fore color, a mark flag and
 * an arbitrary tag, each readable and writable through a property. The constructors differ only in
 * how many of these they set, leaving the rest at their field defaults. ToString returns the text,
 * so any control that shows items through ToString displays Text.
 */
using System.Drawing;

namespace REX.Common.Engine.Controls
{
    public class ImageComboItem
    {
        #region Extensions
        private string _text;
        /// <summary>
        /// Stays -1 when no image index is given; any int is accepted, as no range check is made
        /// here.
        /// </summary>
        private int  _imageIndex = -1;
        /// <summary>
        /// Transparent is the color an item has until one is passed in or set.
        /// </summary>
        private Color _foreColor = Color.FromKnownColor(KnownColor.Transparent);
        private bool _mark;
        private object _tag;
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves Text null, whereas the image-only constructor sets it to an empty string.
        /// </summary>
        public ImageComboItem() { }
        public ImageComboItem(string Text)
        {
            _text = Text;
        }
        public ImageComboItem(int ImageIndex)
        {
            _text = "";
            _imageIndex = ImageIndex;
        }
        public ImageComboItem(string Text, int ImageIndex)
        {
            _text = Text;
            _imageIndex = ImageIndex;
        }
        public ImageComboItem(string Text, int ImageIndex, bool Mark)
        {
            _text = Text;
            _imageIndex = ImageIndex;
            _mark = Mark;
        }
        public ImageComboItem(string Text, int ImageIndex, bool Mark, Color ForeColor)
        {
            _text = Text;
            _imageIndex = ImageIndex;
            _mark = Mark;
            _foreColor = ForeColor;
        }
        public ImageComboItem(string Text, int ImageIndex, bool Mark, Color ForeColor, object Tag)
        {
            _text = Text;
            _imageIndex = ImageIndex;
            _mark = Mark;
            _foreColor = ForeColor;
            _tag = Tag;
        }
        #endregion
        #region Properties
        public Color ForeColor
        {
            get
            {
                return _foreColor;
            }
            set
            {
                _foreColor = value;
            }
        }
        public int ImageIndex
        {
            get
            {
                return _imageIndex;
            }
            set
            {
                _imageIndex = value;
            }
        }
        public bool Mark
        {
            get
            {
                return _mark;
            }
            set
            {
                _mark = value;
            }
        }
        /// <summary>
        /// The class never reads Tag; it carries whatever object the caller attaches.
        /// </summary>
        public object Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                _tag = value;
            }
        }
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }
        /// <summary>
        /// Returns null for an item built with the parameterless constructor whose Text was never
        /// set.
        /// </summary>
        public override string ToString()
        {
            return _text;
        }
        #endregion

    }
}
