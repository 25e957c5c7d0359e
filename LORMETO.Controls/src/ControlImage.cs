/*
 * Bundles five images, one for each button state (default, hover, pressed, disabled, selected). It
 * raises PropertyChanged with the property name whenever any of them is assigned, so a listener
 * such as Button can re-pick its current image.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace LORMETO.Controls
{
    #region 图片集
    /// <summary>
    /// 格式： XX/XX/Button/ControlImages.cs
    /// 
    /// 图片集 - 内含 5 种图片状态
    /// 【Ex:】
    /// ava.PropertyChanged += (sender, e) =>
    /// {
    ///     //...
    /// }
    /// </summary>
    public class ControlImage : INotifyPropertyChanged
    {
        #region 私有成员
        private Image _default;
        private Image _mouseEnter;
        private Image _mouseDown;
        private Image _disabled;
        private Image _selected;
        #endregion

        #region 公共属性
        /// <summary>
        /// 默认图片
        /// </summary>
        public Image Default
        {
            get { return _default; }
            set
            {
                // There is no equality check, so PropertyChanged fires on every assignment,
                // including re-assigning the same image.
                _default = value;
                this.OnPropertyChanged("Default");
            }
        }

        /// <summary>
        /// 当鼠标移入时图片
        /// </summary>
        public Image MouseEnter
        {
            get { return _mouseEnter; }
            set
            {
                _mouseEnter = value;
                this.OnPropertyChanged("MouseEnter");
            }
        }

        /// <summary>
        /// 当鼠标按下时图片
        /// </summary>
        public Image MouseDown
        {
            get { return _mouseDown; }
            set
            {
                _mouseDown = value;
                this.OnPropertyChanged("MouseDown");
            }
        }

        /// <summary>
        /// 当控件禁止时图片
        /// </summary>
        public Image Disabled
        {
            get { return _disabled; }
            set
            {
                _disabled = value;
                this.OnPropertyChanged("Disabled");
            }
        }

        /// <summary>
        /// 当控件被选中时图片
        /// </summary>
        public Image Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                this.OnPropertyChanged("Selected");
            }
        }
        #endregion

        #region INotifyPropertyChanged 成员
        /// <summary>
        /// 控件状态发生改变
        /// </summary>
        protected void OnPropertyChanged(String propertyName)
        {
            // With no subscriber attached, PropertyChanged is null and nothing is raised.
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
    #endregion
}
