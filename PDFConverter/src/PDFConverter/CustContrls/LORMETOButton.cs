/*
 * Draws a user control as a button whose background image follows its state, with its Text painted
 * centred on top. A ControlImage holds one image per state and raises ImageChanged whenever any
 * slot is assigned. The button subscribes to that event when it receives the ControlImage, so a
 * new image is shown without any further call. Mouse, Enabled and Selected changes all lead to
 * SetBackgroundImage, which picks an image in a fixed priority: Disabled, Selected, MouseDown,
 * MouseEnter, then Default. OnPaint lets the base draw that background first and then draws the
 * text over it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace  PDFConverter.CustContrls
{
    /// <summary>
    /// 组件描述:LORMETOButton
    /// </summary>
    public class LORMETOButton : UserControl
    {
        #region 属性
        /// <summary>
        /// 控件各种状态下的背景
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ControlImage ButtonBackground
        {
            get { return _buttonBackground; }
            set 
            { 
                // The field is stored before SetBackgroundImage runs, so the image is picked from
                // the new ControlImage rather than the previous one.
                _buttonBackground = value;
                SetBackgroundImage();
                //为背景图片改变事件绑定方法，方法实现代码自动生成,不要修改
                _buttonBackground.ImageChanged += delegate
                                  {
                                      // Runs whenever any image slot of this ControlImage is
                                      // assigned, so changing for example Default at run time
                                      // updates the shown background without touching the button.
                                      SetBackgroundImage();
                                  };
            }
        }
        private ControlImage _buttonBackground;

        /// <summary>
        /// 控件是否处于选中状态
        /// </summary>
        [Category("状态")]
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("控件是否处于选中状态")]
        public bool Selected
        {
            get { return _selected; }
            set 
            {
                // Assigning the current value does nothing: the background is not picked again and
                // SelectedChanged does not fire.
                if (_selected != value)
                {
                    _selected = value;
                    // The field is updated before the event method runs, so both
                    // SetBackgroundImage and the handlers see the new value.
                    OnSelectedChanged(new EventArgs());
                }
            }
        }
        private bool _selected;

        /// <summary>
        /// 是否启用Selected状态
        /// </summary>
        [Category("状态")]
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("是否启用Selected状态")]
        public bool UseSelected
        { get; set; }

        /// <summary>
        /// 将要在控件上显示的文本
        /// </summary>
        [Category("外观")]
        [Browsable(true)]
        [DefaultValue("")]
        [Description("将要在控件上显示的文本")]
        public override string Text
        {
            get
            {
                // Only forwards to the base, so the attributes above are the only change;
                // assignments still reach OnTextChanged through the base.
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// 鼠标是否在控件区域内
        /// </summary>
        private bool IsMouseEnter
        {
            get { return _isMouseEnter; }
            set
            {
                // Every assignment, even of the same value, picks the background again; the
                // picking method only touches BackgroundImage when the chosen image differs.
                _isMouseEnter = value;
                SetBackgroundImage();
            }
        }
        private bool _isMouseEnter;

        /// <summary>
        /// 鼠标是否按下
        /// </summary>
        private bool IsMouseDown
        {
            get { return _isMouseDown; }
            set
            {
                _isMouseDown = value;
                SetBackgroundImage();
            }
        }
        private bool _isMouseDown;
        #endregion

        #region 事件处理
        /// <summary>
        /// Selected改变时发生
        /// </summary>
        public event EventHandler SelectedChanged;

        /// <summary>
        /// 激发SelectedChanged 事件
        /// </summary>
        /// <param name="e"></param>
        protected void OnSelectedChanged(EventArgs e)
        {
            // The background is updated before subscribers are told, so a handler that reads
            // BackgroundImage sees the image for the new state.
            SetBackgroundImage();
            if (SelectedChanged != null)
                SelectedChanged(this, e);
        }
        #endregion

        #region 构造函数
        public LORMETOButton()
        {
            InitializeComponent();
            // Before this assignment the field is null and SetBackgroundImage returns at once;
            // afterwards every slot is null, so the background stays empty until images are
            // supplied.
            ButtonBackground = new ControlImage();
            this.DoubleBuffered = true;
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// 鼠标按下时发生
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Selected is set on a press only when UseSelected allows it; this class never sets it
            // back to false.
            IsMouseDown = true;
            if (UseSelected)
                Selected = true;
            base.OnMouseDown(e);
        }

        /// <summary>
        /// 鼠标抬起时发生
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Releasing clears only the pressed flag; a Selected button keeps showing the Selected
            // image, since that state outranks MouseDown and MouseEnter.
            IsMouseDown = false;
            base.OnMouseUp(e);
        }

        /// <summary>
        /// 鼠标进入控件区域
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            IsMouseEnter = true;
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// 鼠标出了控件区域
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            IsMouseEnter = false;
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// 控件可用状态改变
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // Enabled outranks every other state, so toggling it must pick the image again; a
            // disabled button shows the Disabled slot even while Selected.
            SetBackgroundImage();
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// 鼠标点击
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e)
        {
            //是否设置是否Selected属性由是否启用Selected状态属性决定
            if (UseSelected)
                Selected = true;
            // After a press has already set Selected, this assignment is a no-op in the setter, so
            // no second SelectedChanged fires for the same click.
            base.OnMouseClick(e);
        }

        private void SetBackgroundImage()
        {
            // Returns early while no ControlImage is assigned, as in the constructor before
            // ButtonBackground is set.
            if (ButtonBackground == null) return;
            
            // The order of tests sets the priority. Example: enabled, Selected true and the mouse
            // held down gives the Selected image, because that test comes before IsMouseDown. If
            // the matching slot is null, the background is cleared rather than falling back to
            // Default.
            if (!this.Enabled)
                SetBackgroundImage(ButtonBackground.Disabled);
            else if (Selected)
                SetBackgroundImage(ButtonBackground.Selected);
            else if (IsMouseDown)
                SetBackgroundImage(ButtonBackground.MouseDown);
            else if (IsMouseEnter)
                SetBackgroundImage(ButtonBackground.MouseEnter);
            else
                SetBackgroundImage(ButtonBackground.Default);
        }

        private void SetBackgroundImage(Image image)
        {
            // This is a reference comparison, so BackgroundImage is assigned only when the picked
            // image actually differs, not on every repeated state change.
            if (image != this.BackgroundImage)
                this.BackgroundImage = image;
        }
        #endregion

        #region 处理文本的显示

        protected override void OnPaint(PaintEventArgs e)
        {
           		base.OnPaint(e);
            // The text is drawn after the base painting so that it lies over the background image.
            PaintText(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Refresh repaints immediately, so PaintText draws the new text before the TextChanged
            // handlers run.
            this.Refresh();
            base.OnTextChanged(e);
        }

        private void PaintText(PaintEventArgs e)
        {
            // MeasureString gives the rendered size of the text in the current Font, which is used
            // to centre it.
            SizeF sizeF = e.Graphics.MeasureString(Text, Font);
            //文本在上下左右中间显示
            float offSetX = (Width - sizeF.Width) / 2;
            float offSetY = (Height - sizeF.Height) / 2;
            // The offset is clamped to at least the padding plus 3 pixels. Example: Width 83 and
            // text width 100 give (83-100)/2 = -8.5, so with zero left padding X becomes 3. The
            // text then starts near the left edge and runs past the right instead of being clipped
            // on both sides.
            if (offSetX < Padding.Left+3)
            {
                offSetX = Padding.Left + 3;
            }
            // Vertical example: Height 24 and text height 12 give (24-12)/2 = 6, which is at least
            // 0+3, so 6 is kept.
            if (offSetY < Padding.Top + 3)
                offSetY = Padding.Top + 3;
            // The brush is disposed after each draw, and its colour comes from ForeColor at paint
            // time.
            using (SolidBrush brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(Text, Font, brush, new PointF(offSetX, offSetY));
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "LORMETOButton";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 每种状态下的显示的背景图像，可以选择性的设置每种背景图像
    /// </summary>
    public class ControlImage
    {
        /// <summary>
        /// Default状态下使用的背景图片
        /// </summary>
        public Image Default
        {
            get { return _default; }
            set
            {
                _default = value;
                // Every image setter raises ImageChanged, even when the same image is assigned
                // again, so a subscribed LORMETOButton re-evaluates its background.
                OnImageChanged(new EventArgs());
            }
        }
        private Image _default;

        /// <summary>
        /// 鼠标进入时使用的背景图片
        /// </summary>
        public Image MouseEnter
        {
            get { return _mouseEnter; }
            set
            {
                _mouseEnter = value;
                OnImageChanged(new EventArgs());
            }
        }
        private Image _mouseEnter;

        /// <summary>
        /// 鼠标按下状态的背景图片
        /// </summary>
        public Image MouseDown
        {
            get { return _mouseDown; }
            set
            {
                _mouseDown = value;
                OnImageChanged(new EventArgs());
            }
        }
        private Image _mouseDown;

        /// <summary>
        /// 控件不可用状态的背景图片
        /// </summary>
        public Image Disabled
        {
            get { return _disabled; }
            set
            {
                _disabled = value;
                OnImageChanged(new EventArgs());
            }
        }
        private Image _disabled;

        /// <summary>
        /// 被选中状态的图片
        /// </summary>
        public Image Selected
        {
            get { return _selected; }
            set 
            {
                _selected = value;
                OnImageChanged(new EventArgs());
            }
        }
        private Image _selected;

        /// <summary>
        /// 当属性改变时发生
        /// </summary>
        public event EventHandler ImageChanged;

        /// <summary>
        /// 当属性改变时调用
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnImageChanged(EventArgs e)
        {
            // The event is raised only when a handler is attached, so a ControlImage not assigned
            // to a button raises nothing.
            if (ImageChanged != null)
                ImageChanged(this, e);
        }
    }
}
