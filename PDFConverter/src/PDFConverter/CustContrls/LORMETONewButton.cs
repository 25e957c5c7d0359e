/*
 * Makes a user control act as an image button: it swaps its BackgroundImage among the images of a
 * ControlImage according to whether it is enabled, pressed or hovered, and paints its Text centred
 * on top. Each mouse or enabled change sets a flag whose setter, or the override itself, calls
 * SetBackgroundImage, which picks the image by priority: disabled, then pressed, then hovered,
 * then default. A change to the ControlImage's own images triggers the same pick through its
 * ImageChanged event.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace PDFConverter.CustContrls
{
    public partial class LORMETONewButton : UserControl
    {
        private bool _isMouseDown;
        /// <summary>
        /// 鼠标是否按下
        /// </summary>
        private bool IsMouseDown
        {
            get { return _isMouseDown; }
            set
            {
                _isMouseDown = value;
                // Setting the flag reselects the image at once, so the state handlers need no
                // separate repaint call.
                SetBackgroundImage();
            }
        }

        private bool _isMouseEnter;
        /// <summary>
        /// 鼠标是否进入
        /// </summary>
        private bool IsMouseEnter
        {
            get { return _isMouseEnter; }
            set
            {
                _isMouseEnter = value;
                SetBackgroundImage();
            }
        }

        #region Property
        private bool _selected;
        #endregion

        #region Event
        public event EventHandler SelectedChanged;
        #endregion

        #region Property
        private ControlImage _buttonBackground;
        /// <summary>
        /// 按钮背景
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ControlImage ButtonBackground
        {
            get { return _buttonBackground; }
            set
            {
                // The setter needs a non-null value, since it subscribes to ImageChanged on it;
                // that subscription makes later edits to the images reselect the background.
                _buttonBackground = value;
                SetBackgroundImage();
                _buttonBackground.ImageChanged += (sender, e) => SetBackgroundImage();
            }
        }
        [Category("状态")]
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("是否启用Selected状态")]
        public bool UseSelected { get; set; }

        [DefaultValue("")]
        [Category("外观")]
        [Description("将要在控件上显示的文本")]
        [Browsable(true)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
        #endregion

        #region Function
        /// <summary>
        /// 激活SelectedChanged事件
        /// </summary>
        /// <param name="e"></param>
        protected void OnSelectedChanged(EventArgs e)
        {
            SetBackgroundImage();
            if (SelectedChanged != null)
            {
                SelectedChanged(this, e);
            }
        }

        public LORMETONewButton()
        {
            InitializeComponent();
            // Assigned right after InitializeComponent, with every flag still false, so an enabled
            // button starts on the Default image.
            ButtonBackground = new ControlImage();
            this.DoubleBuffered = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            IsMouseDown = true;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Because IsMouseEnter stays set, a release inside the control falls back to the hover
            // image, not the default one.
            IsMouseDown = false;
            base.OnMouseUp(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            IsMouseEnter = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            IsMouseEnter = false;
            base.OnMouseLeave(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            SetBackgroundImage();
            base.OnEnabledChanged(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            SetBackgroundImage();
            base.OnMouseClick(e);
        }

        private void SetBackgroundImage()
        {
            if (ButtonBackground == null)
            {
                return;
            }
            // Disabled beats pressed, pressed beats hover, and hover beats default, so a disabled
            // button shows Disabled even while pressed.
            if (!Enabled)
            {
                SetBackgroundImage(ButtonBackground.Disabled);
                return;
            }
            if (IsMouseDown)
            {
                SetBackgroundImage(ButtonBackground.MouseDown);
                return;
            }
            if (IsMouseEnter)
            {
                SetBackgroundImage(ButtonBackground.MouseEnter);
            }
            else
            {
                SetBackgroundImage(ButtonBackground.Default);
            }
        }

        private void SetBackgroundImage(Image image)
        {
            // Assigns only when the reference differs, so a state change that maps to the same
            // image leaves BackgroundImage untouched.
            if (image != BackgroundImage)
            {
                BackgroundImage = image;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paint draws the background image first, so the text lands on top.
            base.OnPaint(e);
            PaintText(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Refresh repaints at once so the new text shows without waiting for a later
            // invalidate.
            Refresh();
            base.OnTextChanged(e);
        }

        private void PaintText(PaintEventArgs e)
        {
            SizeF dem = e.Graphics.MeasureString(Text, Font);
            float x = (Width - dem.Width) / 2;
            float y = (Height - dem.Height) / 2;
            // Centred text is held at least 3 pixels inside the left and top padding: in an
            // 80-pixel button with no padding, 40-pixel text starts at x = 20, but 100-pixel text
            // would start at -10 and is moved to 3, so it runs off the right edge.
            if (x < Padding.Left + 3)
            {
                x = Padding.Left + 3;
            }
            if (y < Padding.Top + 3)
            {
                y = Padding.Top + 3;
            }
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                e.Graphics.DrawString(Text, Font, brush, new PointF(x, y));
            }
        }
        #endregion
    }
}
