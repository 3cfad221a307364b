/*
 * Label that paints its own text using a small markup: '{' opens a lowered (subscript) run, '{^' a
 * raised (superscript) run, '}' closes the innermost run, and '@' puts the next single character
 * in the Symbol font. OnPaint calls DrawText once when left aligned; when right aligned, a first
 * non-drawing pass measures the total width and a second pass draws from Width minus that width.
 * DrawText keeps stacks of run height and baseline so nested runs restore correctly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Common.Engine.Controls
{
    public class REXIndexLabel : Label
    {
        #region Extensions
        private bool _leftAlign = false;
        /// <summary>
        /// Each nesting level multiplies the run height by this factor.
        /// </summary>
        private double _indexCoeff = 0.9;
        #endregion

        #region Constructors
        public REXIndexLabel()
        {
            // Size stays fixed because DrawText centres vertically on Height and right alignment
            // starts from Width.
            this.AutoSize = false;
        }

        #endregion
        #region Propereties
        /// <summary>
        /// If true, text is left aligned. Elsewhere text is right aligned.
        /// </summary>
        [Description("describes text align (right and left available)")]
        [Category("Appearance")]
        public bool LeftAlign
        {
            set
            {
                _leftAlign = value;
                this.Invalidate();
            }
            get
            {
                return _leftAlign;
            }
        }
        /// <summary>
        /// No break line character available
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Rejects text holding the two characters backslash and 'n'; markup characters are
                // stored as they are.
                if (value.Contains("\\n"))
                {
                    throw new Exception("Break line not valid");
                }
                else
                {
                    base.Text = value;
                }
            }
        }
        /// <summary>
        /// Autosize of label is not available.
        /// </summary>
        [Browsable(false)]
        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                // Whatever is assigned, false is stored.
                base.AutoSize = false;
            }
        }
        /// <summary>
        /// Text is vertical center aligned. Property has no influence.
        /// </summary>
        [Browsable(false)]
        public override ContentAlignment TextAlign
        {
            get
            {
                return base.TextAlign;
            }
            set
            {
                // Reaches the base, but OnPaint never calls the base painter, so the value does
                // not move the drawn text.
                base.TextAlign = value;
            }
        }
        /// <summary>
        /// Index font coefficient relative to font size
        /// </summary>
        [Description("describes proportion between index and it's parent")]
        [Category("Appearance")]
        public double IndexCoeff
        {
            set
            {
                // Bounds are inclusive, so 0.1 and 1 are both accepted.
                if (value < 0.1 || value > 1)
                {
                    throw new Exception("Coeff must be (0.1;1)");
                }
                _indexCoeff = value;
                this.Invalidate();
            }
            get
            {
                return _indexCoeff;
            }
        }
        #endregion
        #region Overrides
        protected override void OnPaint(PaintEventArgs e)
        {
            //DrawTextLeft
            float rightOffset = DrawText(e.Graphics, 0, _leftAlign);

            if (!_leftAlign)
            {
                // E.g. Width 200 and a measured width of 80 start the drawn text at x = 120.
                DrawText(e.Graphics, this.Width - rightOffset, true);
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Walks the text once, collecting plain characters in s and drawing them when a markup
        /// character, the last character or a Symbol character ends the run; returns the x position
        /// after the last run, which from a start of 0 is the total width.
        /// </summary>
        private float DrawText(Graphics g, float LeftOffset, bool draw)
        {
            char[] chars = this.Text.ToCharArray();
            // Height and Font.Height are ints, so both halves use integer division: Height 25 and
            // font height 20 give 12 - 10 = 2.
            float baseLine = this.Height / 2 - this.Font.Height / 2;

            float lastDelta = this.Font.Height, offset = this.Font.Height;

            // The three stacks are pushed and popped together, one entry per open brace, holding
            // the height, the markup kind and the baseline to restore.
            Stack<float> fChange = new Stack<float>();
            Stack<string> cChange = new Stack<string>();
            Stack<float> bChange = new Stack<float>();

            string s = "";
            bool isSymbol = false;

            for (int i = 0; i < chars.Length; i++)
            {
                // Capturing size and baseline before this character's markup changes them makes
                // pending text draw in the style it was typed in.
                lastDelta = offset;
                float drawLine = baseLine;
                //if its start character
                if (chars[i] == '{')
                {
                    // Stopping at a final brace keeps chars[i + 1] in range below.
                    if (i >= chars.Length - 1)
                        break;
                    fChange.Push(offset);
                    bChange.Push(baseLine);

                    //check for index
                    if (chars[i + 1] == '^')
                    {
                        // Superscript: with height 20 and coefficient 0.9 the height becomes 18
                        // and the baseline rises by 20 - 14.4 = 5.6.
                        baseLine -= offset;
                        offset = (float)(_indexCoeff * offset);
                        baseLine += (float)(offset * 0.8d);
                        //write operation type
                        cChange.Push("^");
                        //skip index character for next checking
                        i++;
                    }
                    else
                    {
                        // Subscript mirrors it, lowering the baseline by the same 5.6 in that
                        // example.
                        baseLine += offset;
                        offset = (float)(_indexCoeff * offset);
                        baseLine -= (float)(offset * 0.8d);
                        //write operation type
                        cChange.Push("{");
                    }

                    // With nothing pending the brace only changes the style; otherwise control
                    // falls through to draw the pending text first.
                    if (s == "")
                        continue;
                }
                else if (chars[i] == '}')
                {
                    // A closing brace with no open run is ignored.
                    if (cChange.Count == 0 && fChange.Count == 0)
                        continue;
                    string op = cChange.Pop();
                    float pop = fChange.Pop();
                    float popB = bChange.Pop();
                    if (op == "{")//subtract change
                    {
                        baseLine = popB;
                        offset = pop;
                        if (s == "")
                            continue;
                    }
                    else if (op == "^")//subtract change
                    {
                        baseLine = popB;
                        offset = pop;
                        if (s == "")
                            continue;
                    }
                }
                else if (chars[i] == '@')
                {
                    // With nothing pending, '@' flags the next character; with pending text, that
                    // text is drawn first and the flag is set after drawing.
                    if (s == "")
                    {
                        isSymbol = true;
                        continue;
                    }
                }
                else
                {
                    //accept char
                    s += chars[i];
                    // Plain text keeps accumulating until the last character, but a flagged
                    // character is drawn at once, so '@' affects exactly one character.
                    if (i < chars.Length - 1 && !isSymbol)
                        continue;
                }
                //actually draw
                Font f = this.Font;
                // Scales point size by the run's height ratio: height 18 of 20 at 10 pt gives 9
                // pt.
                float newSize = (lastDelta / this.Font.Height) * this.Font.Size;
                if (isSymbol)
                {
                    f = new Font("Symbol", newSize, this.Font.Style, this.Font.Unit);

                    // Symbol glyphs are raised by a size-dependent share; 9 pt takes the last
                    // branch and moves up 0.54.
                    if (newSize > 15)
                        drawLine -= (float)(0.1 * newSize);
                    else if (newSize <= 15 && newSize > 9)
                        drawLine -= (float)(0.04 * newSize);
                    else
                        drawLine -= (float)(0.06 * newSize);
                    isSymbol = false;
                }
                else
                    f = new Font(this.Font.Name, newSize, this.Font.Style, this.Font.Unit);

                SizeF measure = GetTextSize(s, this, f);
                //actual size
                float sWidth = measure.Width;

                // Measuring s doubled offsets the fixed padding MeasureString adds: if one copy
                // measures w + p and two measure 2w + p, delta2 is -p/2 and the pen advances w +
                // p/2.
                string fixTest = "";
                for (int n = 0; n < 2; n++)
                    fixTest += s;
                SizeF ftest = GetTextSize(fixTest, this, f);
                float tWidth = ftest.Width;
                float wTest = GetTextSize(s, this, f).Width;

                float delta2 = tWidth / 2 - wTest;
                // Disabled labels draw in the system gray text color.
                Color c = this.Enabled ? this.ForeColor : SystemColors.GrayText;
                if (draw)
                    g.DrawString(s, f, new SolidBrush(c), LeftOffset, drawLine);
                s = "";

                //symbol follows
                if (chars[i] == '@')
                    isSymbol = true;

                //move on
                LeftOffset += sWidth + delta2;
            }

            return LeftOffset;
        }

        /// <summary>
        /// Measures with a temporary Graphics for the control's window, which requires its handle,
        /// and disposes that Graphics before returning.
        /// </summary>
        public static SizeF GetTextSize(string in_Text, Control in_c, Font in_Font)
        {
            SizeF size;
            // Make a Graphics object for drawing.
            Graphics gr = Graphics.FromHwnd(in_c.Handle);
            StringFormat format = new StringFormat(StringFormat.GenericTypographic);

            // Measure the text.
            size = gr.MeasureString(in_Text, in_Font);

            gr.Dispose();
            return size;
        }
        #endregion
    }
}
