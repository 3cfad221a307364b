/*
 * Holds the display data for one list entry: text, image index, mark flag, text color and an
 * arbitrary tag. Each constructor fills a growing subset of these, and ToString returns the text
 * so list controls that display items through ToString show it.
 */
using System;
using System.Drawing;

namespace REX.Common.Engine.Controls
{
    public class ImageComboItem
    {
        /// <summary>
        /// Leaves _Text null, so ToString returns null until Text is set.
        /// </summary>
        public ImageComboItem()
        {
        }



        public ImageComboItem(string Text)
        {
            _Text = Text;
        }



        public ImageComboItem(int ImageIndex)
        {
            // An image-only item gets an empty text rather than null.
            _Text = "";
            _ImageIndex = ImageIndex;
        }



        public ImageComboItem(string Text, int ImageIndex)
        {
            _Text = Text;
            _ImageIndex = ImageIndex;
        }

        public ImageComboItem(string Text, int ImageIndex, bool Mark)
        {
            _Text = Text;
            _ImageIndex = ImageIndex;
            _Mark = Mark;
        }

        public ImageComboItem(string Text, int ImageIndex, bool Mark, Color ForeColor)
        {
            _Text = Text;
            _ImageIndex = ImageIndex;
            _Mark = Mark;
            _ForeColor = ForeColor;
        }

        public ImageComboItem(string Text, int ImageIndex, bool Mark, Color ForeColor, object Tag)
        {
            _Text = Text;
            _ImageIndex = ImageIndex;
            _Mark = Mark;
            _ForeColor = ForeColor;
            _Tag = Tag;
        }

        public Color ForeColor
        {
            set { _ForeColor = value; }
            get { return _ForeColor; }
        }

        public int ImageIndex
        {
            set { _ImageIndex = value; }
            get { return _ImageIndex; }
        }

        public bool Mark
        {
            set { _Mark = value; }
            get { return _Mark; }
        }

        public object Tag
        {
            set { _Tag = value; }
            get { return _Tag; }
        }

        public string Text
        {
            set { _Text = value; }
            get { return _Text; }
        }

        public override string ToString()
        {
            return _Text;
        }

        private bool _Mark;
        /// <summary>
        /// Transparent until a color is given.
        /// </summary>
        private Color _ForeColor = Color.FromKnownColor(KnownColor.Transparent);
        /// <summary>
        /// -1 until an index is given; the text-only constructor keeps this value.
        /// </summary>
        private int _ImageIndex = -1;
        private Object _Tag;
        private string _Text;
    }
}
