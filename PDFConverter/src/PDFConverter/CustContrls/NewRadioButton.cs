/*
 * Draws one of eight bitmaps over a flat RadioButton: the Yes set when Checked and the No set
 * otherwise, each set holding normal, hover, pressed and disabled images. The mouse overrides keep
 * hover and press flags that OnPaint reads after the base control has painted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDFConverter.CustContrls
{
    /// <summary>
    /// RadioButton twin of NewCheckButton: draws the Yes images when Checked and the No images
    /// otherwise, chosen by state, over the base rendering.
    /// </summary>
    public class NewRadioButton : System.Windows.Forms.RadioButton
    {
        /// <summary>
        /// Set by a press of any mouse button and cleared on release; it only picks the pressed
        /// image while IsEnter is also true.
        /// </summary>
        private bool IsDown = false;
        private bool IsEnter = false;
        private NewCheckButton.BtnBmp YesBtn = new NewCheckButton.BtnBmp();
        private NewCheckButton.BtnBmp NoBtn = new NewCheckButton.BtnBmp();

        public Bitmap YesBtnNormal { get { return YesBtn.Normal; } set { YesBtn.Normal = value; } }
        public Bitmap YesBtnMouseOn { get { return YesBtn.MouseOn; } set { YesBtn.MouseOn = value; } }
        public Bitmap YesBtnMouseDown { get { return YesBtn.MouseDown; } set { YesBtn.MouseDown = value; } }
        public Bitmap YesBtnDisabled { get { return YesBtn.Disabled; } set { YesBtn.Disabled = value; } }
        public Bitmap NoBtnNormal { get { return NoBtn.Normal; } set { NoBtn.Normal = value; } }
        public Bitmap NoBtnMouseOn { get { return NoBtn.MouseOn; } set { NoBtn.MouseOn = value; } }
        public Bitmap NoBtnMouseDown { get { return NoBtn.MouseDown; } set { NoBtn.MouseDown = value; } }
        public Bitmap NoBtnDisabled { get { return NoBtn.Disabled; } set { NoBtn.Disabled = value; } }

        public NewRadioButton()
        {
            this.FlatStyle = FlatStyle.Flat;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            IsEnter = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            IsEnter = false;
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            IsDown = true;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            IsDown = false;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // Centres both sets by the No normal image's height, plus one pixel: a 24-pixel-high
            // control with a 14-pixel image gives y = (24 - 14) / 2 + 1 = 6. Without that image
            // the top is fixed at 5.
            Point loc = NoBtn.Normal != null ? new Point(0, (this.Height - NoBtn.Normal.Height) / 2 + 1) : new Point(0, 5);
            NewCheckButton.BtnBmp btn = Checked ? YesBtn : NoBtn;
            // Disabled comes first. Outside the control Normal is used even while pressed; inside
            // it, a press picks MouseDown and otherwise MouseOn. A missing bitmap draws nothing
            // and leaves the base rendering.
            Bitmap bmp = !Enabled ? btn.Disabled : !IsEnter ? btn.Normal : IsDown ? btn.MouseDown : btn.MouseOn;
            if (bmp != null)
            {
                pevent.Graphics.DrawImage(bmp, loc);
            }
        }
    }
}
