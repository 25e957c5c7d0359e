/*
 * Draws an image-skinned WinForms button with optional caption text and an optional thumbnail
 * image. Mouse, enable and select state are held in private flags. Whenever one changes,
 * SetBackgroundImage picks one picture from the ControlImage set. The control subscribes to its
 * own change events, so any change to text, font, size, thumbnail or press state runs
 * UpdateTextPoint. That method caches the fitted caption and its position, and OnPaint draws the
 * chosen background, then the cached caption, then the thumbnail on top.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using LORMETO.Basic;
using System.Timers;

namespace LORMETO.Controls
{
    /// <summary>
    /// 这是一个可显示画面的按钮
    /// 格式： XX/XX/Button/Button.cs
    /// </summary>
    [DefaultEvent("Click")]
    public class Button : UserControl
    {
        #region 私有成员
        private IContainer components;
        /// <summary>
        /// Press, hover and selected state; each setter that changes them re-runs
        /// SetBackgroundImage.
        /// </summary>
        private Boolean _isMouseDown = false;					// 按标志
        private Boolean _isMouseEnter = false;					// 经过标志
        private Boolean _selected = false;                      // 被选中标志

        /// <summary>
        /// When true, the caption drops by _downPix pixels while the button is held down.
        /// </summary>
        private Boolean _canMoveText = true;

        /// <summary>
        /// Holds the picture for each state; the setter moves the PropertyChanged subscription from
        /// the old set to the new one.
        /// </summary>
        private ControlImage _buttonBackground;

        /// <summary>
        /// The thumbnail box is fixed in the constructor and does not follow later size changes;
        /// only its y moves, by one pixel, while pressed.
        /// </summary>
        private Image _thumbnails;                              // 缩略图
        private Boolean _showThumbnails;						// 是否显示缩略图
        private int _thumbnails_x;								// 缩略图相对于按钮的位置坐标
        private int _thumbnails_y;
        private int _thumbnails_w;								// 缩略图大小
        private int _thumbnails_h;

        /// <summary>
        /// Created in the constructor and replaced on every ForeColor change; PaintText draws with
        /// it.
        /// </summary>
        private Brush _textBrush;							// 文本画刷
        /// <summary>
        /// The caption as painted, possibly shortened; written only by UpdateTextPoint through its
        /// out argument.
        /// </summary>
        private String _drawText;							    // 屏幕上显示的文本（待处理后）
        /// <summary>
        /// Top-left of the caption, recomputed by UpdateTextPoint rather than at paint time.
        /// </summary>
        private PointF _textPoint;								// 文本显示位置
        /// <summary>
        /// Pixels the caption drops while pressed.
        /// </summary>
        private int _downPix = 1;
        #endregion

        #region 属性
        /// <summary>
        /// 按钮背景图片
        /// 包括默认、鼠标经过、鼠标按下、禁用和已选择
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ControlImage ButtonBackground
        {
            get
            {
                return _buttonBackground;
            }
            set
            {
                // Detach from the old set first, so edits to a set this button no longer uses do
                // not repaint it.
                if (_buttonBackground != null)
                {
                    _buttonBackground.PropertyChanged -= ButtonBackground_PropertyChanged;
                }
                _buttonBackground = value;
                // Refresh the background now, because swapping the set fires no PropertyChanged.
                this.SetBackgroundImage();
                if (_buttonBackground != null)
                {
                    _buttonBackground.PropertyChanged += ButtonBackground_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// 按钮可被选中
        /// </summary>
        [Browsable(true), Description("是否启用Selected状态")]
        [Category("状态"), DefaultValue(false)]
        public Boolean CanSelected { get; set; }

        /// <summary>
        /// 按钮在被选中状态
        /// </summary>
        [Category("状态"), DefaultValue(false), Description("控件是否处于选中状态"), Browsable(true)]
        public Boolean Selected
        {
            get { return _selected; }
            set
            {
                // SelectedChanged fires only on a real change; the constructor hooks it to refresh
                // the background.
                if (_selected != value)
                {
                    _selected = value;
                    this.OnSelectedChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 是否显示文本
        /// </summary>
        [Browsable(true), Description("是否显示文本")]
        [Category("状态"), DefaultValue(false)]
        public Boolean ShowText { get; set; }

        /// <summary>
        /// 控件中要显示的文本
        /// </summary>
        [Browsable(true), Description("将要在控件上显示的文本")]
        [Category("外观"), DefaultValue("")]
        public override String Text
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

        /// <summary>
        /// 是否显示缩略图
        /// </summary>
        public Boolean ShowThumbnails
        {
            get { return _showThumbnails; }
            set
            {
                // The event fires only on a real change; it is hooked to UpdateTextPoint, which
                // moves the caption beside or away from the thumbnail.
                if (_showThumbnails != value)
                {
                    _showThumbnails = value;
                    this.OnShowThumbnailsChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 缩略图
        /// </summary>
        public Image Thumbnails
        {
            get { return _thumbnails; }
            set
            {
                // Compared by reference; assigning the same Image object does not refire
                // ThumbnailsChanged.
                if (_thumbnails != value)
                {
                    _thumbnails = value;
                    this.OnThumbnailsChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 缩略图所在区域
        /// </summary>
        public Rectangle ThumbnailsRectangle { get { return new Rectangle(_thumbnails_x, _thumbnails_y, _thumbnails_w, _thumbnails_h); } }

        /// <summary>
        /// 是否启用双缓冲
        /// </summary>
        /// <remarks>
        /// 启用后控件的变化清晰平滑，请务必启用
        /// </remarks>
        public Boolean DoubleBufferEnabled
        {
            get
            {
                // Forwards to the protected Control.DoubleBuffered so callers can set it.
                return base.DoubleBuffered;
            }
            set
            {
                base.DoubleBuffered = value;
            }
        }

        /// <summary>
        /// 当按下时文本是否会下移
        /// </summary>
        public Boolean CanMoveText
        {
            get { return _canMoveText; }
            set
            {
                if (_canMoveText != value)
                {
                    _canMoveText = value;
                    this.OnCanMoveTextChanged(EventArgs.Empty);
                }
            }
        }
        #endregion

        #region 内部属
        /// <summary>
        /// 鼠标划过时背景图片
        /// </summary>
        private Boolean IsMouseEnter
        {
            get
            {
                return _isMouseEnter;
            }
            set
            {
                // Always refreshes the background, even when the value is unchanged.
                _isMouseEnter = value;
                this.SetBackgroundImage();
            }
        }

        /// <summary>
        /// 鼠标按下时背景图片
        /// </summary>
        private Boolean IsMouseDown
        {
            get
            {
                return _isMouseDown;
            }
            set
            {
                // The thumbnail moves down one pixel on press and back on release, only on a real
                // change, so repeated sets do not drift it.
                if (_isMouseDown != value)
                {
                    _thumbnails_y += value ? 1 : -1;
                }
                _isMouseDown = value;
                // The caption offset depends on IsMouseDown, so it must be recomputed before the
                // next paint.
                this.UpdateTextPoint();
                this.SetBackgroundImage();
            }
        }
        #endregion

        #region 自定义事件
        /// <summary>
        /// 选择状态更改事件
        /// </summary>
        public event EventHandler SelectedChanged;
        protected virtual void OnSelectedChanged(EventArgs e)
        {
            if (SelectedChanged != null)
            {
                SelectedChanged(this, e);
            }
        }

        /// <summary>
        /// 缩略图修改事件
        /// </summary>
        public event EventHandler ThumbnailsChanged;
        protected virtual void OnThumbnailsChanged(EventArgs e)
        {
            if (ThumbnailsChanged != null)
            {
                ThumbnailsChanged(this, e);
            }
        }

        /// <summary>
        /// 缩略图显示更改事件
        /// </summary>
        public event EventHandler ShowThumbnailsChanged;
        protected virtual void OnShowThumbnailsChanged(EventArgs e)
        {
            if (ShowThumbnailsChanged != null)
            {
                ShowThumbnailsChanged(this, e);
            }
        }

        /// <summary>
        /// 文本下移时发生的事件
        /// </summary>
        public event EventHandler CanMoveTextChanged;
        protected virtual void OnCanMoveTextChanged(EventArgs e)
        {
            if (CanMoveTextChanged != null)
            {
                CanMoveTextChanged(this, e);
            }
        }
        #endregion

        #region 构造及析构函数
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // _textBrush is owned by this control; it is always set in the constructor.
                _textBrush.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Button
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Button";
            this.Size = new System.Drawing.Size(122, 37);
            this.ResumeLayout(false);

        }
        #endregion

        #region 类的内部事件
        private void Button_ForeColorChanged(object sender, EventArgs e)
        {
            // Release the old brush before replacing it, since the field is its only reference.
            _textBrush.Dispose();
            _textBrush = new SolidBrush(this.ForeColor);
        }

        private void ButtonBackground_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.SetBackgroundImage();
        }

        private void Button_SelectedChanged(object sender, EventArgs e)
        {
            this.SetBackgroundImage();
        }

        private void Button_ThumbnailsChanged(object sender, EventArgs e)
        {
            this.UpdateTextPoint();
        }

        private void Button_ShowThumbnailsChanged(object sender, EventArgs e)
        {
            this.UpdateTextPoint();
        }

        private void Button_TextChanged(object sender, EventArgs e)
        {
            this.UpdateTextPoint();
        }

        private void Button_SizeChanged(object sender, EventArgs e)
        {
            this.UpdateTextPoint();
        }

        private void Button_FontChanged(object sender, EventArgs e)
        {
            this.UpdateTextPoint();
        }

        private void Button_CanMoveTextChanged(object sender, EventArgs e)
        {
            this.UpdateTextPoint();
        }
        #endregion

        #region 方法
        private void UpdateTextPoint()
        {
            // Reading Handle creates the window handle, which CreateGraphics needs before the
            // control is shown.
            if (!this.IsHandleCreated) { var v = this.Handle; }
            var grap = this.CreateGraphics();
            // The caption is fitted into Width - 2, less the thumbnail and its 2 px gap when one is
            // shown, with "..." passed as the suffix. The text to paint goes into _drawText and its
            // measured size into drawSize.
            var drawSize = Text.CutOff(grap, this.Font, this.Width - 2 - (ShowThumbnails && Thumbnails != null ? this.ThumbnailsRectangle.Right + 2 : 0), "...", out _drawText);
            grap.Dispose();
            // With a thumbnail shown, text starts 2 px right of it; otherwise it is centred in
            // Width - 2, e.g. Width 122 and text width 40 give (120 - 40) >> 1 = 40.
            var drawPoint = ShowThumbnails && Thumbnails != null ? (this.ThumbnailsRectangle.Left + this.ThumbnailsRectangle.Width + 2) : ((this.Width - 2 - (int)drawSize.Width) >> 1);
            // The pressed drop is skipped while a selectable button is selected, so a selected
            // button keeps its text still.
            if (CanMoveText && (IsMouseDown))
            {
                if (!CanSelected || !Selected)
                {
                    // Vertical centring plus the drop, e.g. Height 37 and text height 12 give
                    // 12.5, or 13.5 while pressed.
                    _textPoint = new PointF(drawPoint, ((this.Height - drawSize.Height) / 2) + _downPix);
                    return;
                }
            }
            _textPoint = new PointF(drawPoint, ((this.Height - drawSize.Height) / 2));
        }


        public Button()
        {
            // Runs first so Height is already 37 when the thumbnail size is taken from it below.
            InitializeComponent();

            _thumbnails_x = 7;
            _thumbnails_y = 1;
            // A square thumbnail that fills the height minus one pixel above and below: 37 - 2 =
            // 35.
            _thumbnails_w = _thumbnails_h = this.Height - 2;

            // Must exist before the handlers below are attached, since Button_ForeColorChanged
            // disposes the current brush.
            _textBrush = new SolidBrush(this.ForeColor);

            // Goes through the property setter, so the PropertyChanged subscription is made here
            // too.
            this.ButtonBackground = new ControlImage();

            // The control listens to its own events, so each property that affects layout or
            // background refreshes the cached state.
            this.ForeColorChanged += Button_ForeColorChanged;
            this.SelectedChanged += Button_SelectedChanged;
            this.CanMoveTextChanged += Button_CanMoveTextChanged;
            this.ThumbnailsChanged += Button_ThumbnailsChanged;
            this.ShowThumbnailsChanged += Button_ShowThumbnailsChanged;
            this.TextChanged += Button_TextChanged;
            this.SizeChanged += Button_SizeChanged;
            this.FontChanged += Button_FontChanged;
        }
        #endregion

        #region 内部方法
        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.IsMouseDown = true;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.IsMouseDown = false;
            base.OnMouseUp(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.IsMouseEnter = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Chained assignment: IsMouseDown is cleared first, then IsMouseEnter; each setter
            // refreshes the background.
            this.IsMouseEnter = this.IsMouseDown = false;
            base.OnMouseLeave(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            if (!this.Enabled)
            {
                // Clearing press and hover on disable means re-enabling shows the default image,
                // not a stale pressed one.
                this.IsMouseEnter = this.IsMouseDown = false;
            }
            this.SetBackgroundImage();
            base.OnEnabledChanged(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (this.CanSelected)
            {
                // A click only ever sets Selected to true; clearing it is left to code that sets
                // the property.
                this.Selected = true;
            }
            base.OnMouseClick(e);
        }
        #endregion

        #region 方法
        /// <summary>
        /// 设置控件背景图片
        /// </summary>
        /// <remarks>
        /// 按照“控件被禁止->控件被选中->鼠标按下->鼠标经过->默认”的顺序设置图片
        /// </remarks>
        private void SetBackgroundImage()
        {
            // No image set, so the current BackgroundImage is left as it is.
            if (ButtonBackground == null) { return; }
            if (!Enabled)
            {
                this.SetBackgroundImage(ButtonBackground.Disabled);
                return;
            }
            if (Selected)
            {
                this.SetBackgroundImage(ButtonBackground.Selected);
                return;
            }
            if (IsMouseDown)
            {
                this.SetBackgroundImage(ButtonBackground.MouseDown);
                return;
            }
            if (IsMouseEnter)
            {
                this.SetBackgroundImage(ButtonBackground.MouseEnter);
                return;
            }
            this.SetBackgroundImage(ButtonBackground.Default);
        }

        private void SetBackgroundImage(Image image)
        {
            // Assign only on a real change, to avoid a redundant BackgroundImageChanged and
            // repaint.
            if (image != this.BackgroundImage)
            {
                this.BackgroundImage = image;
            }
        }

        /// <summary>
        /// 重绘事件
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base call paints the chosen BackgroundImage, then the caption, then the
            // thumbnail is drawn over it.
            base.OnPaint(e);
            this.PaintText(e.Graphics);
            this.PaintThumbnails(e.Graphics);
        }

        /// <summary>
        /// 画缩略图
        /// </summary>
        private void PaintThumbnails(Graphics g)
        {
            if (!ShowThumbnails || Thumbnails == null) { return; }
            g.DrawImage(Thumbnails, ThumbnailsRectangle);
        }

        /// <summary>
        /// 画按钮上的文字
        /// </summary>
        private void PaintText(Graphics g)
        {
            if (!ShowText || String.IsNullOrEmpty(this.Text)) { return; }
            // Draws the cached fitted caption, not Text itself, at the point last computed by
            // UpdateTextPoint.
            g.DrawString(_drawText, this.Font, _textBrush, _textPoint);
        }
        #endregion
    }
}
