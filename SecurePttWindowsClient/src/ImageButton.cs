/*
 * Provides a flat WinForms button that shows one of three image sets (Off, On, Wait), each with a
 * normal, mouse-over and pushed variant, and clips itself to a rectangle or an ellipse.
 * ButtonState picks the set, and mouse events pick the variant: enter, click and mouse-up show
 * over, down shows pushed, and leave or Refresh shows normal. Border color and text alignment
 * switch together with the image. Images assigned through properties are copied into bitmaps the
 * button owns. SetImage draws the chosen copy, scaled, into the control's own Image bitmap.
 * Locking on the instance keeps image replacement and disposal from overlapping.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SecurePttWindowsClient
{
    public class ImageButton : Button
    {
        #region Enums...
        public enum ButtonShapes
        {
            Rectangle,
            Elipse,
        }

        public enum ButtonStates
        {
            Off,
            On,
            Wait,
        }

        #endregion Enums...

        #region Fields...

        // Border Colors
        private Color _borderDefault = Color.Gray;
        /// <summary>
        /// Border colors only reach FlatAppearance.BorderColor inside the Update*State methods, and
        /// they are visible only when BorderSize is above zero.
        /// </summary>
        private Color _borderMouseOver = Color.Gray;
        private Color _borderPushed = Color.Gray;

        // Button states
        private ButtonStates _buttonState;
        /// <summary>
        /// Defaults to Rectangle, the first enum value.
        /// </summary>
        private ButtonShapes _shape;

        // On State Images
        private Image _imageOn;
        private Image _imageOnOver;
        private Image _imageOnPushed;

        // Off State Images
        private Image _imageOff;
        private Image _imageOffOver;
        private Image _imageOffPushed;

        // Wait State Images
        private Image _imageWait;
        private Image _imageWaitOver;
        private Image _imageWaitPushed;

        // Text Alignment
        private ContentAlignment _textAlignNormal = ContentAlignment.TopCenter;
        /// <summary>
        /// Applied only while the button is pushed; every other state uses _textAlignNormal.
        /// </summary>
        private ContentAlignment _textAlignPushed = ContentAlignment.MiddleCenter;

        #endregion Fields...

        #region Constrcutors...

        public ImageButton()
        {
            // Set the initial button style and state
            FlatStyle = FlatStyle.Flat;
            ButtonState = ButtonStates.Off;
            _buttonState = ButtonState;
            ImageAlign = ContentAlignment.MiddleCenter;
            Margin = new Padding(0);
            Padding = new Padding(0);

            // All images are still null here, so SetImage returns at its null check; only the
            // border color and text alignment take effect.
            UpdateButtonState();
        }

        #endregion Constructors...

        #region Events...

        /// <summary>
        /// A dotted focus rectangle is drawn 2 px inside the edges whenever focus is inside the
        /// control. Example: a 40x30 button gets the rectangle (2, 2, 36, 26).
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (ContainsFocus)
            {
                Pen drawPen = new Pen(System.Drawing.Color.Gray, 10);
                Point point = Location;
                drawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                Rectangle rectangle = new Rectangle(2, 2, Size.Width - 4, Size.Height - 4);
                ControlPaint.DrawFocusRectangle(pevent.Graphics, rectangle);
                drawPen.Dispose();
            }
        }

        /// <summary>
        /// Suppresses the built-in focus cues, so the rectangle drawn in OnPaint is the only focus
        /// indicator.
        /// </summary>
        protected override bool ShowFocusCues => false;

        /// <summary>
        /// Always passes false, so the button never shows the default-button look, even when the
        /// form makes it its AcceptButton.
        /// </summary>
        public override void NotifyDefault(bool value)
        {
            base.NotifyDefault(false);
        }

        protected override void OnCreateControl()
        {
            // Ensure the following fields are setup before
            // the base OnCreateControl method is called...

            // Set shape to draw
            ChangeButtonShape(_shape);

            // Set text alignment
            TextAlign = _textAlignNormal;

            // Set the button state to its initial value
            UpdateButtonState();

            base.OnCreateControl();
        }

        /// <summary>
        /// The Region is built from the current ClientRectangle. Without rebuilding it here, an
        /// ellipse would keep the clip of the old size.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            // Set shape to draw after resizing has occured
            ChangeButtonShape(_shape);

            base.OnResize(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            UpdateButtonOverState();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            UpdateButtonState();
            base.OnMouseLeave(e);
        }

        protected override void OnClick(EventArgs e)
        {
            // Returns to the over image after a click. Because this goes through OnMouseEnter,
            // MouseEnter handlers also fire on every click.
            OnMouseEnter(e);
            base.OnClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            UpdateButtonPushedState();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // The base handler runs first; the over image then replaces the pushed image.
            base.OnMouseUp(e);
            UpdateButtonOverState();
        }

        public override void Refresh()
        {
            // Reapplies the normal variant, so a Refresh while the pointer hovers drops the over
            // look until the next mouse event.
            UpdateButtonState();
            base.Refresh();
        }

        #endregion Events...

        #region Properties...

        #region Behavior...

        [Category("Image button"),
         Description("Button visual state")]
        public ButtonStates ButtonState
        {
            get => _buttonState;
            // Changing the state redraws at once with the normal variant of the new set, even if
            // the pointer is over the button.
            set
            {
                _buttonState = value;
                UpdateButtonState();
            }
        }

        #endregion Behavior...

        #region Appearance...

        [Category("Image button"),
         DefaultValue(0),
         Description("Border size")]
        public int BorderSize
        {
            // No backing field; the value lives in FlatAppearance.
            get => FlatAppearance.BorderSize;
            set
            {
                FlatAppearance.BorderSize = value;
            }
        }

        [Category("Image button"),
         Description("Default border color")]
        public Color BorderDefault
        {
            get => _borderDefault;
            // Does not repaint; the new color appears at the next state update.
            set
            {
                _borderDefault = value;
            }
        }

        [Category("Image button"),
         Description("Mouseover border color")]
        public Color BorderMouseOver
        {
            get => _borderMouseOver;
            set
            {
                _borderMouseOver = value;
            }
        }

        [Category("Image button"),
         Description("Pushed border color")]
        public Color BorderPushed
        {
            get => _borderPushed;
            set
            {
                _borderPushed = value;
            }
        }

        [Category("Image button"),
         DefaultValue(null),
         Description("On Image")]
        public Image ImageOn
        {
            get => _imageOn;
            // Setting an image does not redraw by itself; it shows at the next state update. The
            // button stores its own copy, so the caller keeps ownership of the passed image.
            set
            {
                SetNewImage(ref _imageOn, value);
            }
        }

        [Category("Image button"),
         DefaultValue(null),
         Description("OnOver Image")]
        public Image ImageOnOver
        {
            get => _imageOnOver;
            set
            {
                SetNewImage(ref _imageOnOver, value);
            }
        }

        [Category("Image button"),
         DefaultValue(null),
         Description("OnPushed Image")]
        public Image ImageOnPushed
        {
            get => _imageOnPushed;
            set
            {
                SetNewImage(ref _imageOnPushed, value);
            }
        }

        [Category("Image button"),
         DefaultValue(null),
         Description("Off Image")]
        public Image ImageOff
        {
            get => _imageOff;
            set
            {
                SetNewImage(ref _imageOff, value);
            }
        }

        [Category("Image button"),
         DefaultValue(null),
         Description("OffOver Image")]
        public Image ImageOffOver
        {
            get => _imageOffOver;
            set
            {
                SetNewImage(ref _imageOffOver, value);
            }
        }

        [Category("Image button"),
         DefaultValue(null),
         Description("OffPushed Image")]
        public Image ImageOffPushed
        {
            get => _imageOffPushed;
            set
            {
                SetNewImage(ref _imageOffPushed, value);
            }
        }

        [Category("Image button"),
         DefaultValue(null),
          Description("Wait Image")]
        public Image ImageWait
        {
            get => _imageWait;
            set
            {
                SetNewImage(ref _imageWait, value);
            }
        }

        [Category("Image button"),
         DefaultValue(null),
         Description("WaitOver Image")]
        public Image ImageWaitOver
        {
            get => _imageWaitOver;
            set
            {
                SetNewImage(ref _imageWaitOver, value);
            }
        }

        [Category("Image button"),
         DefaultValue(null),
         Description("WaitPushed Image")]
        public Image ImageWaitPushed
        {
            get => _imageWaitPushed;
            set
            {
                SetNewImage(ref _imageWaitPushed, value);
            }
        }

        [Category("Image button"),
         Description("Button shape")]
        public ButtonShapes Shape
        {
            get => _shape;
            // Unlike the image and color setters, the shape is applied to the Region immediately.
            set
            {
                _shape = value;
                ChangeButtonShape(_shape);
            }
        }

        [Category("Image button"),
         DefaultValue(ContentAlignment.TopCenter),
         Description("Text Align Normal")]
        public ContentAlignment TextAlignNormal
        {
            get => _textAlignNormal;
            // Takes effect at the next call to UpdateButtonState or UpdateButtonOverState.
            set
            {
                _textAlignNormal = value;
            }
        }

        [Category("Image button"),
         DefaultValue(ContentAlignment.MiddleCenter),
         Description("Text Align Pushed")]
        public ContentAlignment TextAlignPushed
        {
            get => _textAlignPushed;
            set
            {
                _textAlignPushed = value;
            }
        }

        #endregion Appearance...

        #endregion Properties...

        #region Methods...

        public delegate void SetImageDelegate(Image image);

        /// <summary>
        /// Disposal takes the same lock as SetImage and SetNewImage, so it waits for an image
        /// update already in progress, and vice versa.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            lock (this)
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// A null image keeps whatever is already displayed. Otherwise the control's Image bitmap
        /// is reused when its size matches the control, or replaced with one of the control's size.
        /// The source is then drawn scaled over a transparent background into (0, 0, Width-1,
        /// Height-1). Example: on a 64x48 button it fills a 63x47 area.
        /// </summary>
        private void SetImage(Image image)
        {
            if (image == null)
                return;

            lock (this)
            {
                // Checked inside the lock so no drawing happens on a control that Dispose has
                // already started to tear down.
                if (IsDisposed || Disposing)
                    return;

                if (Image == null)
                    Image = new Bitmap(Width, Height);

                if (Image.Width != Width || Image.Height != Height)
                {
                    if (Image != null)
                        Image.Dispose();
                    Image = new Bitmap(Width, Height);
                }

                using (var g = Graphics.FromImage(Image))
                {
                    g.Clear(Color.Transparent);
                    g.DrawImage(image, 0, 0, Width - 1, Height - 1);
                    g.Save();
                }

                Invalidate();
            }
        }

        /// <summary>
        /// The default branch only runs for a value outside the enum; the border and alignment are
        /// already updated, but the image stays as it was.
        /// </summary>
        private void UpdateButtonState()
        {
            FlatAppearance.BorderColor = _borderDefault;
            TextAlign = _textAlignNormal;

            switch (_buttonState)
            {
                case ButtonStates.Off:
                    SetImage(_imageOff);
                    break;
                case ButtonStates.On:
                    SetImage(_imageOn);
                    break;
                case ButtonStates.Wait:
                    SetImage(_imageWait);
                    break;
                default:
                    return;
            }
        }

        private void UpdateButtonOverState()
        {
            // A disabled button ignores hover, and because OnClick and OnMouseUp also call this
            // method, its border and image stay unchanged there too.
            if (!Enabled)
                return;

            FlatAppearance.BorderColor = _borderMouseOver;
            TextAlign = _textAlignNormal;

            switch (_buttonState)
            {
                case ButtonStates.Off:
                    SetImage(_imageOffOver);
                    break;
                case ButtonStates.On:
                    SetImage(_imageOnOver);
                    break;
                case ButtonStates.Wait:
                    SetImage(_imageWaitOver);
                    break;
                default:
                    return;
            }
        }

        private void UpdateButtonPushedState()
        {
            FlatAppearance.BorderColor = _borderPushed;
            TextAlign = _textAlignPushed;

            switch (_buttonState)
            {
                case ButtonStates.Off:
                    SetImage(_imageOffPushed);
                    break;
                case ButtonStates.On:
                    SetImage(_imageOnPushed);
                    break;
                case ButtonStates.Wait:
                    SetImage(_imageWaitPushed);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Rectangle clips to the full client area. Elipse clips to the ellipse inscribed in it, so
        /// the corners outside the ellipse are neither painted nor receive mouse input.
        /// </summary>
        private void ChangeButtonShape(ButtonShapes shape)
        {
            switch (shape)
            {
                case ButtonShapes.Rectangle:
                    {
                        Region = new Region(ClientRectangle);
                        break;
                    }
                case ButtonShapes.Elipse:
                    {
                        var myPath = new GraphicsPath();
                        Rectangle rectangle = ClientRectangle;
                        myPath.AddEllipse(rectangle);
                        Region = new Region(myPath);
                        break;
                    }
            }
        }

        /// <summary>
        /// Disposes the previously held copy, then stores a new Bitmap copy of value, or null if
        /// value is null. The caller may dispose its own image afterwards.
        /// </summary>
        private void SetNewImage(ref Image valueToSet, Image value)
        {
            lock (this)
            {
                if (valueToSet != null)
                {
                    valueToSet.Dispose();
                    valueToSet = null;
                }

                if (value != null)
                {
                    valueToSet = new Bitmap(value);
                }
            }
        }
        #endregion Methods...
    }
}
