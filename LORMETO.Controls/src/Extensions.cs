/*
 * Static WinForms helpers. One sets the protected DoubleBuffered flag by reflection, and one
 * scrolls a container so a child is fully in view. One runs a delegate on the control's UI thread,
 * one sets a public property by name, and two look up child controls by predicate or by field or
 * control name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace LORMETO.Controls
{
    /// <summary>
    /// 顺便写的一些扩展方法。
    /// 格式： XX/XX/Extensions/Extensions.cs
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// 设置控件为双缓冲。
        /// </summary>
        public static void SetDoubleBuffered(this Control control,Boolean isDoubleBuffer)
        {
            Type controlType = control.GetType();
            // Read from the runtime type, because DoubleBuffered is protected on Control and not
            // reachable directly from outside.
            PropertyInfo pi = controlType.GetProperty("DoubleBuffered",BindingFlags.Instance | BindingFlags.NonPublic);
            pi.SetValue(control, isDoubleBuffer, null);
        }

        /// <summary>
        /// 使对象 <paramref name="item" /> 从滚动容器的顶部或底部开始完全显示。
        /// </summary>
        public static void ShowSubItem(this ScrollableControl con,Control item)
        {
            if (item == null)
            {
                return;
            }
            var offset = -1;
            if (item.Top < 0)
            {
                // The item is above the view, so scroll up until its top meets the view top, e.g.
                // scroll value 100 and Top -30 give 70.
                offset = con.VerticalScroll.Value + item.Top;
            }
            else if (item.Top + item.Height > con.Height)
            {
                // The item is below the view. Subtracting DisplayRectangle.Top, which is negative
                // when scrolled, adds the current scroll. For example, scroll 100, Top 180, Height
                // 40 and container Height 200 give 220 + 100 - 200 = 120.
                offset = item.Top + item.Height - (con.DisplayRectangle.Top) - con.Height;
            }
            else
            {
                return;
            }
            // Clamp into the scroll bar's range so the target is never past either end.
            if (offset > con.VerticalScroll.Maximum)
            {
                offset = con.VerticalScroll.Maximum;
            }
            else if (offset < con.VerticalScroll.Minimum)
            {
                offset = con.VerticalScroll.Minimum;
            }

            con.AutoScrollPosition = new Point(0, offset);  // 该值是基于水平和垂直位置的绝对值，通常对应于滚动条的位置，但工作区域的滚动是反向的。
        }

        /// <summary>
        /// 安全调用某控件上的方法。
        /// </summary>
        public static void SafeInvoke(this Control control, Delegate method, params object[] args)
        {
            if (!control.IsHandleCreated)
            {
                // Reading Handle creates it, so InvokeRequired answers for this control itself.
                var handle = control.Handle;
            }
            if (control.InvokeRequired)
            {
                // Control.Invoke blocks until the delegate has run on the UI thread.
                control.Invoke(method, args);
                return;
            }
            // On the UI thread, the delegate runs directly with the same arguments.
            method.DynamicInvoke(args);
        }

        /// <summary>
        /// 安全获取/修改控件属性
        /// </summary>
        public static void SafeSetProperty(this Control control, String propertyName, object value)
        {
            Type ctr = control.GetType();
            // GetProperty(string) finds only public properties; a missing name throws rather than
            // being ignored.
            PropertyInfo property = ctr.GetProperty(propertyName);

            if (property == null) { throw new Exception("Property not found."); }
            property.SetValue(control, value, null);
        }

        /// <summary>
        /// 在当前和子级上查找满足func函数定义的控件。
        /// </summary>
        public static Control[] Find(this Control.ControlCollection con, Func<Control, bool> func)
        {
            List<Control> ctrl = new List<Control>();
            // Only the collection's own items are tested, in their order; an empty collection
            // gives an empty array.
            foreach (Control item in con)
            {
                if (func(item))
                {
                    ctrl.Add(item);
                }
            }
            return ctrl.ToArray();
        }

        /// <summary>
        /// 包括该控件与子控件查找控件，顺带可获得内部变量信息。
        /// </summary>
        public static Control FindChild(this Control con, String controlName)
        {
            // First looks for a non-public instance field with that name on the control's runtime
            // type, such as a designer-generated member.
            var field = con.GetType().GetField(controlName,
                                BindingFlags.NonPublic | BindingFlags.Instance);
            Control ctrl = null;
            if (field != null)
            {
                // A field that exists but is not a Control yields null, and the name search below
                // is not tried.
                ctrl = field.GetValue(con) as Control;
            }
            else
            {
                // With searchAllChildren false, only direct children are matched by their Name,
                // and the first one is returned.
                var ctrls = con.Controls.Find(controlName, false);
                if (ctrls != null && ctrls.Length > 0)
                {
                    ctrl = ctrls[0];
                }
            }
            return ctrl;
        }
    }
}
