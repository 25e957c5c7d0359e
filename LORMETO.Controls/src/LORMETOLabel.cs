using System;
using System.Windows.Forms;
using System.Drawing;

namespace LORMETO.Controls
{
    /// <summary>
    /// A Label that draws its own text. Its AutoSize is a private flag, and while it is set, text
    /// and font changes resize the control to fit the measured text plus padding and a 2 px border.
    /// On size, text or font changes it works out where the text starts, and OnPaint draws the text
    /// there with a brush rebuilt from ForeColor. Either calculation is retried at paint time if it
    /// has not yet succeeded.
    /// </summary>
    public class LORMETOLabel : Label
    {
        #region 字段
        private Point _textPoint;
        /// <summary>
        /// Set by UpTextPoint once a point has been measured; OnPaint computes one only if this is
        /// still false.
        /// </summary>
        private Boolean _isInitTextPoint;
        private Brush _brush;
        private Boolean _isAutoSize;
        /// <summary>
        /// False until UpSize gets the size it asked for; OnPaint retries while it is false and
        /// AutoSize is set.
        /// </summary>
        private Boolean _isInitSize;
        #endregion

        #region 属性
        /// <summary>
        /// gets or sets whether auto size.
        /// </summary>
        public override bool AutoSize
        {
            // Hides the base AutoSize; the value drives UpSize instead of built-in label sizing.
            get { return _isAutoSize; }
            set { _isAutoSize = value; }
        }
        #endregion

        #region 构造函数
        public LORMETOLabel()
            : base()
        {
            /*
             * SupportsTransparentBackColor: 当背景色为裢未时由父控件绘制。
             * AllPaintingInWmPaint : 消除界面闪烁。
             * OptimizedDoubleBuffer : 消除界面闪烁。
             */
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            _brush = new SolidBrush(this.ForeColor);
            _isAutoSize = false;
            _isInitSize = false;

            // The base label never sizes itself; UpSize does it only when the own flag is set.
            base.AutoSize = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _brush.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 私方法
        /// <summary>
        /// OnForeColorChanged
        /// </summary>
        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
        }

        /// <summary>
        /// OnSizeChanged
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.UpTextPoint();
        }

        /// <summary>
        /// OnTextChanged
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (_isAutoSize)
            {
                this.UpSize();
            }
            this.UpTextPoint();
        }

        /// <summary>
        /// OnFontChanged
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (_isAutoSize)
            {
                UpSize();
            }
            UpTextPoint();
        }

        /// <summary>
        /// Set size that contain text.
        /// </summary>
        private void UpSize()
        {
            if (base.Disposing || base.IsDisposed)
            {
                return;
            }
            if (!base.IsHandleCreated)
            {
                // A handle is needed before CreateGraphics can measure the text.
                base.CreateHandle();
            }
            if (!String.IsNullOrEmpty(this.Text))
            {
                _isInitSize = true; // 如果X.width+0.5不够则按X.width+1来.
                Graphics g = this.CreateGraphics();
                SizeF sizef = g.MeasureString(this.Text, this.Font);
                g.Dispose();

                // Text size rounded up, plus padding and a 2 px border, e.g. 50.2 x 12 with zero
                // padding gives 53 x 14.
                Int32 width = (int)Math.Ceiling(sizef.Width) + this.Padding.Left + this.Padding.Right + 2; // 2 is border.
                Int32 height = (int)Math.Ceiling(sizef.Height) + this.Padding.Top + this.Padding.Bottom + 2; // 2 is border.

                this.Width = width;
                this.Height = height;
                // A MinimumSize or MaximumSize can stop the size from taking; the flag is then
                // left false so OnPaint tries again.
                if (this.Width != width || this.Height != height)
                {
                    // 由于控件有最小允许界设置而使控件没有改变到想要的大小。
                    _isInitSize = false;
                }
            }
        }

        private void UpTextPoint()
        {
            if (base.Disposing || base.IsDisposed)
            {
                return;
            }
            if (!base.IsHandleCreated)
            {
                base.CreateHandle();
            }
            if (_brush != null && !String.IsNullOrEmpty(this.Text))
            {
                _isInitTextPoint = true;  // 如果X.width+0.5不够则按X.width+1来.
                Graphics g = this.CreateGraphics();
                SizeF sizef = g.MeasureString(this.Text, this.Font);
                g.Dispose();
                // Rounded to the nearest pixel, then clamped to the control so the vertical
                // centring below never goes negative.
                Int32 width = (int)(sizef.Width + 0.5);
                Int32 height = (int)(sizef.Height + 0.5);
                if (width > this.Width)
                {
                    width = this.Width;
                }
                if (height > this.Height)
                {
                    height = this.Height;
                }
                // One pixel of left inset when there is more than one pixel of spare width, else
                // none.
                Int32 left = this.Width - width > 1 ? 1 : 0;
                // Vertical centring, e.g. Height 20 and text height 14 give 3.
                Int32 top = (this.Height - height) / 2;

                if (top < 0)
                {
                    top = -top;
                }
                if (left < 0)
                {
                    left = -left;
                }
                _textPoint = new Point(left, top);
            }
        }
        #endregion

        #region 重写事件
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!_isInitTextPoint)
            {
                UpTextPoint();
            }
            if (!_isInitSize && _isAutoSize)
            {
                // 当控件经过移动后前景位置可能改变.
                UpSize();
            }
            if (this.Font != null && _brush != null && !String.IsNullOrEmpty(this.Text))
            {
                // The brush is rebuilt from ForeColor on every paint, so a colour change shows
                // without a handler in OnForeColorChanged.
                _brush.Dispose();
                _brush = new SolidBrush(this.ForeColor);
                // Drawing into a rectangle from the text point to the bottom-right corner makes
                // DrawString wrap and clip inside the control. base.OnPaint is not called, so this
                // is the only text drawn.
                e.Graphics.DrawString(this.Text, this.Font, _brush, new Rectangle(_textPoint, new Size(this.Width - _textPoint.X, this.Height - _textPoint.Y)));
            }
        }
        #endregion
    }
}
