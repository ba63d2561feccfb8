/*
 * A flat-styled button whose border colour follows the mouse. The border uses the default colour
 * at rest, the mouse-over colour on hover, click and release, and the pushed colour while pressed.
 * Colours are kept in fields exposed as designer properties; the fore and back colour setters also
 * push to the base properties. Border colours are applied only by OnCreateControl and the mouse
 * overrides. The button draws its own focus rectangle in place of the system focus cue and never
 * draws itself as the default button.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SecurePttWindowsClient
{
    public class MyButton : System.Windows.Forms.Button
    {

        #region properties

        private Color _foreColor = Color.DarkRed;
        /// <summary>
        /// Setting this also sets ForeColor at once, so the change shows even before the control is
        /// created.
        /// </summary>
        [System.ComponentModel.Category("My button"),
        System.ComponentModel.Description("Fore color"),
        ]
        public Color MyForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; this.ForeColor = _foreColor; }
        }

        private Color _backColor = Color.FromArgb(248, 248, 248);
        [System.ComponentModel.Category("My button"),
        System.ComponentModel.Description("Back color"),
        ]
        public Color MyBackColor
        {
            get { return _backColor; }
            set { _backColor = value; this.BackColor = _backColor; }
        }

        /// <summary>
        /// Border colours are only stored here; they take effect on control creation or on the next
        /// mouse event.
        /// </summary>
        private Color _borderDefault = Color.DarkGray;
        [System.ComponentModel.Category("My button"),
        System.ComponentModel.Description("Default border color"),
        ]
        public Color BorderDefault
        {
            get { return _borderDefault; }
            set { _borderDefault = value; }
        }

        private Color _borderMouseOver = Color.DarkRed;
        [System.ComponentModel.Category("My button"),
        System.ComponentModel.Description("Mouseover border color"),
        ]
        public Color BorderMouseOver
        {
            get { return _borderMouseOver; }
            set { _borderMouseOver = value; }
        }

        private Color _borderPushed = Color.LightGray;
        [System.ComponentModel.Category("My button"),
        System.ComponentModel.Description("Pushed border color"),
        ]
        public Color BorderPushed
        {
            get { return _borderPushed; }
            set { _borderPushed = value; }
        }
        #endregion

        public MyButton() : base()
        {
        }

        /// <summary>
        /// Forces flat style, since FlatAppearance.BorderColor is only used in that style. It then
        /// reapplies the stored colours over any set directly on the base properties.
        /// </summary>
        protected override void OnCreateControl()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderColor = _borderDefault;
            this.ForeColor = _foreColor;
            this.BackColor = _backColor;
        }

        /// <summary>
        /// While the button has focus, draws a focus rectangle inset by 2 px on each side. Because
        /// ShowFocusCues returns false, this is the only focus mark.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            if (this.ContainsFocus)
            {
                Pen p = new Pen(Color.Gray, 10);
                p.DashStyle = DashStyle.Dot;

                Rectangle r = new Rectangle(2, 2, this.Size.Width - 4, this.Size.Height - 4);
                ControlPaint.DrawFocusRectangle(pevent.Graphics, r);
                p.Dispose();
            }
        }

        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Always passes false, so the button never takes the default-button look, even when it is
        /// a form's AcceptButton, as button1 is in MsgBox.
        /// </summary>
        public override void NotifyDefault(bool value)
        {
            base.NotifyDefault(false);
        }

        protected override void OnMouseEnter(EventArgs e)
        {

            this.FlatAppearance.BorderColor = _borderMouseOver;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.FlatAppearance.BorderColor = _borderDefault;
            base.OnMouseLeave(e);
        }

        protected override void OnClick(EventArgs e)
        {
            this.FlatAppearance.BorderColor = _borderMouseOver;
            base.OnClick(e);
        }

        /// <summary>
        /// Uses the pushed colour while pressed. OnMouseUp and OnClick then switch back to the
        /// mouse-over colour, since the pointer is still over the button.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.FlatAppearance.BorderColor = _borderPushed;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.FlatAppearance.BorderColor = _borderMouseOver;
            base.OnMouseUp(e);
        }
    }
}
