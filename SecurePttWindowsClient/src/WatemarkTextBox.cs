using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// A TextBox that shows a hint (WaterMark) while it is empty. The hint is drawn over the box
    /// after the box has painted itself, so Text always holds only what the user typed. It keeps
    /// showing while the box has the focus, in WaterMarkActiveForeColor, until the first character
    /// is typed.
    /// </summary>
    public class WatemarkTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;

        private string _waterMark = string.Empty;
        private Color _waterMarkForeColor = Color.Gray;
        private Color _waterMarkActiveForeColor = Color.Gray;
        private Font _waterMarkFont;

        [Category("Watermark"), Description("The hint shown while the box is empty")]
        public string WaterMark
        {
            get { return _waterMark; }
            set { _waterMark = value ?? string.Empty; Invalidate(); }
        }

        [Category("Watermark"), Description("The color of the hint while the box does not have the focus")]
        public Color WaterMarkForeColor
        {
            get { return _waterMarkForeColor; }
            set { _waterMarkForeColor = value; Invalidate(); }
        }

        [Category("Watermark"), Description("The color of the hint while the box has the focus")]
        public Color WaterMarkActiveForeColor
        {
            get { return _waterMarkActiveForeColor; }
            set { _waterMarkActiveForeColor = value; Invalidate(); }
        }

        [Category("Watermark"), Description("The font of the hint; the box's font when not set")]
        public Font WaterMarkFont
        {
            get { return _waterMarkFont ?? Font; }
            set { _waterMarkFont = value; Invalidate(); }
        }

        /// <summary>
        /// TextBox.AutoSize is hidden from the designer; this shows it there. False lets the box
        /// take any height (Mono keeps a single-line box at its font's height).
        /// </summary>
        [Category("Layout"), Description("Whether the height follows the font")]
        public bool AutoSizeProperty
        {
            get { return AutoSize; }
            set { AutoSize = value; }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == WM_PAINT && TextLength == 0 && _waterMark.Length > 0)
            {
                using (Graphics graphics = CreateGraphics())
                {
                    TextRenderer.DrawText(graphics, _waterMark, WaterMarkFont, new Rectangle(1, 0, ClientSize.Width - 1, ClientSize.Height),
                        Focused ? _waterMarkActiveForeColor : _waterMarkForeColor, BackColor,
                        TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding);
                }
            }
        }

        // The hint's color follows the focus, and it appears again when the box is emptied.
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            Invalidate();
            base.OnTextChanged(e);
        }
    }
}
