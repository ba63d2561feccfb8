using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// A TextBox that shows a hint (WaterMark) while it is empty. The hint is a label laid over the
    /// text area, not the Text, so Text always holds only what the user typed. It keeps showing
    /// while the box has the focus, in WaterMarkActiveForeColor, until the first character is typed.
    /// </summary>
    public class WatemarkTextBox : TextBox
    {
        private readonly Label _waterMarkLabel = new Label();
        private Color _waterMarkForeColor = Color.Gray;
        private Color _waterMarkActiveForeColor = Color.Gray;

        public WatemarkTextBox()
        {
            _waterMarkLabel.AutoSize = false;
            _waterMarkLabel.Location = new Point(1, 0);
            _waterMarkLabel.Padding = Padding.Empty;
            _waterMarkLabel.Margin = Padding.Empty;
            _waterMarkLabel.Cursor = Cursors.IBeam;
            _waterMarkLabel.BackColor = BackColor;
            _waterMarkLabel.ForeColor = _waterMarkForeColor;
            // A click on the hint is a click into the box.
            _waterMarkLabel.MouseDown += delegate { Focus(); };
            Controls.Add(_waterMarkLabel);
            UpdateWaterMark();
        }

        [Category("Watermark"), Description("The hint shown while the box is empty")]
        public string WaterMark
        {
            get { return _waterMarkLabel.Text; }
            set { _waterMarkLabel.Text = value; }
        }

        [Category("Watermark"), Description("The color of the hint while the box does not have the focus")]
        public Color WaterMarkForeColor
        {
            get { return _waterMarkForeColor; }
            set { _waterMarkForeColor = value; UpdateWaterMark(); }
        }

        [Category("Watermark"), Description("The color of the hint while the box has the focus")]
        public Color WaterMarkActiveForeColor
        {
            get { return _waterMarkActiveForeColor; }
            set { _waterMarkActiveForeColor = value; UpdateWaterMark(); }
        }

        [Category("Watermark"), Description("The font of the hint")]
        public Font WaterMarkFont
        {
            get { return _waterMarkLabel.Font; }
            set { _waterMarkLabel.Font = value; }
        }

        /// <summary>
        /// TextBox.AutoSize is hidden from the designer; this shows it there. False lets the box
        /// take any height.
        /// </summary>
        [Category("Layout"), Description("Whether the height follows the font")]
        public bool AutoSizeProperty
        {
            get { return AutoSize; }
            set { AutoSize = value; }
        }

        private void UpdateWaterMark()
        {
            _waterMarkLabel.ForeColor = Focused ? _waterMarkActiveForeColor : _waterMarkForeColor;
            _waterMarkLabel.Size = new Size(Math.Max(0, ClientSize.Width - 1), ClientSize.Height);
            _waterMarkLabel.Visible = TextLength == 0;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            UpdateWaterMark();
            base.OnTextChanged(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            UpdateWaterMark();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            UpdateWaterMark();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateWaterMark();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            _waterMarkLabel.BackColor = BackColor;
        }
    }
}
